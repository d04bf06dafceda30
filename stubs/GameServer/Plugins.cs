// Stand-in for the game's servers: what the Android plug-ins bring to them. Offerwall points become
// diamonds (C2LS_CntGiveCash 3014 -> LS2C_CntGiveCashOK 3146), a shared photo is counted
// (C2LS_SharePhoto 3207), and the HTTP port serves the "more games" catalogue, its version and its
// help, which the client fetches from gamecenter.example through a proxy setting (http_proxy).
using protocol;
using VirtualWorld;

namespace GameServer
{
    public class Plugins
    {
        private const string MORE_GAME_VERSION = "1";

        private readonly Gateway m_Gateway;

        public Plugins(Gateway gateway)
        {
            m_Gateway = gateway;
        }

        public bool Handle(Link link, short cmd, OutStream os)
        {
            if (link.Session == null)
            {
                return false;
            }
            Player p = link.Session.Player;
            switch (cmd)
            {
                case 3014:
                    {
                        os.ReadInt(); // orderid
                        int cashnum = os.ReadInt();
                        GiveCash(link, p, cashnum, os.ReadString());
                    }
                    return true;
                case 3207:
                    p.SharedPhotos++;
                    Server.Log("share photo from user " + p.UserID);
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The points are added to the player's diamonds one for one; givefor is echoed back.
        /// </summary>
        private void GiveCash(Link link, Player p, int cashnum, string givefor)
        {
            p.Cash += cashnum;
            m_Gateway.Mall.SendCash(link, p);
            Server.Log("give cash " + cashnum + " for " + givefor + " to user " + p.UserID + ", now " + p.Cash);
            InStream s = new InStream();
            s.WriteShort(3146);
            s.WriteInt(cashnum);
            s.WriteString(givefor);
            s.WriteInt(cashnum);
            m_Gateway.Reply(link, s.GetByteStream());
        }

        /// <summary>
        /// The "more games" pages, or null for another path.
        /// </summary>
        public static string Page(string path)
        {
            switch (path)
            {
                case "/moregameversion_android.txt":
                    return MORE_GAME_VERSION;
                case "/moregame_android.xml":
                    return "<root><Language Title=\"More games\" Close=\"Close\" Recommend=\"Recommended\" Current=\"Playing\""
                        + " Have=\"Installed\" NotHave=\"Not installed\" Download=\"Download\" Open=\"Open\" Community=\"Community\""
                        + " Help=\"Help\" Mail=\"Mail\"/>"
                        + "<Recommends><Game Url=\"Lonfunkart\" Name=\"Kart racing\" Desc=\"This game\" HelpVersion=\"1\""
                        + " HelpPath=\"http://gamecenter.example/MoreGameHelp_android.xml\"/></Recommends>"
                        + "<Normals><Game Url=\"example\" Package=\"com.example.puzzle\" Name=\"Puzzle\" Desc=\"A puzzle game\""
                        + " AndroidDownloadPath=\"http://gamecenter.example/puzzle.apk\"/></Normals></root>";
                case "/moregamehelp_android.xml":
                    return "<root Help=\"Race, win cups and buy cars.\"/>";
            }
            return null;
        }
    }
}
