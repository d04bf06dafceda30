// Stand-in for the game's account and login servers: the account store with each player's state
// (in memory, seeded with one demo account) and the login family of messages: registration,
// account and device login, role creation, entering the game, logout and password change.
using System;
using System.Collections.Generic;
using protocol;
using VirtualWorld;

namespace GameServer
{
    public class Car
    {
        public int UserCarID;
        public int RacingCarItemID;
        public short Level = 1;
        public int StarLevel = 1;
        public byte ParkingID;
        public bool IsShow;
        public string NickName = string.Empty;
        public int Color;
        public readonly List<Goods> Equips = new List<Goods>();
    }

    public class Goods
    {
        public int GoodsID;
        public string UniqueID;
        public int Num;
    }

    /// <summary>
    /// An account and, once created, its role with everything the player owns.
    /// </summary>
    public class Player
    {
        public int UserID;
        public string LoginName;
        public string Password = string.Empty;
        public string Email = string.Empty;
        public string MacCode = string.Empty;
        public string PlatKey = string.Empty;
        public DateTime RegTime = DateTime.Now;
        public int Cash;

        public bool HasRole;
        public string RoleName;
        public DateTime RoleCreateTime;
        public byte Gender;
        public string Icon = string.Empty;
        public string Birthday = string.Empty;
        public int Age;
        public string Blood = string.Empty;
        public int HouseNo;
        public byte Level = 1;
        public int Exp;
        public int Gold;
        public int Patch;
        public int WallPaperID;
        public int RacingRoleID;
        public int CurrUserCarID;
        public byte OpenedCarShowNum = 1;
        public short NewGuidePos;
        public int ActionForce = 100;
        public int ActionForceLimit = 100;
        public int StarNum;
        public int DriveLevel = 1;
        public int PremierCup;
        public int HousePraisedTimes;
        public DateTime LastLogoutTime = DateTime.Now;
        public int OnlineDrawsToday;
        // Friend user id -> when the friendship began.
        public readonly Dictionary<int, DateTime> Friends = new Dictionary<int, DateTime>();
        public readonly Dictionary<int, int> DailyDrawsToday = new Dictionary<int, int>();
        public readonly List<PtCntUserGameLogInfo> GameLogs = new List<PtCntUserGameLogInfo>();
        public readonly List<PtCntUserMailInfo> Mails = new List<PtCntUserMailInfo>();
        public readonly List<Car> Cars = new List<Car>();
        public readonly List<Goods> GoodsBag = new List<Goods>();
        public readonly Dictionary<int, int> ExchangeGoods = new Dictionary<int, int>();
        public readonly List<PtCntUserLevelModeScoreInfo> LevelScores = new List<PtCntUserLevelModeScoreInfo>();
        public readonly List<PtCntUserTaskInfo> Tasks = new List<PtCntUserTaskInfo>();
        // Activities, awards and settings (Awards.cs): what was taken ("type:id" or "type:date"),
        // the counts the activities read, the race awards not yet accepted and the control mode.
        public readonly HashSet<string> Taken = new HashSet<string>();
        public int SignInTimes;
        public int ContinuousLoginDays;
        public DateTime LastLoginDay;
        public int InviteCodeUsedNum;
        public int ChargedCash;
        public readonly List<PtCntAcceptRaceAwardInfo> RaceAwards = new List<PtCntAcceptRaceAwardInfo>();
        public EnumGameOperType OperType = EnumGameOperType.EGOT_GSensor;
        // Fights (Pvp.cs): the home's raid protection, the gold waiting in the gold bag, free fights left today.
        public DateTime ProtectEndTime = DateTime.Now;
        public int GoldBag;
        public int FightFreeTimes = 5;
        // Garage, package, shop and home state (Mall.cs).
        public int HatID;
        public byte HasCarLevelTitle;
        public byte GoldBagLvl = 1;
        public DateTime MemberExpireTime = DateTime.Now.AddDays(-1);
        public readonly Dictionary<int, int> UndrawedEquip = new Dictionary<int, int>();
        // Photos the player has shared (C2LS_SharePhoto).
        public int SharedPhotos;
        // The house this player is visiting (0 at home), and when each house was last liked.
        public int VisitingUserID;
        public string UsedInviteCode = string.Empty;
        public string City = string.Empty;
        public string Signature = string.Empty;
        public string ReadyCatchline = string.Empty;
        public string OverTakeCatchline = string.Empty;
        // Uploaded files by the name the server gave them.
        public readonly Dictionary<string, byte[]> Uploads = new Dictionary<string, byte[]>();
        public readonly Dictionary<int, DateTime> PraisedHouses = new Dictionary<int, DateTime>();
        // The career level being raced ("base|little|difficulty"), from its start to its commit.
        public string RacingLevel;
        // Wi-Fi races played (NetBehavior.WifiPlayed).
        public int WifiPlayed;
        // Highest average speed of the completed career races by map, for the level rank (1922);
        // the least time is the levels' BestResult.
        public readonly Dictionary<int, int> MapBestAvgSpeed = new Dictionary<int, int>();
        // Tournaments and daily races: plays and best times by ID, the entry being raced.
        public readonly Dictionary<int, int> ChampionshipsRacedTimes = new Dictionary<int, int>();
        public readonly Dictionary<int, int> ChampionshipsBest = new Dictionary<int, int>();
        public readonly Dictionary<int, int> DailyChampionshipsBest = new Dictionary<int, int>();
        public int DailyChampionshipsLeftFreeTimes = Tournament.DAILY_CHAMPIONSHIPS_FREE_TIMES;
        public int DailyRacingContinueTimes;
        public bool PassDailyRacingToday;
        public int BuyActionForceTimesToday;
        public string RacingEntry;

        public static string Time(DateTime t)
        {
            return t.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }

    public class Accounts
    {
        public const string DemoLoginName = "demo@example.com";
        public const string DemoPassword = "demo123";

        private readonly List<Player> m_Players = new List<Player>();
        private int m_NextUserID = 10001;
        private int m_NextUserCarID = 1;

        public Accounts()
        {
            Player demo = Create(DemoLoginName, DemoPassword, DemoLoginName, string.Empty);
            PtUserRoleCreateInfo role = new PtUserRoleCreateInfo();
            role.RoleName = "Demo";
            role.Gender = 1;
            role.RacingCarID = 1001;
            role.RacingRoleID = 2001;
            role.WallPaperID = 35001;
            CreateRole(demo, role);
            demo.Cash = 1200;
            demo.Gold = 56000;
            demo.Exp = 340;
            demo.Patch = 30;
            demo.ExchangeGoods[7001] = 6;
            // The demo player has been through the newcomer guide.
            demo.NewGuidePos = 100;
            // It has won a race, logged in three days running (taking today's daily award),
            // charged and has a tournament award waiting.
            Awards.FinishTask(demo, 1);
            demo.Taken.Add("6:" + DateTime.Now.ToString("yyyy-MM-dd"));
            demo.ContinuousLoginDays = 3;
            demo.LastLoginDay = DateTime.Today;
            demo.ChargedCash = 60;
            Awards.AddChampionshipsAward(demo, 1000, 1);
        }

        public Player Find(string loginName)
        {
            return m_Players.Find(p => p.LoginName == loginName);
        }

        public Player FindByMac(string macCode)
        {
            return m_Players.Find(p => p.MacCode == macCode);
        }

        public Player FindByRoleName(string roleName)
        {
            return m_Players.Find(p => p.HasRole && p.RoleName == roleName);
        }

        public Player FindByUserID(int userID)
        {
            return m_Players.Find(p => p.HasRole && p.UserID == userID);
        }

        public string PasswordOf(string loginName)
        {
            lock (this)
            {
                Player p = Find(loginName);
                return p == null ? null : p.Password;
            }
        }

        public Player Create(string loginName, string password, string email, string macCode)
        {
            Player p = new Player();
            p.UserID = m_NextUserID++;
            p.LoginName = loginName ?? (p.UserID + 100000).ToString();
            p.Password = password;
            p.Email = email;
            p.MacCode = macCode;
            m_Players.Add(p);
            return p;
        }

        /// <summary>
        /// The new role starts with the car, driver and wallpaper it asked for and the starting money.
        /// </summary>
        public void CreateRole(Player p, PtUserRoleCreateInfo role)
        {
            p.HasRole = true;
            p.RoleName = role.RoleName;
            p.RoleCreateTime = DateTime.Now;
            p.Gender = role.Gender;
            p.Icon = role.Icon ?? string.Empty;
            p.Birthday = role.Birthday ?? string.Empty;
            p.Age = role.Age;
            p.Blood = role.Blood ?? string.Empty;
            p.WallPaperID = role.WallPaperID;
            p.RacingRoleID = role.RacingRoleID;
            p.HouseNo = p.UserID;
            p.Gold = 2000;
            Car car = new Car();
            car.UserCarID = m_NextUserCarID++;
            car.RacingCarItemID = role.RacingCarID;
            car.IsShow = true;
            p.Cars.Add(car);
            p.CurrUserCarID = car.UserCarID;
            Awards.NewRole(p);
            Race.OpenFirstLevel(p);
        }

        public int NextUserCarID()
        {
            return m_NextUserCarID++;
        }

        public IEnumerable<Player> All
        {
            get { return m_Players; }
        }
    }

    /// <summary>
    /// The UserLogin family. Requests are read as UserLoginProto.ClientCallback.SendCallback writes
    /// them; replies are written as UserLoginProto.ClientRequest.ReceiveRequest reads them.
    /// </summary>
    public class Login
    {
        // Error codes sent in PtKeyValueInfo.Value.
        public const string ERR_NO_ACCOUNT = "10013";
        public const string ERR_PASSWORD = "10014";
        public const string ERR_NO_MAC = "10016";
        public const string ERR_ACCOUNT_TAKEN = "10011";
        public const string ERR_BAD_ACCOUNT = "10012";
        public const string ERR_OLD_PASSWORD = "10015";
        public const string ERR_NOT_LOGGED_IN = "10017";
        public const string ERR_HAS_ROLE = "10021";
        public const string ERR_ROLE_NAME_TAKEN = "10022";
        public const string ERR_NO_ROLE = "10023";
        public const string ERR_RESUME = "10031";

        private readonly Server m_Server;
        private readonly Gateway m_Gateway;

        public Login(Server server, Gateway gateway)
        {
            m_Server = server;
            m_Gateway = gateway;
        }

        private Accounts Accounts
        {
            get { return m_Server.Accounts; }
        }

        public bool Handle(Link link, short cmd, OutStream os)
        {
            lock (Accounts)
            {
                switch (cmd)
                {
                    case 1807: RegAccount(link, os.ReadString(), os.ReadString(), os.ReadString(), os.ReadByte()); return true;
                    case 1813: ChangePass(link, os.ReadString(), os.ReadString()); return true;
                    case 1819: UserLogin(link, os.ReadString(), os.ReadString(), os.ReadString(), os.ReadString(), os.ReadByte(), os.ReadByte()); return true;
                    case 1825: UserLoginWithMacCode(link, os.ReadString(), os.ReadByte()); return true;
                    case 1838: UserEnterGame(link); return true;
                    case 1854: UserLogout(link); return true;
                    case 1857:
                        {
                            PtUserRoleCreateInfo role;
                            METHODS.PtUserRoleCreateInfo_Read(os, out role);
                            UserCreateRole(link, role);
                        }
                        return true;
                }
            }
            return false;
        }

        private void RegAccount(Link link, string loginName, string password, string email, byte devicetype)
        {
            string err = null;
            if (loginName.IndexOf('@') < 0 || loginName.IndexOf('.') < 0 || password.Length < 6)
            {
                err = ERR_BAD_ACCOUNT;
            }
            else if (Accounts.Find(loginName) != null)
            {
                err = ERR_ACCOUNT_TAKEN;
            }
            InStream s = new InStream();
            if (err != null)
            {
                s.WriteShort(1808);
                METHODS.PtKeyValueInfo_Write(s, Gateway.Error("LoginName", err));
                s.WriteString(loginName);
                s.WriteString(password);
                s.WriteString(email);
                s.WriteByte(devicetype);
                Server.Log("register " + loginName + ": refused " + err);
            }
            else
            {
                Player p = Accounts.Create(loginName, password, email.Length > 0 ? email : loginName, string.Empty);
                s.WriteShort(1812);
                s.WriteInt(p.UserID);
                s.WriteString(p.LoginName);
                Server.Log("register " + loginName + ": user " + p.UserID);
            }
            m_Gateway.Reply(link, s.GetByteStream());
        }

        private void UserLogin(Link link, string loginName, string password, string macCode, string platKey, byte loginMode, byte devicetype)
        {
            Player p = Accounts.Find(loginName);
            string err = p == null ? ERR_NO_ACCOUNT : (p.Password != password ? ERR_PASSWORD : null);
            if (err != null)
            {
                InStream s = new InStream();
                s.WriteShort(1820);
                METHODS.PtKeyValueInfo_Write(s, Gateway.Error("LoginName", err));
                s.WriteString(loginName);
                s.WriteString(password);
                s.WriteString(macCode);
                s.WriteString(platKey);
                s.WriteByte(loginMode);
                s.WriteByte(devicetype);
                m_Gateway.Reply(link, s.GetByteStream());
                Server.Log("login " + loginName + ": refused " + err);
                return;
            }
            LoginOK(link, p, 1824);
        }

        private void UserLoginWithMacCode(Link link, string macCode, byte devicetype)
        {
            if (macCode.Length == 0)
            {
                InStream s = new InStream();
                s.WriteShort(1826);
                METHODS.PtKeyValueInfo_Write(s, Gateway.Error("MacCode", ERR_NO_MAC));
                s.WriteString(macCode);
                s.WriteByte(devicetype);
                m_Gateway.Reply(link, s.GetByteStream());
                return;
            }
            // A new device gets its own account, named by its number.
            Player p = Accounts.FindByMac(macCode);
            if (p == null)
            {
                p = Accounts.Create(null, string.Empty, string.Empty, macCode);
            }
            LoginOK(link, p, 1830);
        }

        /// <summary>
        /// Starts the session, answers the login, then lets the player in (1837) or asks for a role
        /// (bodyless 1834).
        /// </summary>
        private void LoginOK(Link link, Player p, short okCmd)
        {
            m_Gateway.StartSession(link, p);
            Awards.OnLogin(p);

            PtCntUserInfo info = new PtCntUserInfo();
            info.UserID = p.UserID;
            info.LoginName = p.LoginName;
            info.PlatKey = p.PlatKey;
            info.RegTime = Player.Time(p.RegTime);
            info.EMail = p.Email;
            info.IdentityCard = string.Empty;
            info.Cash = p.Cash;
            InStream s = new InStream();
            s.WriteShort(okCmd);
            METHODS.PtCntUserInfo_Write(s, info);
            s.WriteString(Player.Time(DateTime.Now));
            m_Gateway.Reply(link, s.GetByteStream());
            Server.Log("login " + p.LoginName + ": user " + p.UserID + (p.HasRole ? ", role " + p.RoleName : ", no role yet"));

            InStream next = new InStream();
            if (p.HasRole)
            {
                next.WriteShort(1837);
                next.WriteByte(1);
                next.WriteInt(0);
            }
            else
            {
                next.WriteShort(1834);
            }
            m_Gateway.Reply(link, next.GetByteStream());
        }

        /// <summary>
        /// C2LS_UserCreateRole. An empty name (the client sends none) becomes one made from the user
        /// number; a name already used fails.
        /// </summary>
        private void UserCreateRole(Link link, PtUserRoleCreateInfo role)
        {
            Player p = link.Session == null ? null : link.Session.Player;
            string err = null;
            if (p == null)
            {
                err = ERR_NOT_LOGGED_IN;
            }
            else if (p.HasRole)
            {
                err = ERR_HAS_ROLE;
            }
            else
            {
                if (string.IsNullOrEmpty(role.RoleName))
                {
                    role.RoleName = "Racer" + p.UserID;
                }
                if (Accounts.FindByRoleName(role.RoleName) != null)
                {
                    err = ERR_ROLE_NAME_TAKEN;
                }
            }
            if (err != null)
            {
                InStream s = new InStream();
                s.WriteShort(1858);
                METHODS.PtKeyValueInfo_Write(s, Gateway.Error("RoleName", err));
                METHODS.PtUserRoleCreateInfo_Write(s, role);
                m_Gateway.Reply(link, s.GetByteStream());
                Server.Log("create role: refused " + err);
                return;
            }

            Accounts.CreateRole(p, role);
            Server.Log("create role " + p.RoleName + " for user " + p.UserID);
            SendPlayerData(link, p, 1868, 1869, 0, 1870, 1916, 1675, p.Cash);
        }

        private void UserEnterGame(Link link)
        {
            Player p = link.Session == null ? null : link.Session.Player;
            if (p == null || !p.HasRole)
            {
                InStream s = new InStream();
                s.WriteShort(1839);
                METHODS.PtKeyValueInfo_Write(s, Gateway.Error("UserID", p == null ? ERR_NOT_LOGGED_IN : ERR_NO_ROLE));
                m_Gateway.Reply(link, s.GetByteStream());
                return;
            }
            Server.Log("enter game: " + p.RoleName);
            SendPlayerData(link, p, 1840, 1841, 2291, 1842, 1843, 1844, 0);
            m_Gateway.Social.TellFriends(p, true);
        }

        /// <summary>
        /// The Send1..SendOver series: role, goods, exchange goods (when the series has it), cars,
        /// level scores, then the closing message with its int.
        /// </summary>
        private void SendPlayerData(Link link, Player p, short send1, short send2, short send3, short send5, short send6, short sendOver, int overValue)
        {
            int loadguid = p.UserID;
            PtCntUserRoleInfo role = RoleInfo(p);

            InStream s1 = new InStream();
            s1.WriteShort(send1);
            s1.WriteInt(loadguid);
            METHODS.PtCntUserRoleInfo_Write(s1, role);
            METHODS.PtCntUserSelfInfo_Write(s1, SelfInfo(p));
            m_Gateway.Reply(link, s1.GetByteStream());

            InStream s2 = new InStream();
            s2.WriteShort(send2);
            s2.WriteInt(loadguid);
            s2.WriteByte(0);
            METHODS.PtCntUserGoodsList_Write(s2, role.GoodsBag);
            m_Gateway.Reply(link, s2.GetByteStream());

            if (send3 != 0)
            {
                InStream s3 = new InStream();
                s3.WriteShort(send3);
                s3.WriteInt(loadguid);
                s3.WriteByte(0);
                METHODS.PtCntUserExchangeTypeGoodsList_Write(s3, role.ExchangeTypeGoodsBag);
                m_Gateway.Reply(link, s3.GetByteStream());
            }

            InStream s5 = new InStream();
            s5.WriteShort(send5);
            s5.WriteInt(loadguid);
            s5.WriteByte(0);
            METHODS.PtCntUserCarList_Write(s5, role.CarList);
            m_Gateway.Reply(link, s5.GetByteStream());

            InStream s6 = new InStream();
            s6.WriteShort(send6);
            s6.WriteInt(loadguid);
            s6.WriteByte(0);
            METHODS.PtCntUserLevelModeScoreList_Write(s6, role.LevelModeScoreList);
            m_Gateway.Reply(link, s6.GetByteStream());

            InStream over = new InStream();
            over.WriteShort(sendOver);
            over.WriteInt(loadguid);
            over.WriteInt(overValue);
            m_Gateway.Reply(link, over.GetByteStream());
        }

        private void UserLogout(Link link)
        {
            if (link.Session != null)
            {
                Server.Log("logout " + link.Session.Player.LoginName);
                link.Session.Player.LastLogoutTime = DateTime.Now;
                m_Gateway.Social.TellFriends(link.Session.Player, false);
                m_Gateway.EndSession(link.Session);
            }
        }

        private void ChangePass(Link link, string oldpassword, string newpassword)
        {
            Player p = link.Session == null ? null : link.Session.Player;
            string err = p == null ? ERR_NOT_LOGGED_IN : (p.Password != oldpassword ? ERR_OLD_PASSWORD : (newpassword.Length < 6 ? ERR_BAD_ACCOUNT : null));
            InStream s = new InStream();
            if (err != null)
            {
                s.WriteShort(1814);
                METHODS.PtKeyValueInfo_Write(s, Gateway.Error("Password", err));
                Server.Log("change password: refused " + err);
            }
            else
            {
                p.Password = newpassword;
                s.WriteShort(1818);
                Server.Log("change password of " + p.LoginName);
            }
            s.WriteString(oldpassword);
            s.WriteString(newpassword);
            m_Gateway.Reply(link, s.GetByteStream());
        }

        public static PtCntUserRoleInfo RoleInfo(Player p)
        {
            DateTime now = DateTime.Now;
            PtCntUserRoleInfo r = new PtCntUserRoleInfo();
            r.UserID = p.UserID;
            r.HouseNo = p.HouseNo;
            r.RoleName = p.RoleName;
            r.CreateTime = Player.Time(p.RoleCreateTime);
            r.Gender = p.Gender;
            r.Icon = p.Icon;
            r.Birthday = p.Birthday;
            r.C_Age = p.Age;
            r.Blood = p.Blood;
            r.Country = string.Empty;
            r.City = p.City;
            r.Signature = p.Signature;
            r.ReadyCatchline = p.ReadyCatchline;
            r.OverTakeCatchline = p.OverTakeCatchline;
            r.C_MyInviteCode = p.UserID.ToString();
            r.MemberExpireTime = Player.Time(p.MemberExpireTime);
            r.C_IsVip = 0;
            r.Gold = p.Gold;
            r.GoldBag = p.GoldBag;
            r.TakeGoldBagTime = Player.Time(now);
            r.GoldBagLvl = p.GoldBagLvl;
            r.C_GoldBagMax = 1000 * p.GoldBagLvl;
            r.C_GoldBagUpdNeed = Mall.GoldBagPrice(p);
            r.C_NextLevelBagMax = 1000 * (p.GoldBagLvl + 1);
            r.Patch = p.Patch;
            r.Level = p.Level;
            r.Exp = p.Exp;
            r.C_UpgradeExp = UpgradeExp(p);
            r.ProtectEndTime = Player.Time(p.ProtectEndTime);
            r.HousePraisedTimes = p.HousePraisedTimes;
            r.PremierCup = p.PremierCup;
            r.C_LastHousePraisedByMeTime = string.Empty;
            r.WallPaperID = p.WallPaperID;
            r.WallPaperUniqueID = string.Empty;
            r.WallPaperExpireTime = string.Empty;
            r.OpenedCarShowNum = p.OpenedCarShowNum;
            r.OnceHasCarBreeds = string.Empty;
            r.C_HasCarLevelTitle = p.HasCarLevelTitle;
            r.HasFreshCowryTimeSet = string.Empty;
            r.CurrUserCarID = p.CurrUserCarID;
            r.RacingRoleID = p.RacingRoleID;
            r.RacingRoleUniqueID = string.Empty;
            r.RacingRoleExpireTime = string.Empty;
            r.HatID = p.HatID;
            r.HatUniqueID = string.Empty;
            r.HatExpireTime = string.Empty;
            r.InGuildName = string.Empty;
            r.OperType = p.OperType;

            r.LevelModeScoreList = new PtCntUserLevelModeScoreList();
            foreach (PtCntUserLevelModeScoreInfo score in p.LevelScores)
            {
                r.LevelModeScoreList.Add(score);
            }
            r.CarList = new PtCntUserCarList();
            foreach (Car car in p.Cars)
            {
                r.CarList.Add(CarInfo(car));
            }
            r.GoodsBag = new PtCntUserGoodsList();
            foreach (Goods goods in p.GoodsBag)
            {
                r.GoodsBag.Add(Mall.GoodsInfo(goods));
            }
            r.ExchangeTypeGoodsBag = new PtCntUserExchangeTypeGoodsList();
            foreach (KeyValuePair<int, int> goods in p.ExchangeGoods)
            {
                PtCntUserExchangeTypeGoodsInfo g = new PtCntUserExchangeTypeGoodsInfo();
                g.GoodsID = goods.Key;
                g.Num = goods.Value;
                g.C_GoodsName = string.Empty;
                r.ExchangeTypeGoodsBag.Add(g);
            }
            return r;
        }

        // The experience that raises the player's level (Race.AddExp).
        public static int UpgradeExp(Player p)
        {
            return p.Level * 100;
        }

        public static PtCntUserCarInfo CarInfo(Car car)
        {
            PtCntUserCarInfo c = new PtCntUserCarInfo();
            c.UserCarID = car.UserCarID;
            c.RacingCarItemID = car.RacingCarItemID;
            c.StarLevel = car.StarLevel;
            c.Level = car.Level;
            c.ExpireTime = string.Empty;
            c.NickName = car.NickName;
            c.Color = car.Color;
            c.ColorExpireTime = string.Empty;
            c.IsShow = (byte)(car.IsShow ? 1 : 0);
            // A car not parked goes as 255, which the client's sbyte reads as -1 (not parked).
            c.ParkingID = car.IsShow ? car.ParkingID : byte.MaxValue;
            c.ProduceMoneyExpireTime = string.Empty;
            c.C_CarClass = 3;
            c.CarEquipList = new PtCntUserCarEquipList();
            foreach (Goods equip in car.Equips)
            {
                c.CarEquipList.Add(EquipInfo(car, equip));
            }
            return c;
        }

        public static PtCntUserCarEquipInfo EquipInfo(Car car, Goods equip)
        {
            PtCntUserCarEquipInfo e = new PtCntUserCarEquipInfo();
            e.CarID = car.UserCarID;
            e.EquipmentItemID = equip.GoodsID;
            e.UniqueID = equip.UniqueID;
            e.Num = 1;
            e.ExpireTime = string.Empty;
            e.C_EquipName = string.Empty;
            e.C_EquipPart = Mall.EquipPart(equip.GoodsID);
            return e;
        }

        public static PtCntUserSelfInfo SelfInfo(Player p)
        {
            PtCntUserSelfInfo s = new PtCntUserSelfInfo();
            s.UserID = p.UserID;
            s.UsedInviteCode = p.UsedInviteCode;
            s.HasFreshCowryTimeSet = string.Empty;
            s.NewGuidePos = p.NewGuidePos;
            s.StarNum = p.StarNum;
            s.DriveLevel = p.DriveLevel;
            s.CurrActionForce = p.ActionForce;
            s.ActionForceLimit = p.ActionForceLimit;
            s.ActionForceResumeTime = Player.Time(DateTime.Now);
            s.ActionForceResumeInterval = 6;
            s.LastDailyRacingTime = string.Empty;
            Tournament.SelfInfo(p, ref s);
            s.C_FightWithOtherLeftFreeTimes = p.FightFreeTimes;
            return s;
        }
    }
}
