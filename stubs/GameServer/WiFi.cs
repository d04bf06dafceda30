// Stand-in for the game's logic servers: the Wi-Fi race's one request to the server. The race
// itself runs between the players' devices; the server only counts each Wi-Fi race played.
using VirtualWorld;

namespace GameServer
{
    public class WiFi
    {
        public bool Handle(Link link, short cmd, OutStream os)
        {
            if (link.Session == null || cmd != 3210)
            {
                return false;
            }
            Player p = link.Session.Player;
            p.WifiPlayed++;
            Server.Log("wifi race played by " + p.RoleName + ": " + p.WifiPlayed);
            return true;
        }
    }
}
