/*
 * Converts GM user, task, championship, world boss fight, invite/login value and several list
 * records to and from VirtualWorld streams. Each record has a _Write that puts its fields into an
 * InStream in a fixed order and a _Read that takes them from an OutStream in that same order into
 * a new object. Nothing in the stream names or tags a field, so the field order is the whole
 * contract between the two sides. Enum fields, nested lists and list elements are handed to other
 * _Write/_Read methods of the partial METHODS class. Lists are framed as a short count followed by
 * that many elements. All methods are static and touch only the stream and value they are given.
 */
using System;

namespace protocol
{
    public partial class METHODS
    {
        //------------------------------------------------------------
        // {
        public static void PtGmUserTaskCondInfo_Write(VirtualWorld.InStream ins, PtGmUserTaskCondInfo v)
        {
            // Puts one task condition record on the stream as two ints, a byte, the enum, eight
            // strings and a final byte. PtGmUserTaskCondInfo_Read consumes exactly this sequence,
            // so any change here needs the matching change there. A null v throws at the first
            // field access, before anything is written.
            ins.WriteInt(v.UserID);
            ins.WriteInt(v.TaskID);
            ins.WriteByte(v.CondID);
            // The enum's wire form is decided by EnumTaskCondType_Write, not here. Its width
            // therefore shifts every later field if that helper's format changes.
            EnumTaskCondType_Write(ins, v.CondType);
            // Eight strings follow in a row. Swapping two of them on one side only raises no
            // error; the values just land in each other's fields.
            ins.WriteString(v.Param1);
            ins.WriteString(v.Param2);
            ins.WriteString(v.Param3);
            ins.WriteString(v.CondDesc);
            ins.WriteString(v.DataWhenCreate);
            ins.WriteString(v.C_DataCurrent);
            ins.WriteString(v.C_NeedDataValue);
            // The last field of the record. The next record in the stream starts right after this
            // byte.
            ins.WriteByte(v.C_IsReach);
        }
        public static void PtGmUserTaskCondInfo_Read(VirtualWorld.OutStream os, out PtGmUserTaskCondInfo v)
        {
            // The out parameter gets a new instance before any read, so each call returns its own
            // object instead of filling one the caller already holds.
            v = new PtGmUserTaskCondInfo();
            v.UserID = os.ReadInt();
            v.TaskID = os.ReadInt();
            v.CondID = os.ReadByte();
            // Passing the field itself as the out argument lets the enum helper assign it in
            // place.
            EnumTaskCondType_Read(os, out v.CondType);
            v.Param1 = os.ReadString();
            v.Param2 = os.ReadString();
            v.Param3 = os.ReadString();
            v.CondDesc = os.ReadString();
            v.DataWhenCreate = os.ReadString();
            v.C_DataCurrent = os.ReadString();
            v.C_NeedDataValue = os.ReadString();
            // Once this byte is read, the stream sits at the start of whatever the writer put
            // after this record.
            v.C_IsReach = os.ReadByte();
        }
        // }
        //------------------------------------------------------------
        // {
        public static void PtGmUserTaskInfo_Write(VirtualWorld.InStream ins, PtGmUserTaskInfo v)
        {
            // Writes the task header fields first and the variable-length condition list last. The
            // fixed part therefore always sits at the same place at the front of the record.
            ins.WriteInt(v.UserID);
            ins.WriteInt(v.TaskID);
            ins.WriteString(v.TaskName);
            ins.WriteByte(v.TaskType);
            ins.WriteByte(v.State);
            ins.WriteString(v.AcceptTime);
            ins.WriteString(v.FinishTime);
            ins.WriteInt(v.FinishNum);
            // The list's encoding comes from PtGmUserTaskCondList_Write. Its length depends on the
            // condition count, and nothing else of this record follows it.
            PtGmUserTaskCondList_Write(ins, v.CondList);
        }
        public static void PtGmUserTaskInfo_Read(VirtualWorld.OutStream os, out PtGmUserTaskInfo v)
        {
            // Rebuilds the task in the writer's order: ints, name string, two bytes, two time
            // strings, FinishNum, then the condition list.
            v = new PtGmUserTaskInfo();
            v.UserID = os.ReadInt();
            v.TaskID = os.ReadInt();
            v.TaskName = os.ReadString();
            v.TaskType = os.ReadByte();
            v.State = os.ReadByte();
            v.AcceptTime = os.ReadString();
            v.FinishTime = os.ReadString();
            v.FinishNum = os.ReadInt();
            // Because the list is read last, a wrong count inside it disturbs only this record's
            // tail and the records after it, not the header fields above.
            PtGmUserTaskCondList_Read(os, out v.CondList);
        }
        // }
        //------------------------------------------------------------
        // {
        public static void PtGmUserRoleInfo_Write(VirtualWorld.InStream ins, PtGmUserRoleInfo v)
        {
            // 玩家ID
            ins.WriteInt(v.UserID);
            // 充当的房子编号，从0开始
            ins.WriteInt(v.HouseNo);
            // 角色名称
            ins.WriteString(v.RoleName);
            // 创角时间
            ins.WriteString(v.CreateTime);
            // 性别，0 男，1 女
            ins.WriteByte(v.Gender);
            // 头像，游戏内部存储的图标名称
            ins.WriteString(v.Icon);
            // 生日
            ins.WriteString(v.Birthday);
            // 年龄
            ins.WriteInt(v.C_Age);
            // 血型
            ins.WriteString(v.Blood);
            // 国家
            ins.WriteString(v.Country);
            // 城市
            ins.WriteString(v.City);
            // 签名
            ins.WriteString(v.Signature);
            // 准备超车赛Catchline文本
            ins.WriteString(v.ReadyCatchline);
            // 超车成功Catchline文本
            ins.WriteString(v.OverTakeCatchline);
            // 当前操作者类型
            EnumGameOperType_Write(ins, v.OperType);
            // 自己的邀请码
            ins.WriteString(v.C_MyInviteCode);
            // 已填过的邀请码
            ins.WriteString(v.UsedInviteCode);
            // 会员到期时间
            ins.WriteString(v.MemberExpireTime);
            // 是否是会员
            ins.WriteByte(v.C_IsVip);
            // 金币
            ins.WriteInt(v.Gold);
            // 金币袋
            ins.WriteInt(v.GoldBag);
            // 领取金币袋的时间戳
            ins.WriteString(v.TakeGoldBagTime);
            // 金币袋大小等级
            ins.WriteByte(v.GoldBagLvl);
            // 当前最大容量
            ins.WriteInt(v.C_GoldBagMax);
            // Written right after C_GoldBagMax and before Patch. PtGmUserRoleInfo_Read takes the
            // same int at the same point, so inserting or moving any field in this long method
            // needs the identical edit in the reader, or every later field is misread.
            ins.WriteInt(v.C_GoldBagUpdNeed);
            // 驾驶券
            ins.WriteInt(v.Patch);
            // 玩家等级
            ins.WriteByte(v.Level);
            // 经验值
            ins.WriteInt(v.Exp);
            // Sits between Exp and ProtectEndTime in the layout. It is read back as an int at the
            // matching spot.
            ins.WriteInt(v.C_UpgradeExp);
            // 新手保护结束时间
            ins.WriteString(v.ProtectEndTime);
            // 房屋价值
            ins.WriteInt(v.HouseWorth);
            // 今天被访问次数
            ins.WriteInt(v.VisitedToday);
            // 最后被访问时间
            ins.WriteString(v.LastVisitedTime);
            // 总共被访问次数
            ins.WriteInt(v.VisitedTotal);
            // 被称赞次数
            ins.WriteInt(v.HousePraisedTimes);
            // 房屋评分
            ins.WriteInt(v.HouseScore);
            // 冠军杯
            ins.WriteInt(v.PremierCup);
            // 当前壁纸配置表ID
            ins.WriteInt(v.WallPaperID);
            // 当前壁纸唯一ID
            ins.WriteString(v.WallPaperUniqueID);
            // 当前壁纸到期时间
            ins.WriteString(v.WallPaperExpireTime);
            // 已开启车位数量
            ins.WriteByte(v.OpenedCarShowNum);
            // 曾经拥有的所有车的品牌ID，‘|’间隔
            ins.WriteString(v.OnceHasCarBreeds);
            // 曾经拥有过的车的品牌数量
            ins.WriteByte(v.C_OnceHasCarBreedsNum);
            // A single byte following C_OnceHasCarBreedsNum. The string after it,
            // HasFreshCowryTimeSet, is read next by the reader, so the two must keep this order.
            ins.WriteByte(v.C_HasCarTitle);
            // String field placed before CurrUserCarID. Changing its type to a numeric write would
            // change how many bytes the reader must skip.
            ins.WriteString(v.HasFreshCowryTimeSet);
            // 当前拥有的汽车ID
            ins.WriteInt(v.CurrUserCarID);
            // This int and the two strings that follow form an ID, unique-ID and expire-time
            // triple. They have the same shape as the wallpaper and hat groups and are written in
            // that order.
            ins.WriteInt(v.RacingRoleID);
            ins.WriteString(v.RacingRoleUniqueID);
            ins.WriteString(v.RacingRoleExpireTime);
            // 当前使用的角色帽子ID
            ins.WriteInt(v.HatID);
            // 当前使用的角色帽子唯一ID
            ins.WriteString(v.HatUniqueID);
            // 当前角色帽子到期时间
            ins.WriteString(v.HatExpireTime);
            // 新手引导所处的节点
            ins.WriteShort(v.NewGuidePos);
            // 星星数
            ins.WriteInt(v.StarNum);
            // 驾驶度
            ins.WriteInt(v.DriveLevel);
            // An int between DriveLevel and CurrActionForce. The reader expects exactly one int
            // here.
            ins.WriteInt(v.CanTestDriveLevel);
            // 当前行动力
            ins.WriteInt(v.CurrActionForce);
            // 行动力上限
            ins.WriteInt(v.ActionForceLimit);
            // 行动力下次恢复时间
            ins.WriteString(v.ActionForceResumeTime);
            // 行动力恢复间隔
            ins.WriteInt(v.ActionForceResumeInterval);
            // 用户的实际对战状态
            ins.WriteByte(v.UserRacingState);
            // 连续完成“日常超车赛”的次数
            ins.WriteInt(v.DailyRacingContinueTimes);
            // 最近一次“日常超车赛”的时间戳
            ins.WriteString(v.LastDailyRacingTime);
            // 最近一次“日常超车赛”的星级
            ins.WriteByte(v.DailyRacingStarNum);
            // 最近一次“日常超车赛”的地图ID
            ins.WriteInt(v.DailyRacingMapID);
            // 最近一次“日常超车赛”的车辆ID
            ins.WriteInt(v.DailyRacingCarID);
            // 已加入的帮会配置表ID
            ins.WriteInt(v.InGuildID);
            // 当前所属帮会名称
            ins.WriteString(v.InGuildName);
            // 当前所属帮会标旗ID
            ins.WriteInt(v.InGuildFlag);
            // 当前所属帮会职位
            ins.WriteByte(v.InGuildPost);
            // 好友数量
            ins.WriteInt(v.FriendNum);
            // 亲密度
            ins.WriteInt(v.MaxRelationShip);
            // 充值数
            ins.WriteInt(v.ChargedCash);
            // 角色活动状态
            EnumRoleActState_Write(ins, v.ActState);
            // 当前被访问的对象角色ID
            ins.WriteInt(v.VisitedUserID);
            // 是否已回访角色被访问房子对象
            ins.WriteByte(v.IsReturnVisit);
            // 各地图的累积速度值记录	LevelMode- 多个
            PtGmUserLevelModeScoreList_Write(ins, v.LevelModeScoreList);
            // 汽车收集、炼化记录	UserCarInfo- 多个
            PtGmUserCarList_Write(ins, v.CarList);
            // 玩家拥有的物品	UserGoods- 多个
            PtGmUserGoodsList_Write(ins, v.GoodsBag);
            // 玩家拥有的固定礼包、兑换券	UserExchangeGoods- 多个
            PtGmUserExchangeTypeGoodsList_Write(ins, v.ExchangeTypeGoodsBag);
            // 玩家操作行为	UserOperAct- 多个
            PtUserOperActList_Write(ins, v.OperActList);
            // 玩家所有地图的胜负
            PtGmUserMapResultList_Write(ins, v.MapResultList);
            // 玩家任务
            PtGmUserTaskList_Write(ins, v.TaskList);
        }
        /// <summary>
        /// Mirrors PtGmUserRoleInfo_Write field for field. All scalar fields come first, and the
        /// seven nested lists come last, each delegated to its own _Read helper. Because there are
        /// no tags, a reader built against an older field order would still run but would put
        /// values into the wrong fields.
        /// </summary>
        public static void PtGmUserRoleInfo_Read(VirtualWorld.OutStream os, out PtGmUserRoleInfo v)
        {
            // A new record is created per call. Every field below is then filled in from the
            // stream.
            v = new PtGmUserRoleInfo();
            // 玩家ID
            v.UserID = os.ReadInt();
            // 充当的房子编号，从0开始
            v.HouseNo = os.ReadInt();
            // 角色名称
            v.RoleName = os.ReadString();
            // 创角时间
            v.CreateTime = os.ReadString();
            // 性别，0 男，1 女
            v.Gender = os.ReadByte();
            // 头像，游戏内部存储的图标名称
            v.Icon = os.ReadString();
            // 生日
            v.Birthday = os.ReadString();
            // 年龄
            v.C_Age = os.ReadInt();
            // 血型
            v.Blood = os.ReadString();
            // 国家
            v.Country = os.ReadString();
            // 城市
            v.City = os.ReadString();
            // 签名
            v.Signature = os.ReadString();
            // 准备超车赛Catchline文本
            v.ReadyCatchline = os.ReadString();
            // 超车成功Catchline文本
            v.OverTakeCatchline = os.ReadString();
            // 当前操作者类型
            EnumGameOperType_Read(os, out v.OperType);
            // 自己的邀请码
            v.C_MyInviteCode = os.ReadString();
            // 已填过的邀请码
            v.UsedInviteCode = os.ReadString();
            // 会员到期时间
            v.MemberExpireTime = os.ReadString();
            // 是否是会员
            v.C_IsVip = os.ReadByte();
            // 金币
            v.Gold = os.ReadInt();
            // 金币袋
            v.GoldBag = os.ReadInt();
            // 领取金币袋的时间戳
            v.TakeGoldBagTime = os.ReadString();
            // 金币袋大小等级
            v.GoldBagLvl = os.ReadByte();
            // 当前最大容量
            v.C_GoldBagMax = os.ReadInt();
            // Read at the same position the writer used: after C_GoldBagMax, before Patch.
            v.C_GoldBagUpdNeed = os.ReadInt();
            // 驾驶券
            v.Patch = os.ReadInt();
            // 玩家等级
            v.Level = os.ReadByte();
            // 经验值
            v.Exp = os.ReadInt();
            // Follows Exp and precedes ProtectEndTime, matching the writer.
            v.C_UpgradeExp = os.ReadInt();
            // 新手保护结束时间
            v.ProtectEndTime = os.ReadString();
            // 房屋价值
            v.HouseWorth = os.ReadInt();
            // 今天被访问次数
            v.VisitedToday = os.ReadInt();
            // 最后被访问时间
            v.LastVisitedTime = os.ReadString();
            // 总共被访问次数
            v.VisitedTotal = os.ReadInt();
            // 被称赞次数
            v.HousePraisedTimes = os.ReadInt();
            // 房屋评分
            v.HouseScore = os.ReadInt();
            // 冠军杯
            v.PremierCup = os.ReadInt();
            // 当前壁纸配置表ID
            v.WallPaperID = os.ReadInt();
            // 当前壁纸唯一ID
            v.WallPaperUniqueID = os.ReadString();
            // 当前壁纸到期时间
            v.WallPaperExpireTime = os.ReadString();
            // 已开启车位数量
            v.OpenedCarShowNum = os.ReadByte();
            // 曾经拥有的所有车的品牌ID，‘|’间隔
            v.OnceHasCarBreeds = os.ReadString();
            // 曾经拥有过的车的品牌数量
            v.C_OnceHasCarBreedsNum = os.ReadByte();
            // One byte, read between C_OnceHasCarBreedsNum and the HasFreshCowryTimeSet string.
            v.C_HasCarTitle = os.ReadByte();
            // Read as a string because the writer used WriteString for this position.
            v.HasFreshCowryTimeSet = os.ReadString();
            // 当前拥有的汽车ID
            v.CurrUserCarID = os.ReadInt();
            // Starts the ID, unique-ID and expire-time triple. It is read in the same int, string,
            // string order as it was written.
            v.RacingRoleID = os.ReadInt();
            v.RacingRoleUniqueID = os.ReadString();
            v.RacingRoleExpireTime = os.ReadString();
            // 当前使用的角色帽子ID
            v.HatID = os.ReadInt();
            // 当前使用的角色帽子唯一ID
            v.HatUniqueID = os.ReadString();
            // 当前角色帽子到期时间
            v.HatExpireTime = os.ReadString();
            // 新手引导所处的节点
            v.NewGuidePos = os.ReadShort();
            // 星星数
            v.StarNum = os.ReadInt();
            // 驾驶度
            v.DriveLevel = os.ReadInt();
            // An int taken between DriveLevel and CurrActionForce, as in the writer.
            v.CanTestDriveLevel = os.ReadInt();
            // 当前行动力
            v.CurrActionForce = os.ReadInt();
            // 行动力上限
            v.ActionForceLimit = os.ReadInt();
            // 行动力下次恢复时间
            v.ActionForceResumeTime = os.ReadString();
            // 行动力恢复间隔
            v.ActionForceResumeInterval = os.ReadInt();
            // 用户的实际对战状态
            v.UserRacingState = os.ReadByte();
            // 连续完成“日常超车赛”的次数
            v.DailyRacingContinueTimes = os.ReadInt();
            // 最近一次“日常超车赛”的时间戳
            v.LastDailyRacingTime = os.ReadString();
            // 最近一次“日常超车赛”的星级
            v.DailyRacingStarNum = os.ReadByte();
            // 最近一次“日常超车赛”的地图ID
            v.DailyRacingMapID = os.ReadInt();
            // 最近一次“日常超车赛”的车辆ID
            v.DailyRacingCarID = os.ReadInt();
            // 已加入的帮会配置表ID
            v.InGuildID = os.ReadInt();
            // 当前所属帮会名称
            v.InGuildName = os.ReadString();
            // 当前所属帮会标旗ID
            v.InGuildFlag = os.ReadInt();
            // 当前所属帮会职位
            v.InGuildPost = os.ReadByte();
            // 好友数量
            v.FriendNum = os.ReadInt();
            // 亲密度
            v.MaxRelationShip = os.ReadInt();
            // 充值数
            v.ChargedCash = os.ReadInt();
            // 角色活动状态
            EnumRoleActState_Read(os, out v.ActState);
            // 当前被访问的对象角色ID
            v.VisitedUserID = os.ReadInt();
            // 是否已回访角色被访问房子对象
            v.IsReturnVisit = os.ReadByte();
            // 各地图的累积速度值记录	LevelMode- 多个
            PtGmUserLevelModeScoreList_Read(os, out v.LevelModeScoreList);
            // 汽车收集、炼化记录	UserCarInfo- 多个
            PtGmUserCarList_Read(os, out v.CarList);
            // 玩家拥有的物品	UserGoods- 多个
            PtGmUserGoodsList_Read(os, out v.GoodsBag);
            // 玩家拥有的固定礼包、兑换券	UserExchangeGoods- 多个
            PtGmUserExchangeTypeGoodsList_Read(os, out v.ExchangeTypeGoodsBag);
            // 玩家操作行为	UserOperAct- 多个
            PtUserOperActList_Read(os, out v.OperActList);
            // 玩家所有地图的胜负
            PtGmUserMapResultList_Read(os, out v.MapResultList);
            // 玩家任务
            PtGmUserTaskList_Read(os, out v.TaskList);
        }
        // }
        //------------------------------------------------------------
        // {
        public static void PtChampionshipsUserInfo_Write(VirtualWorld.InStream ins, PtChampionshipsUserInfo v)
        {
            // Starts with the same seven-field block (UserID, IsVip, MemberExpireTime, RoleName,
            // Gender, Icon, Level) used by the daily and world boss user records. The championship
            // fields follow it.
            ins.WriteInt(v.UserID);
            ins.WriteByte(v.IsVip);
            ins.WriteString(v.MemberExpireTime);
            ins.WriteString(v.RoleName);
            ins.WriteByte(v.Gender);
            ins.WriteString(v.Icon);
            ins.WriteByte(v.Level);
            // From here the fields are specific to this record: championship ID, race count byte,
            // best result, state, group and rank data.
            ins.WriteInt(v.ChampionshipsID);
            ins.WriteByte(v.RacedTimes);
            ins.WriteInt(v.MyBestResult);
            ins.WriteByte(v.RacingState);
            ins.WriteInt(v.GroupID);
            ins.WriteInt(v.GroupBestResult);
            ins.WriteInt(v.RankNo);
            // Here IsAcceptAward is written before IsHistoryRecord.
            // PtDailyChampionshipsUserInfo_Write uses the opposite order, so the two records
            // cannot share one field sequence.
            ins.WriteByte(v.IsAcceptAward);
            ins.WriteByte(v.IsHistoryRecord);
            ins.WriteString(v.RecordDate);
        }
        /// <summary>
        /// Reads the seven-field block and then the championship fields in the writer's order.
        /// </summary>
        public static void PtChampionshipsUserInfo_Read(VirtualWorld.OutStream os, out PtChampionshipsUserInfo v)
        {
            // Each call allocates a fresh PtChampionshipsUserInfo for the out parameter.
            v = new PtChampionshipsUserInfo();
            v.UserID = os.ReadInt();
            v.IsVip = os.ReadByte();
            v.MemberExpireTime = os.ReadString();
            v.RoleName = os.ReadString();
            v.Gender = os.ReadByte();
            v.Icon = os.ReadString();
            v.Level = os.ReadByte();
            v.ChampionshipsID = os.ReadInt();
            v.RacedTimes = os.ReadByte();
            v.MyBestResult = os.ReadInt();
            v.RacingState = os.ReadByte();
            v.GroupID = os.ReadInt();
            v.GroupBestResult = os.ReadInt();
            v.RankNo = os.ReadInt();
            // Read in the same IsAcceptAward-then-IsHistoryRecord order as this record's writer.
            v.IsAcceptAward = os.ReadByte();
            v.IsHistoryRecord = os.ReadByte();
            // RecordDate is the last string. The stream then points at the next record.
            v.RecordDate = os.ReadString();
        }
        // }
        //------------------------------------------------------------
        // {
        public static void PtChampionshipsGroupInfo_Write(VirtualWorld.InStream ins, PtChampionshipsGroupInfo v)
        {
            // A group record has three ints and then its member list. The list's encoding is set
            // by PtChampionshipsUserList_Write.
            ins.WriteInt(v.GroupID);
            ins.WriteInt(v.ChampionshipsID);
            ins.WriteInt(v.BestResult);
            // The list comes last, so the three fixed ints are always at the front of the group
            // record.
            PtChampionshipsUserList_Write(ins, v.MemberList);
        }
        public static void PtChampionshipsGroupInfo_Read(VirtualWorld.OutStream os, out PtChampionshipsGroupInfo v)
        {
            // A new group object is created, and its three ints are read before the member list.
            v = new PtChampionshipsGroupInfo();
            v.GroupID = os.ReadInt();
            v.ChampionshipsID = os.ReadInt();
            v.BestResult = os.ReadInt();
            // The list reader assigns MemberList directly through the out field argument.
            PtChampionshipsUserList_Read(os, out v.MemberList);
        }
        // }
        //------------------------------------------------------------
        // {
        public static void PtUserChampionshipsStateInfo_Write(VirtualWorld.InStream ins, PtUserChampionshipsStateInfo v)
        {
            // Writes the per-user championship state as int, byte, int, byte, int and a trailing
            // string.
            ins.WriteInt(v.ChampionshipsID);
            ins.WriteByte(v.MyRacedTimes);
            ins.WriteInt(v.LeftTime);
            ins.WriteByte(v.IsEnroll);
            ins.WriteInt(v.MapID);
            // The lowercase param field is the only string, and it is written last.
            ins.WriteString(v.param);
        }
        public static void PtUserChampionshipsStateInfo_Read(VirtualWorld.OutStream os, out PtUserChampionshipsStateInfo v)
        {
            // Reads the six state fields back in the writer's order into a new object.
            v = new PtUserChampionshipsStateInfo();
            v.ChampionshipsID = os.ReadInt();
            v.MyRacedTimes = os.ReadByte();
            v.LeftTime = os.ReadInt();
            v.IsEnroll = os.ReadByte();
            v.MapID = os.ReadInt();
            // The final string closes this record.
            v.param = os.ReadString();
        }
        // }
        //------------------------------------------------------------
        // {
        public static void PtUserGroupRankInfo_Write(VirtualWorld.InStream ins, PtUserGroupRankInfo v)
        {
            // 玩家排名
            ins.WriteInt(v.RankNo);
            // Rank records put RankNo before UserID, unlike the user info records where UserID
            // comes first. The shared seven-field block then follows, and RankInt closes the
            // record.
            ins.WriteInt(v.UserID);
            ins.WriteByte(v.IsVip);
            ins.WriteString(v.MemberExpireTime);
            ins.WriteString(v.RoleName);
            ins.WriteByte(v.Gender);
            ins.WriteString(v.Icon);
            ins.WriteByte(v.Level);
            // RankInt is the last field of the group rank record.
            ins.WriteInt(v.RankInt);
        }
        public static void PtUserGroupRankInfo_Read(VirtualWorld.OutStream os, out PtUserGroupRankInfo v)
        {
            // Builds a new rank entry. RankNo is read first, matching the writer.
            v = new PtUserGroupRankInfo();
            // 玩家排名
            v.RankNo = os.ReadInt();
            // The seven-field block read here has the same order as in the championships user
            // record.
            v.UserID = os.ReadInt();
            v.IsVip = os.ReadByte();
            v.MemberExpireTime = os.ReadString();
            v.RoleName = os.ReadString();
            v.Gender = os.ReadByte();
            v.Icon = os.ReadString();
            v.Level = os.ReadByte();
            // Ends the rank entry with RankInt.
            v.RankInt = os.ReadInt();
        }
        // }
        //------------------------------------------------------------
        // {
        public static void PtChampionshipsUserAwardInfo_Write(VirtualWorld.InStream ins, PtChampionshipsUserAwardInfo v)
        {
            // An award record has eight ints (ID, two results, rank and four award amounts) and
            // then the group rank list.
            ins.WriteInt(v.ChampionshipsID);
            ins.WriteInt(v.MyBestResult);
            ins.WriteInt(v.GroupBestResult);
            ins.WriteInt(v.RankNo);
            ins.WriteInt(v.GoldAward);
            ins.WriteInt(v.ExpAward);
            ins.WriteInt(v.CashAward);
            ins.WriteInt(v.PatchAward);
            // The list is written through PtUserGroupRankList_Write and sits after all eight ints.
            PtUserGroupRankList_Write(ins, v.GroupRankList);
        }
        public static void PtChampionshipsUserAwardInfo_Read(VirtualWorld.OutStream os, out PtChampionshipsUserAwardInfo v)
        {
            // Reads the eight ints in order, then the rank list.
            v = new PtChampionshipsUserAwardInfo();
            v.ChampionshipsID = os.ReadInt();
            v.MyBestResult = os.ReadInt();
            v.GroupBestResult = os.ReadInt();
            v.RankNo = os.ReadInt();
            v.GoldAward = os.ReadInt();
            v.ExpAward = os.ReadInt();
            v.CashAward = os.ReadInt();
            v.PatchAward = os.ReadInt();
            // The rank list is read last, into GroupRankList.
            PtUserGroupRankList_Read(os, out v.GroupRankList);
        }
        // }
        //------------------------------------------------------------
        // {
        public static void PtDailyChampionshipsUserInfo_Write(VirtualWorld.InStream ins, PtDailyChampionshipsUserInfo v)
        {
            // Daily user info uses the shared seven-field block, then the championship ID, best
            // result and rank as ints. It has no group or race-count fields.
            ins.WriteInt(v.UserID);
            ins.WriteByte(v.IsVip);
            ins.WriteString(v.MemberExpireTime);
            ins.WriteString(v.RoleName);
            ins.WriteByte(v.Gender);
            ins.WriteString(v.Icon);
            ins.WriteByte(v.Level);
            ins.WriteInt(v.ChampionshipsID);
            ins.WriteInt(v.MyBestResult);
            ins.WriteInt(v.RankNo);
            // IsHistoryRecord is written before IsAcceptAward here, which is the reverse of
            // PtChampionshipsUserInfo_Write.
            ins.WriteByte(v.IsHistoryRecord);
            ins.WriteByte(v.IsAcceptAward);
            ins.WriteString(v.RecordDate);
        }
        /// <summary>
        /// Reads the daily user record into a new object in the writer's order.
        /// </summary>
        public static void PtDailyChampionshipsUserInfo_Read(VirtualWorld.OutStream os, out PtDailyChampionshipsUserInfo v)
        {
            v = new PtDailyChampionshipsUserInfo();
            v.UserID = os.ReadInt();
            v.IsVip = os.ReadByte();
            v.MemberExpireTime = os.ReadString();
            v.RoleName = os.ReadString();
            v.Gender = os.ReadByte();
            v.Icon = os.ReadString();
            v.Level = os.ReadByte();
            v.ChampionshipsID = os.ReadInt();
            v.MyBestResult = os.ReadInt();
            v.RankNo = os.ReadInt();
            // The reader follows this record's own byte order, IsHistoryRecord first.
            v.IsHistoryRecord = os.ReadByte();
            v.IsAcceptAward = os.ReadByte();
            // RecordDate ends the daily user record.
            v.RecordDate = os.ReadString();
        }
        // }
        //------------------------------------------------------------
        // {
        public static void PtUserDailyChampionshipsRankInfo_Write(VirtualWorld.InStream ins, PtUserDailyChampionshipsRankInfo v)
        {
            // 玩家排名
            ins.WriteInt(v.RankNo);
            // Same field layout as the group rank entry: RankNo, the seven-field block, then
            // RankInt. It still has its own methods and type.
            ins.WriteInt(v.UserID);
            ins.WriteByte(v.IsVip);
            ins.WriteString(v.MemberExpireTime);
            ins.WriteString(v.RoleName);
            ins.WriteByte(v.Gender);
            ins.WriteString(v.Icon);
            ins.WriteByte(v.Level);
            ins.WriteInt(v.RankInt);
        }
        /// <summary>
        /// Creates the daily rank entry and reads RankNo first.
        /// </summary>
        public static void PtUserDailyChampionshipsRankInfo_Read(VirtualWorld.OutStream os, out PtUserDailyChampionshipsRankInfo v)
        {
            v = new PtUserDailyChampionshipsRankInfo();
            // 玩家排名
            v.RankNo = os.ReadInt();
            v.UserID = os.ReadInt();
            v.IsVip = os.ReadByte();
            v.MemberExpireTime = os.ReadString();
            v.RoleName = os.ReadString();
            v.Gender = os.ReadByte();
            v.Icon = os.ReadString();
            v.Level = os.ReadByte();
            // RankInt closes the daily rank entry.
            v.RankInt = os.ReadInt();
        }
        // }
        //------------------------------------------------------------
        // {
        public static void PtDailyChampionshipsUserAwardInfo_Write(VirtualWorld.InStream ins, PtDailyChampionshipsUserAwardInfo v)
        {
            // Seven ints: ID, best result, rank and four award amounts. Compared with the
            // championships award record, it has no GroupBestResult and no rank list.
            ins.WriteInt(v.DailyChampionshipsID);
            ins.WriteInt(v.MyBestResult);
            ins.WriteInt(v.RankNo);
            ins.WriteInt(v.GoldAward);
            ins.WriteInt(v.ExpAward);
            ins.WriteInt(v.CashAward);
            ins.WriteInt(v.PatchAward);
        }
        public static void PtDailyChampionshipsUserAwardInfo_Read(VirtualWorld.OutStream os, out PtDailyChampionshipsUserAwardInfo v)
        {
            // Reads the seven ints back in order.
            v = new PtDailyChampionshipsUserAwardInfo();
            v.DailyChampionshipsID = os.ReadInt();
            v.MyBestResult = os.ReadInt();
            v.RankNo = os.ReadInt();
            v.GoldAward = os.ReadInt();
            v.ExpAward = os.ReadInt();
            v.CashAward = os.ReadInt();
            // PatchAward is the last int. Nothing variable-length follows in this record.
            v.PatchAward = os.ReadInt();
        }
        // }
        //------------------------------------------------------------
        // {
        public static void PtWorldBossFightUserInfo_Write(VirtualWorld.InStream ins, PtWorldBossFightUserInfo v)
        {
            // World boss fight user info uses the shared seven-field block and the same ID,
            // result, rank, history, award and date fields as the daily record. Five more fields
            // are appended after RecordDate.
            ins.WriteInt(v.UserID);
            ins.WriteByte(v.IsVip);
            ins.WriteString(v.MemberExpireTime);
            ins.WriteString(v.RoleName);
            ins.WriteByte(v.Gender);
            ins.WriteString(v.Icon);
            ins.WriteByte(v.Level);
            ins.WriteInt(v.WorldBossFightID);
            ins.WriteInt(v.MyResult);
            ins.WriteInt(v.RankNo);
            // Same history-then-award byte order as the daily user record.
            ins.WriteByte(v.IsHistoryRecord);
            ins.WriteByte(v.IsAcceptAward);
            ins.WriteString(v.RecordDate);
            // The appended part starts here: two bytes, a time string, a byte, and a final time
            // string.
            ins.WriteByte(v.RacedTimes);
            ins.WriteByte(v.RacingState);
            ins.WriteString(v.NextPlayTime);
            ins.WriteByte(v.BuffTimes);
            ins.WriteString(v.NextBuyBuffTime);
        }
        public static void PtWorldBossFightUserInfo_Read(VirtualWorld.OutStream os, out PtWorldBossFightUserInfo v)
        {
            // Reads the world boss user record into a new object, in the writer's order.
            v = new PtWorldBossFightUserInfo();
            v.UserID = os.ReadInt();
            v.IsVip = os.ReadByte();
            v.MemberExpireTime = os.ReadString();
            v.RoleName = os.ReadString();
            v.Gender = os.ReadByte();
            v.Icon = os.ReadString();
            v.Level = os.ReadByte();
            v.WorldBossFightID = os.ReadInt();
            v.MyResult = os.ReadInt();
            v.RankNo = os.ReadInt();
            v.IsHistoryRecord = os.ReadByte();
            v.IsAcceptAward = os.ReadByte();
            v.RecordDate = os.ReadString();
            // The appended fields are read only after RecordDate, as they were written.
            v.RacedTimes = os.ReadByte();
            v.RacingState = os.ReadByte();
            v.NextPlayTime = os.ReadString();
            v.BuffTimes = os.ReadByte();
            // NextBuyBuffTime is the final string of the record.
            v.NextBuyBuffTime = os.ReadString();
        }
        // }
        //------------------------------------------------------------
        // {
        public static void PtUserWorldBossFightRankInfo_Write(VirtualWorld.InStream ins, PtUserWorldBossFightRankInfo v)
        {
            // 玩家排名
            ins.WriteInt(v.RankNo);
            // World boss rank entries use the same RankNo, seven-field block and RankInt layout as
            // the other rank records.
            ins.WriteInt(v.UserID);
            ins.WriteByte(v.IsVip);
            ins.WriteString(v.MemberExpireTime);
            ins.WriteString(v.RoleName);
            ins.WriteByte(v.Gender);
            ins.WriteString(v.Icon);
            ins.WriteByte(v.Level);
            ins.WriteInt(v.RankInt);
        }
        public static void PtUserWorldBossFightRankInfo_Read(VirtualWorld.OutStream os, out PtUserWorldBossFightRankInfo v)
        {
            // A new rank entry is filled starting with RankNo.
            v = new PtUserWorldBossFightRankInfo();
            // 玩家排名
            v.RankNo = os.ReadInt();
            v.UserID = os.ReadInt();
            v.IsVip = os.ReadByte();
            v.MemberExpireTime = os.ReadString();
            v.RoleName = os.ReadString();
            v.Gender = os.ReadByte();
            v.Icon = os.ReadString();
            v.Level = os.ReadByte();
            // Ends with RankInt, as in the writer.
            v.RankInt = os.ReadInt();
        }
        // }
        //------------------------------------------------------------
        // {
        public static void PtWorldBossFightUserAwardInfo_Write(VirtualWorld.InStream ins, PtWorldBossFightUserAwardInfo v)
        {
            // Seven ints in the same order as the daily award record, with WorldBossFightID in the
            // first slot.
            ins.WriteInt(v.WorldBossFightID);
            ins.WriteInt(v.MyResult);
            ins.WriteInt(v.RankNo);
            ins.WriteInt(v.GoldAward);
            ins.WriteInt(v.ExpAward);
            ins.WriteInt(v.CashAward);
            ins.WriteInt(v.PatchAward);
        }
        public static void PtWorldBossFightUserAwardInfo_Read(VirtualWorld.OutStream os, out PtWorldBossFightUserAwardInfo v)
        {
            // Reads the seven ints into a new award object.
            v = new PtWorldBossFightUserAwardInfo();
            v.WorldBossFightID = os.ReadInt();
            v.MyResult = os.ReadInt();
            v.RankNo = os.ReadInt();
            v.GoldAward = os.ReadInt();
            v.ExpAward = os.ReadInt();
            v.CashAward = os.ReadInt();
            v.PatchAward = os.ReadInt();
        }
        // }
        //------------------------------------------------------------
        // {
        public static void PtInviteValueInfo_Write(VirtualWorld.InStream ins, PtInviteValueInfo v)
        {
            // Four ints. The invite count comes first, then goods ID, goods count and value.
            ins.WriteInt(v.InviteNum);
            ins.WriteInt(v.GoodsID);
            ins.WriteInt(v.GoodsNum);
            ins.WriteInt(v.Value);
        }
        public static void PtInviteValueInfo_Read(VirtualWorld.OutStream os, out PtInviteValueInfo v)
        {
            // Reads the four ints back in the same order.
            v = new PtInviteValueInfo();
            v.InviteNum = os.ReadInt();
            v.GoodsID = os.ReadInt();
            v.GoodsNum = os.ReadInt();
            v.Value = os.ReadInt();
        }
        // }
        //------------------------------------------------------------
        // {
        public static void PtLoginValueInfo_Write(VirtualWorld.InStream ins, PtLoginValueInfo v)
        {
            // Same four-int shape as the invite value record, with ContinuousLoginNum in the first
            // slot.
            ins.WriteInt(v.ContinuousLoginNum);
            ins.WriteInt(v.GoodsID);
            ins.WriteInt(v.GoodsNum);
            ins.WriteInt(v.Value);
        }
        public static void PtLoginValueInfo_Read(VirtualWorld.OutStream os, out PtLoginValueInfo v)
        {
            // Reads the login value record's four ints into a new object.
            v = new PtLoginValueInfo();
            v.ContinuousLoginNum = os.ReadInt();
            v.GoodsID = os.ReadInt();
            v.GoodsNum = os.ReadInt();
            v.Value = os.ReadInt();
        }
        // }
        //------------------------------------------------------------
        // {
        public static void PtCntGoodsMallList_Write(VirtualWorld.InStream ins
            , PtCntGoodsMallList v)
        {
            // The element count is written as a short before the elements. The cast means the
            // prefix only matches the elements when the list holds at most 32767 items. An empty
            // list writes 0 and nothing else.
            ins.WriteShort((short)v.Count);
            // Elements go out in the list's enumeration order, and the reader appends them in that
            // same order.
            foreach (PtCntGoodsMallInfo element in v)
            {
                PtCntGoodsMallInfo_Write(ins, element);
            }
        }
        /// <summary>
        /// Reads a short count and then that many elements, appending each one. For example, a
        /// prefix of 3 runs the loop for i = 0, 1, 2 and returns a three-item list.
        /// </summary>
        public static void PtCntGoodsMallList_Read(VirtualWorld.OutStream os
            , out PtCntGoodsMallList v)
        {
            // The result is created before the count is read, so a count of zero or less returns
            // an empty list, not null.
            v = new PtCntGoodsMallList();
            short vLen;
            vLen = os.ReadShort();
            // With vLen at most 32767, i never overflows its short type, because the loop stops as
            // soon as i equals vLen.
            for (short i = 0; i < vLen; ++i)
            {
                PtCntGoodsMallInfo vItem;
                PtCntGoodsMallInfo_Read(os, out vItem);
                v.Add(vItem);
            }
        }
        // }
        //------------------------------------------------------------
        // {
        public static void PtCntCarMallList_Write(VirtualWorld.InStream ins
            , PtCntCarMallList v)
        {
            // Same count-prefix framing as the goods mall list. Each element is handed to
            // PtCntCarMallInfo_Write.
            ins.WriteShort((short)v.Count);
            foreach (PtCntCarMallInfo element in v)
            {
                PtCntCarMallInfo_Write(ins, element);
            }
        }
        public static void PtCntCarMallList_Read(VirtualWorld.OutStream os
            , out PtCntCarMallList v)
        {
            // An empty car mall list is returned when the prefix is zero.
            v = new PtCntCarMallList();
            short vLen;
            vLen = os.ReadShort();
            for (short i = 0; i < vLen; ++i)
            {
                PtCntCarMallInfo vItem;
                PtCntCarMallInfo_Read(os, out vItem);
                v.Add(vItem);
            }
        }
        // }
        //------------------------------------------------------------
        // {
        public static void PtGuildMemberList_Write(VirtualWorld.InStream ins
            , PtGuildMemberList v)
        {
            // A short count and then each guild member record, in enumeration order.
            ins.WriteShort((short)v.Count);
            foreach (PtGuildMemberInfo element in v)
            {
                PtGuildMemberInfo_Write(ins, element);
            }
        }
        public static void PtGuildMemberList_Read(VirtualWorld.OutStream os
            , out PtGuildMemberList v)
        {
            // Reads the count and appends each guild member in stream order.
            v = new PtGuildMemberList();
            short vLen;
            vLen = os.ReadShort();
            for (short i = 0; i < vLen; ++i)
            {
                PtGuildMemberInfo vItem;
                PtGuildMemberInfo_Read(os, out vItem);
                v.Add(vItem);
            }
        }
        // }
        //------------------------------------------------------------
        // {
        public static void PtGuildList_Write(VirtualWorld.InStream ins
            , PtGuildList v)
        {
            // Guild list framing: a short count followed by each PtGuildInfo.
            ins.WriteShort((short)v.Count);
            foreach (PtGuildInfo element in v)
            {
                PtGuildInfo_Write(ins, element);
            }
        }
        public static void PtGuildList_Read(VirtualWorld.OutStream os
            , out PtGuildList v)
        {
            // Rebuilds the guild list one element per loop pass.
            v = new PtGuildList();
            short vLen;
            vLen = os.ReadShort();
            for (short i = 0; i < vLen; ++i)
            {
                PtGuildInfo vItem;
                PtGuildInfo_Read(os, out vItem);
                v.Add(vItem);
            }
        }
        // }
        //------------------------------------------------------------
        // {
        public static void PtGuildJoinApplyList_Write(VirtualWorld.InStream ins
            , PtGuildJoinApplyList v)
        {
            // Join applications are framed with the same short count prefix.
            ins.WriteShort((short)v.Count);
            foreach (PtGuildJoinApplyInfo element in v)
            {
                PtGuildJoinApplyInfo_Write(ins, element);
            }
        }
        public static void PtGuildJoinApplyList_Read(VirtualWorld.OutStream os
            , out PtGuildJoinApplyList v)
        {
            // Reads the join applications back in the order they were written.
            v = new PtGuildJoinApplyList();
            short vLen;
            vLen = os.ReadShort();
            for (short i = 0; i < vLen; ++i)
            {
                PtGuildJoinApplyInfo vItem;
                PtGuildJoinApplyInfo_Read(os, out vItem);
                v.Add(vItem);
            }
        }
        // }
        //------------------------------------------------------------
        // {
        public static void PtCntUserCarEquipList_Write(VirtualWorld.InStream ins
            , PtCntUserCarEquipList v)
        {
            // User car equip list: a short count and then each element.
            ins.WriteShort((short)v.Count);
            foreach (PtCntUserCarEquipInfo element in v)
            {
                PtCntUserCarEquipInfo_Write(ins, element);
            }
        }
        public static void PtCntUserCarEquipList_Read(VirtualWorld.OutStream os
            , out PtCntUserCarEquipList v)
        {
            // Each element read is appended, so the result keeps the writer's order.
            v = new PtCntUserCarEquipList();
            short vLen;
            vLen = os.ReadShort();
            for (short i = 0; i < vLen; ++i)
            {
                PtCntUserCarEquipInfo vItem;
                PtCntUserCarEquipInfo_Read(os, out vItem);
                v.Add(vItem);
            }
        }
        // }
        //------------------------------------------------------------
        // {
        public static void PtCntUserCarList_Write(VirtualWorld.InStream ins
            , PtCntUserCarList v)
        {
            // User car list framing follows the same count-then-elements rule.
            ins.WriteShort((short)v.Count);
            foreach (PtCntUserCarInfo element in v)
            {
                PtCntUserCarInfo_Write(ins, element);
            }
        }
        public static void PtCntUserCarList_Read(VirtualWorld.OutStream os
            , out PtCntUserCarList v)
        {
            // A non-positive prefix yields an empty list.
            v = new PtCntUserCarList();
            short vLen;
            vLen = os.ReadShort();
            for (short i = 0; i < vLen; ++i)
            {
                PtCntUserCarInfo vItem;
                PtCntUserCarInfo_Read(os, out vItem);
                v.Add(vItem);
            }
        }
        // }
        //------------------------------------------------------------
        // {
        public static void PtCntUserLevelModeScoreList_Write(VirtualWorld.InStream ins
            , PtCntUserLevelModeScoreList v)
        {
            // Level mode scores are written as a short count followed by each score record.
            ins.WriteShort((short)v.Count);
            foreach (PtCntUserLevelModeScoreInfo element in v)
            {
                PtCntUserLevelModeScoreInfo_Write(ins, element);
            }
        }
        public static void PtCntUserLevelModeScoreList_Read(VirtualWorld.OutStream os
            , out PtCntUserLevelModeScoreList v)
        {
            // Rebuilds the score list element by element from the count.
            v = new PtCntUserLevelModeScoreList();
            short vLen;
            vLen = os.ReadShort();
            for (short i = 0; i < vLen; ++i)
            {
                PtCntUserLevelModeScoreInfo vItem;
                PtCntUserLevelModeScoreInfo_Read(os, out vItem);
                v.Add(vItem);
            }
        }
        // }
        //------------------------------------------------------------
        // {
        public static void PtCntUserGoodsList_Write(VirtualWorld.InStream ins
            , PtCntUserGoodsList v)
        {
            // User goods list: a short count, then every element through PtCntUserGoodsInfo_Write.
            ins.WriteShort((short)v.Count);
            foreach (PtCntUserGoodsInfo element in v)
            {
                PtCntUserGoodsInfo_Write(ins, element);
            }
        }
        public static void PtCntUserGoodsList_Read(VirtualWorld.OutStream os
            , out PtCntUserGoodsList v)
        {
            // As with the other list readers, the list exists before the count is read, and each
            // element is appended in stream order.
            v = new PtCntUserGoodsList();
            short vLen;
            vLen = os.ReadShort();
            for (short i = 0; i < vLen; ++i)
            {
                PtCntUserGoodsInfo vItem;
                PtCntUserGoodsInfo_Read(os, out vItem);
                v.Add(vItem);
            }
        }
        // }
        //------------------------------------------------------------
    }
}
