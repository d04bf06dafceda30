// Stand-in for the game's logic servers: the garage, package, shop, exchange and home requests
// (the Mall and Behavior families), answered from the player's state and the game's own tables
// (Resources/XML). Each change reaches the client as the Update family's notices (role, cash,
// car, goods) before the reply, which is the Fail reply when a rule refuses the request.
using System;
using System.Collections.Generic;
using protocol;
using VirtualWorld;

namespace GameServer
{
    public class Mall
    {
        // Error codes sent in PtKeyValueInfo.Value (texts in ErrorInfo.xml).
        public const string ERR_GOLD = "10071";
        public const string ERR_CASH = "10072";
        public const string ERR_NOT_OWNED = "10073";
        public const string ERR_NAME_TAKEN = "10074";
        public const string ERR_PATCH = "10075";
        public const string ERR_REFUSED = "10076";

        private const int CAR_PRICE_PER_DRIVE_LEVEL = 20000;
        private const int GOLD_BAG_STEP = 1000;
        private const int GOLD_BAG_PRICE = 500000;
        private const int GOLD_BAG_PRICE_STEP = 100000;
        private const int MUST_OBTAIN_EQUIP = 15;
        private const float MEMBER_DISCOUNT = 0.8f;

        private static int s_NextUniqueID = 1;
        private readonly Random m_Random = new Random();
        private readonly Server m_Server;
        private readonly Gateway m_Gateway;

        public Mall(Server server, Gateway gateway)
        {
            m_Server = server;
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
                case 3001:
                    {
                        int caritemid = os.ReadInt();
                        string nickname = os.ReadString();
                        EnumMoneyType moneytype;
                        METHODS.EnumMoneyType_Read(os, out moneytype);
                        BuyCar(link, p, caritemid, nickname, moneytype);
                    }
                    return true;
                case 3003:
                    {
                        int mallid = os.ReadInt();
                        int goodsid = os.ReadInt();
                        int buynum = os.ReadInt();
                        EnumMoneyType moneytype;
                        METHODS.EnumMoneyType_Read(os, out moneytype);
                        BuyGoods(link, p, mallid, goodsid, buynum, moneytype);
                    }
                    return true;
                case 3004: OpenChest(link, p, os.ReadInt(), os.ReadString()); return true;
                case 3005: OpenCarChest(link, p, os.ReadInt(), os.ReadString()); return true;
                case 3015: DailyDraw(link, p, os.ReadInt(), os.ReadByte()); return true;
                case 3016: ConvertEquip(link, p, os.ReadInt()); return true;
                case 3020: GoodsExchange(link, p, os.ReadInt(), os.ReadByte(), os.ReadInt()); return true;
                case 3021: RecoveryGoods(link, p, os.ReadInt(), os.ReadString(), os.ReadInt()); return true;
                case 3022: UseGoods(link, p, 3152, 3153, os.ReadInt(), os.ReadString()); return true;
                case 3023: UseGoods(link, p, 3127, 3128, os.ReadInt(), os.ReadString()); return true;
                case 3235: UseGoods(link, p, 3382, 3383, os.ReadInt(), os.ReadString()); return true;
                case 3214: UpStar(link, p, os.ReadInt()); return true;
                case 3217: CarChangeAlone(link, p, os.ReadInt()); return true;
                case 3218: Wear(link, p, 3360, 3361, 0, os.ReadInt(), os.ReadString()); return true;
                case 3219: Wear(link, p, 3362, 3363, os.ReadByte(), os.ReadInt(), os.ReadString()); return true;
                case 3223: Wear(link, p, 3324, 3325, 0, os.ReadInt(), os.ReadString()); return true;
                case 3220: ComposeCar(link, p, os.ReadInt()); return true;
                case 3221: UpLevel(link, p, os.ReadInt()); return true;
                case 3225:
                    {
                        PtIntKeyValueList showlist;
                        PtIntKeyValueList unshowlist;
                        METHODS.PtIntKeyValueList_Read(os, out showlist);
                        METHODS.PtIntKeyValueList_Read(os, out unshowlist);
                        ShowAndUnShowCar(link, p, showlist, unshowlist);
                    }
                    return true;
                case 3228: RandomColor(link, p, os.ReadInt(), os.ReadByte()); return true;
                case 3229: ChangeColor(link, p, os.ReadInt(), os.ReadInt()); return true;
                case 3230: ChangeNickName(link, p, os.ReadInt(), os.ReadString()); return true;
                case 3231: AssembleEquip(link, p, os.ReadInt(), os.ReadInt(), os.ReadString()); return true;
                case 3232: RemoveEquip(link, p, os.ReadInt(), os.ReadInt(), os.ReadString()); return true;
                case 3233: GoldBagLvlUp(link, p); return true;
            }
            return false;
        }

        private void Reply(Link link, InStream s)
        {
            m_Gateway.Reply(link, s.GetByteStream());
        }

        /// <summary>
        /// A Fail reply: the error, then the request's own fields written by echo.
        /// </summary>
        private void Fail(Link link, short cmd, string key, string err, Action<InStream> echo)
        {
            InStream s = new InStream();
            s.WriteShort(cmd);
            METHODS.PtKeyValueInfo_Write(s, Gateway.Error(key, err));
            echo(s);
            Reply(link, s);
            Server.Log("request " + key + ": refused " + err);
        }

        private static Dictionary<string, string> Row(string table, string key, int id)
        {
            return Tables.Rows(table).Find(r => Tables.Int(r, key) == id);
        }

        private static Dictionary<string, string> Row(string table, int carid, string levelKey, int level)
        {
            return Tables.Rows(table).Find(r => Tables.Int(r, "RacingCarItemID") == carid && Tables.Int(r, levelKey) == level);
        }

        private static int GoodsClass(int goodsid)
        {
            Dictionary<string, string> row = Row("PtGoodsInfo", "GoodsID", goodsid);
            return row == null ? 0 : Tables.Int(row, "GoodsClass");
        }

        /// <summary>
        /// The part of the car an equipment part goes on (Data01 of the goods table).
        /// </summary>
        public static EnumEquipPart EquipPart(int goodsid)
        {
            Dictionary<string, string> row = Row("PtGoodsInfo", "GoodsID", goodsid);
            return row == null ? EnumEquipPart.EEP_Unknown : (EnumEquipPart)Tables.Int(row, "Data01");
        }

        public static PtCntUserGoodsInfo GoodsInfo(Goods goods)
        {
            PtCntUserGoodsInfo g = new PtCntUserGoodsInfo();
            g.GoodsID = goods.GoodsID;
            g.UniqueID = goods.UniqueID;
            g.Num = goods.Num;
            g.ExpireTime = string.Empty;
            g.C_GoodsName = string.Empty;
            g.C_GoodsClass = (EnumGoodsClass)GoodsClass(goods.GoodsID);
            return g;
        }

        // Role and self info (money, worn items, gold bag, member and protection times).
        public void SendRole(Link link, Player p)
        {
            InStream s = new InStream();
            s.WriteShort(1790);
            METHODS.PtCntUserRoleInfo_Write(s, Login.RoleInfo(p));
            METHODS.PtCntUserSelfInfo_Write(s, Login.SelfInfo(p));
            Reply(link, s);
        }

        public void SendCash(Link link, Player p)
        {
            InStream s = new InStream();
            s.WriteShort(1789);
            s.WriteInt(p.Cash);
            Reply(link, s);
        }

        private void SendCar(Link link, Car car)
        {
            InStream s = new InStream();
            s.WriteShort(1792);
            METHODS.PtCntUserCarInfo_Write(s, Login.CarInfo(car));
            Reply(link, s);
        }

        /// <summary>
        /// Takes the price in the money type; false (nothing taken) when the player has too little.
        /// </summary>
        private static bool Pay(Player p, EnumMoneyType moneytype, int price)
        {
            if (moneytype == EnumMoneyType.EMT_Cash)
            {
                if (p.Cash < price) return false;
                p.Cash -= price;
            }
            else
            {
                if (p.Gold < price) return false;
                p.Gold -= price;
            }
            return true;
        }

        /// <summary>
        /// A mall price as the client shows it (CntGoodsMallInfo.CurrPrice): a member pays
        /// MEMBER_DISCOUNT of a gold price.
        /// </summary>
        private static int MallPrice(Player p, EnumMoneyType moneytype, int price)
        {
            return moneytype == EnumMoneyType.EMT_Gold && p.MemberExpireTime > DateTime.Now ? (int)(price * MEMBER_DISCOUNT) : price;
        }

        private static string MoneyError(EnumMoneyType moneytype)
        {
            return moneytype == EnumMoneyType.EMT_Cash ? ERR_CASH : ERR_GOLD;
        }

        /// <summary>
        /// Adds goods to the bag and tells the client: exchange goods by their count, each equipment
        /// part as a piece of its own, other goods merged under one unique id.
        /// </summary>
        public void GiveGoods(Link link, Player p, int goodsid, int num)
        {
            if (GoodsClass(goodsid) == (int)EnumGoodsClass.EGC_ExchangeGoods)
            {
                int have;
                p.ExchangeGoods.TryGetValue(goodsid, out have);
                SetExchangeGoods(link, p, goodsid, have + num);
                return;
            }
            bool piece = GoodsClass(goodsid) == (int)EnumGoodsClass.EGC_EquipParts;
            for (int i = 0; i < (piece ? num : 1); i++)
            {
                Goods goods = piece ? null : p.GoodsBag.Find(g => g.GoodsID == goodsid);
                if (goods == null)
                {
                    goods = new Goods();
                    goods.GoodsID = goodsid;
                    goods.UniqueID = (s_NextUniqueID++).ToString();
                    p.GoodsBag.Add(goods);
                }
                int got = piece ? 1 : num;
                goods.Num += got;
                Goods received = new Goods();
                received.GoodsID = goodsid;
                received.UniqueID = goods.UniqueID;
                received.Num = got;
                InStream s = new InStream();
                s.WriteShort(1796);
                METHODS.PtCntUserGoodsInfo_Write(s, GoodsInfo(received));
                METHODS.PtCntUserGoodsInfo_Write(s, GoodsInfo(goods));
                Reply(link, s);
            }
        }

        private void SetExchangeGoods(Link link, Player p, int goodsid, int num)
        {
            p.ExchangeGoods[goodsid] = num;
            InStream s = new InStream();
            s.WriteShort(2290);
            s.WriteInt(goodsid);
            s.WriteByte(0);
            s.WriteInt(num);
            Reply(link, s);
        }

        /// <summary>
        /// The owned goods of that id (and unique id, when one is given), or null.
        /// </summary>
        private static Goods Owned(Player p, int goodsid, string uniqueid)
        {
            return p.GoodsBag.Find(g => g.GoodsID == goodsid && g.Num > 0 && (string.IsNullOrEmpty(uniqueid) || g.UniqueID == uniqueid));
        }

        public void TakeGoods(Link link, Player p, Goods goods, int num)
        {
            goods.Num -= num;
            if (goods.Num <= 0)
            {
                p.GoodsBag.Remove(goods);
            }
            Goods consumed = new Goods();
            consumed.GoodsID = goods.GoodsID;
            consumed.UniqueID = goods.UniqueID;
            consumed.Num = num;
            InStream s = new InStream();
            s.WriteShort(1797);
            METHODS.PtCntUserGoodsInfo_Write(s, GoodsInfo(consumed));
            METHODS.PtCntUserGoodsInfo_Write(s, GoodsInfo(goods));
            Reply(link, s);
        }

        private Car NewCar(Player p, int caritemid)
        {
            Car car = new Car();
            car.UserCarID = m_Server.Accounts.NextUserCarID();
            car.RacingCarItemID = caritemid;
            p.Cars.Add(car);
            return car;
        }

        private static Car OwnedCar(Player p, int usercarid)
        {
            return p.Cars.Find(c => c.UserCarID == usercarid);
        }

        private void BuyCar(Link link, Player p, int caritemid, string nickname, EnumMoneyType moneytype)
        {
            Dictionary<string, string> row = Row("PtRacingCarInfo", "GoodsID", caritemid);
            string err = null;
            if (row == null || Tables.Int(row, "IsSell") <= 0 || p.Cars.Exists(c => c.RacingCarItemID == caritemid))
            {
                err = ERR_REFUSED;
            }
            else if (!Pay(p, EnumMoneyType.EMT_Gold, MallPrice(p, EnumMoneyType.EMT_Gold, CAR_PRICE_PER_DRIVE_LEVEL * Math.Max(1, Tables.Int(row, "Data04")))))
            {
                err = ERR_GOLD;
            }
            if (err != null)
            {
                Fail(link, 3101, "BuyCar", err, s =>
                {
                    s.WriteInt(caritemid);
                    s.WriteString(nickname);
                    METHODS.EnumMoneyType_Write(s, moneytype);
                });
                return;
            }
            Car car = NewCar(p, caritemid);
            SendRole(link, p);
            InStream ok = new InStream();
            ok.WriteShort(3102);
            METHODS.PtCntUserCarInfo_Write(ok, Login.CarInfo(car));
            ok.WriteString(string.Empty);
            ok.WriteByte(0);
            ok.WriteByte(0);
            Reply(link, ok);
            Server.Log(p.RoleName + " bought car " + caritemid);
        }

        private void BuyGoods(Link link, Player p, int mallid, int goodsid, int buynum, EnumMoneyType moneytype)
        {
            Dictionary<string, string> row = Row("PtGoodsInfo", "GoodsID", goodsid);
            int price = row == null ? 0 : Tables.Int(row, moneytype == EnumMoneyType.EMT_Cash ? "CashPrice" : "GoldPrice");
            string err = null;
            if (row == null || buynum <= 0 || (price <= 0 && Tables.Text(row, moneytype == EnumMoneyType.EMT_Cash ? "CashPrice" : "GoldPrice") != "0"))
            {
                err = ERR_REFUSED;
            }
            else if (!Pay(p, moneytype, MallPrice(p, moneytype, price) * buynum))
            {
                err = MoneyError(moneytype);
            }
            if (err != null)
            {
                Fail(link, 3104, "BuyGoods", err, s =>
                {
                    s.WriteInt(mallid);
                    s.WriteInt(goodsid);
                    s.WriteInt(buynum);
                    METHODS.EnumMoneyType_Write(s, moneytype);
                });
                return;
            }
            GiveGoods(link, p, goodsid, buynum);
            SendRole(link, p);
            SendCash(link, p);
            InStream ok = new InStream();
            ok.WriteShort(3105);
            ok.WriteInt(mallid);
            METHODS.PtCntUserGoodsList_Write(ok, new PtCntUserGoodsList());
            Reply(link, ok);
            Server.Log(p.RoleName + " bought goods " + goodsid + " x" + buynum);
        }

        /// <summary>
        /// A chest gives gold worth ten times its sell price and one equipment part of the goods
        /// table, picked at random.
        /// </summary>
        private void OpenChest(Link link, Player p, int chestid, string uniqueid)
        {
            Goods chest = Owned(p, chestid, uniqueid);
            if (chest == null || GoodsClass(chestid) != (int)EnumGoodsClass.EGC_Chest)
            {
                Fail(link, 3106, "OpenChest", ERR_NOT_OWNED, s =>
                {
                    s.WriteInt(chestid);
                    s.WriteString(uniqueid);
                });
                return;
            }
            TakeGoods(link, p, chest, 1);
            int addgold = 10 * Tables.Int(Row("PtGoodsInfo", "GoodsID", chestid), "SellPrice");
            p.Gold += addgold;
            int partid = RandomGoods((int)EnumGoodsClass.EGC_EquipParts);
            GiveGoods(link, p, partid, 1);
            SendRole(link, p);
            PtCntUserGoodsList got = new PtCntUserGoodsList();
            Goods part = new Goods();
            part.GoodsID = partid;
            part.Num = 1;
            got.Add(GoodsInfo(part));
            InStream ok = new InStream();
            ok.WriteShort(3107);
            ok.WriteInt(0);
            ok.WriteInt(addgold);
            ok.WriteInt(0);
            METHODS.PtCntUserGoodsList_Write(ok, got);
            Reply(link, ok);
        }

        private int RandomGoods(int goodsClass)
        {
            List<Dictionary<string, string>> rows = Tables.Rows("PtGoodsInfo").FindAll(r => Tables.Int(r, "GoodsClass") == goodsClass);
            return Tables.Int(rows[m_Random.Next(rows.Count)], "GoodsID");
        }

        /// <summary>
        /// A car chest gives a car for sale that the player lacks, or nothing once they have all.
        /// </summary>
        private void OpenCarChest(Link link, Player p, int carchestid, string uniqueid)
        {
            Goods chest = Owned(p, carchestid, uniqueid);
            if (chest == null || GoodsClass(carchestid) != (int)EnumGoodsClass.EGC_CarChest)
            {
                Fail(link, 3108, "OpenCarChest", ERR_NOT_OWNED, s =>
                {
                    s.WriteInt(carchestid);
                    s.WriteString(uniqueid);
                });
                return;
            }
            TakeGoods(link, p, chest, 1);
            List<Dictionary<string, string>> lacking = Tables.Rows("PtRacingCarInfo").FindAll(r =>
                Tables.Int(r, "IsSell") > 0 && !p.Cars.Exists(c => c.RacingCarItemID == Tables.Int(r, "GoodsID")));
            Car car = lacking.Count == 0 ? null : NewCar(p, Tables.Int(lacking[m_Random.Next(lacking.Count)], "GoodsID"));
            InStream ok = new InStream();
            ok.WriteShort(3109);
            ok.WriteByte((byte)(car == null ? 0 : 1));
            METHODS.PtCntUserCarInfo_Write(ok, Login.CarInfo(car ?? new Car()));
            ok.WriteByte(0);
            ok.WriteByte(0);
            Reply(link, ok);
        }

        /// <summary>
        /// C2LS_UseRobProtectCard (3022), C2LS_ActiveMember (3023) and C2LS_UseItemEnergy (3235):
        /// the goods must be owned and of the kind the request uses.
        /// </summary>
        private void UseGoods(Link link, Player p, short failCmd, short okCmd, int goodsid, string uniqueid)
        {
            Goods goods = Owned(p, goodsid, uniqueid);
            bool fits = okCmd == 3128 ? GoodsClass(goodsid) == (int)EnumGoodsClass.EGC_MemberCard
                : goodsid == (okCmd == 3153 ? 99005 : 99008);
            if (goods == null || !fits)
            {
                Fail(link, failCmd, "UseGoods", ERR_NOT_OWNED, s =>
                {
                    s.WriteInt(goodsid);
                    s.WriteString(uniqueid);
                });
                return;
            }
            TakeGoods(link, p, goods, 1);
            DateTime now = DateTime.Now;
            InStream ok = new InStream();
            ok.WriteShort(okCmd);
            ok.WriteInt(goodsid);
            ok.WriteString(uniqueid);
            switch (okCmd)
            {
                case 3153:
                    p.ProtectEndTime = (p.ProtectEndTime > now ? p.ProtectEndTime : now).AddHours(8);
                    ok.WriteString(Player.Time(p.ProtectEndTime));
                    break;
                case 3128:
                    p.MemberExpireTime = (p.MemberExpireTime > now ? p.MemberExpireTime : now).AddDays(30);
                    ok.WriteString(Player.Time(p.MemberExpireTime));
                    ok.WriteInt(p.ActionForceLimit);
                    ok.WriteInt(50);
                    break;
                default:
                    p.ActionForce += 20;
                    SendRole(link, p);
                    ok.WriteInt(20);
                    break;
            }
            Reply(link, ok);
        }

        private void RecoveryGoods(Link link, Player p, int goodsid, string uniqueid, int backnum)
        {
            Goods goods = Owned(p, goodsid, uniqueid);
            if (goods == null || backnum <= 0 || goods.Num < backnum)
            {
                Fail(link, 3118, "RecoveryGoods", ERR_NOT_OWNED, s =>
                {
                    s.WriteInt(goodsid);
                    s.WriteString(uniqueid);
                    s.WriteInt(backnum);
                });
                return;
            }
            TakeGoods(link, p, goods, backnum);
            p.Gold += backnum * Tables.Int(Row("PtGoodsInfo", "GoodsID", goodsid), "SellPrice");
            SendRole(link, p);
            InStream ok = new InStream();
            ok.WriteShort(3119);
            ok.WriteInt(goodsid);
            ok.WriteString(uniqueid);
            ok.WriteInt(backnum);
            Reply(link, ok);
        }

        /// <summary>
        /// A free draw of a daily cycle while some are left today, else one paid in cash (when
        /// allowed, for a cycle's draw). It gives a random goods of the table with a price, not an
        /// equipment part; the draws are counted, and enough of them convert into a part
        /// (ConvertEquip).
        /// </summary>
        private void DailyDraw(Link link, Player p, int dailydrawID, byte canUseCash)
        {
            Dictionary<string, string> row = Row("PtDailyDrawInfo", "DailyDrawID", dailydrawID);
            int used;
            p.DailyDrawsToday.TryGetValue(dailydrawID, out used);
            bool cycle = row != null && Tables.Int(row, "HaveCycle") > 0;
            bool free = cycle && used < Tables.Int(row, "FreeTimes");
            int cash = free || row == null ? 0 : Tables.Int(row, "NeedCash");
            string err = row == null || (cycle && !free && canUseCash == 0) ? ERR_REFUSED : (p.Cash < cash ? ERR_CASH : null);
            if (err != null)
            {
                Fail(link, 3155, "DailyDraw", err, s =>
                {
                    s.WriteInt(dailydrawID);
                    s.WriteByte(canUseCash);
                });
                return;
            }
            p.Cash -= cash;
            if (free)
            {
                p.DailyDrawsToday[dailydrawID] = used + 1;
            }
            List<Dictionary<string, string>> prized = Tables.Rows("PtGoodsInfo").FindAll(r =>
                (Tables.Int(r, "CashPrice") > 0 || Tables.Int(r, "GoldPrice") > 0) && Tables.Int(r, "GoodsClass") != (int)EnumGoodsClass.EGC_EquipParts);
            int awardid = Tables.Int(prized[m_Random.Next(prized.Count)], "GoodsID");
            int undrawed;
            p.UndrawedEquip.TryGetValue(dailydrawID, out undrawed);
            p.UndrawedEquip[dailydrawID] = ++undrawed;
            GiveGoods(link, p, awardid, 1);
            SendCash(link, p);
            InStream ok = new InStream();
            ok.WriteShort(3154);
            ok.WriteInt(dailydrawID);
            ok.WriteByte(canUseCash);
            ok.WriteInt(cash);
            ok.WriteInt(awardid);
            ok.WriteInt(awardid);
            ok.WriteInt(1);
            ok.WriteInt(0);
            ok.WriteInt(Math.Max(0, Tables.Int(row, "FreeTimes") - (free ? used + 1 : used)));
            ok.WriteInt(undrawed);
            ok.WriteInt(Tables.Int(row, "FreeDrawInterval") / 60);
            Reply(link, ok);
        }

        private void ConvertEquip(Link link, Player p, int dailydrawID)
        {
            int undrawed;
            p.UndrawedEquip.TryGetValue(dailydrawID, out undrawed);
            if (undrawed < MUST_OBTAIN_EQUIP)
            {
                Fail(link, 3158, "ConvertEquip", ERR_REFUSED, s => s.WriteInt(dailydrawID));
                return;
            }
            p.UndrawedEquip[dailydrawID] = undrawed - MUST_OBTAIN_EQUIP;
            int partid = RandomGoods((int)EnumGoodsClass.EGC_EquipParts);
            GiveGoods(link, p, partid, 1);
            InStream ok = new InStream();
            ok.WriteShort(3159);
            ok.WriteInt(dailydrawID);
            ok.WriteInt(partid);
            ok.WriteInt(1);
            ok.WriteInt(p.UndrawedEquip[dailydrawID]);
            Reply(link, ok);
        }

        /// <summary>
        /// Takes the exchange goods the exchange table asks for; what is lacking is paid in cash
        /// (usedcash) when the table allows it. The target is goods or, for a car, a new car.
        /// </summary>
        private void GoodsExchange(Link link, Player p, int targetgoodsid, byte exchangeway, int usedcash)
        {
            Dictionary<string, string> row = Row("PtGoodsExchangeInfo", "TargetGoodsID", targetgoodsid);
            bool isCar = Row("PtRacingCarInfo", "GoodsID", targetgoodsid) != null;
            int lacking = 0;
            for (int i = 1; row != null && i <= 4; i++)
            {
                int have;
                p.ExchangeGoods.TryGetValue(Tables.Int(row, "UseGoodsID" + i), out have);
                lacking += Math.Max(0, Tables.Int(row, "UseGoodsNum" + i) - have);
            }
            string err = null;
            if (row == null || (isCar && p.Cars.Exists(c => c.RacingCarItemID == targetgoodsid)))
            {
                err = ERR_REFUSED;
            }
            else if (lacking > 0 && (Tables.Int(row, "CanUseCash") == 0 || usedcash <= 0))
            {
                err = ERR_NOT_OWNED;
            }
            else if (lacking > 0 && p.Cash < usedcash)
            {
                err = ERR_CASH;
            }
            if (err != null)
            {
                Fail(link, 3112, "GoodsExchange", err, s =>
                {
                    s.WriteInt(targetgoodsid);
                    s.WriteByte(exchangeway);
                    s.WriteInt(usedcash);
                });
                return;
            }
            if (lacking > 0)
            {
                p.Cash -= usedcash;
                SendCash(link, p);
            }
            for (int i = 1; i <= 4; i++)
            {
                int goodsid = Tables.Int(row, "UseGoodsID" + i);
                int have;
                if (p.ExchangeGoods.TryGetValue(goodsid, out have))
                {
                    SetExchangeGoods(link, p, goodsid, Math.Max(0, have - Tables.Int(row, "UseGoodsNum" + i)));
                }
            }
            if (isCar)
            {
                SendCar(link, NewCar(p, targetgoodsid));
            }
            else
            {
                GiveGoods(link, p, targetgoodsid, 1);
            }
            InStream ok = new InStream();
            ok.WriteShort(3113);
            ok.WriteInt(targetgoodsid);
            ok.WriteByte(exchangeway);
            ok.WriteInt(usedcash);
            Reply(link, ok);
        }

        private void UpLevel(Link link, Player p, int usercarid)
        {
            Car car = OwnedCar(p, usercarid);
            Dictionary<string, string> row = car == null ? null : Row("PtRacingCarUpLevelInfo", car.RacingCarItemID, "Level", car.Level);
            int gold = row == null ? 0 : Tables.Int(row, "UpLevelNeedGold");
            int patch = row == null ? 0 : Tables.Int(row, "UpLevelNeedPatch");
            string err = row == null || Tables.Text(row, "UpLevelNeedGold") == "-" ? ERR_REFUSED
                : (p.Gold < gold ? ERR_GOLD : (p.Patch < patch ? ERR_PATCH : null));
            if (err != null)
            {
                Fail(link, 3367, "UpLevel", err, s => s.WriteInt(usercarid));
                return;
            }
            p.Gold -= gold;
            p.Patch -= patch;
            car.Level++;
            SendRole(link, p);
            SendCar(link, car);
            InStream ok = new InStream();
            ok.WriteShort(3366);
            ok.WriteInt(usercarid);
            ok.WriteInt(car.Level);
            ok.WriteInt(gold);
            ok.WriteInt(patch);
            Reply(link, ok);
        }

        private void UpStar(Link link, Player p, int usercarid)
        {
            Car car = OwnedCar(p, usercarid);
            Dictionary<string, string> row = car == null ? null : Row("PtRacingCarUpStarLevelInfo", car.RacingCarItemID, "StarLevel", car.StarLevel);
            int gold = row == null ? 0 : Tables.Int(row, "UpStarLevelNeedGold");
            Goods card = row == null ? null : Owned(p, Tables.Int(row, "NeedStarCardInfo"), null);
            string err = row == null || Tables.Text(row, "NeedStarCardInfo") == "-" ? ERR_REFUSED
                : (card == null ? ERR_NOT_OWNED : (p.Gold < gold ? ERR_GOLD : null));
            if (err != null)
            {
                Fail(link, 3350, "UpStar", err, s => s.WriteInt(usercarid));
                return;
            }
            p.Gold -= gold;
            TakeGoods(link, p, card, 1);
            car.StarLevel++;
            SendRole(link, p);
            SendCar(link, car);
            InStream ok = new InStream();
            ok.WriteShort(3349);
            ok.WriteInt(usercarid);
            ok.WriteInt(car.StarLevel);
            Reply(link, ok);
        }

        /// <summary>
        /// Builds a car for sale that the player lacks from the patches the car table asks for.
        /// </summary>
        private void ComposeCar(Link link, Player p, int caritemid)
        {
            Dictionary<string, string> row = Row("PtRacingCarInfo", "GoodsID", caritemid);
            int patch = row == null ? 0 : Tables.Int(row, "Data07");
            string err = row == null || Tables.Int(row, "IsSell") <= 0 || p.Cars.Exists(c => c.RacingCarItemID == caritemid) ? ERR_REFUSED
                : (p.Patch < patch ? ERR_PATCH : null);
            if (err != null)
            {
                Fail(link, 3365, "ComposeCar", err, s => s.WriteInt(caritemid));
                return;
            }
            p.Patch -= patch;
            SendRole(link, p);
            SendCar(link, NewCar(p, caritemid));
            InStream ok = new InStream();
            ok.WriteShort(3364);
            ok.WriteInt(caritemid);
            ok.WriteInt(patch);
            ok.WriteByte(0);
            ok.WriteByte(0);
            Reply(link, ok);
        }

        private void CarChangeAlone(Link link, Player p, int usercarid)
        {
            if (OwnedCar(p, usercarid) == null)
            {
                Fail(link, 3358, "CarChangeAlone", ERR_NOT_OWNED, s => s.WriteInt(usercarid));
                return;
            }
            p.CurrUserCarID = usercarid;
            SendRole(link, p);
            InStream ok = new InStream();
            ok.WriteShort(3359);
            ok.WriteInt(usercarid);
            Reply(link, ok);
        }

        /// <summary>
        /// Puts on an owned driver (3218), apparel (3219, with its type) or wallpaper (3223).
        /// </summary>
        private void Wear(Link link, Player p, short failCmd, short okCmd, byte appareltype, int goodsid, string uniqueid)
        {
            Goods goods = Owned(p, goodsid, uniqueid);
            if (goods == null)
            {
                Fail(link, failCmd, "Wear", ERR_NOT_OWNED, s =>
                {
                    if (okCmd == 3363) s.WriteByte(appareltype);
                    s.WriteInt(goodsid);
                    s.WriteString(uniqueid);
                });
                return;
            }
            switch (okCmd)
            {
                case 3361: p.RacingRoleID = goodsid; break;
                case 3363: p.HatID = goodsid; break;
                default: p.WallPaperID = goodsid; break;
            }
            SendRole(link, p);
            InStream ok = new InStream();
            ok.WriteShort(okCmd);
            if (okCmd == 3363) ok.WriteByte(appareltype);
            ok.WriteInt(goodsid);
            ok.WriteString(uniqueid);
            if (okCmd == 3325) ok.WriteString(string.Empty);
            Reply(link, ok);
        }

        /// <summary>
        /// Parks the cars of showlist on their free spots and calls in those of unshowlist, no more
        /// parked than the spots opened; the reply gives each car its spot, -1 for one called in.
        /// </summary>
        private void ShowAndUnShowCar(Link link, Player p, PtIntKeyValueList showlist, PtIntKeyValueList unshowlist)
        {
            PtIntKeyValueList changed = new PtIntKeyValueList();
            bool ok = true;
            foreach (PtIntKeyValueInfo show in showlist)
            {
                Car car = OwnedCar(p, show.Key);
                ok &= car != null && !car.IsShow && show.Value >= 0 && !p.Cars.Exists(c => c.IsShow && c.ParkingID == show.Value);
            }
            foreach (PtIntKeyValueInfo unshow in unshowlist)
            {
                Car car = OwnedCar(p, unshow.Key);
                ok &= car != null && car.IsShow;
            }
            ok &= p.Cars.FindAll(c => c.IsShow).Count + showlist.Count - unshowlist.Count <= p.OpenedCarShowNum;
            if (!ok)
            {
                InStream fail = new InStream();
                fail.WriteShort(3380);
                METHODS.PtKeyValueInfo_Write(fail, Gateway.Error("ShowCar", ERR_REFUSED));
                METHODS.PtIntKeyValueList_Write(fail, showlist);
                METHODS.PtIntKeyValueList_Write(fail, unshowlist);
                Reply(link, fail);
                return;
            }
            foreach (PtIntKeyValueInfo show in showlist)
            {
                Car car = OwnedCar(p, show.Key);
                car.IsShow = true;
                car.ParkingID = (byte)show.Value;
                SendCar(link, car);
                changed.Add(show);
            }
            foreach (PtIntKeyValueInfo unshow in unshowlist)
            {
                OwnedCar(p, unshow.Key).IsShow = false;
                SendCar(link, OwnedCar(p, unshow.Key));
                PtIntKeyValueInfo called;
                called.Key = unshow.Key;
                called.Value = -1;
                changed.Add(called);
            }
            InStream s = new InStream();
            s.WriteShort(3381);
            METHODS.PtIntKeyValueList_Write(s, changed);
            Reply(link, s);
        }

        /// <summary>
        /// A random colour of the colour table: with a paint card (99002) when owned, else for the
        /// card's cash price when allowed.
        /// </summary>
        private void RandomColor(Link link, Player p, int usercarid, byte canconsumecash)
        {
            Car car = OwnedCar(p, usercarid);
            Goods cardGoods = Owned(p, 99002, null);
            int price = Tables.Int(Row("PtGoodsInfo", "GoodsID", 99002), "CashPrice");
            string err = car == null ? ERR_NOT_OWNED
                : (cardGoods == null && (canconsumecash == 0 || p.Cash < price) ? ERR_CASH : null);
            if (err != null)
            {
                Fail(link, 3377, "RandomColor", err, s =>
                {
                    s.WriteInt(usercarid);
                    s.WriteByte(canconsumecash);
                });
                return;
            }
            if (cardGoods != null)
            {
                TakeGoods(link, p, cardGoods, 1);
            }
            else
            {
                p.Cash -= price;
                SendCash(link, p);
            }
            List<Dictionary<string, string>> colors = Tables.Rows("PtKartColorInfo");
            car.Color = Tables.Int(colors[m_Random.Next(colors.Count)], "ColorID");
            SendCar(link, car);
            InStream ok = new InStream();
            ok.WriteShort(3376);
            ok.WriteInt(usercarid);
            ok.WriteInt(car.Color);
            METHODS.EnumMoneyType_Write(ok, cardGoods != null ? EnumMoneyType.EMT_Unknown : EnumMoneyType.EMT_Cash);
            ok.WriteInt(cardGoods != null ? 0 : price);
            Reply(link, ok);
        }

        /// <summary>
        /// The chosen colour for its price in the colour table (ConsumedGoodsID 1 cash, 2 gold).
        /// </summary>
        private void ChangeColor(Link link, Player p, int usercarid, int newcolor)
        {
            Car car = OwnedCar(p, usercarid);
            Dictionary<string, string> row = Row("PtKartColorInfo", "ColorID", newcolor);
            EnumMoneyType moneytype = row == null ? EnumMoneyType.EMT_Unknown : (EnumMoneyType)Tables.Int(row, "ConsumedGoodsID");
            int price = row == null ? 0 : Tables.Int(row, "ConsumedNum");
            string err = car == null ? ERR_NOT_OWNED : (row == null ? ERR_REFUSED : (!Pay(p, moneytype, price) ? MoneyError(moneytype) : null));
            if (err != null)
            {
                Fail(link, 3375, "ChangeColor", err, s =>
                {
                    s.WriteInt(usercarid);
                    s.WriteInt(newcolor);
                });
                return;
            }
            car.Color = newcolor;
            SendRole(link, p);
            SendCash(link, p);
            SendCar(link, car);
            InStream ok = new InStream();
            ok.WriteShort(3374);
            ok.WriteInt(usercarid);
            ok.WriteInt(newcolor);
            METHODS.EnumMoneyType_Write(ok, moneytype);
            ok.WriteInt(price);
            Reply(link, ok);
        }

        /// <summary>
        /// Renames a car with a car rename card (99003); a name another car has is refused.
        /// </summary>
        private void ChangeNickName(Link link, Player p, int usercarid, string newnickname)
        {
            Car car = OwnedCar(p, usercarid);
            Goods cardGoods = Owned(p, 99003, null);
            bool taken = false;
            foreach (Player other in m_Server.Accounts.All)
            {
                taken |= other.Cars.Exists(c => c != car && c.NickName == newnickname);
            }
            string err = car == null || cardGoods == null ? ERR_NOT_OWNED : (taken ? ERR_NAME_TAKEN : null);
            if (err != null)
            {
                Fail(link, 3373, "NickName", err, s =>
                {
                    s.WriteInt(usercarid);
                    s.WriteString(newnickname);
                });
                return;
            }
            TakeGoods(link, p, cardGoods, 1);
            car.NickName = newnickname;
            InStream ok = new InStream();
            ok.WriteShort(3372);
            ok.WriteInt(usercarid);
            ok.WriteString(newnickname);
            METHODS.EnumMoneyType_Write(ok, EnumMoneyType.EMT_Unknown);
            ok.WriteString("0");
            Reply(link, ok);
        }

        /// <summary>
        /// Fits an owned equipment part on its part of the car; the part fitted there before goes
        /// back to the bag.
        /// </summary>
        private void AssembleEquip(Link link, Player p, int usercarid, int equipid, string uniqueid)
        {
            Car car = OwnedCar(p, usercarid);
            Goods part = Owned(p, equipid, uniqueid);
            if (car == null || part == null || GoodsClass(equipid) != (int)EnumGoodsClass.EGC_EquipParts)
            {
                Fail(link, 3341, "AssembleEquip", ERR_NOT_OWNED, s =>
                {
                    s.WriteInt(usercarid);
                    s.WriteInt(equipid);
                    s.WriteString(uniqueid);
                });
                return;
            }
            Goods old = car.Equips.Find(g => EquipPart(g.GoodsID) == EquipPart(equipid));
            if (old != null)
            {
                car.Equips.Remove(old);
                GiveGoods(link, p, old.GoodsID, 1);
            }
            TakeGoods(link, p, part, 1);
            Goods fitted = new Goods();
            fitted.GoodsID = equipid;
            fitted.UniqueID = uniqueid;
            fitted.Num = 1;
            car.Equips.Add(fitted);
            InStream ok = new InStream();
            ok.WriteShort(3342);
            ok.WriteInt(usercarid);
            METHODS.PtCntUserCarEquipInfo_Write(ok, Login.EquipInfo(car, fitted));
            Reply(link, ok);
        }

        private void RemoveEquip(Link link, Player p, int usercarid, int equipid, string uniqueid)
        {
            Car car = OwnedCar(p, usercarid);
            Goods fitted = car == null ? null : car.Equips.Find(g => g.GoodsID == equipid && g.UniqueID == uniqueid);
            if (fitted == null)
            {
                Fail(link, 3343, "RemoveEquip", ERR_NOT_OWNED, s =>
                {
                    s.WriteInt(usercarid);
                    s.WriteInt(equipid);
                    s.WriteString(uniqueid);
                });
                return;
            }
            car.Equips.Remove(fitted);
            GiveGoods(link, p, equipid, 1);
            InStream ok = new InStream();
            ok.WriteShort(3344);
            ok.WriteInt(usercarid);
            ok.WriteInt(equipid);
            ok.WriteString(uniqueid);
            Reply(link, ok);
        }

        /// <summary>
        /// The gold the next gold bag level costs, as the client reckons it (GameDefine).
        /// </summary>
        public static int GoldBagPrice(Player p)
        {
            return GOLD_BAG_PRICE + GOLD_BAG_PRICE_STEP * (p.GoldBagLvl - 1);
        }

        private void GoldBagLvlUp(Link link, Player p)
        {
            int need = GoldBagPrice(p);
            if (p.Gold < need)
            {
                Fail(link, 3328, "GoldBag", ERR_GOLD, s => { });
                return;
            }
            p.Gold -= need;
            p.GoldBagLvl++;
            SendRole(link, p);
            InStream ok = new InStream();
            ok.WriteShort(3329);
            ok.WriteInt(need);
            ok.WriteByte(p.GoldBagLvl);
            ok.WriteInt(GOLD_BAG_STEP * p.GoldBagLvl);
            ok.WriteInt(GoldBagPrice(p));
            ok.WriteInt(GOLD_BAG_STEP * (p.GoldBagLvl + 1));
            Reply(link, ok);
        }
    }
}
