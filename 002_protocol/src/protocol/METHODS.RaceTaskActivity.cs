/*
 * Serializes and deserializes racing, license, championship, daily, world-boss, mall, task, drop,
 * exchange, activity, lucky-draw and robot records for the wire protocol, plus four enumerations.
 * Each _Write method pushes a record's fields one by one into a VirtualWorld.InStream. The
 * matching _Read method pulls them back from a VirtualWorld.OutStream, in the identical order,
 * into a freshly created object. Nothing marks field boundaries or names, so the sequence and the
 * width of each call (byte, int, string or an enum helper) is the whole format and must agree with
 * the peer on the other end. Records with enum fields delegate to the Enum*_Write/_Read helpers,
 * and the two list types write a short count and then delegate each element to the record methods;
 * all members are static and keep no state between calls.
 */
namespace protocol
{
    public partial class METHODS
    {
        /// <summary>
        /// Decodes a level record into a new instance by reading each field in the exact order and
        /// width the sender wrote it. Any reordering, or reading an int where a byte was written,
        /// shifts every later field and garbles the rest of this record and whatever follows it in
        /// the stream.
        /// </summary>
        public static void PtLittleLevelInfo_Read(VirtualWorld.OutStream os, out PtLittleLevelInfo v)
        {
            v = new PtLittleLevelInfo();
            v.LittleLevelID = os.ReadInt();
            v.BaseLevelID = os.ReadInt();
            v.PreLittleLevelID = os.ReadInt();
            v.UsedActionForce = os.ReadInt();
            // The racing mode goes through its enum helper rather than a raw read, so its wire
            // width and accepted codes are whatever that helper defines.
            EnumRacingMode_Read(os, out v.RacingMode);
            // MapID is an int in this record, while the championship, daily and world-boss records
            // below carry MapID as a string; the two forms are not interchangeable on the wire.
            v.MapID = os.ReadInt();
            v.CarLimit = os.ReadInt();
            v.CircleNums = os.ReadInt();
            v.DailyPlayTimes = os.ReadInt();
            // This is the record's only ReadByte call; the reads on either side of it are int,
            // string or enum reads, so it must stay byte-wide to keep alignment.
            v.IsConsumedTimesUnpass = os.ReadByte();
            EnumRacingResultType_Read(os, out v.ResultAvailableType);
            // The condition and reward fields from here on are plain strings whose inner layout is
            // not interpreted at this layer.
            v.ResultJudgeCondition = os.ReadString();
            v.AwardItemList = os.ReadString();
            v.PatchAward = os.ReadString();
            v.GoldAward = os.ReadString();
            v.ExpAward = os.ReadString();
            v.CashAward = os.ReadString();
            v.NeedCarType = os.ReadInt();
        }

        /// <summary>
        /// Encodes a drive-license record, mirrored field for field by PtDriveLicenseInfo_Read
        /// below. Unlike the level record, the gold, exp and cash awards here are ints, not
        /// strings.
        /// </summary>
        public static void PtDriveLicenseInfo_Write(VirtualWorld.InStream ins, PtDriveLicenseInfo v)
        {
            // DriveLicenseID leads the record as a single byte, so the reader's first call must be
            // ReadByte to stay aligned.
            ins.WriteByte(v.DriveLicenseID);
            ins.WriteInt(v.UsedActionForce);
            ins.WriteInt(v.NeedStarNum);
            ins.WriteInt(v.NeedRoleLevel);
            ins.WriteInt(v.MapID);
            ins.WriteInt(v.CarLimit);
            ins.WriteInt(v.CircleNums);
            // The result type uses the shared enum helper, matched by EnumRacingResultType_Read at
            // the same position in the reader.
            EnumRacingResultType_Write(ins, v.ResultAvailableType);
            ins.WriteInt(v.ConditionLimit);
            ins.WriteString(v.AwardItemList);
            ins.WriteInt(v.GoldAward);
            ins.WriteInt(v.ExpAward);
            ins.WriteInt(v.CashAward);
        }
        /// <summary>
        /// Reverses PtDriveLicenseInfo_Write into a new instance. Changing either method's order or
        /// a call's width without the other breaks decoding of this field and every later one in
        /// the stream.
        /// </summary>
        public static void PtDriveLicenseInfo_Read(VirtualWorld.OutStream os, out PtDriveLicenseInfo v)
        {
            v = new PtDriveLicenseInfo();
            v.DriveLicenseID = os.ReadByte();
            v.UsedActionForce = os.ReadInt();
            v.NeedStarNum = os.ReadInt();
            v.NeedRoleLevel = os.ReadInt();
            v.MapID = os.ReadInt();
            v.CarLimit = os.ReadInt();
            v.CircleNums = os.ReadInt();
            EnumRacingResultType_Read(os, out v.ResultAvailableType);
            v.ConditionLimit = os.ReadInt();
            v.AwardItemList = os.ReadString();
            v.GoldAward = os.ReadInt();
            v.ExpAward = os.ReadInt();
            v.CashAward = os.ReadInt();
        }

        /// <summary>
        /// Encodes a championship record. The schedule is a StartTime string plus a ContinuedTime
        /// int, and the weekday, per-group player limit and racing-count limit are single bytes.
        /// </summary>
        public static void PtChampionshipsInfo_Write(VirtualWorld.InStream ins, PtChampionshipsInfo v)
        {
            ins.WriteInt(v.ChampionshipsID);
            ins.WriteString(v.StartTime);
            ins.WriteInt(v.ContinuedTime);
            ins.WriteByte(v.AppearedDayOneWeek);
            ins.WriteByte(v.PlayerLimitOneGroup);
            ins.WriteByte(v.RacingCountLimit);
            ins.WriteInt(v.RegistrationFee);
            ins.WriteInt(v.UsedActionForce);
            // ResultAvailableType is written here as a raw byte, not through
            // EnumRacingResultType_Write as in the license, level and daily records. In this
            // record it therefore takes one byte-wide write, and the reader must use ReadByte for
            // it.
            ins.WriteByte(v.ResultAvailableType);
            ins.WriteString(v.ResultJudgeCondition);
            ins.WriteString(v.GoldAward);
            ins.WriteString(v.ExpAward);
            ins.WriteString(v.CashAward);
            ins.WriteString(v.PatchAward);
            ins.WriteString(v.SubAwardItemList);
            ins.WriteString(v.ChampionshipsAwardList);
            // RacingMode comes after all the award strings in this record, later than in the level
            // and daily-racing records; each record type keeps its own order.
            EnumRacingMode_Write(ins, v.RacingMode);
            // MapID is a string here and follows the racing mode.
            ins.WriteString(v.MapID);
            ins.WriteInt(v.CarGrade);
            ins.WriteInt(v.CarClass);
            ins.WriteInt(v.CarLimit);
            ins.WriteInt(v.CircleNums);
        }
        /// <summary>
        /// Mirrors PtChampionshipsInfo_Write into a new instance. The byte reads for the weekday,
        /// group limit, count limit and result type must line up with the writer's byte writes.
        /// </summary>
        public static void PtChampionshipsInfo_Read(VirtualWorld.OutStream os, out PtChampionshipsInfo v)
        {
            v = new PtChampionshipsInfo();
            v.ChampionshipsID = os.ReadInt();
            v.StartTime = os.ReadString();
            v.ContinuedTime = os.ReadInt();
            v.AppearedDayOneWeek = os.ReadByte();
            v.PlayerLimitOneGroup = os.ReadByte();
            v.RacingCountLimit = os.ReadByte();
            v.RegistrationFee = os.ReadInt();
            v.UsedActionForce = os.ReadInt();
            // Read as a plain byte to match the writer, so at this point the value is not checked
            // against any enumeration's members.
            v.ResultAvailableType = os.ReadByte();
            v.ResultJudgeCondition = os.ReadString();
            v.GoldAward = os.ReadString();
            v.ExpAward = os.ReadString();
            v.CashAward = os.ReadString();
            v.PatchAward = os.ReadString();
            v.SubAwardItemList = os.ReadString();
            v.ChampionshipsAwardList = os.ReadString();
            EnumRacingMode_Read(os, out v.RacingMode);
            v.MapID = os.ReadString();
            v.CarGrade = os.ReadInt();
            v.CarClass = os.ReadInt();
            v.CarLimit = os.ReadInt();
            v.CircleNums = os.ReadInt();
        }

        /// <summary>
        /// Encodes a daily-draw record. Three byte-wide fields sit between int fields, so writer
        /// and reader must agree on each field's width as well as on the order.
        /// </summary>
        public static void PtDailyDrawInfo_Write(VirtualWorld.InStream ins, PtDailyDrawInfo v)
        {
            ins.WriteInt(v.DailyDrawID);
            ins.WriteByte(v.HaveCycle);
            ins.WriteByte(v.CycleDays);
            ins.WriteByte(v.FreeTimes);
            ins.WriteInt(v.FreeDrawInterval);
            ins.WriteInt(v.NeedCash);
            ins.WriteInt(v.DrawGroupID);
        }
        /// <summary>
        /// Mirrors PtDailyDrawInfo_Write, consuming the same seven fields in the same order.
        /// </summary>
        public static void PtDailyDrawInfo_Read(VirtualWorld.OutStream os, out PtDailyDrawInfo v)
        {
            v = new PtDailyDrawInfo();
            v.DailyDrawID = os.ReadInt();
            v.HaveCycle = os.ReadByte();
            v.CycleDays = os.ReadByte();
            v.FreeTimes = os.ReadByte();
            v.FreeDrawInterval = os.ReadInt();
            v.NeedCash = os.ReadInt();
            v.DrawGroupID = os.ReadInt();
        }

        /// <summary>
        /// Encodes a daily-racing record. RacingMode and the result type both pass through their
        /// enum helpers and sit between the map and reward strings.
        /// </summary>
        public static void PtDailyRacingInfo_Write(VirtualWorld.InStream ins, PtDailyRacingInfo v)
        {
            ins.WriteInt(v.DailyRacingID);
            // ContinueDays and Difficulty are one byte each on the wire.
            ins.WriteByte(v.ContinueDays);
            ins.WriteByte(v.Difficulty);
            ins.WriteInt(v.UsedActionForce);
            ins.WriteInt(v.DriveLevelLimit);
            EnumRacingMode_Write(ins, v.RacingMode);
            ins.WriteString(v.MapID);
            EnumRacingResultType_Write(ins, v.ResultAvailableType);
            ins.WriteString(v.ResultJudgeCondition);
            ins.WriteString(v.GoldAward);
            ins.WriteString(v.ExpAward);
            ins.WriteString(v.CashAward);
            ins.WriteString(v.PatchAward);
            ins.WriteString(v.AwardItemList);
            // CarIDLimit is carried as a string, whereas the level, championship and
            // daily-championship records carry an int CarLimit.
            ins.WriteString(v.CarIDLimit);
            ins.WriteInt(v.CarNums);
            ins.WriteInt(v.CircleNums);
        }
        /// <summary>
        /// Mirrors PtDailyRacingInfo_Write into a new instance. The two enum reads sit at the same
        /// positions as the writer's enum writes.
        /// </summary>
        public static void PtDailyRacingInfo_Read(VirtualWorld.OutStream os, out PtDailyRacingInfo v)
        {
            v = new PtDailyRacingInfo();
            v.DailyRacingID = os.ReadInt();
            v.ContinueDays = os.ReadByte();
            v.Difficulty = os.ReadByte();
            v.UsedActionForce = os.ReadInt();
            v.DriveLevelLimit = os.ReadInt();
            EnumRacingMode_Read(os, out v.RacingMode);
            v.MapID = os.ReadString();
            EnumRacingResultType_Read(os, out v.ResultAvailableType);
            v.ResultJudgeCondition = os.ReadString();
            v.GoldAward = os.ReadString();
            v.ExpAward = os.ReadString();
            v.CashAward = os.ReadString();
            v.PatchAward = os.ReadString();
            v.AwardItemList = os.ReadString();
            v.CarIDLimit = os.ReadString();
            v.CarNums = os.ReadInt();
            v.CircleNums = os.ReadInt();
        }

        /// <summary>
        /// Encodes a daily-championship record. It shares many award and racing fields with
        /// PtChampionshipsInfo_Write but has no start time, duration, fee, group limits or car
        /// grade, and it sends its result type through the enum helper instead of as a raw byte.
        /// The two layouts are therefore not interchangeable.
        /// </summary>
        public static void PtDailyChampionshipsInfo_Write(VirtualWorld.InStream ins, PtDailyChampionshipsInfo v)
        {
            ins.WriteInt(v.DailyChampionshipsID);
            ins.WriteByte(v.AppearedDayOneWeek);
            ins.WriteInt(v.UsedActionForce);
            EnumRacingResultType_Write(ins, v.ResultAvailableType);
            ins.WriteString(v.ResultJudgeCondition);
            ins.WriteString(v.GoldAward);
            ins.WriteString(v.ExpAward);
            ins.WriteString(v.CashAward);
            ins.WriteString(v.PatchAward);
            ins.WriteString(v.SubAwardItemList);
            ins.WriteString(v.ChampionshipsAwardList);
            EnumRacingMode_Write(ins, v.RacingMode);
            ins.WriteString(v.MapID);
            ins.WriteInt(v.CarClass);
            ins.WriteInt(v.CarLimit);
            ins.WriteInt(v.CircleNums);
        }
        /// <summary>
        /// Mirrors PtDailyChampionshipsInfo_Write field for field into a new instance.
        /// </summary>
        public static void PtDailyChampionshipsInfo_Read(VirtualWorld.OutStream os, out PtDailyChampionshipsInfo v)
        {
            v = new PtDailyChampionshipsInfo();
            v.DailyChampionshipsID = os.ReadInt();
            v.AppearedDayOneWeek = os.ReadByte();
            v.UsedActionForce = os.ReadInt();
            // Uses the enum reader, matching the writer's EnumRacingResultType_Write, rather than
            // the raw byte read used by the championship record.
            EnumRacingResultType_Read(os, out v.ResultAvailableType);
            v.ResultJudgeCondition = os.ReadString();
            v.GoldAward = os.ReadString();
            v.ExpAward = os.ReadString();
            v.CashAward = os.ReadString();
            v.PatchAward = os.ReadString();
            v.SubAwardItemList = os.ReadString();
            v.ChampionshipsAwardList = os.ReadString();
            EnumRacingMode_Read(os, out v.RacingMode);
            v.MapID = os.ReadString();
            v.CarClass = os.ReadInt();
            v.CarLimit = os.ReadInt();
            v.CircleNums = os.ReadInt();
        }

        /// <summary>
        /// Encodes a world-boss record: schedule fields first, then the racing setup, then the boss
        /// parameters as ints, and a trailing rank-award string.
        /// </summary>
        public static void PtWorldBossFightInfo_Write(VirtualWorld.InStream ins, PtWorldBossFightInfo v)
        {
            ins.WriteInt(v.WorldBossFightID);
            ins.WriteByte(v.AppearedDayOneWeek);
            ins.WriteString(v.StartTime);
            ins.WriteInt(v.ContinuedTime);
            ins.WriteInt(v.UsedActionForce);
            // GoldAwardRate is carried as a string, not a number.
            ins.WriteString(v.GoldAwardRate);
            EnumRacingMode_Write(ins, v.RacingMode);
            ins.WriteString(v.MapID);
            ins.WriteInt(v.CircleNums);
            ins.WriteInt(v.BossID);
            ins.WriteInt(v.BossBlood);
            ins.WriteInt(v.BossAttackTime);
            ins.WriteInt(v.FightCoolTime);
            ins.WriteInt(v.FastStartConsumeCash);
            ins.WriteString(v.RankAward);
        }
        /// <summary>
        /// Mirrors PtWorldBossFightInfo_Write into a new instance; RankAward is the last field
        /// consumed.
        /// </summary>
        public static void PtWorldBossFightInfo_Read(VirtualWorld.OutStream os, out PtWorldBossFightInfo v)
        {
            v = new PtWorldBossFightInfo();
            v.WorldBossFightID = os.ReadInt();
            v.AppearedDayOneWeek = os.ReadByte();
            v.StartTime = os.ReadString();
            v.ContinuedTime = os.ReadInt();
            v.UsedActionForce = os.ReadInt();
            v.GoldAwardRate = os.ReadString();
            EnumRacingMode_Read(os, out v.RacingMode);
            v.MapID = os.ReadString();
            v.CircleNums = os.ReadInt();
            v.BossID = os.ReadInt();
            v.BossBlood = os.ReadInt();
            v.BossAttackTime = os.ReadInt();
            v.FightCoolTime = os.ReadInt();
            v.FastStartConsumeCash = os.ReadInt();
            v.RankAward = os.ReadString();
        }

        /// <summary>
        /// Encodes a buff record whose first field, UseBuffTimes, is a single byte and whose
        /// BuffAddition is a string, followed by three ints.
        /// </summary>
        public static void PtWorldBossFightBuffInfo_Write(VirtualWorld.InStream ins, PtWorldBossFightBuffInfo v)
        {
            ins.WriteByte(v.UseBuffTimes);
            ins.WriteString(v.BuffAddition);
            ins.WriteInt(v.ConsumeItemID);
            ins.WriteInt(v.ConsumeNum);
            ins.WriteInt(v.CoolTimes);
        }
        /// <summary>
        /// Mirrors PtWorldBossFightBuffInfo_Write into a new instance.
        /// </summary>
        public static void PtWorldBossFightBuffInfo_Read(VirtualWorld.OutStream os, out PtWorldBossFightBuffInfo v)
        {
            v = new PtWorldBossFightBuffInfo();
            v.UseBuffTimes = os.ReadByte();
            v.BuffAddition = os.ReadString();
            v.ConsumeItemID = os.ReadInt();
            v.ConsumeNum = os.ReadInt();
            v.CoolTimes = os.ReadInt();
        }

        /// <summary>
        /// Encodes a mall entry. NeedMallLevel and the two sell flags are single bytes, the two
        /// prices are ints and ViewClass is a string.
        /// </summary>
        public static void PtGoodsMallInfo_Write(VirtualWorld.InStream ins, PtGoodsMallInfo v)
        {
            ins.WriteInt(v.MallID);
            ins.WriteString(v.ViewClass);
            ins.WriteInt(v.GoodsID);
            ins.WriteByte(v.NeedMallLevel);
            ins.WriteInt(v.CurrCashPrice);
            ins.WriteInt(v.CurrGoldPrice);
            ins.WriteByte(v.IsHotSell);
            ins.WriteByte(v.IsNewSell);
        }
        /// <summary>
        /// Mirrors PtGoodsMallInfo_Write into a new instance; the last two reads are the byte
        /// flags.
        /// </summary>
        public static void PtGoodsMallInfo_Read(VirtualWorld.OutStream os, out PtGoodsMallInfo v)
        {
            v = new PtGoodsMallInfo();
            v.MallID = os.ReadInt();
            v.ViewClass = os.ReadString();
            v.GoodsID = os.ReadInt();
            v.NeedMallLevel = os.ReadByte();
            v.CurrCashPrice = os.ReadInt();
            v.CurrGoldPrice = os.ReadInt();
            v.IsHotSell = os.ReadByte();
            v.IsNewSell = os.ReadByte();
        }

        /// <summary>
        /// Encodes a task condition. Its type goes through EnumTaskCondType_Write, and its three
        /// parameters and description travel as uninterpreted strings.
        /// </summary>
        public static void PtTaskCondInfo_Write(VirtualWorld.InStream ins, PtTaskCondInfo v)
        {
            ins.WriteInt(v.TaskID);
            ins.WriteByte(v.CondID);
            EnumTaskCondType_Write(ins, v.CondType);
            ins.WriteString(v.Param1);
            ins.WriteString(v.Param2);
            ins.WriteString(v.Param3);
            ins.WriteString(v.CondDesc);
        }
        /// <summary>
        /// Mirrors PtTaskCondInfo_Write. The condition-type enum read sits between the byte CondID
        /// and the parameter strings.
        /// </summary>
        public static void PtTaskCondInfo_Read(VirtualWorld.OutStream os, out PtTaskCondInfo v)
        {
            v = new PtTaskCondInfo();
            v.TaskID = os.ReadInt();
            v.CondID = os.ReadByte();
            EnumTaskCondType_Read(os, out v.CondType);
            v.Param1 = os.ReadString();
            v.Param2 = os.ReadString();
            v.Param3 = os.ReadString();
            v.CondDesc = os.ReadString();
        }

        /// <summary>
        /// Encodes a task award as four ints and a description string.
        /// </summary>
        public static void PtTaskAwardInfo_Write(VirtualWorld.InStream ins, PtTaskAwardInfo v)
        {
            ins.WriteInt(v.TaskID);
            ins.WriteInt(v.GoodsID);
            ins.WriteInt(v.Num);
            ins.WriteInt(v.ExpireTime);
            ins.WriteString(v.AwardDesc);
        }
        /// <summary>
        /// Mirrors PtTaskAwardInfo_Write into a new instance.
        /// </summary>
        public static void PtTaskAwardInfo_Read(VirtualWorld.OutStream os, out PtTaskAwardInfo v)
        {
            v = new PtTaskAwardInfo();
            v.TaskID = os.ReadInt();
            v.GoodsID = os.ReadInt();
            v.Num = os.ReadInt();
            v.ExpireTime = os.ReadInt();
            v.AwardDesc = os.ReadString();
        }

        /// <summary>
        /// Encodes a task definition. TaskType and NeedRoleLevel are single bytes here, while the
        /// drive-license record sends its NeedRoleLevel as an int.
        /// </summary>
        public static void PtTaskInfo_Write(VirtualWorld.InStream ins, PtTaskInfo v)
        {
            ins.WriteInt(v.TaskID);
            ins.WriteString(v.TaskName);
            ins.WriteByte(v.TaskType);
            ins.WriteInt(v.PreTaskID);
            ins.WriteByte(v.NeedRoleLevel);
            ins.WriteInt(v.FinishableCash);
            ins.WriteString(v.TaskDesc);
        }
        /// <summary>
        /// Mirrors PtTaskInfo_Write into a new instance.
        /// </summary>
        public static void PtTaskInfo_Read(VirtualWorld.OutStream os, out PtTaskInfo v)
        {
            v = new PtTaskInfo();
            v.TaskID = os.ReadInt();
            v.TaskName = os.ReadString();
            v.TaskType = os.ReadByte();
            v.PreTaskID = os.ReadInt();
            v.NeedRoleLevel = os.ReadByte();
            v.FinishableCash = os.ReadInt();
            v.TaskDesc = os.ReadString();
        }

        /// <summary>
        /// Encodes a login award. ContinuousDay is a byte, and AwardGoodsID is sent as a string
        /// rather than an int.
        /// </summary>
        public static void PtContinuousLoginAwardInfo_Write(VirtualWorld.InStream ins, PtContinuousLoginAwardInfo v)
        {
            ins.WriteByte(v.ContinuousDay);
            ins.WriteInt(v.AwardCash);
            ins.WriteInt(v.AwardGold);
            ins.WriteInt(v.AwardPatch);
            ins.WriteString(v.AwardGoodsID);
        }
        /// <summary>
        /// Mirrors PtContinuousLoginAwardInfo_Write into a new instance.
        /// </summary>
        public static void PtContinuousLoginAwardInfo_Read(VirtualWorld.OutStream os, out PtContinuousLoginAwardInfo v)
        {
            v = new PtContinuousLoginAwardInfo();
            v.ContinuousDay = os.ReadByte();
            v.AwardCash = os.ReadInt();
            v.AwardGold = os.ReadInt();
            v.AwardPatch = os.ReadInt();
            v.AwardGoodsID = os.ReadString();
        }

        /// <summary>
        /// Encodes a drop entry, with the interact type sent first through its enum helper and the
        /// three ints after it.
        /// </summary>
        public static void PtInteractDropInfo_Write(VirtualWorld.InStream ins, PtInteractDropInfo v)
        {
            EnumDropInteractType_Write(ins, v.DropInteractType);
            ins.WriteInt(v.InteractDropID);
            ins.WriteInt(v.OccupyRateBase);
            ins.WriteInt(v.OccupyRate);
        }
        /// <summary>
        /// Mirrors PtInteractDropInfo_Write. The enum read must come first because the writer emits
        /// it first.
        /// </summary>
        public static void PtInteractDropInfo_Read(VirtualWorld.OutStream os, out PtInteractDropInfo v)
        {
            v = new PtInteractDropInfo();
            EnumDropInteractType_Read(os, out v.DropInteractType);
            v.InteractDropID = os.ReadInt();
            v.OccupyRateBase = os.ReadInt();
            v.OccupyRate = os.ReadInt();
        }

        /// <summary>
        /// Encodes a drop-goods record as an ID, a fixed list string, a byte count and ten numbered
        /// list strings.
        /// </summary>
        public static void PtInteractDropGoodsInfo_Write(VirtualWorld.InStream ins, PtInteractDropGoodsInfo v)
        {
            ins.WriteInt(v.InteractDropID);
            ins.WriteString(v.FixDropGoodsList);
            // DropGoodsTimes does not decide how many list strings follow: the writer and reader
            // always handle exactly ten, whatever this byte holds.
            ins.WriteByte(v.DropGoodsTimes);
            ins.WriteString(v.DropGoodsList1);
            ins.WriteString(v.DropGoodsList2);
            ins.WriteString(v.DropGoodsList3);
            ins.WriteString(v.DropGoodsList4);
            ins.WriteString(v.DropGoodsList5);
            ins.WriteString(v.DropGoodsList6);
            ins.WriteString(v.DropGoodsList7);
            ins.WriteString(v.DropGoodsList8);
            ins.WriteString(v.DropGoodsList9);
            ins.WriteString(v.DropGoodsList10);
        }
        /// <summary>
        /// Mirrors PtInteractDropGoodsInfo_Write, reading exactly ten list strings after the byte.
        /// </summary>
        public static void PtInteractDropGoodsInfo_Read(VirtualWorld.OutStream os, out PtInteractDropGoodsInfo v)
        {
            v = new PtInteractDropGoodsInfo();
            v.InteractDropID = os.ReadInt();
            v.FixDropGoodsList = os.ReadString();
            v.DropGoodsTimes = os.ReadByte();
            v.DropGoodsList1 = os.ReadString();
            v.DropGoodsList2 = os.ReadString();
            v.DropGoodsList3 = os.ReadString();
            v.DropGoodsList4 = os.ReadString();
            v.DropGoodsList5 = os.ReadString();
            v.DropGoodsList6 = os.ReadString();
            v.DropGoodsList7 = os.ReadString();
            v.DropGoodsList8 = os.ReadString();
            v.DropGoodsList9 = os.ReadString();
            v.DropGoodsList10 = os.ReadString();
        }

        /// <summary>
        /// Encodes a goods exchange: target ID, two byte flags, then four fixed ID and number
        /// pairs. All four pairs are always written, whatever their values.
        /// </summary>
        public static void PtGoodsExchangeInfo_Write(VirtualWorld.InStream ins, PtGoodsExchangeInfo v)
        {
            ins.WriteInt(v.TargetGoodsID);
            ins.WriteByte(v.ExchangeWay);
            ins.WriteByte(v.CanUseCash);
            ins.WriteInt(v.UseGoodsID1);
            ins.WriteInt(v.UseGoodsNum1);
            ins.WriteInt(v.UseGoodsID2);
            ins.WriteInt(v.UseGoodsNum2);
            ins.WriteInt(v.UseGoodsID3);
            ins.WriteInt(v.UseGoodsNum3);
            ins.WriteInt(v.UseGoodsID4);
            ins.WriteInt(v.UseGoodsNum4);
        }
        /// <summary>
        /// Mirrors PtGoodsExchangeInfo_Write into a new instance.
        /// </summary>
        public static void PtGoodsExchangeInfo_Read(VirtualWorld.OutStream os, out PtGoodsExchangeInfo v)
        {
            v = new PtGoodsExchangeInfo();
            v.TargetGoodsID = os.ReadInt();
            v.ExchangeWay = os.ReadByte();
            v.CanUseCash = os.ReadByte();
            v.UseGoodsID1 = os.ReadInt();
            v.UseGoodsNum1 = os.ReadInt();
            v.UseGoodsID2 = os.ReadInt();
            v.UseGoodsNum2 = os.ReadInt();
            v.UseGoodsID3 = os.ReadInt();
            v.UseGoodsNum3 = os.ReadInt();
            v.UseGoodsID4 = os.ReadInt();
            v.UseGoodsNum4 = os.ReadInt();
        }

        /// <summary>
        /// Same layout as PtGoodsExchangeInfo_Write, with TargetCarID in place of TargetGoodsID;
        /// the two records match in shape but are separate types with separate methods.
        /// </summary>
        public static void PtCarExchangeInfo_Write(VirtualWorld.InStream ins, PtCarExchangeInfo v)
        {
            ins.WriteInt(v.TargetCarID);
            ins.WriteByte(v.ExchangeWay);
            ins.WriteByte(v.CanUseCash);
            ins.WriteInt(v.UseGoodsID1);
            ins.WriteInt(v.UseGoodsNum1);
            ins.WriteInt(v.UseGoodsID2);
            ins.WriteInt(v.UseGoodsNum2);
            ins.WriteInt(v.UseGoodsID3);
            ins.WriteInt(v.UseGoodsNum3);
            ins.WriteInt(v.UseGoodsID4);
            ins.WriteInt(v.UseGoodsNum4);
        }
        /// <summary>
        /// Mirrors PtCarExchangeInfo_Write into a new instance.
        /// </summary>
        public static void PtCarExchangeInfo_Read(VirtualWorld.OutStream os, out PtCarExchangeInfo v)
        {
            v = new PtCarExchangeInfo();
            v.TargetCarID = os.ReadInt();
            v.ExchangeWay = os.ReadByte();
            v.CanUseCash = os.ReadByte();
            v.UseGoodsID1 = os.ReadInt();
            v.UseGoodsNum1 = os.ReadInt();
            v.UseGoodsID2 = os.ReadInt();
            v.UseGoodsNum2 = os.ReadInt();
            v.UseGoodsID3 = os.ReadInt();
            v.UseGoodsNum3 = os.ReadInt();
            v.UseGoodsID4 = os.ReadInt();
            v.UseGoodsNum4 = os.ReadInt();
        }

        /// <summary>
        /// Encodes an activity record with its type enum first. DayLimitInGame, NeedVip and
        /// NeedMember are bytes, the name, description and time fields are strings, and the three
        /// condition values are ints.
        /// </summary>
        public static void PtActivityInfo_Write(VirtualWorld.InStream ins, PtActivityInfo v)
        {
            EnumActivityType_Write(ins, v.ActivityType);
            ins.WriteInt(v.ActivityID);
            ins.WriteString(v.ActivityName);
            ins.WriteString(v.ActivityDescribe);
            ins.WriteByte(v.DayLimitInGame);
            ins.WriteString(v.DayLimitBaseTime);
            ins.WriteString(v.StartTime);
            ins.WriteString(v.EndTime);
            ins.WriteByte(v.NeedVip);
            ins.WriteByte(v.NeedMember);
            ins.WriteString(v.CondDescribe);
            ins.WriteInt(v.CondValue1);
            ins.WriteInt(v.CondValue2);
            ins.WriteInt(v.CondValue3);
            ins.WriteString(v.AwardDescribe);
            ins.WriteInt(v.AwardCash);
            ins.WriteInt(v.AwardGold);
            ins.WriteString(v.AwardGoods);
        }
        /// <summary>
        /// Mirrors PtActivityInfo_Write. PtActivityList_Read calls this once per element, so a
        /// misaligned field here throws off every following element.
        /// </summary>
        public static void PtActivityInfo_Read(VirtualWorld.OutStream os, out PtActivityInfo v)
        {
            v = new PtActivityInfo();
            EnumActivityType_Read(os, out v.ActivityType);
            v.ActivityID = os.ReadInt();
            v.ActivityName = os.ReadString();
            v.ActivityDescribe = os.ReadString();
            v.DayLimitInGame = os.ReadByte();
            v.DayLimitBaseTime = os.ReadString();
            v.StartTime = os.ReadString();
            v.EndTime = os.ReadString();
            v.NeedVip = os.ReadByte();
            v.NeedMember = os.ReadByte();
            v.CondDescribe = os.ReadString();
            v.CondValue1 = os.ReadInt();
            v.CondValue2 = os.ReadInt();
            v.CondValue3 = os.ReadInt();
            v.AwardDescribe = os.ReadString();
            v.AwardCash = os.ReadInt();
            v.AwardGold = os.ReadInt();
            v.AwardGoods = os.ReadString();
        }

        /// <summary>
        /// Encodes a lucky-draw item as six ints, with no strings or bytes.
        /// </summary>
        public static void PtLuckyDrawItemInfo_Write(VirtualWorld.InStream ins, PtLuckyDrawItemInfo v)
        {
            ins.WriteInt(v.GroupID);
            ins.WriteInt(v.ID);
            ins.WriteInt(v.DrawItemID);
            ins.WriteInt(v.GiveNum);
            ins.WriteInt(v.PrizeRate);
            ins.WriteInt(v.ExpireTime);
        }
        /// <summary>
        /// Mirrors PtLuckyDrawItemInfo_Write; PtLuckyDrawItemList_Read calls it once per element.
        /// </summary>
        public static void PtLuckyDrawItemInfo_Read(VirtualWorld.OutStream os, out PtLuckyDrawItemInfo v)
        {
            v = new PtLuckyDrawItemInfo();
            v.GroupID = os.ReadInt();
            v.ID = os.ReadInt();
            v.DrawItemID = os.ReadInt();
            v.GiveNum = os.ReadInt();
            v.PrizeRate = os.ReadInt();
            v.ExpireTime = os.ReadInt();
        }

        /// <summary>
        /// Encodes a robot profile. Gender and Level are single bytes, and RacingCarItemIDSet
        /// carries its set of IDs as one string.
        /// </summary>
        public static void PtRobotInfo_Write(VirtualWorld.InStream ins, PtRobotInfo v)
        {
            ins.WriteInt(v.UserID);
            ins.WriteString(v.RoleName);
            ins.WriteByte(v.Gender);
            ins.WriteString(v.Icon);
            ins.WriteByte(v.Level);
            ins.WriteInt(v.Reputation);
            ins.WriteInt(v.RacingRoleItemID);
            ins.WriteString(v.RacingCarItemIDSet);
        }
        /// <summary>
        /// Mirrors PtRobotInfo_Write into a new instance.
        /// </summary>
        public static void PtRobotInfo_Read(VirtualWorld.OutStream os, out PtRobotInfo v)
        {
            v = new PtRobotInfo();
            v.UserID = os.ReadInt();
            v.RoleName = os.ReadString();
            v.Gender = os.ReadByte();
            v.Icon = os.ReadString();
            v.Level = os.ReadByte();
            v.Reputation = os.ReadInt();
            v.RacingRoleItemID = os.ReadInt();
            v.RacingCarItemIDSet = os.ReadString();
        }

        /// <summary>
        /// Writes a list as a short element count followed by each element's record in enumeration
        /// order.
        /// </summary>
        public static void PtActivityList_Write(VirtualWorld.InStream ins, PtActivityList v)
        {
            // Count is cast to short, so for example 40000 elements would be sent as -25536 (40000
            // - 65536).
            ins.WriteShort((short)v.Count);
            foreach (PtActivityInfo e in v) { PtActivityInfo_Write(ins, e); }
        }
        /// <summary>
        /// Reads a count and then that many activity records, appending them in stream order to a
        /// new list.
        /// </summary>
        public static void PtActivityList_Read(VirtualWorld.OutStream os, out PtActivityList v)
        {
            v = new PtActivityList();
            // The count is read once into c, and both c and i are shorts. A count of zero or less
            // leaves the list empty and reads nothing further.
            for (short c = os.ReadShort(), i = 0; i < c; i++) { PtActivityInfo e; PtActivityInfo_Read(os, out e); v.Add(e); }
        }

        /// <summary>
        /// Same count-prefixed layout as PtActivityList_Write, with lucky-draw items as elements.
        /// </summary>
        public static void PtLuckyDrawItemList_Write(VirtualWorld.InStream ins, PtLuckyDrawItemList v)
        {
            ins.WriteShort((short)v.Count);
            foreach (PtLuckyDrawItemInfo e in v) { PtLuckyDrawItemInfo_Write(ins, e); }
        }
        public static void PtLuckyDrawItemList_Read(VirtualWorld.OutStream os, out PtLuckyDrawItemList v)
        {
            v = new PtLuckyDrawItemList();
            // The count is read once, then each item is decoded and appended in order; a count of
            // zero or less yields an empty list.
            for (short c = os.ReadShort(), i = 0; i < c; i++) { PtLuckyDrawItemInfo e; PtLuckyDrawItemInfo_Read(os, out e); v.Add(e); }
        }

        // for EnumGuildPostType
        public static void EnumGuildPostType_Write(VirtualWorld.InStream ins, EnumGuildPostType v)
        {
            // Maps each member to an explicit wire int, so the codes do not depend on the enum's
            // underlying values. The codes jump from 1 to 9. A value matching no case writes
            // nothing, and no int is sent for this field.
            switch (v)
            {
                case EnumGuildPostType.EGPT_Unknown: ins.WriteInt(0); break;
                case EnumGuildPostType.EGPT_Chairman: ins.WriteInt(1); break;
                case EnumGuildPostType.EGPT_OrdMember: ins.WriteInt(9); break;
            }
        }
        /// <summary>
        /// Reads one int and maps it back, accepting only 0, 1 and 9. Any other value, such as 2,
        /// throws System.Exception.
        /// </summary>
        public static void EnumGuildPostType_Read(VirtualWorld.OutStream os, out EnumGuildPostType v)
        {
            // The int is consumed before it is checked, so on a throw the stream has already moved
            // past it.
            int value = os.ReadInt();
            switch (value)
            {
                case 0: v = EnumGuildPostType.EGPT_Unknown; break;
                case 1: v = EnumGuildPostType.EGPT_Chairman; break;
                case 9: v = EnumGuildPostType.EGPT_OrdMember; break;
                default: throw new System.Exception("unknown enumeration member!");
            }
        }

        // for EnumMapResultRankType
        public static void EnumMapResultRankType_Write(VirtualWorld.InStream ins, EnumMapResultRankType v)
        {
            // Codes 0 to 3 are contiguous here, and the EMRT_Count member is itself sent as 3.
            switch (v)
            {
                case EnumMapResultRankType.EMRT_Unknown: ins.WriteInt(0); break;
                case EnumMapResultRankType.EMRT_MapMinTime: ins.WriteInt(1); break;
                case EnumMapResultRankType.EMRT_MapAverageSpeed: ins.WriteInt(2); break;
                case EnumMapResultRankType.EMRT_Count: ins.WriteInt(3); break;
            }
        }
        /// <summary>
        /// Accepts only 0 through 3; any other int throws.
        /// </summary>
        public static void EnumMapResultRankType_Read(VirtualWorld.OutStream os, out EnumMapResultRankType v)
        {
            int value = os.ReadInt();
            switch (value)
            {
                case 0: v = EnumMapResultRankType.EMRT_Unknown; break;
                case 1: v = EnumMapResultRankType.EMRT_MapMinTime; break;
                case 2: v = EnumMapResultRankType.EMRT_MapAverageSpeed; break;
                case 3: v = EnumMapResultRankType.EMRT_Count; break;
                default: throw new System.Exception("unknown enumeration member!");
            }
        }

        // for EnumUserRankType
        public static void EnumUserRankType_Write(VirtualWorld.InStream ins, EnumUserRankType v)
        {
            // Code 5 is not used: EURT_PraisedNum maps to 4 and EURT_PremierCupNum to 6.
            switch (v)
            {
                case EnumUserRankType.EURT_Unknown: ins.WriteInt(0); break;
                case EnumUserRankType.EURT_VisitedNum: ins.WriteInt(1); break;
                case EnumUserRankType.EURT_HouseValue: ins.WriteInt(2); break;
                case EnumUserRankType.EURT_UserLevel: ins.WriteInt(3); break;
                case EnumUserRankType.EURT_PraisedNum: ins.WriteInt(4); break;
                case EnumUserRankType.EURT_PremierCupNum: ins.WriteInt(6); break;
                case EnumUserRankType.EURT_Count: ins.WriteInt(7); break;
            }
        }
        /// <summary>
        /// A received 5 falls to the default and throws, as does any value above 7 or below 0.
        /// </summary>
        public static void EnumUserRankType_Read(VirtualWorld.OutStream os, out EnumUserRankType v)
        {
            int value = os.ReadInt();
            switch (value)
            {
                case 0: v = EnumUserRankType.EURT_Unknown; break;
                case 1: v = EnumUserRankType.EURT_VisitedNum; break;
                case 2: v = EnumUserRankType.EURT_HouseValue; break;
                case 3: v = EnumUserRankType.EURT_UserLevel; break;
                case 4: v = EnumUserRankType.EURT_PraisedNum; break;
                case 6: v = EnumUserRankType.EURT_PremierCupNum; break;
                case 7: v = EnumUserRankType.EURT_Count; break;
                default: throw new System.Exception("unknown enumeration member!");
            }
        }

        // for EnumAcceptRaceAwardType
        public static void EnumAcceptRaceAwardType_Write(VirtualWorld.InStream ins, EnumAcceptRaceAwardType v)
        {
            // Codes run from 0 to 4, with EARAT_All sent as 4.
            switch (v)
            {
                case EnumAcceptRaceAwardType.EARAT_Unknow: ins.WriteInt(0); break;
                case EnumAcceptRaceAwardType.EARAT_Championships: ins.WriteInt(1); break;
                case EnumAcceptRaceAwardType.EARAT_DailyChampionships: ins.WriteInt(2); break;
                case EnumAcceptRaceAwardType.EARAT_WorldBossFight: ins.WriteInt(3); break;
                case EnumAcceptRaceAwardType.EARAT_All: ins.WriteInt(4); break;
            }
        }
        /// <summary>
        /// Accepts 0 through 4; any other int throws.
        /// </summary>
        public static void EnumAcceptRaceAwardType_Read(VirtualWorld.OutStream os, out EnumAcceptRaceAwardType v)
        {
            int value = os.ReadInt();
            switch (value)
            {
                case 0: v = EnumAcceptRaceAwardType.EARAT_Unknow; break;
                case 1: v = EnumAcceptRaceAwardType.EARAT_Championships; break;
                case 2: v = EnumAcceptRaceAwardType.EARAT_DailyChampionships; break;
                case 3: v = EnumAcceptRaceAwardType.EARAT_WorldBossFight; break;
                case 4: v = EnumAcceptRaceAwardType.EARAT_All; break;
                default: throw new System.Exception("unknown enumeration member!");
            }
        }
    }
}
