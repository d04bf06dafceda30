/*
 * Converts records received in the protocol namespace into the client's own types (Cnt* records,
 * DataStyle.CarShareInfo, share and chat records) through static methods. Single-item converters
 * copy fields, parse date strings with DateTime.Parse, cast integer codes to enums and turn 0 or
 * nonzero flags into bools. List and dictionary variants walk a protocol list by index, cast each
 * element and call the matching single-item converter. Several converters read shared state:
 * GameTimeManager.instance.Local_Time to turn second counts into end times, GameData.instance for
 * player level and friends, and TuituConfig, LanguageConfig and GoodsConfig for awards and text.
 * Malformed date or number text throws, so one bad element fails a whole list.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

namespace dataprotocol
{
    /// <summary>
    /// All members are static, so callers use the class name and the empty constructor is never
    /// needed. Converters here call one another: the matchable conversion reuses the car converter,
    /// and the award and mail conversions reuse the list helpers. A change to one single-item
    /// converter therefore changes every list, dictionary and nested result built from it.
    /// </summary>
    public class DataConvert
    {
        public DataConvert()
        {

        }
        /// <summary>
        /// Copies a role record field by field. MemberExpireTime, ProtectEndTime and
        /// TakeGoldBagTime arrive as strings and go through DateTime.Parse, which uses the current
        /// culture. It throws FormatException on text it cannot read and ArgumentNullException on
        /// null, so a bad value in any of the three fails the whole conversion. Gender is an
        /// integer code cast to DataStyle.EGender without a range check, so an unknown code yields
        /// an unnamed enum value rather than an error.
        /// </summary>
        public static CntUserRoleInfo PtCntUserRoleInfo2C(protocol.PtCntUserRoleInfo ro)
        {
            CntUserRoleInfo u = new CntUserRoleInfo();
            u.UserID = ro.UserID;
            u.RoleName = ro.RoleName;
            u.CreateTime = ro.CreateTime;
            u.Gender = (DataStyle.EGender)ro.Gender;
            u.Icon = ro.Icon;
            u.Birthday = ro.Birthday;
            u.C_Age = ro.C_Age;
            u.Blood = ro.Blood;
            u.Country = ro.Country;
            u.City = ro.City;
            u.Signature = ro.Signature;

            u.C_MyInviteCode = ro.C_MyInviteCode;
            u.MemberExpireTime = DateTime.Parse(ro.MemberExpireTime);
            u.ProtectEndTime = DateTime.Parse(ro.ProtectEndTime);

            u.C_IsVip = ro.C_IsVip;

            u.Gold = ro.Gold;
            u.GoldBag = ro.GoldBag;
            u.TakeGoldBagTime = DateTime.Parse(ro.TakeGoldBagTime);
            u.GoldBagLvl = ro.GoldBagLvl;
            // GoldBagMax and GoldBagUpdNeed are read from the C_-prefixed source fields; the other
            // gold-bag values keep their source names.
            u.GoldBagMax = ro.C_GoldBagMax;
            u.GoldBagUpdNeed = ro.C_GoldBagUpdNeed;
            u.Patch = ro.Patch;

            u.Level = ro.Level;
            u.Exp = ro.Exp;
            u.C_UpgradeExp = ro.C_UpgradeExp;

            u.C_VisitedToday = ro.C_VisitedToday;
            u.VisitedTotal = ro.VisitedTotal;
            u.C_VisitedToday = ro.C_VisitedToday;

            u.HousePraisedTimes = ro.HousePraisedTimes;
            u.C_LastHousePraisedByMeTime = ro.C_LastHousePraisedByMeTime;
            u.HouseScore = ro.HouseScore;

            u.PremierCup = ro.PremierCup;

            u.WallPaperID = ro.WallPaperID;
            u.WallPaperUniqueID = ro.WallPaperUniqueID;
            // WallPaperExpireTime, and later RacingRoleExpireTime and HatExpireTime, are assigned
            // without parsing, unlike the three parsed times above.
            u.WallPaperExpireTime = ro.WallPaperExpireTime;

            u.OpenedCarShowNum = ro.OpenedCarShowNum;
            u.OnceHasCarBreeds = ro.OnceHasCarBreeds;

            u.C_HasCarTitle = ro.C_HasCarTitle;
            u.C_HasCarStarLevelTitle = ro.C_HasCarStarLevelTitle;
            u.C_HasCarLevelTitle = ro.C_HasCarLevelTitle;

            u.HasFreshCowryTimeSet = ro.HasFreshCowryTimeSet;
            u.CurrUserCarID = ro.CurrUserCarID;
            u.RacingRoleID = ro.RacingRoleID;
            u.RacingRoleUniqueID = ro.RacingRoleUniqueID;
            u.RacingRoleExpireTime = ro.RacingRoleExpireTime;
            u.HatID = ro.HatID;
            u.HatUniqueID = ro.HatUniqueID;
            u.HatExpireTime = ro.HatExpireTime;
            u.UserRacingState = ro.UserRacingState;

            u.InGuildID = ro.InGuildID;
            u.InGuildName = ro.InGuildName;
            u.InGuildFlag = ro.InGuildFlag;

            return u;
        }

        /// <summary>
        /// IsOpen is true for every record, whatever the source says. IsComplete is false only when
        /// the source value is 0, so 1 or any other nonzero code gives true. Both WhenGetBest and
        /// LastPlayTime go through DateTime.Parse and throw on malformed text.
        /// </summary>
        public static CntUserLevelModeScoreInfo PtCntUserLevelModeScoreInfo2C(protocol.PtCntUserLevelModeScoreInfo Info)
        {
            return new CntUserLevelModeScoreInfo //玩家、最佳成绩。。。
            {
                LittleID = Info.LittleLevelID,
                BaseID = Info.BaseLevelID,
                Difficult = Info.Difficulty,
                BestResult = Info.BestResult,
                IsOpen = true,
                WhenGetBest = DateTime.Parse(Info.WhenGetBest),
                LastPlayTime = DateTime.Parse( Info.LastPlayTime),
                TodayLeftPlayTimes = Info.TodayLeftPlayTimes,
                IsComplete = (Info.IsComplete == 0) ? false : true,
                CurrStarNum = Info.CurrStarNum,
            };
        }
        /// <summary>
        /// Copies the elements of a protocol score list into a generic List without converting
        /// them. Each element is cast back to PtCntUserLevelModeScoreInfo, so an element of another
        /// type makes the cast throw. Callers that need client records must still call
        /// PtCntUserLevelModeScoreInfo2C per item. The list is passed by ref but is only read.
        /// </summary>
        public static List<protocol.PtCntUserLevelModeScoreInfo> PtCntUserLevelModeScoreInfoList2C(
            ref protocol.PtCntUserLevelModeScoreList list)
        {
            List<protocol.PtCntUserLevelModeScoreInfo> scs = new List<protocol.PtCntUserLevelModeScoreInfo>();
            for (int i = 0; i < list.Count; i++)
            {
                scs.Add((protocol.PtCntUserLevelModeScoreInfo)list[i]);
            }
            return scs;
        }
        /// <summary>
        /// This is the only one of the three rank converters that copies HouseNo and a source
        /// LastRankNo. MemberExpireTime is parsed, so a malformed string throws.
        /// </summary>
        public static CntUserRankInfo PtUserRankInfo2C(protocol.PtUserRankInfo Info)
        {
            return new CntUserRankInfo
            {
                RankNo = Info.RankNo,
                UserID = Info.UserID,
                HouseNo = Info.HouseNo,
                RoleName = Info.RoleName,
                Gender = (DataStyle.EGender)Info.Gender,
                IsVip = Info.IsVip,
                MemberExpireTime = DateTime.Parse(Info.MemberExpireTime),
                Icon = Info.Icon,
                Level = Info.Level,
                RankInt = Info.RankInt,
                LastRankNo = Info.LastRankNo
            };
        }
        /// <summary>
        /// Fills the same CntUserRankInfo shape from a group rank entry. LastRankNo is forced to 0
        /// and HouseNo is not set.
        /// </summary>
        public static CntUserRankInfo PtUserGroupRankInfo2C(protocol.PtUserGroupRankInfo Info)
        {
            CntUserRankInfo r = new CntUserRankInfo();
            r.RankNo = Info.RankNo;
            r.UserID = Info.UserID;
            r.RoleName = Info.RoleName;
            r.Gender = (DataStyle.EGender)Info.Gender;
            r.Icon = Info.Icon;
            r.Level = Info.Level;
            r.IsVip = Info.IsVip;
            r.MemberExpireTime = DateTime.Parse(Info.MemberExpireTime);
            r.RankInt = Info.RankInt;
            r.LastRankNo = 0;
            return r;
        }
        /// <summary>
        /// Same mapping as PtUserGroupRankInfo2C field for field, but from the daily championships
        /// rank type. LastRankNo is 0 and HouseNo is not set here either.
        /// </summary>
        public static CntUserRankInfo PtUserDailyChampionshipsRankInfo2C(protocol.PtUserDailyChampionshipsRankInfo Info)
        {
            CntUserRankInfo r = new CntUserRankInfo();
            r.RankNo = Info.RankNo;
            r.UserID = Info.UserID;
            r.RoleName = Info.RoleName;
            r.Gender = (DataStyle.EGender)Info.Gender;
            r.Icon = Info.Icon;
            r.Level = Info.Level;
            r.IsVip = Info.IsVip;
            r.MemberExpireTime = DateTime.Parse(Info.MemberExpireTime);
            r.RankInt = Info.RankInt;
            r.LastRankNo = 0;
            return r;
        }
        /// <summary>
        /// Walks the protocol list by index and converts each entry in order, so output position i
        /// matches input position i. An empty list gives an empty result. A bad entry (wrong type
        /// or unparseable date) throws, and no partial list is returned.
        /// </summary>
        public static List<CntUserRankInfo> PtUserRankList2C(ref protocol.PtUserRankList list)
        {
            List<CntUserRankInfo> r = new List<CntUserRankInfo>();
            for (int i = 0; i < list.Count; i++)
            {
                r.Add(PtUserRankInfo2C((protocol.PtUserRankInfo)list[i]));
            }
            return r;
        }
        /// <summary>
        /// Same loop as PtUserRankList2C, but it goes through the group converter.
        /// PtChampionshipsUserAwardInfo2c uses it to build its GroupRankList.
        /// </summary>
        public static List<CntUserRankInfo> PtUserGroupRankList2C(ref protocol.PtUserGroupRankList list)
        {
            List<CntUserRankInfo> r = new List<CntUserRankInfo>();
            for (int i = 0; i < list.Count; i++)
            {
                r.Add(PtUserGroupRankInfo2C((protocol.PtUserGroupRankInfo)list[i]));
            }
            return r;
        }
        /// <summary>
        /// Same loop again, through the daily championships converter, so every result carries
        /// LastRankNo 0.
        /// </summary>
        public static List<CntUserRankInfo> PtUserDailyChampionshipsRankList2C(ref protocol.PtUserDailyChampionshipsRankList list)
        {
            List<CntUserRankInfo> r = new List<CntUserRankInfo>();
            for (int i = 0; i < list.Count; i++)
            {
                r.Add(PtUserDailyChampionshipsRankInfo2C((protocol.PtUserDailyChampionshipsRankInfo)list[i]));
            }
            return r;
        }
        /// <summary>
        /// Plain field copy. ExpireTime is assigned without parsing, so this converter does not
        /// throw on date text.
        /// </summary>
        public static CntUserGoodsInfo PtCntUserGoodsInfo2C(protocol.PtCntUserGoodsInfo Info)
        {
            return new CntUserGoodsInfo
            {
                GoodsID = Info.GoodsID,
                UniqueID = Info.UniqueID,
                Num = Info.Num,
                ExpireTime = Info.ExpireTime,
                C_HasExpired = Info.C_HasExpired,
                C_GoodsName = Info.C_GoodsName,
                C_GoodsClass = Info.C_GoodsClass,
                C_SortOrder = Info.C_SortOrder,
            };
        }
        /// <summary>
        /// Converts in list order and keeps entries that share a GoodsID; compare
        /// PtCntUserGoodsInfoList2Dic, which keys by GoodsID.
        /// </summary>
        public static List<CntUserGoodsInfo> PtCntUserGoodsInfoList2C(ref protocol.PtCntUserGoodsList list)
        {
            List<CntUserGoodsInfo> userGoodslist = new List<CntUserGoodsInfo>();
            for (int i = 0; i < list.Count; i++)
            {
                
                CntUserGoodsInfo goods = PtCntUserGoodsInfo2C((protocol.PtCntUserGoodsInfo)list[i]);
                 userGoodslist.Add(goods);
            }
            return userGoodslist;
        }
        /// <summary>
        /// Indexes converted goods by GoodsID. Dictionary.Add throws ArgumentException on a
        /// repeated key, so two entries with the same GoodsID but different UniqueID values make
        /// the whole call fail. The call therefore needs GoodsID to be unique within the list.
        /// </summary>
        public static Dictionary<int,CntUserGoodsInfo> PtCntUserGoodsInfoList2Dic(ref protocol.PtCntUserGoodsList list)
        {
            Dictionary<int,CntUserGoodsInfo> goodDic = new Dictionary<int,CntUserGoodsInfo>() ;
            for (int i = 0; i < list.Count;++i )
            {
                CntUserGoodsInfo goods = PtCntUserGoodsInfo2C((protocol.PtCntUserGoodsInfo)list[i]);
                goodDic.Add(goods.GoodsID, goods);
            }
            return goodDic;
        }
        /// <summary>
        /// Copies car fields only. Unlike PtCntUserCarInfo2Share, it sets no state, parking slot,
        /// produce-money timing or equipment, and it never parses text.
        /// </summary>
        public static CntUserCarInfo PtCntUserCarInfo2C(protocol.PtCntUserCarInfo ci)
        {
            return new CntUserCarInfo()
            {
                UserCarID = ci.UserCarID,
                RacingCarItemID = ci.RacingCarItemID,
                StarLevel = ci.StarLevel,
                Level = ci.Level,
                HoleNum = ci.HoleNum,
                ExpireTime = ci.ExpireTime,
                NickName = ci.NickName,
                Color = ci.Color,
                ColorExpireTime = ci.ColorExpireTime,
                IsShow = ci.IsShow,
                C_ProduceMoneyCoolTime = ci.C_ProduceMoneyCoolTime,
                IsAccelerated = ci.IsAccelerated,
                C_Grade = ci.C_Grade,
                C_Quality = ci.C_Quality,
                C_CarClass = ci.C_CarClass,
            };
        }
        /// <summary>
        /// Builds the fuller car record. State is CarState.Have for every car converted here.
        /// Equipment entries are stored as the protocol objects themselves, keyed by part.
        /// </summary>
        public static DataStyle.CarShareInfo PtCntUserCarInfo2Share(protocol.PtCntUserCarInfo Info)
        {
            DataStyle.CarShareInfo car = new DataStyle.CarShareInfo();
            car.State = DataStyle.CarState.Have;
            car.UserCarID = Info.UserCarID;
            car.RacingCarItemID = Info.RacingCarItemID;
            car.StarLevel = Info.StarLevel;
            car.Level = Info.Level;
            car.HoleNum = Info.HoleNum;
            car.ExpireTime = Info.ExpireTime;
            car.NickName = Info.NickName;
            car.Color = Info.Color;
            car.ColorExpireTime = Info.ColorExpireTime;
            car.IsShow = Info.IsShow;
            // ParkingID is narrowed to sbyte. Under the default unchecked context, values outside
            // -128..127 wrap instead of throwing; for example, 200 becomes -56.
            car.ParkingID = (sbyte)Info.ParkingID;
            car.C_ProduceMoneyCoolTime = Info.C_ProduceMoneyCoolTime;
            
            // This is the only time field on this path read with TryParse. On failure TryParse
            // already writes DateTime.MinValue to the out field, and the branch assigns new
            // DateTime(), which is the same value. An empty, null or malformed
            // ProduceMoneyExpireTime therefore gives MinValue instead of an exception.
            if (!DateTime.TryParse(Info.ProduceMoneyExpireTime, out car.ProduceMoneyExpireTime))
            {
                car.ProduceMoneyExpireTime=new DateTime();
            }
            // Writes the short date string to Debuger.Log for every car converted, including each
            // car nested in a matchable-user record.
            Debuger.Log(car.ProduceMoneyExpireTime.ToShortDateString());
            // C_ProduceMoneyNum takes its value from the source's C_CurrProduceMoneyNum.
            car.C_ProduceMoneyNum = Info.C_CurrProduceMoneyNum;
            car.C_ProduceMoneyNeedMinutes = Info.C_ProduceMoneyNeedMinutes;
            car.IsAccelerated = Info.IsAccelerated;
            car.C_Grade = Info.C_Grade;
            car.C_Quality = Info.C_Quality;
            car.C_CarClass = Info.C_CarClass;
            // CarEquipDic must already exist on a new CarShareInfo, because this loop only adds to
            // it. Each equipment entry is keyed by C_EquipPart, so two entries for the same part
            // make Add throw ArgumentException and no car is returned.
            // PtCntUserCarEquipInfoDic2Goods later turns this dictionary back into goods records.
            for (int i = 0; i < Info.CarEquipList.Count; i++)
            {
                protocol.PtCntUserCarEquipInfo ei = (protocol.PtCntUserCarEquipInfo)Info.CarEquipList[i];
                car.CarEquipDic.Add(ei.C_EquipPart, ei);
            }
            return car;

        }
        /// <summary>
        /// Keyed by UserCarID, so a repeated UserCarID makes Add throw. Each car goes through
        /// PtCntUserCarInfo2Share, which means the per-car rules (one log line, unique equipment
        /// parts) apply to every element.
        /// </summary>
        public static Dictionary<int,DataStyle.CarShareInfo> PtCntUserCarInfoList2Share(ref protocol.PtCntUserCarList list)
        {
            Dictionary<int, DataStyle.CarShareInfo> cardic = new Dictionary<int, DataStyle.CarShareInfo>();
            for (int i = 0; i < list.Count; i++)
            {
                DataStyle.CarShareInfo car=
                    DataConvert.PtCntUserCarInfo2Share((protocol.PtCntUserCarInfo)list[i]);
                cardic.Add(car.UserCarID, car);
            }
            
            return cardic;
        }
        /// <summary>
        /// Like the score list helper, this only casts elements and returns the protocol objects.
        /// PtCntUserMatchableList2C is the converting helper for the separate
        /// PtCntUserMatchableList type.
        /// </summary>
        public static List<protocol.PtUserMatchableInfo> PtUserMatchableList2C(
                                                          ref protocol.PtUserMatchableList list)
        {
            List<protocol.PtUserMatchableInfo> matchablelist = 
                                           new List<protocol.PtUserMatchableInfo>();
            for (int i = 0; i < list.Count; i++)
            {
                matchablelist.Add((protocol.PtUserMatchableInfo)list[i]);
            }
            return matchablelist;
        }
        /// <summary>
        /// ViewClass arrives as numeric text. int.Parse turns it into an integer that is cast to
        /// EnumGoodsClass without a range check; non-numeric text throws FormatException. MoneyType
        /// depends on CurrCashPrice only, while OldPrice takes OldCashPrice when that is positive
        /// and otherwise OldGoldPrice. For example, CurrCashPrice 10 with OldCashPrice 12 gives
        /// Cash and 12; CurrCashPrice 0, OldCashPrice 0 and OldGoldPrice 500 give Gold and 500. The
        /// three flags become true for any value above 0.
        /// </summary>
        public static CntGoodsMallInfo PtCntGoodsMallInfo2C(protocol.PtCntGoodsMallInfo PInfo)
        {
            return new CntGoodsMallInfo
            {
                ViewClass =(protocol.EnumGoodsClass)(int.Parse(PInfo.ViewClass)),
                GoodsID = PInfo.GoodsID,
                NeedMallLevel=PInfo.NeedMallLevel,
                MoneyType = (PInfo.CurrCashPrice>0)?protocol.EnumMoneyType.EMT_Cash:protocol.EnumMoneyType.EMT_Gold,
                OldPrice=(PInfo.OldCashPrice>0)?PInfo.OldCashPrice:PInfo.OldGoldPrice,
                IsDiscount=(PInfo.IsDiscount > 0) ? true : false,
                IsHotSell = (PInfo.IsHotSell > 0) ? true : false,
                IsNewSell= (PInfo.IsNewSell > 0) ? true : false
            };
        }
        /// <summary>
        /// Car mall entries always get ViewClass EGC_RacingCar and take GoodsID from CarItemID.
        /// Here OldPrice holds the current price: CurrCashPrice when it is positive, else
        /// CurrGoldPrice, by the same test as MoneyType. For example, CurrCashPrice 0 with
        /// CurrGoldPrice 800 gives Gold and 800. NeedMallLevel, Num and the discount, hot and new
        /// flags are not set.
        /// </summary>
        public static CntGoodsMallInfo PtCntCarMallInfo2C(protocol.PtCntCarMallInfo PInfo)
        {
            return new CntGoodsMallInfo
            {
             
                ViewClass =protocol.EnumGoodsClass.EGC_RacingCar,
                GoodsID = PInfo.CarItemID,
                MoneyType = (PInfo.CurrCashPrice > 0) ? protocol.EnumMoneyType.EMT_Cash : protocol.EnumMoneyType.EMT_Gold,
                OldPrice = (PInfo.CurrCashPrice > 0) ? PInfo.CurrCashPrice : PInfo.CurrGoldPrice,
            };
        }
        /// <summary>
        /// Turns each DiamondInfo into a mall entry with GoodsID fixed at 1, Num from DiamondNum
        /// and OldPrice from Price. The dictionary keys are not used, and MoneyType and ViewClass
        /// are left unset. Output follows the dictionary's enumeration order, and an empty
        /// dictionary gives an empty list.
        /// </summary>
        public static List<CntGoodsMallInfo> DiamondInfo2C(Dictionary<int, DiamondInfo> DiamondInfos)
        {
            List<CntGoodsMallInfo> cntGoodsMallInfos = new List<CntGoodsMallInfo>();
            foreach (KeyValuePair<int,DiamondInfo> info in DiamondInfos)
            {
                CntGoodsMallInfo cntGoodsMallInfo = new CntGoodsMallInfo();
                
                DiamondInfo diamondInfo = info.Value;

                cntGoodsMallInfo.GoodsID = 1;
                cntGoodsMallInfo.Num = diamondInfo.DiamondNum;
                cntGoodsMallInfo.OldPrice = diamondInfo.Price;           
                cntGoodsMallInfos.Add(cntGoodsMallInfo);
            }

            return cntGoodsMallInfos;
        }
        /// <summary>
        /// GameTimeManager.instance and TuituConfig must be ready before this is called. EndTime is
        /// Local_Time plus LeftTime seconds, so LeftTime 90 gives a moment 90 seconds after the
        /// shared clock at conversion. RemainNum is the configured ParticipationNum minus
        /// MyRacedTimes, for example 5 - 2 = 3, and is not clamped. isApply is true for any
        /// IsEnroll above 0. For Awards, param is split on ',', the pieces go to
        /// Helper.ParseInfo_Format2 with '=', and the RankAward entry goes to TuituConfig.GetAwards
        /// with true, so param must contain RankAward.
        /// </summary>
        public static CntTournamentInfo PtUserChampionshipsStateInfo2C( protocol.PtUserChampionshipsStateInfo PInfo)
        {
            return new CntTournamentInfo
            {
                ID = PInfo.ChampionshipsID,
                RemainTime = PInfo.LeftTime,
                EndTime = GameTimeManager.instance.Local_Time.AddSeconds(PInfo.LeftTime),
                isApply = (PInfo.IsEnroll > 0) ? true : false,
                MapID = PInfo.MapID,
                RemainNum = (TuituConfig.GetTournamentInfo(PInfo.ChampionshipsID).ParticipationNum - PInfo.MyRacedTimes),
                Awards = TuituConfig.GetAwards(Helper.ParseInfo_Format2(PInfo.param.Split(new char[] { ',' }), '=')["RankAward"], true),
            };

        }
        /// <summary>
        /// Gender is copied without the EGender cast used elsewhere, and MemberExpireTime is parsed
        /// and throws on bad text. RacingCar goes through PtCntUserCarInfo2Share, so each converted
        /// user also writes that converter's log line and needs unique equipment parts on the car.
        /// </summary>
        public static CntUserMatchableInfo PtCntUserMatchable2C(protocol.PtCntUserMatchableInfo pt)
        {
            return new CntUserMatchableInfo
            {
                UserID = pt.UserID,
                RoleName = pt.RoleName,
                Gender = pt.Gender,
                Icon = pt.Icon,
                Level = pt.Level,
                IsVip = pt.IsVip,
                MemberExpireTime = DateTime.Parse(pt.MemberExpireTime),
                ReadyCatchline = pt.ReadyCatchline,
                OverTakeCatchline = pt.OverTakeCatchline,
                RacingRoleItemID = pt.RacingRoleItemID,
                RacingCar = DataConvert.PtCntUserCarInfo2Share(pt.RacingCar),
                HatID = pt.HatID,
            };
        

        }
        /// <summary>
        /// Converts in list order. As with the other list helpers, an exception on one element ends
        /// the call with no result.
        /// </summary>
        public static List<CntUserMatchableInfo> PtCntUserMatchableList2C(ref protocol.PtCntUserMatchableList list)
        {
            List<CntUserMatchableInfo> r = new List<CntUserMatchableInfo>();
            for (int i = 0; i < list.Count; i++)
            {
                protocol.PtCntUserMatchableInfo PInfo = (protocol.PtCntUserMatchableInfo)list[i];             
                r.Add(PtCntUserMatchable2C(PInfo));
            }
            return r;
        }
        /// <summary>
        /// Keys each converted user by UserID, read from the protocol object before conversion. A
        /// repeated UserID makes Add throw, so the source list may hold each user only once.
        /// </summary>
        public static Dictionary<int,CntUserMatchableInfo> PtCntUserMatchableList2Dic(ref protocol.PtCntUserMatchableList list)
        {
            Dictionary<int, CntUserMatchableInfo> friends = new Dictionary<int, CntUserMatchableInfo>();
            for (int i = 0; i < list.Count; i++)
            {
                protocol.PtCntUserMatchableInfo PInfo = (protocol.PtCntUserMatchableInfo)list[i];
                friends.Add(PInfo.UserID, PtCntUserMatchable2C(PInfo));
            }
            return friends;
        }
        /// <summary>
        /// RefreshEndTime is Local_Time plus LeftCoolSeconds, so 0 gives the current shared time
        /// and 600 gives ten minutes later. The raw LeftCoolSeconds is kept alongside it.
        /// </summary>
        public static CntUserDailyDrawInfo PtUserDailyDrawInfo2C(protocol.PtUserDailyDrawInfo Info)
        {
            return new CntUserDailyDrawInfo
            {
                DailyDrawID = Info.DailyDrawID,
                LeftFreeTimes = Info.LeftFreeTimes,
                LeftCoolSeconds = Info.LeftCoolSeconds,
                undrawedEquipCount=Info.undrawedEquipCount,
                RefreshEndTime = GameTimeManager.instance.Local_Time.AddSeconds(Info.LeftCoolSeconds),
            };
        }
        /// <summary>
        /// Copies the award summary and converts the nested GroupRankList through
        /// PtUserGroupRankList2C. Every group entry therefore gets LastRankNo 0, and one bad entry
        /// fails the whole award record.
        /// </summary>
        public static CntChampionshipsUserAwardInfo PtChampionshipsUserAwardInfo2c(protocol.PtChampionshipsUserAwardInfo Info)
        {
            return new CntChampionshipsUserAwardInfo
            {
                ChampionshipsID = Info.ChampionshipsID,
                MyBestResult = Info.MyBestResult,
                GroupBestResult = Info.GroupBestResult,
                RankNo = Info.RankNo,
                GoldAward = Info.GoldAward,
                ExpAward = Info.ExpAward,
                CashAward = Info.CashAward,
                PatchAward = Info.PatchAward,
                GroupRankList = DataConvert.PtUserGroupRankList2C(ref Info.GroupRankList)
            };        
        }
        /// <summary>
        /// Plain copy of one task condition, with no parsing or casting.
        /// </summary>
        public static CntUserTaskCondInfo PtCntUserTaskCondInfo2C(protocol.PtCntUserTaskCondInfo Info)
        {
            return new CntUserTaskCondInfo
            {
                CondID = Info.CondID,
                DataWhenCreate = Info.DataWhenCreate,
                C_NeedDataValue = Info.C_NeedDataValue,
                C_DataCurrent = Info.C_DataCurrent,
                C_IsReach = Info.C_IsReach

            };        
        }
        /// <summary>
        /// State is an integer code cast to DataStyle.TaskState without a range check. CondList is
        /// always a new list filled in source order, so a task with no conditions gets an empty
        /// list rather than null.
        /// </summary>
        public static CntUserTaskInfo PtCntUserTaskInfo2C(protocol.PtCntUserTaskInfo Info)
        {
            CntUserTaskInfo Ut = new CntUserTaskInfo();
            Ut.TaskID = Info.TaskID;
            Ut.State = (DataStyle.TaskState)Info.State;
            Ut.CondList = new List<CntUserTaskCondInfo>();
            for (int i = 0; i < Info.CondList.Count; i++)
            {
                CntUserTaskCondInfo uTcond = 
                    DataConvert.PtCntUserTaskCondInfo2C((protocol.PtCntUserTaskCondInfo)Info.CondList[i]);
                Ut.CondList.Add(uTcond);
            }
            return Ut;
        }
        /// <summary>
        /// AddTime, MemberExpireTime and LastLogoutTime are all parsed; any of them empty or
        /// malformed throws and no friend record is produced. PtCntUserFriendInfo2ShareInfo maps
        /// the same source into the share type.
        /// </summary>
        public static CntUserFriendInfo PtCntUserFriendInfo2C(protocol.PtCntUserFriendInfo Info)
        {
            return new CntUserFriendInfo
            {
                FriendUserID = Info.FriendUserID,
                AddTime = DateTime.Parse(Info.AddTime),
                AddSource = Info.AddSource,
                RoleName = Info.RoleName,
                IsVip = Info.IsVip,
                MemberExpireTime = DateTime.Parse(Info.MemberExpireTime),
                Gender = (DataStyle.EGender)Info.Gender,
                Icon = Info.Icon,
                Level = Info.Level,
                LastLogoutTime = DateTime.Parse(Info.LastLogoutTime),
                C_IsOnline = Info.C_IsOnline
             
            };
        }
        /// <summary>
        /// Only SendGender is converted, by enum cast; the time fields are assigned without
        /// parsing. PtCntUserBroadInfo2ShareInfo builds a chat record from the same source and does
        /// parse them.
        /// </summary>
        public static CntUserBroadInfo PtCntUserBroadInfo2C(protocol.PtCntUserBroadInfo Info)
        {
            return new CntUserBroadInfo
            {
                BroadID = Info.BroadID,
                LangType=Info.LangType,
                SendUserID = Info.SendUserID,
                SendRoleName = Info.SendRoleName,
                SendIsVip = Info.SendIsVip,
                SendMemberExpireTime = Info.SendMemberExpireTime,
                SendGender = (DataStyle.EGender)Info.SendGender,
                SendIcon = Info.SendIcon,
                SendLevel = Info.SendLevel,
                BroadContext = Info.BroadContext,
                SendTime = Info.SendTime,
                State = Info.State,
                StateChangeTime = Info.StateChangeTime,
                SetTop = Info.SetTop,
                SetTopTime = Info.SetTopTime,
                C_CommentCount = Info.C_CommentCount
             
            };
        }
        /// <summary>
        /// Same pattern as the broadcast converter: only SendGender is cast, and the times are
        /// assigned unparsed.
        /// </summary>
        public static CntUserBroadCommentInfo PtCntUserBroadCommentInfo2C(protocol.PtCntUserBroadCommentInfo Info)
        {
            return new CntUserBroadCommentInfo
            {
                BroadID = Info.BroadID,
                CommentID = Info.CommentID,
                SendUserID = Info.SendUserID,
                SendRoleName = Info.SendRoleName,
                SendIsVip = Info.SendIsVip,
                SendMemberExpireTime = Info.SendMemberExpireTime,
              
                SendGender = (DataStyle.EGender)Info.SendGender,
                SendIcon = Info.SendIcon,
                SendLevel = Info.SendLevel,
                CommentContext = Info.CommentContext,
                SendTime = Info.SendTime,
                State = Info.State
             
            };
        }
        /// <summary>
        /// Converts comments in source order; an empty list gives an empty result.
        /// </summary>
        public static List<CntUserBroadCommentInfo> PtCntUserBroadCommentList2C(ref protocol.PtCntUserBroadCommentList list)
        {
            List<CntUserBroadCommentInfo> r = new List<CntUserBroadCommentInfo>();
            for (int i = 0; i < list.Count; i++)
            {
                r.Add(PtCntUserBroadCommentInfo2C((protocol.PtCntUserBroadCommentInfo)list[i]));
            }
            return r;
        }
        /// <summary>
        /// MessageID is explicitly cast to int. IsReaded becomes true for any value above 0 and
        /// false for 0 or below, while IsHolded is copied unchanged.
        /// </summary>
        public static CntUserMessageInfo PtCntUserMessageInfo2C(protocol.PtCntUserMessageInfo Info)
        {
            return new CntUserMessageInfo
            {
                MessageID = (int)Info.MessageID,
                SendUserID = Info.SendUserID,
                SendRoleName = Info.SendRoleName,
                SendGender =(DataStyle.EGender) Info.SendGender,
                SendIcon = Info.SendIcon,
                Context = Info.Context,
                SendTime = Info.SendTime,
                IsReaded = Info.IsReaded>0 ? true : false,
                IsHolded = Info.IsHolded
             
            };
        
        }
        /// <summary>
        /// Plain copy of one mail attachment, with nothing parsed.
        /// </summary>
        public static CntUserMailAttachInfo PtCntUserMailAttachInfo2C(protocol.PtCntUserMailAttachInfo Info)
        {
            return new CntUserMailAttachInfo
            {

                 AttachID = Info.AttachID,
                 GoodsID = Info.GoodsID,
                 UniqueID = Info.UniqueID,
                 Num = Info.Num,
                 Level = Info.Level,
                 StarLevel = Info.StarLevel,
                 HoleNum = Info.HoleNum,
                 ExpireTime = Info.ExpireTime,
                 IsTaked = Info.IsTaked
             
            };
        
        }
        /// <summary>
        /// Keeps attachment order; an empty source list gives an empty list.
        /// </summary>
        public static List<CntUserMailAttachInfo> PtCntUserMailAttachList2C(ref protocol.PtCntUserMailAttachList list)
        {
            List<CntUserMailAttachInfo> userAttachlist = new List<CntUserMailAttachInfo>();
            for (int i = 0; i < list.Count; i++)
            {
                userAttachlist.Add(PtCntUserMailAttachInfo2C((protocol.PtCntUserMailAttachInfo)list[i]));
            }
            return userAttachlist;
        }
        /// <summary>
        /// SendTime is the only parsed field. AttachList is converted through
        /// PtCntUserMailAttachList2C by passing the source field by ref. SendGender is copied
        /// without the EGender cast.
        /// </summary>
        public static CntUserMailInfo PtCntUserMailInfo2C(protocol.PtCntUserMailInfo Info)
        {
        
            return new CntUserMailInfo
            {
                 MailID = Info.MailID,
                 SendUserID = Info.SendUserID,
                 SendRoleName = Info.SendRoleName,
                 SendGender = Info.SendGender,
                 SendIcon = Info.SendIcon,
                 Title = Info.Title,
                 Context = Info.Context,
                 HasAttach = Info.HasAttach,
                 SendTime =DateTime.Parse(Info.SendTime),
                 IsReaded = Info.IsReaded,
                 IsHolded = Info.IsHolded,
                 AttachList = DataConvert.PtCntUserMailAttachList2C(ref Info.AttachList),
             
            };
        
        }
        /// <summary>
        /// Builds the short online-user record: only Gender is cast and nothing is parsed.
        /// PtOnlineUserInfo2ShareInfo maps the same source with more fields.
        /// </summary>
        public static CntOnlineUserInfo PtOnlineUserInfo2C(protocol.PtOnlineUserInfo Info)
        {
            return new CntOnlineUserInfo
            {
                UserID = Info.UserID,
                RoleName = Info.RoleName,
                Gender = (DataStyle.EGender)Info.Gender,
                Icon =Info.Icon ,
                Level =Info.Level,

            };
        
        }
        /// <summary>
        /// Builds an activity record in two stages. Common fields come first. Then a switch on
        /// ActivityType reads named entries from ActiveParamDic to fill NeedParam, CurParam and
        /// State, and to fill placeholders in the localized text. Types without a case, and the
        /// EAT_GodOfWealth and EAT_Unknown cases, leave NeedParam, CurParam and State as the new
        /// object had them.
        /// </summary>
        public static CntActivityInfo PtCntActivityInfo2C(protocol.PtCntActivityInfo Info)
        {
            CntActivityInfo cai = new CntActivityInfo();
            cai.ActivityType = Info.ActivityType;
            cai.ActivityID = Info.ActivityID;
            // ActivityName and ActivityDescribe arrive as numeric text IDs. int.Parse turns them
            // into keys for LanguageConfig.GetText, and a non-numeric value throws
            // FormatException. The localized strings may hold {0}-style placeholders that the
            // cases below fill with string.Format.
            cai.ActivityName = LanguageConfig.GetText(int.Parse(Info.ActivityName));
            cai.ActivityDescribe = LanguageConfig.GetText(int.Parse(Info.ActivityDescribe));
            cai.ActivityStartTime = Info.ActivityStartTime;
            cai.ActivityEndTime = Info.ActivityEndTime;
           
            cai.NeedVip = Info.NeedVip;
            cai.NeedMember = Info.NeedMember;
            cai.CondDescribe = Info.CondDescribe;
            cai.AwardDescribe = Info.AwardDescribe;
            cai.ActiveParam = Info.ActiveParam;
            // ActiveParam and AwardDescribe are split on ';', and the pieces go to
            // Helper.ParseInfo_Format2 with '='. The cases then read entries by key name, so
            // ActiveParam has to carry every key its activity type reads. A missing key fails the
            // lookup and the whole conversion.
            cai.ActiveParamDic = Helper.ParseInfo_Format2(Info.ActiveParam.Split(new char[]{';'}),'=');
            cai.AwardDescribeDic = Helper.ParseInfo_Format2(Info.AwardDescribe.Split(new char[] { ';' }), '=');
            switch (cai.ActivityType)
            {
                // Continuous login: NeedParam is DayNum, CurParam is ContinuousLoginNum, and
                // ActivityID is replaced by the day count. With DayNum 7 and ContinuousLoginNum 5
                // the state is CantGetAward. Once the count reaches 7 it is CanGetAward, upgraded
                // to HaveGetAward only when Info.State is 1. The description gets the day count,
                // goods amount and goods name as arguments 0, 1 and 2.
                case protocol.EnumActivityType.EAT_ContinuousLogin:
                    {
                        string dayNum = cai.ActiveParamDic["DayNum"];
                        cai.NeedParam = int.Parse(dayNum);
                        string goodsname = LanguageConfig.GetText(GoodsConfig.GetGoodsInfo(int.Parse(cai.ActiveParamDic["GoodsID"])).NameID);
                        string goodsnum = cai.ActiveParamDic["GoodsNum"];
                        cai.CurParam = int.Parse(cai.ActiveParamDic["ContinuousLoginNum"]);
                        cai.ActivityID = cai.NeedParam;
                        cai.ActivityName = string.Format(cai.ActivityName, cai.NeedParam);
                        cai.ActivityDescribe = string.Format(cai.ActivityDescribe, dayNum, goodsnum, goodsname);
                        if(cai.CurParam>=cai.NeedParam)
                        {
                            cai.State = DataStyle.ActivityState.CanGetAward;
                            if (Info.State == 1)
                            {
                                cai.State = DataStyle.ActivityState.HaveGetAward;
                            }
                        }
                        else
                        {
                             cai.State = DataStyle.ActivityState.CantGetAward;
                        }
                    }
                    break;
                // Daily-draw login: State comes only from IsRecvAward. Above 0 means HaveGetAward;
                // otherwise it is CanGetAward, never CantGetAward, and Info.State is not
                // consulted. ActivityID becomes the current login count, so it grows with that
                // count.
                case protocol.EnumActivityType.EAT_ContinuousLoginDailyDraw:
                    {
                        cai.State=(int.Parse(cai.ActiveParamDic["IsRecvAward"])>0)?
                                    (DataStyle.ActivityState.HaveGetAward):
                                    (DataStyle.ActivityState.CanGetAward);
                        cai.CurParam = int.Parse(cai.ActiveParamDic["HasContinueLoginTimes"]);
                        cai.NeedParam = int.Parse(cai.ActiveParamDic["TotalContinueLoginTimes"]);
                        cai.ActivityID = cai.CurParam;
                    }break;
                // Daily present for charging: NeedParam is TotalDays and CurParam is PassDays. The
                // description is formatted with AwardCond, DayAward and TotalDays as arguments 0,
                // 1 and 2. State comes from Info.State: 0 gives CanGetAward, 1 gives HaveGetAward,
                // 2, 3 and 4 all give CantGetAward, and any other code leaves State untouched.
                case protocol.EnumActivityType.EAT_DayPresent4Charge:
                    {
                        string cond = cai.ActiveParamDic["AwardCond"];
                        string dayNum =cai.ActiveParamDic["TotalDays"];
                        cai.NeedParam = int.Parse(dayNum);
                        string dayAward = cai.ActiveParamDic["DayAward"]; 
                        cai.CurParam = int.Parse(cai.ActiveParamDic["PassDays"]);
                        cai.ActivityDescribe = string.Format(cai.ActivityDescribe, cond, dayAward, dayNum);
                        switch (Info.State)
                        {
                            case 1:
                                cai.State = DataStyle.ActivityState.HaveGetAward;
                                break;
                            case 2:
                                cai.State = DataStyle.ActivityState.CantGetAward;
                                break;
                            case 3:
                                cai.State = DataStyle.ActivityState.CantGetAward;
                                break;
                            case 4:
                                cai.State = DataStyle.ActivityState.CantGetAward;
                                break;
                            case 0:
                                cai.State = DataStyle.ActivityState.CanGetAward;
                                break;
                            default:
                                break;
                       }

                    } break;
                // Global present: Info.State 0, 1 and 2 map to CanGetAward, HaveGetAward and
                // CantGetAward; other codes leave State as it was. The description is then
                // extended with every AwardDescribe entry, whose key is used as a goods ID and
                // whose value as the amount. Each entry adds the localized goods name, the amount
                // and a space, with no 'x' between name and amount. A non-numeric key throws
                // FormatException.
                case protocol.EnumActivityType.EAT_GlobalPresent:
                    {
                        switch (Info.State)
                        {
                            case 0:
                                cai.State = DataStyle.ActivityState.CanGetAward;
                                break;
                            case 1:
                                cai.State = DataStyle.ActivityState.HaveGetAward;
                                break;
                            case 2:
                                cai.State = DataStyle.ActivityState.CantGetAward;
                                break;
                            default:
                                break;
                        }
                        IEnumerator enumator = cai.AwardDescribeDic.GetEnumerator();
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                        sb.Append(cai.ActivityDescribe);
                        while (enumator.MoveNext())
                        {
                            // Entries are read through the non-generic IEnumerator, so each
                            // Current comes back as object and is cast to KeyValuePair<string,
                            // string>. Entries of any other pair type would fail this cast.
                            KeyValuePair<string, string> kv = (KeyValuePair<string, string>)enumator.Current;
                            string goodsname = LanguageConfig.GetText(GoodsConfig.GetGoodsInfo(int.Parse(kv.Key)).NameID);
                            string goodsnum = kv.Value;
                            sb.Append(goodsname);
                            sb.Append(goodsnum);
                            sb.Append(' ');
                        }
                        cai.ActivityDescribe = sb.ToString();
                    } break;
                case protocol.EnumActivityType.EAT_GodOfWealth:
                    {
                    }
                    break;
                // Level-up reward: the required level is ActivityID minus 200, so ActivityID 215
                // means level 15. That level fills placeholder 0 of the name and description and
                // becomes NeedParam. CurParam and the state test both read
                // GameData.instance.PlayerLevel at conversion time, so the record does not follow
                // later level changes. At level 20 the state is CanGetAward, or HaveGetAward if
                // Info.State is 1; at level 12 it is CantGetAward.
                case protocol.EnumActivityType.EAT_LevelUp:
                    {
                        cai.ActivityName = string.Format(cai.ActivityName, cai.ActivityID-200);
                        cai.ActivityDescribe = string.Format(cai.ActivityDescribe,cai.ActivityID-200);
                        IEnumerator enumator = cai.AwardDescribeDic.GetEnumerator();
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                        cai.NeedParam = cai.ActivityID - 200;
                        cai.CurParam = GameData.instance.PlayerLevel;
                        sb.Append(cai.ActivityDescribe);
                        // Each award is appended as goods name, 'x', amount and a space, for
                        // example the name followed by x3.
                        while (enumator.MoveNext())
                        {
                            KeyValuePair<string, string> kv = (KeyValuePair<string, string>)enumator.Current;
                            string goodsname = LanguageConfig.GetText(GoodsConfig.GetGoodsInfo(int.Parse(kv.Key)).NameID);
                            string goodsnum = kv.Value;
                            sb.Append(goodsname);
                            sb.Append("x");
                            sb.Append(goodsnum);
                            sb.Append(' ');
                        }
                        cai.ActivityDescribe = sb.ToString();
                        if (GameData.instance.PlayerLevel >= cai.ActivityID - 200)
                        {
                            cai.State = DataStyle.ActivityState.CanGetAward;
                            if (Info.State == 1)
                            {
                                cai.State = DataStyle.ActivityState.HaveGetAward;
                            }
                        }
                        else
                        {
                            cai.State = DataStyle.ActivityState.CantGetAward;
                        }
                    } break;
                // Online-time award: NeedParam is CanDrawTotalTimes, CurParam is LeftDrawTimes,
                // and RefreshEndTime is Local_Time plus LeftCoolSeconds. The description shows the
                // remaining cool-down formatted by Helper.IntSecondsToHMS. State checks the
                // cool-down first: 120 seconds left gives CantGetAward whatever the draws left.
                // Zero seconds with 2 draws left gives CanGetAward, and zero seconds with 0 left
                // gives HaveGetAward.
                case protocol.EnumActivityType.EAT_OnlineTimeAward:
                    {
                        cai.NeedParam = int.Parse(cai.ActiveParamDic["CanDrawTotalTimes"]);
                        cai.CurParam = int.Parse(cai.ActiveParamDic["LeftDrawTimes"]);
                        cai.RefreshEndTime = GameTimeManager.instance.Local_Time.AddSeconds(int.Parse(cai.ActiveParamDic["LeftCoolSeconds"]));
                        cai.ActivityDescribe = string.Format(cai.ActivityDescribe, Helper.IntSecondsToHMS(int.Parse(cai.ActiveParamDic["LeftCoolSeconds"])));
                        if (int.Parse(cai.ActiveParamDic["LeftCoolSeconds"])>0)
                        {
                            cai.State = DataStyle.ActivityState.CantGetAward;
                        }
                        else if (cai.CurParam>0)
                        {
                            cai.State = DataStyle.ActivityState.CanGetAward;
                        }
                        else
                        {
                            cai.State = DataStyle.ActivityState.HaveGetAward;
                        }
                    } break;
                // Sign-in uses its own pair of states: HaveSignIn when IsSignIn is above 0,
                // otherwise CanSignIn. NeedParam is AwardSignInTimes and CurParam is
                // HasSignInTimes; neither affects the state, and Info.State is not read.
                case protocol.EnumActivityType.EAT_SignIn:
                    {
                        cai.NeedParam = int.Parse(cai.ActiveParamDic["AwardSignInTimes"]);
                        cai.CurParam = int.Parse(cai.ActiveParamDic["HasSignInTimes"]);
                        if (int.Parse(cai.ActiveParamDic["IsSignIn"])>0)
                        {
                            cai.State = DataStyle.ActivityState.HaveSignIn;
                        }
                        else
                        {
                            cai.State = DataStyle.ActivityState.CanSignIn;
                        }
                    } break;
                // Invite-code reward: NeedParam is InviteNum, CurParam is CurrInviteNum, and
                // ActivityID is replaced by the invite target, which also fills placeholder 0 of
                // the name and description. The goods name, 'x' and amount are appended once, from
                // GoodsID and GoodsNum. With InviteNum 5 and CurrInviteNum 5 the state is
                // CanGetAward, or HaveGetAward when Info.State is 1; with CurrInviteNum 4 it is
                // CantGetAward.
                case protocol.EnumActivityType.EAT_InviteCodeUsedAward:
                    {
                        cai.NeedParam = int.Parse(cai.ActiveParamDic["InviteNum"]);
                        cai.CurParam = int.Parse(cai.ActiveParamDic["CurrInviteNum"]);
                        cai.ActivityName = string.Format(cai.ActivityName, cai.NeedParam);
                        cai.ActivityDescribe = string.Format(cai.ActivityDescribe, cai.NeedParam);
                        cai.ActivityID = cai.NeedParam;
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                        sb.Append(cai.ActivityDescribe);
                        string goodsname = LanguageConfig.GetText(GoodsConfig.GetGoodsInfo(int.Parse(cai.ActiveParamDic["GoodsID"])).NameID);
                        string goodsnum = cai.ActiveParamDic["GoodsNum"];
                        sb.Append(goodsname);
                        sb.Append("x");
                        sb.Append(goodsnum);
                        cai.ActivityDescribe = sb.ToString();

                        if (cai.CurParam >= cai.NeedParam)
                        {
                            cai.State = DataStyle.ActivityState.CanGetAward;
                            if (Info.State == 1)
                            {
                                cai.State = DataStyle.ActivityState.HaveGetAward;
                            }
                        }
                        else
                        {
                            cai.State = DataStyle.ActivityState.CantGetAward;
                        }
                    }break;
                case protocol.EnumActivityType.EAT_Unknown:
                    {                      
                    
                    } break;
            }
            
            return cai;
        }
        /// <summary>
        /// UserID comes from FriendUserID, and C_IsOnline is copied from the source.
        /// MemberExpireTime and LastLogoutTime are parsed and throw on malformed text.
        /// </summary>
        public static CntUserShareInfo PtCntUserFriendInfo2ShareInfo(protocol.PtCntUserFriendInfo Info)
        {
            return new CntUserShareInfo
            {
                UserID = Info.FriendUserID,
                RoleName = Info.RoleName,
                Gender = (DataStyle.EGender)Info.Gender,
                Icon = Info.Icon,
                Level = Info.Level,
                IsVip = Info.IsVip,
                MemberExpireTime = DateTime.Parse(Info.MemberExpireTime),
                LastLogoutTime = DateTime.Parse(Info.LastLogoutTime),
                C_IsOnline = Info.C_IsOnline
            };
        }

        /// <summary>
        /// Takes the other user named in a game log entry, from the Related* fields. C_IsOnline is
        /// set to 1 for every such user, and LastLogoutTime is not set.
        /// </summary>
        public static CntUserShareInfo PtCntUserGameLogInfo2ShareInfo(protocol.PtCntUserGameLogInfo Info)
        {
            return new CntUserShareInfo
            {
                UserID = Info.RelatedUserID,
                RoleName = Info.RelatedRoleName,
                Gender = (DataStyle.EGender)Info.RelatedGender,
                Icon = Info.RelatedIcon,
                Level = Info.RelatedLevel,
                IsVip = Info.RelatedIsVip,
                MemberExpireTime = DateTime.Parse(Info.RelatedMemberExpireTime),
                C_IsOnline = 1
            };

        }
        /// <summary>
        /// C_IsOnline is fixed at 1. This is the only share converter here that fills HouseNo.
        /// </summary>
        public static CntUserShareInfo PtOnlineUserInfo2ShareInfo(protocol.PtOnlineUserInfo Info)
        {
            return new CntUserShareInfo
            {
                UserID = Info.UserID,
                HouseNo = Info.HouseNo,
                RoleName = Info.RoleName,
                Gender = (DataStyle.EGender)Info.Gender,
                Icon = Info.Icon,
                Level = Info.Level,
                IsVip = Info.IsVip,
                MemberExpireTime = DateTime.Parse(Info.MemberExpireTime),
                C_IsOnline = 1
            };

        }
        /// <summary>
        /// Copies C_IsOnline from the source. This is the only share converter here that fills
        /// RacingCarItemIdSet.
        /// </summary>
        public static CntUserShareInfo PtSearchedUserInfo2ShareInfo(protocol.PtSearchedUserInfo Info)
        {
            return new CntUserShareInfo
            {
                UserID = Info.UserID,
                RoleName = Info.RoleName,
                Gender = (DataStyle.EGender)Info.Gender,
                Icon = Info.Icon,
                Level = Info.Level,
                RacingCarItemIdSet = Info.RacingCarItemIdSet,
                IsVip = Info.IsVip,
                MemberExpireTime = DateTime.Parse(Info.MemberExpireTime),
                C_IsOnline = Info.C_IsOnline
            };
        }
        /// <summary>
        /// Same fields as the online-user share mapping except HouseNo; C_IsOnline is fixed at 1.
        /// </summary>
        public static CntUserShareInfo PtVisitUserInfo2ShareInfo(protocol.PtVisitUserInfo Info)
        {
            return new CntUserShareInfo
            {
                UserID = Info.UserID,
                RoleName = Info.RoleName,
                Gender = (DataStyle.EGender)Info.Gender,
                Icon = Info.Icon,
                Level = Info.Level,
                IsVip = Info.IsVip,
                MemberExpireTime = DateTime.Parse(Info.MemberExpireTime),
                C_IsOnline = 1
            };

        }
        /// <summary>
        /// SendMemberExpireTime uses TryParse with its result ignored, so unreadable text leaves
        /// DateTime.MinValue. SendTime, StateChangeTime and SetTopTime use DateTime.Parse and throw
        /// on unreadable text.
        /// </summary>
        public static CntChatShareInfo PtCntUserBroadInfo2ShareInfo(protocol.PtCntUserBroadInfo Info)
        {
            CntChatShareInfo chat = new CntChatShareInfo();
            chat.ChatID = Info.BroadID;
            chat.LangType = Info.LangType;
            chat.SendUserID = Info.SendUserID;
            chat.SendRoleName = Info.SendRoleName;
            chat.SendIsVip = Info.SendIsVip;
            DateTime.TryParse(Info.SendMemberExpireTime,out chat.SendMemberExpireTime);
            chat.SendGender = (DataStyle.EGender)Info.SendGender;
            chat.SendIcon = Info.SendIcon;
            chat.SendLevel = Info.SendLevel;
            chat.Context = Info.BroadContext;
            chat.SendTime =DateTime.Parse( Info.SendTime);
            chat.State = Info.State;
           chat.StateChangeTime = DateTime.Parse( Info.StateChangeTime);
            chat.SetTop = Info.SetTop;
            chat.SetTopTime = DateTime.Parse(Info.SetTopTime);
            chat.C_CommentCount = Info.C_CommentCount;
            return chat;

        }
        /// <summary>
        /// ChatID takes BroadID, not CommentID, so all comments carrying the same BroadID share one
        /// ChatID. Fields a comment lacks get fixed values: empty LangType, zero SetTop and comment
        /// count, and DateTime.Now for StateChangeTime and SetTopTime. DateTime.Now is the
        /// machine's local clock, not GameTimeManager's Local_Time.
        /// </summary>
        public static CntChatShareInfo PtCntUserBroadCommentInfo2ShareInfo(protocol.PtCntUserBroadCommentInfo Info)
        {
            CntChatShareInfo chat = new CntChatShareInfo();
            chat.ChatID = Info.BroadID;
            chat.LangType = string.Empty;
            chat.SendUserID = Info.SendUserID;
            chat.SendRoleName = Info.SendRoleName;
            chat.SendIsVip = Info.SendIsVip;
            chat.SendMemberExpireTime = DateTime.Parse(Info.SendMemberExpireTime);
            chat.SendGender = (DataStyle.EGender)Info.SendGender;
            chat.SendIcon = Info.SendIcon;
            chat.SendLevel = Info.SendLevel;
            chat.Context = Info.CommentContext;
            chat.SendTime = DateTime.Parse(Info.SendTime);
            chat.State = Info.State;
            chat.StateChangeTime = DateTime.Now;
            chat.SetTop = 0;
            chat.SetTopTime = DateTime.Now;
            chat.C_CommentCount = 0;
            return chat;

        }
        /// <summary>
        /// ChatID is MailID, State and the counts are 0, and the two state times are DateTime.Now.
        /// IsReaded is copied from the mail, which the broadcast and comment paths do not set.
        /// SendMemberExpireTime and SendTime are both parsed with DateTime.Parse.
        /// </summary>
        public static CntChatShareInfo PtCntUserMailInfo2ShareInfo(protocol.PtCntUserMailInfo Info)
        {
            CntChatShareInfo chat = new CntChatShareInfo();
            chat.ChatID = Info.MailID;
            chat.LangType =string.Empty;
            chat.SendUserID = Info.SendUserID;
            chat.SendRoleName = Info.SendRoleName;
            chat.SendIsVip = Info.SendIsVip;
            chat.SendMemberExpireTime = DateTime.Parse(Info.SendMemberExpireTime);
            chat.SendGender = (DataStyle.EGender)Info.SendGender;
            chat.SendIcon = Info.SendIcon;
            chat.SendLevel = Info.SendLevel;
            chat.Context = Info.Context;
            chat.SendTime = DateTime.Parse(Info.SendTime);
            chat.State =0;
            chat.StateChangeTime = DateTime.Now;
            chat.SetTop = 0;
            chat.SetTopTime = DateTime.Now;
            chat.C_CommentCount = 0;
            chat.IsReaded = Info.IsReaded;
            return chat;
        }

        /// <summary>
        /// Sender details come from GameData.instance.GetOneFriendsInfo(Info.PlayerID), not from
        /// the item, so the contact must be known to GameData. ChatID and SendUserID are both the
        /// friend's UserID. IsReaded is 0 while NotReadCount is above 0 and 1 otherwise, so 3
        /// unread gives 0 and none unread gives 1.
        /// </summary>
        public static CntChatShareInfo LinkmanItem2ShareInfo(LinkmanItem Info)
        {
            CntChatShareInfo chat = new CntChatShareInfo();
            
            CntUserShareInfo friendInfo = GameData.instance.GetOneFriendsInfo(Info.PlayerID);
            chat.ChatID = friendInfo.UserID;
            chat.LangType = string.Empty;
            chat.SendUserID =friendInfo.UserID;
            chat.SendRoleName =friendInfo.RoleName;
            chat.SendIsVip = friendInfo.IsVip;
            chat.SendMemberExpireTime = friendInfo.MemberExpireTime;
            chat.SendGender =friendInfo.Gender;
            chat.SendIcon = friendInfo.Icon;
            chat.SendLevel = friendInfo.Level;
            chat.Context = Info.chatitem.Content;
            chat.SendTime = Info.chatitem.Time;
            chat.State = 0;
            chat.StateChangeTime = DateTime.Now;
            chat.SetTop = 0;
            chat.SetTopTime = DateTime.Now;
            chat.C_CommentCount = 0;
            chat.IsReaded = (Info.NotReadCount>0)?0:1;
            return chat;
 
        }
        /// <summary>
        /// CoolTime becomes a moment: Local_Time plus Info.CoolTime seconds, so 30 gives 30 seconds
        /// after the shared clock at conversion. Only the daily championships type reads param;
        /// daily racing, world boss and unlisted types leave Awards unset.
        /// </summary>
        public static CntDailyRaceInfo PtCntDailyRaceInfo2C(protocol.PtCntDailyRaceInfo Info)
        {
            CntDailyRaceInfo Cr = new CntDailyRaceInfo();
            Cr.DailyRaceType = Info.DailyRaceType;
            Cr.DailyRaceID = Info.DailyRaceID;
            Cr.IsStart = Info.IsStart;
            Cr.CoolTime = GameTimeManager.instance.Local_Time.AddSeconds(Info.CoolTime);
            Cr.MyResult = Info.MyResult;
            Cr.MyRankNo = Info.MyRankNo;
            Cr.MapID = Info.MapID;
            switch (Cr.DailyRaceType)
            {
                case protocol.EnumDailyRacingType.EDRT_DailyRacing:
                    {
                    }break;
                case protocol.EnumDailyRacingType.EDRT_DailyChampionships:
                    {
                        Debuger.Log(Info.param);
                        // Same path as the tournament converter: the RankAward entry parsed from
                        // param goes to TuituConfig.GetAwards with true. TuituConfig must be
                        // loaded first, and param must contain RankAward.
                        Cr.Awards = TuituConfig.GetAwards(Helper.ParseInfo_Format2(Info.param.Split(new char[] { ',' }), '=')["RankAward"], true);
                        // This log splits on ',' like the line above and logs the same RankAward
                        // value.
                        Debuger.Log(Helper.ParseInfo_Format2(Info.param.Split(new char[] { ',' }), '=')["RankAward"]);
                        break;
                    }
                case protocol.EnumDailyRacingType.EDRT_WorldBossFight:
                    {
                    } break;

            }
          
            return Cr;
        }
        /// <summary>
        /// RaceDate is parsed with DateTime.Parse. AwardList is a new list holding the source award
        /// entries, cast to PtIntKeyValueInfo rather than converted, in source order. Param is
        /// copied as is.
        /// </summary>
        public static CntAcceptRaceAwardInfo PtCntAcceptRaceAwardInfo2C(protocol.PtCntAcceptRaceAwardInfo Info)
        {
            CntAcceptRaceAwardInfo Cr = new CntAcceptRaceAwardInfo();
            Cr.AwardList = new List<protocol.PtIntKeyValueInfo>();
            Cr.RaceAwardType = Info.RaceAwardType;
            Cr.RaceID = Info.RaceID;
            Cr.RaceDate = DateTime.Parse(Info.RaceDate);
            Cr.RankNo = Info.RankNo;
            for (int i = 0; i < Info.AwardList.Count; i++)
            {
                Cr.AwardList.Add((protocol.PtIntKeyValueInfo)Info.AwardList[i]);
            }

            Cr.Param = Info.Param;
           
            return Cr;

        }
        /// <summary>
        /// Turns one fitted equipment entry into a goods record. The class is always EGC_EquipParts
        /// and GoodsID comes from EquipmentItemID; Num and the C_ name and sort fields are not set.
        /// </summary>
        public static CntUserGoodsInfo PtCntUserCarEquipInfo2Goods(protocol.PtCntUserCarEquipInfo Info)
        {
            return new CntUserGoodsInfo
            {
                C_GoodsClass = protocol.EnumGoodsClass.EGC_EquipParts,
                GoodsID = Info.EquipmentItemID,
                UniqueID = Info.UniqueID,
                ExpireTime =Info.ExpireTime,
                EquipState=1,//已装备
            };      
        }
        /// <summary>
        /// Reverses the equipment step of PtCntUserCarInfo2Share: it takes a car's equipment
        /// dictionary and returns one goods record per part, in the dictionary's enumeration order.
        /// An empty dictionary gives an empty list.
        /// </summary>
        public static List<CntUserGoodsInfo> PtCntUserCarEquipInfoDic2Goods(
                   Dictionary<protocol.EnumEquipPart,protocol.PtCntUserCarEquipInfo> dic)
        {
            List<CntUserGoodsInfo> goodslist = new List<CntUserGoodsInfo>();
            foreach (protocol.PtCntUserCarEquipInfo ec in dic.Values)
            {
                goodslist.Add(DataConvert.PtCntUserCarEquipInfo2Goods(ec));

            }
            return goodslist;
        }
        /// <summary>
        /// Plain copy of an exchange goods entry; nothing is parsed or cast.
        /// </summary>
        public static CntUserExchangeGoodsInfo PtCntUserExchangeTypeGoodsInfo2C(protocol.PtCntUserExchangeTypeGoodsInfo Info)
        {
            return new CntUserExchangeGoodsInfo
            {
                GoodsID = Info.GoodsID,
                Num = Info.Num,
                C_GoodsName = Info.C_GoodsName,
                C_GoodsClass = Info.C_GoodsClass,
                C_SortOrder = Info.C_SortOrder
            };
        }
    }

}
