// Stand-in for the game's fight servers: the Rob family, the home raid and the friendly duel: the
// opponent's role and cars from the account store, then the fight's end settled between the two
// players' states. It keeps the other account that a raid targets (rival@example.com / rival123).
using System;
using System.Collections.Generic;
using protocol;
using VirtualWorld;

namespace GameServer
{
    public class Pvp
    {
        public const string RivalLoginName = "rival@example.com";
        public const string RivalPassword = "rival123";
        // Error codes sent in PtKeyValueInfo.Value.
        public const string ERR_PROTECTED = "10061";
        public const string ERR_NO_CHANCES = "10062";
        public const string ERR_NO_FIGHT = "10063";
        // Action force a fight costs once the day's free fights are used (as GameDefine says).
        private const int FIGHT_COST = 3;
        // How long a raided home is protected.
        private static readonly TimeSpan PROTECTION = TimeSpan.FromHours(4);

        private class Fight
        {
            public Player Attacker;
            public Player Defender;
            public bool IsRob;
        }

        private readonly Server m_Server;
        private readonly Gateway m_Gateway;
        private readonly Dictionary<long, Fight> m_Fights = new Dictionary<long, Fight>();
        private long m_NextFightID = 1;

        public Pvp(Server server, Gateway gateway)
        {
            m_Server = server;
            m_Gateway = gateway;
            Player rival = server.Accounts.Create(RivalLoginName, RivalPassword, RivalLoginName, string.Empty);
            PtUserRoleCreateInfo role = new PtUserRoleCreateInfo();
            role.RoleName = "Rival";
            role.Gender = 2;
            role.RacingCarID = 1002;
            role.RacingRoleID = 2002;
            role.WallPaperID = 35001;
            server.Accounts.CreateRole(rival, role);
            rival.Level = 8;
            rival.GoldBag = 800;
            rival.NewGuidePos = 100;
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
                case 2212: AskFight(link, p, os.ReadInt(), true); return true;
                case 2297: AskFight(link, p, os.ReadInt(), false); return true;
                case 2219: RobOver(link, p, os.ReadLong(), os.ReadByte(), os.ReadByte()); return true;
            }
            return false;
        }

        /// <summary>
        /// C2LS_AskRob / C2LS_AskPremier. A raid on a protected home fails; a fight takes one of
        /// the day's free fights, else action force, else it fails. The reply carries the
        /// attacker's car ids and the opponent's role and cars; a raid ends the attacker's own
        /// protection.
        /// </summary>
        private void AskFight(Link link, Player me, int userid, bool isRob)
        {
            Player target = m_Server.Accounts.FindByUserID(userid);
            string err = null;
            if (target == null || target == me)
            {
                err = Social.ERR_NO_PLAYER;
            }
            else if (isRob && target.ProtectEndTime > DateTime.Now)
            {
                err = ERR_PROTECTED;
            }
            else if (me.FightFreeTimes <= 0 && me.ActionForce < FIGHT_COST)
            {
                err = ERR_NO_CHANCES;
            }
            InStream s = new InStream();
            if (err != null)
            {
                s.WriteShort((short)(isRob ? 2213 : 2298));
                METHODS.PtKeyValueInfo_Write(s, Gateway.Error("DstUserID", err));
                s.WriteInt(userid);
                m_Gateway.Reply(link, s.GetByteStream());
                Server.Log((isRob ? "raid" : "duel") + " of " + me.RoleName + " on " + userid + ": refused " + err);
                return;
            }

            int consumed = 0;
            if (me.FightFreeTimes > 0)
            {
                me.FightFreeTimes--;
            }
            else
            {
                consumed = FIGHT_COST;
                me.ActionForce -= consumed;
            }
            Fight fight = new Fight();
            fight.Attacker = me;
            fight.Defender = target;
            fight.IsRob = isRob;
            long fightID = m_NextFightID++;
            m_Fights[fightID] = fight;

            PtIntList myCars = new PtIntList();
            foreach (Car car in me.Cars)
            {
                myCars.Add(car.UserCarID);
            }
            PtCntUserRoleInfo role = Login.RoleInfo(target);
            s.WriteShort((short)(isRob ? 2214 : 2299));
            METHODS.PtIntList_Write(s, myCars);
            METHODS.PtCntUserRoleInfo_Write(s, role);
            METHODS.PtCntUserCarList_Write(s, role.CarList);
            s.WriteLong(fightID);
            s.WriteInt(me.FightFreeTimes);
            s.WriteInt(consumed);
            if (isRob)
            {
                me.ProtectEndTime = DateTime.Now;
                s.WriteString(Player.Time(me.ProtectEndTime));
            }
            m_Gateway.Reply(link, s.GetByteStream());
            Server.Log((isRob ? "raid " : "duel ") + fightID + ": " + me.RoleName + " on " + target.RoleName);
        }

        /// <summary>
        /// C2FS_RobOver ends the player's own fight (a duel's id comes the same way). A raid won
        /// takes half the defender's gold bag into the attacker's gold and protects the defender's
        /// home; a duel won moves a cup. An unknown fight gets FS2C_RobOverFail.
        /// </summary>
        private void RobOver(Link link, Player me, long fightID, byte result, byte fightEvaluate)
        {
            Fight fight;
            InStream s = new InStream();
            if (!m_Fights.TryGetValue(fightID, out fight) || fight.Attacker != me)
            {
                s.WriteShort(2220);
                METHODS.PtKeyValueInfo_Write(s, Gateway.Error("RobID", ERR_NO_FIGHT));
                s.WriteLong(fightID);
                s.WriteByte(result);
                s.WriteByte(fightEvaluate);
                m_Gateway.Reply(link, s.GetByteStream());
                return;
            }
            m_Fights.Remove(fightID);
            Player dst = fight.Defender;
            bool won = result == 1;
            if (fight.IsRob)
            {
                int taken = won ? dst.GoldBag / 2 : 0;
                dst.GoldBag -= taken;
                me.Gold += taken;
                if (won)
                {
                    dst.ProtectEndTime = DateTime.Now + PROTECTION;
                }
                s.WriteShort(2223);
                s.WriteLong(fightID);
                s.WriteByte(result);
                s.WriteByte(fightEvaluate);
                s.WriteInt(taken);
                s.WriteInt(0);
                s.WriteInt(0);
                s.WriteInt(0);
                METHODS.PtCntUserGoodsList_Write(s, new PtCntUserGoodsList());
                s.WriteString(Player.Time(dst.ProtectEndTime));
                Server.Log("raid " + fightID + (won ? " won" : " lost") + ": " + me.RoleName + " gold " + me.Gold
                    + ", " + dst.RoleName + " gold bag " + dst.GoldBag);
            }
            else
            {
                int cups = won ? 1 : 0;
                me.PremierCup += cups;
                dst.PremierCup = Math.Max(0, dst.PremierCup - cups);
                s.WriteShort(2302);
                s.WriteLong(fightID);
                s.WriteByte(result);
                s.WriteByte(fightEvaluate);
                s.WriteInt(0);
                s.WriteInt(0);
                s.WriteInt(0);
                s.WriteInt(cups);
                METHODS.PtCntUserGoodsList_Write(s, new PtCntUserGoodsList());
                Server.Log("duel " + fightID + (won ? " won" : " lost") + ": " + me.RoleName + " cups " + me.PremierCup
                    + ", " + dst.RoleName + " cups " + dst.PremierCup);
            }
            m_Gateway.Reply(link, s.GetByteStream());

            // LS2C_UpdateUserMoney2C: the attacker's money now.
            InStream money = new InStream();
            money.WriteShort(1791);
            money.WriteInt(me.Gold);
            money.WriteInt(me.Patch);
            money.WriteInt(me.GoldBag);
            money.WriteString(Player.Time(DateTime.Now));
            m_Gateway.Reply(link, money.GetByteStream());
        }
    }
}
