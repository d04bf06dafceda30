/*
 * Converts user-related protocol records and enumerations to and from a binary stream. Each _Write
 * method pushes fields onto an InStream, and its paired _Read method pulls the same fields back
 * from an OutStream, in the same order and at the same widths, into a newly created object.
 * Enumerations travel as ints through fixed case tables, and every reader here throws on an int
 * outside its table. Composite records nest other records by calling the matching METHODS writer
 * or reader at a fixed point in the sequence. Nothing in the stream describes its own layout, so a
 * writer and its reader must always change together.
 */
namespace protocol
{
	using System;
	using System.Net.Sockets;
	using VirtualWorld;

	public partial class METHODS
	{
		/// <summary>
		/// Reads one int and maps it by position, 0 through 5, to an update type. For example, a
		/// stored 3 yields EUIUT_OnlineInfo, while 6 or -1 reaches the default and throws, which
		/// abandons decoding of the surrounding message.
		/// </summary>
		public static void EnumUserInfoUpdType_Read(OutStream os, out EnumUserInfoUpdType v)
		{
			int t = os.ReadInt();
			switch (t)
			{
				case 0: v = EnumUserInfoUpdType.EUIUT_All; break;
				case 1: v = EnumUserInfoUpdType.EUIUT_LoginInfo; break;
				case 2: v = EnumUserInfoUpdType.EUIUT_AccountInfo; break;
				case 3: v = EnumUserInfoUpdType.EUIUT_OnlineInfo; break;
				case 4: v = EnumUserInfoUpdType.EUIUT_State; break;
				case 5: v = EnumUserInfoUpdType.EUIUT_GagState; break;
				// Throwing satisfies the rule that the out value is assigned on every path, and it
				// keeps an unmapped number from being turned into an enum value.
				default: throw new Exception("unknown enumeration member!");
			}
		}
		/// <summary>
		/// Writes the role update type as its position in this table, 0 through 15. The reader
		/// decodes by an identical explicit table rather than by casting, so adding or moving a
		/// member means editing both switches to keep the numbers paired.
		/// </summary>
		public static void EnumUserRoleUpdType_Write(InStream ins, EnumUserRoleUpdType v)
		{
			switch (v)
			{
				case EnumUserRoleUpdType.EURUT_All: ins.WriteInt(0); break;
				case EnumUserRoleUpdType.EURUT_AllIns: ins.WriteInt(1); break;
				case EnumUserRoleUpdType.EURUT_RoleBase: ins.WriteInt(2); break;
				case EnumUserRoleUpdType.EURUT_Member: ins.WriteInt(3); break;
				case EnumUserRoleUpdType.EURUT_Money: ins.WriteInt(4); break;
				case EnumUserRoleUpdType.EURUT_LevelInfo: ins.WriteInt(5); break;
				case EnumUserRoleUpdType.EURUT_ActionInfo: ins.WriteInt(6); break;
				case EnumUserRoleUpdType.EURUT_Protect: ins.WriteInt(7); break;
				case EnumUserRoleUpdType.EURUT_HouseInfo: ins.WriteInt(8); break;
				case EnumUserRoleUpdType.EURUT_ValueData: ins.WriteInt(9); break;
				case EnumUserRoleUpdType.EURUT_ActionForce: ins.WriteInt(10); break;
				case EnumUserRoleUpdType.EURUT_RacingState: ins.WriteInt(11); break;
				case EnumUserRoleUpdType.EURUT_GuildInfo: ins.WriteInt(12); break;
				case EnumUserRoleUpdType.EURUT_StaticNum: ins.WriteInt(13); break;
				case EnumUserRoleUpdType.EURUT_ActState: ins.WriteInt(14); break;
				case EnumUserRoleUpdType.EURUT_RacingRole: ins.WriteInt(15); break;
			}
		}
		/// <summary>
		/// Mirror of the writer above: a stored 9 decodes to EURUT_ValueData, a 15 decodes to
		/// EURUT_RacingRole, and 16 or anything negative throws.
		/// </summary>
		public static void EnumUserRoleUpdType_Read(OutStream os, out EnumUserRoleUpdType v)
		{
			int t = os.ReadInt();
			switch (t)
			{
				case 0: v = EnumUserRoleUpdType.EURUT_All; break;
				case 1: v = EnumUserRoleUpdType.EURUT_AllIns; break;
				case 2: v = EnumUserRoleUpdType.EURUT_RoleBase; break;
				case 3: v = EnumUserRoleUpdType.EURUT_Member; break;
				case 4: v = EnumUserRoleUpdType.EURUT_Money; break;
				case 5: v = EnumUserRoleUpdType.EURUT_LevelInfo; break;
				case 6: v = EnumUserRoleUpdType.EURUT_ActionInfo; break;
				case 7: v = EnumUserRoleUpdType.EURUT_Protect; break;
				case 8: v = EnumUserRoleUpdType.EURUT_HouseInfo; break;
				case 9: v = EnumUserRoleUpdType.EURUT_ValueData; break;
				case 10: v = EnumUserRoleUpdType.EURUT_ActionForce; break;
				case 11: v = EnumUserRoleUpdType.EURUT_RacingState; break;
				case 12: v = EnumUserRoleUpdType.EURUT_GuildInfo; break;
				case 13: v = EnumUserRoleUpdType.EURUT_StaticNum; break;
				case 14: v = EnumUserRoleUpdType.EURUT_ActState; break;
				case 15: v = EnumUserRoleUpdType.EURUT_RacingRole; break;
				default: throw new Exception("unknown enumeration member!");
			}
		}
		/// <summary>
		/// Only two car update types exist on the wire: 0 for EUCUT_All and 1 for EUCUT_RacingCar.
		/// </summary>
		public static void EnumUserCarUpdType_Write(InStream ins, EnumUserCarUpdType v)
		{
			switch (v)
			{
				case EnumUserCarUpdType.EUCUT_All: ins.WriteInt(0); break;
				case EnumUserCarUpdType.EUCUT_RacingCar: ins.WriteInt(1); break;
			}
		}
		/// <summary>
		/// Any int other than 0 or 1 throws, so a peer that sends a newer car update type fails
		/// here instead of being read as one of these two.
		/// </summary>
		public static void EnumUserCarUpdType_Read(OutStream os, out EnumUserCarUpdType v)
		{
			int t = os.ReadInt();
			switch (t)
			{
				case 0: v = EnumUserCarUpdType.EUCUT_All; break;
				case 1: v = EnumUserCarUpdType.EUCUT_RacingCar; break;
				default: throw new Exception("unknown enumeration member!");
			}
		}
		/// <summary>
		/// Racing state is sent as 0 through 8, with 0 reserved for EURS_Unknown.
		/// PtUserRoleInfo_Write uses this method for its UserRacingState field.
		/// </summary>
		public static void EnumUserRacingState_Write(InStream ins, EnumUserRacingState v)
		{
			switch (v)
			{
				case EnumUserRacingState.EURS_Unknown: ins.WriteInt(0); break;
				case EnumUserRacingState.EURS_NoRacing: ins.WriteInt(1); break;
				case EnumUserRacingState.EURS_NewGuideRacing: ins.WriteInt(2); break;
				case EnumUserRacingState.EURS_LevelModeRacing: ins.WriteInt(3); break;
				case EnumUserRacingState.EURS_DriveLicenseRacing: ins.WriteInt(4); break;
				case EnumUserRacingState.EURS_ChampionshipsRacing: ins.WriteInt(5); break;
				case EnumUserRacingState.EURS_DailyRacing: ins.WriteInt(6); break;
				case EnumUserRacingState.EURS_DailyChampionshipsRacing: ins.WriteInt(7); break;
				case EnumUserRacingState.EURS_WorldBossFight: ins.WriteInt(8); break;
			}
		}
		/// <summary>
		/// Decodes 0 through 8 back to racing states. For example, 8 gives EURS_WorldBossFight, and
		/// 9 throws, which also aborts PtUserRoleInfo_Read when it is called from there.
		/// </summary>
		public static void EnumUserRacingState_Read(OutStream os, out EnumUserRacingState v)
		{
			int t = os.ReadInt();
			switch (t)
			{
				case 0: v = EnumUserRacingState.EURS_Unknown; break;
				case 1: v = EnumUserRacingState.EURS_NoRacing; break;
				case 2: v = EnumUserRacingState.EURS_NewGuideRacing; break;
				case 3: v = EnumUserRacingState.EURS_LevelModeRacing; break;
				case 4: v = EnumUserRacingState.EURS_DriveLicenseRacing; break;
				case 5: v = EnumUserRacingState.EURS_ChampionshipsRacing; break;
				case 6: v = EnumUserRacingState.EURS_DailyRacing; break;
				case 7: v = EnumUserRacingState.EURS_DailyChampionshipsRacing; break;
				case 8: v = EnumUserRacingState.EURS_WorldBossFight; break;
				default: throw new Exception("unknown enumeration member!");
			}
		}
		/// <summary>
		/// Layout: three ints (user, car, equipment item), the unique id string, a count int, then
		/// the expiry string. PtUserCarEquipInfo_Read consumes exactly this sequence.
		/// </summary>
		public static void PtUserCarEquipInfo_Write(InStream ins, PtUserCarEquipInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.CarID);
			ins.WriteInt(v.EquipmentItemID);
			ins.WriteString(v.UniqueID);
			ins.WriteInt(v.Num);
			ins.WriteString(v.ExpireTime);
		}
		public static void PtUserCarEquipInfo_Read(OutStream os, out PtUserCarEquipInfo v)
		{
			// A fresh object is built on each call, so no field keeps a value from an earlier
			// decode; every field below is then filled in stream order.
			v = new PtUserCarEquipInfo();
			v.UserID = os.ReadInt();
			v.CarID = os.ReadInt();
			v.EquipmentItemID = os.ReadInt();
			v.UniqueID = os.ReadString();
			v.Num = os.ReadInt();
			v.ExpireTime = os.ReadString();
		}
		/// <summary>
		/// Car record with mixed widths: Level and HoleNum go out as shorts, while IsShow,
		/// ParkingID and IsAccelerated go out as single bytes. The reader must use the same widths,
		/// or every later field shifts.
		/// </summary>
		public static void PtUserCarInfo_Write(InStream ins, PtUserCarInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.UserCarID);
			ins.WriteInt(v.RacingCarItemID);
			ins.WriteInt(v.StarLevel);
			ins.WriteShort(v.Level);
			ins.WriteShort(v.HoleNum);
			ins.WriteString(v.ExpireTime);
			ins.WriteString(v.NickName);
			ins.WriteInt(v.Color);
			ins.WriteString(v.ColorExpireTime);
			ins.WriteByte(v.IsShow);
			ins.WriteByte(v.ParkingID);
			ins.WriteString(v.ProduceMoneyExpireTime);
			ins.WriteByte(v.IsAccelerated);
			// The equipment list is written after every scalar field, so the reader reaches it
			// only after consuming all of them.
			METHODS.PtUserCarEquipList_Write(ins, v.CarEquipList);
		}
		/// <summary>
		/// Reads the car fields in writer order, with shorts and bytes at the same positions, then
		/// fills CarEquipList through the list reader.
		/// </summary>
		public static void PtUserCarInfo_Read(OutStream os, out PtUserCarInfo v)
		{
			v = new PtUserCarInfo();
			v.UserID = os.ReadInt();
			v.UserCarID = os.ReadInt();
			v.RacingCarItemID = os.ReadInt();
			v.StarLevel = os.ReadInt();
			v.Level = os.ReadShort();
			v.HoleNum = os.ReadShort();
			v.ExpireTime = os.ReadString();
			v.NickName = os.ReadString();
			v.Color = os.ReadInt();
			v.ColorExpireTime = os.ReadString();
			v.IsShow = os.ReadByte();
			v.ParkingID = os.ReadByte();
			v.ProduceMoneyExpireTime = os.ReadString();
			v.IsAccelerated = os.ReadByte();
			// The nested list reader assigns the field directly through out, so the list comes
			// from the stream rather than from any default in the new object.
			METHODS.PtUserCarEquipList_Read(os, out v.CarEquipList);
		}
		/// <summary>
		/// Per-level score record. IsComplete is one byte and CurrStarNum is a short; the rest are
		/// ints, apart from the two time strings, WhenGetBest and LastPlayTime.
		/// </summary>
		public static void PtUserLevelModeScoreInfo_Write(InStream ins, PtUserLevelModeScoreInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.BaseLevelID);
			ins.WriteInt(v.LittleLevelID);
			ins.WriteInt(v.Difficulty);
			ins.WriteByte(v.IsComplete);
			ins.WriteShort(v.CurrStarNum);
			ins.WriteInt(v.BestResult);
			ins.WriteString(v.WhenGetBest);
			ins.WriteInt(v.TodayLeftPlayTimes);
			ins.WriteString(v.LastPlayTime);
			ins.WriteInt(v.TotalPlayTimes);
		}
		/// <summary>
		/// Reads the level score fields in the writer's order and widths; a byte read where an int
		/// was written would misalign all the remaining fields.
		/// </summary>
		public static void PtUserLevelModeScoreInfo_Read(OutStream os, out PtUserLevelModeScoreInfo v)
		{
			v = new PtUserLevelModeScoreInfo();
			v.UserID = os.ReadInt();
			v.BaseLevelID = os.ReadInt();
			v.LittleLevelID = os.ReadInt();
			v.Difficulty = os.ReadInt();
			v.IsComplete = os.ReadByte();
			v.CurrStarNum = os.ReadShort();
			v.BestResult = os.ReadInt();
			v.WhenGetBest = os.ReadString();
			v.TodayLeftPlayTimes = os.ReadInt();
			v.LastPlayTime = os.ReadString();
			v.TotalPlayTimes = os.ReadInt();
		}
		/// <summary>
		/// Map best-result record. ResultType and RacingMode each take a single byte, between the
		/// two int ids and the BestResult int.
		/// </summary>
		public static void PtUserMapResultInfo_Write(InStream ins, PtUserMapResultInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.MapID);
			ins.WriteByte(v.ResultType);
			ins.WriteByte(v.RacingMode);
			ins.WriteInt(v.BestResult);
			ins.WriteString(v.WhenGetBest);
		}
		/// <summary>
		/// Mirror of PtUserMapResultInfo_Write: two ints, two bytes, an int, then the WhenGetBest
		/// string.
		/// </summary>
		public static void PtUserMapResultInfo_Read(OutStream os, out PtUserMapResultInfo v)
		{
			v = new PtUserMapResultInfo();
			v.UserID = os.ReadInt();
			v.MapID = os.ReadInt();
			v.ResultType = os.ReadByte();
			v.RacingMode = os.ReadByte();
			v.BestResult = os.ReadInt();
			v.WhenGetBest = os.ReadString();
		}
		/// <summary>
		/// Goods entry: user and goods ids, a unique id string, a count, then an expiry string.
		/// </summary>
		public static void PtUserGoodsInfo_Write(InStream ins, PtUserGoodsInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.GoodsID);
			ins.WriteString(v.UniqueID);
			ins.WriteInt(v.Num);
			ins.WriteString(v.ExpireTime);
		}
		public static void PtUserGoodsInfo_Read(OutStream os, out PtUserGoodsInfo v)
		{
			v = new PtUserGoodsInfo();
			v.UserID = os.ReadInt();
			v.GoodsID = os.ReadInt();
			v.UniqueID = os.ReadString();
			v.Num = os.ReadInt();
			v.ExpireTime = os.ReadString();
		}
		/// <summary>
		/// Slimmer goods entry holding only three ints (user, goods id, count), with no unique id
		/// or expiry, so it cannot be read with the PtUserGoodsInfo reader.
		/// </summary>
		public static void PtUserExchangeTypeGoodsInfo_Write(InStream ins, PtUserExchangeTypeGoodsInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.GoodsID);
			ins.WriteInt(v.Num);
		}
		/// <summary>
		/// Reads exactly three ints, matching PtUserExchangeTypeGoodsInfo_Write.
		/// </summary>
		public static void PtUserExchangeTypeGoodsInfo_Read(OutStream os, out PtUserExchangeTypeGoodsInfo v)
		{
			v = new PtUserExchangeTypeGoodsInfo();
			v.UserID = os.ReadInt();
			v.GoodsID = os.ReadInt();
			v.Num = os.ReadInt();
		}
		/// <summary>
		/// Operation statistics record: three identifying strings (class, action, data), first and
		/// last time strings, then six int counters in the order last, day, week, month, year,
		/// total.
		/// </summary>
		public static void PtUserOperActInfo_Write(InStream ins, PtUserOperActInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteString(v.OperClass);
			ins.WriteString(v.OperAct);
			ins.WriteString(v.OperData);
			ins.WriteString(v.FirstTime);
			ins.WriteString(v.LastTime);
			ins.WriteInt(v.LastStatNum);
			ins.WriteInt(v.DayStatNum);
			ins.WriteInt(v.WeekStatNum);
			ins.WriteInt(v.MonthStatNum);
			ins.WriteInt(v.YearStatNum);
			ins.WriteInt(v.TotalStatNum);
		}
		/// <summary>
		/// The six counters are read positionally, so swapping two writes on the other side would
		/// silently swap their meanings here; nothing in the stream labels them.
		/// </summary>
		public static void PtUserOperActInfo_Read(OutStream os, out PtUserOperActInfo v)
		{
			v = new PtUserOperActInfo();
			v.UserID = os.ReadInt();
			v.OperClass = os.ReadString();
			v.OperAct = os.ReadString();
			v.OperData = os.ReadString();
			v.FirstTime = os.ReadString();
			v.LastTime = os.ReadString();
			v.LastStatNum = os.ReadInt();
			v.DayStatNum = os.ReadInt();
			v.WeekStatNum = os.ReadInt();
			v.MonthStatNum = os.ReadInt();
			v.YearStatNum = os.ReadInt();
			v.TotalStatNum = os.ReadInt();
		}
		/// <summary>
		/// Task condition record. CondID is written as one byte, between the TaskID int and the
		/// DataWhenCreate string.
		/// </summary>
		public static void PtUserTaskCondInfo_Write(InStream ins, PtUserTaskCondInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.TaskID);
			ins.WriteByte(v.CondID);
			ins.WriteString(v.DataWhenCreate);
		}
		/// <summary>
		/// Reads the condition fields in writer order: two ints, one byte, one string.
		/// </summary>
		public static void PtUserTaskCondInfo_Read(OutStream os, out PtUserTaskCondInfo v)
		{
			v = new PtUserTaskCondInfo();
			v.UserID = os.ReadInt();
			v.TaskID = os.ReadInt();
			v.CondID = os.ReadByte();
			v.DataWhenCreate = os.ReadString();
		}
		/// <summary>
		/// Task record whose condition list is appended after the scalar fields, so each task
		/// carries its own conditions inline.
		/// </summary>
		public static void PtUserTaskInfo_Write(InStream ins, PtUserTaskInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.TaskID);
			ins.WriteByte(v.State);
			ins.WriteString(v.AcceptTime);
			ins.WriteString(v.FinishTime);
			ins.WriteInt(v.FinishNum);
			METHODS.PtUserTaskCondList_Write(ins, v.CondList);
		}
		/// <summary>
		/// Reads the task scalars, then hands the stream to the condition list reader, which must
		/// consume exactly what PtUserTaskCondList_Write produced.
		/// </summary>
		public static void PtUserTaskInfo_Read(OutStream os, out PtUserTaskInfo v)
		{
			v = new PtUserTaskInfo();
			v.UserID = os.ReadInt();
			v.TaskID = os.ReadInt();
			v.State = os.ReadByte();
			v.AcceptTime = os.ReadString();
			v.FinishTime = os.ReadString();
			v.FinishNum = os.ReadInt();
			METHODS.PtUserTaskCondList_Read(os, out v.CondList);
		}
		/// <summary>
		/// Largest record in the file. Scalars come first, three enums are embedded mid-sequence
		/// (OperType, UserRacingState, ActState), and seven nested lists close it. Each field's
		/// position and width has to match PtUserRoleInfo_Read one for one.
		/// </summary>
		public static void PtUserRoleInfo_Write(InStream ins, PtUserRoleInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.HouseNo);
			ins.WriteString(v.RoleName);
			ins.WriteString(v.CreateTime);
			ins.WriteByte(v.Gender);
			ins.WriteString(v.Icon);
			ins.WriteString(v.Birthday);
			ins.WriteString(v.Blood);
			ins.WriteString(v.Country);
			ins.WriteString(v.City);
			ins.WriteString(v.Signature);
			ins.WriteString(v.ReadyCatchline);
			ins.WriteString(v.OverTakeCatchline);
			// OperType goes through its enum writer rather than WriteInt, so its wire number comes
			// from that writer's table and not from the enum's numeric value.
			METHODS.EnumGameOperType_Write(ins, v.OperType);
			ins.WriteString(v.UsedInviteCode);
			ins.WriteString(v.MemberExpireTime);
			ins.WriteInt(v.Gold);
			ins.WriteInt(v.GoldBag);
			ins.WriteString(v.TakeGoldBagTime);
			ins.WriteByte(v.GoldBagLvl);
			ins.WriteInt(v.Patch);
			ins.WriteByte(v.Level);
			ins.WriteInt(v.Exp);
			ins.WriteString(v.ProtectEndTime);
			ins.WriteInt(v.HouseWorth);
			ins.WriteInt(v.VisitedToday);
			ins.WriteString(v.LastVisitedTime);
			ins.WriteInt(v.VisitedTotal);
			ins.WriteInt(v.HousePraisedTimes);
			ins.WriteInt(v.HouseScore);
			ins.WriteInt(v.PremierCup);
			ins.WriteInt(v.WallPaperID);
			ins.WriteString(v.WallPaperUniqueID);
			ins.WriteString(v.WallPaperExpireTime);
			ins.WriteByte(v.OpenedCarShowNum);
			ins.WriteString(v.OnceHasCarBreeds);
			ins.WriteString(v.HasFreshCowryTimeSet);
			ins.WriteInt(v.CurrUserCarID);
			ins.WriteInt(v.RacingRoleID);
			ins.WriteString(v.RacingRoleUniqueID);
			ins.WriteString(v.RacingRoleExpireTime);
			ins.WriteInt(v.HatID);
			ins.WriteString(v.HatUniqueID);
			ins.WriteString(v.HatExpireTime);
			// NewGuidePos is the only short in the role record; Gender, GoldBagLvl, Level and
			// OpenedCarShowNum are bytes, and the other numeric fields are ints.
			ins.WriteShort(v.NewGuidePos);
			ins.WriteInt(v.StarNum);
			ins.WriteInt(v.DriveLevel);
			ins.WriteInt(v.CanTestDriveLevel);
			ins.WriteInt(v.CurrActionForce);
			ins.WriteInt(v.ActionForceLimit);
			ins.WriteString(v.ActionForceResumeTime);
			ins.WriteInt(v.ActionForceResumeInterval);
			// UserRacingState is encoded through the racing-state table above, as an int from 0 to
			// 8.
			METHODS.EnumUserRacingState_Write(ins, v.UserRacingState);
			ins.WriteInt(v.DailyRacingContinueTimes);
			ins.WriteString(v.LastDailyRacingTime);
			ins.WriteByte(v.DailyRacingStarNum);
			ins.WriteInt(v.DailyRacingMapID);
			ins.WriteInt(v.DailyRacingCarID);
			ins.WriteInt(v.InGuildID);
			ins.WriteString(v.InGuildName);
			ins.WriteInt(v.InGuildFlag);
			ins.WriteByte(v.InGuildPost);
			ins.WriteInt(v.FriendNum);
			ins.WriteInt(v.MaxRelationShip);
			ins.WriteInt(v.ChargedCash);
			METHODS.EnumRoleActState_Write(ins, v.ActState);
			ins.WriteInt(v.VisitedUserID);
			ins.WriteByte(v.IsReturnVisit);
			// The nested lists follow in a fixed order: level scores, cars, goods, exchange goods,
			// operation stats, map results, tasks. Reordering them on one side only would make the
			// reader interpret one list's bytes as another's.
			METHODS.PtUserLevelModeScoreList_Write(ins, v.LevelModeScoreList);
			METHODS.PtUserCarList_Write(ins, v.CarList);
			METHODS.PtUserGoodsList_Write(ins, v.GoodsBag);
			METHODS.PtUserExchangeTypeGoodsList_Write(ins, v.ExchangeTypeGoodsBag);
			METHODS.PtUserOperActList_Write(ins, v.OperActList);
			METHODS.PtUserMapResultList_Write(ins, v.MapResultList);
			METHODS.PtUserTaskList_Write(ins, v.TaskList);
		}
		/// <summary>
		/// Rebuilds a role by reading every field in the writer's order. Any enum reader that meets
		/// an unknown int throws, and the remaining fields and lists are then never read.
		/// </summary>
		public static void PtUserRoleInfo_Read(OutStream os, out PtUserRoleInfo v)
		{
			v = new PtUserRoleInfo();
			v.UserID = os.ReadInt();
			v.HouseNo = os.ReadInt();
			v.RoleName = os.ReadString();
			v.CreateTime = os.ReadString();
			v.Gender = os.ReadByte();
			v.Icon = os.ReadString();
			v.Birthday = os.ReadString();
			v.Blood = os.ReadString();
			v.Country = os.ReadString();
			v.City = os.ReadString();
			v.Signature = os.ReadString();
			v.ReadyCatchline = os.ReadString();
			v.OverTakeCatchline = os.ReadString();
			// The enum reader assigns OperType through out and can throw on an unmapped value.
			METHODS.EnumGameOperType_Read(os, out v.OperType);
			v.UsedInviteCode = os.ReadString();
			v.MemberExpireTime = os.ReadString();
			v.Gold = os.ReadInt();
			v.GoldBag = os.ReadInt();
			v.TakeGoldBagTime = os.ReadString();
			v.GoldBagLvl = os.ReadByte();
			v.Patch = os.ReadInt();
			v.Level = os.ReadByte();
			v.Exp = os.ReadInt();
			v.ProtectEndTime = os.ReadString();
			v.HouseWorth = os.ReadInt();
			v.VisitedToday = os.ReadInt();
			v.LastVisitedTime = os.ReadString();
			v.VisitedTotal = os.ReadInt();
			v.HousePraisedTimes = os.ReadInt();
			v.HouseScore = os.ReadInt();
			v.PremierCup = os.ReadInt();
			v.WallPaperID = os.ReadInt();
			v.WallPaperUniqueID = os.ReadString();
			v.WallPaperExpireTime = os.ReadString();
			v.OpenedCarShowNum = os.ReadByte();
			v.OnceHasCarBreeds = os.ReadString();
			v.HasFreshCowryTimeSet = os.ReadString();
			v.CurrUserCarID = os.ReadInt();
			v.RacingRoleID = os.ReadInt();
			v.RacingRoleUniqueID = os.ReadString();
			v.RacingRoleExpireTime = os.ReadString();
			v.HatID = os.ReadInt();
			v.HatUniqueID = os.ReadString();
			v.HatExpireTime = os.ReadString();
			v.NewGuidePos = os.ReadShort();
			v.StarNum = os.ReadInt();
			v.DriveLevel = os.ReadInt();
			v.CanTestDriveLevel = os.ReadInt();
			v.CurrActionForce = os.ReadInt();
			v.ActionForceLimit = os.ReadInt();
			v.ActionForceResumeTime = os.ReadString();
			v.ActionForceResumeInterval = os.ReadInt();
			// An int outside 0 to 8 throws here and aborts the rest of the role.
			METHODS.EnumUserRacingState_Read(os, out v.UserRacingState);
			v.DailyRacingContinueTimes = os.ReadInt();
			v.LastDailyRacingTime = os.ReadString();
			v.DailyRacingStarNum = os.ReadByte();
			v.DailyRacingMapID = os.ReadInt();
			v.DailyRacingCarID = os.ReadInt();
			v.InGuildID = os.ReadInt();
			v.InGuildName = os.ReadString();
			v.InGuildFlag = os.ReadInt();
			v.InGuildPost = os.ReadByte();
			v.FriendNum = os.ReadInt();
			v.MaxRelationShip = os.ReadInt();
			v.ChargedCash = os.ReadInt();
			// ActState is decoded by its enum reader at the same point where the writer encoded
			// it, between ChargedCash and VisitedUserID.
			METHODS.EnumRoleActState_Read(os, out v.ActState);
			v.VisitedUserID = os.ReadInt();
			v.IsReturnVisit = os.ReadByte();
			// The seven lists are read in the same fixed order they were written, each reader
			// consuming only its own section of the stream.
			METHODS.PtUserLevelModeScoreList_Read(os, out v.LevelModeScoreList);
			METHODS.PtUserCarList_Read(os, out v.CarList);
			METHODS.PtUserGoodsList_Read(os, out v.GoodsBag);
			METHODS.PtUserExchangeTypeGoodsList_Read(os, out v.ExchangeTypeGoodsBag);
			METHODS.PtUserOperActList_Read(os, out v.OperActList);
			METHODS.PtUserMapResultList_Read(os, out v.MapResultList);
			METHODS.PtUserTaskList_Read(os, out v.TaskList);
		}
		/// <summary>
		/// Account record. OnlineSeconds is the only 64-bit field in this file; StateHoldDays and
		/// LoginPort are shorts; RegFrom, State, GagState and IsGM are bytes.
		/// </summary>
		public static void PtUserInfo_Write(InStream ins, PtUserInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteString(v.LoginName);
			ins.WriteString(v.Password);
			ins.WriteString(v.MacCode);
			ins.WriteString(v.PlatKey);
			ins.WriteByte(v.RegFrom);
			ins.WriteString(v.RegTime);
			ins.WriteString(v.EMail);
			ins.WriteString(v.IdentityCard);
			ins.WriteInt(v.Cash);
			// Written with WriteLong, so the reader must use ReadLong at this position, or the
			// following fields shift by four bytes.
			ins.WriteLong(v.OnlineSeconds);
			ins.WriteInt(v.OnlineSecondsToday);
			ins.WriteString(v.LastOstRecTime);
			ins.WriteByte(v.State);
			ins.WriteString(v.StateSetTime);
			ins.WriteShort(v.StateHoldDays);
			ins.WriteByte(v.GagState);
			ins.WriteString(v.GagSetTime);
			ins.WriteInt(v.GagHoldMinutes);
			ins.WriteByte(v.IsGM);
			ins.WriteString(v.LoginTime);
			ins.WriteString(v.LogoutTime);
			ins.WriteString(v.LoginIP);
			ins.WriteShort(v.LoginPort);
		}
		/// <summary>
		/// Reads the account fields in writer order, including the long at OnlineSeconds and the
		/// shorts at StateHoldDays and LoginPort.
		/// </summary>
		public static void PtUserInfo_Read(OutStream os, out PtUserInfo v)
		{
			v = new PtUserInfo();
			v.UserID = os.ReadInt();
			v.LoginName = os.ReadString();
			v.Password = os.ReadString();
			v.MacCode = os.ReadString();
			v.PlatKey = os.ReadString();
			v.RegFrom = os.ReadByte();
			v.RegTime = os.ReadString();
			v.EMail = os.ReadString();
			v.IdentityCard = os.ReadString();
			v.Cash = os.ReadInt();
			v.OnlineSeconds = os.ReadLong();
			v.OnlineSecondsToday = os.ReadInt();
			v.LastOstRecTime = os.ReadString();
			v.State = os.ReadByte();
			v.StateSetTime = os.ReadString();
			v.StateHoldDays = os.ReadShort();
			v.GagState = os.ReadByte();
			v.GagSetTime = os.ReadString();
			v.GagHoldMinutes = os.ReadInt();
			v.IsGM = os.ReadByte();
			v.LoginTime = os.ReadString();
			v.LogoutTime = os.ReadString();
			v.LoginIP = os.ReadString();
			v.LoginPort = os.ReadShort();
		}
		/// <summary>
		/// Visit log entry: the two user ids and the visit time, followed by a snapshot of the
		/// visitor's profile (VIP flag, member expiry, name, house, gender, birthday, place, icon,
		/// level, car set).
		/// </summary>
		public static void PtUserVisitedLogInfo_Write(InStream ins, PtUserVisitedLogInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.VisitUserID);
			ins.WriteString(v.VisitTime);
			ins.WriteByte(v.IsVip);
			ins.WriteString(v.MemberExpireTime);
			ins.WriteString(v.RoleName);
			ins.WriteInt(v.HouseNo);
			ins.WriteByte(v.Gender);
			ins.WriteString(v.Birthday);
			ins.WriteString(v.Country);
			ins.WriteString(v.City);
			ins.WriteString(v.Icon);
			ins.WriteByte(v.Level);
			ins.WriteString(v.CarItemIdSet);
		}
		/// <summary>
		/// Mirror of the visit log writer; IsVip, Gender and Level are single bytes and HouseNo is
		/// an int.
		/// </summary>
		public static void PtUserVisitedLogInfo_Read(OutStream os, out PtUserVisitedLogInfo v)
		{
			v = new PtUserVisitedLogInfo();
			v.UserID = os.ReadInt();
			v.VisitUserID = os.ReadInt();
			v.VisitTime = os.ReadString();
			v.IsVip = os.ReadByte();
			v.MemberExpireTime = os.ReadString();
			v.RoleName = os.ReadString();
			v.HouseNo = os.ReadInt();
			v.Gender = os.ReadByte();
			v.Birthday = os.ReadString();
			v.Country = os.ReadString();
			v.City = os.ReadString();
			v.Icon = os.ReadString();
			v.Level = os.ReadByte();
			v.CarItemIdSet = os.ReadString();
		}
		/// <summary>
		/// Game log entry with two embedded enums, LogType after UserID and LogContext after
		/// LogTime, each encoded through its own writer. CommentID is a short and Audited is a
		/// byte.
		/// </summary>
		public static void PtUserGameLogInfo_Write(InStream ins, PtUserGameLogInfo v)
		{
			ins.WriteInt(v.UserID);
			METHODS.EnumGameLogType_Write(ins, v.LogType);
			ins.WriteInt(v.RelatedUserID);
			ins.WriteByte(v.RelatedIsVip);
			ins.WriteString(v.RelatedMemberExpireTime);
			ins.WriteString(v.RelatedRoleName);
			ins.WriteByte(v.RelatedGender);
			ins.WriteString(v.RelatedIcon);
			ins.WriteByte(v.RelatedLevel);
			ins.WriteString(v.LogTime);
			METHODS.EnumGameLogContext_Write(ins, v.LogContext);
			ins.WriteString(v.LogParam);
			ins.WriteShort(v.CommentID);
			ins.WriteString(v.CommentMsg);
			ins.WriteByte(v.Audited);
		}
		/// <summary>
		/// Reads the log fields in the writer's order. Either enum reader may throw on an unknown
		/// value, which stops decoding before CommentID and the fields after it are read.
		/// </summary>
		public static void PtUserGameLogInfo_Read(OutStream os, out PtUserGameLogInfo v)
		{
			v = new PtUserGameLogInfo();
			v.UserID = os.ReadInt();
			METHODS.EnumGameLogType_Read(os, out v.LogType);
			v.RelatedUserID = os.ReadInt();
			v.RelatedIsVip = os.ReadByte();
			v.RelatedMemberExpireTime = os.ReadString();
			v.RelatedRoleName = os.ReadString();
			v.RelatedGender = os.ReadByte();
			v.RelatedIcon = os.ReadString();
			v.RelatedLevel = os.ReadByte();
			v.LogTime = os.ReadString();
			METHODS.EnumGameLogContext_Read(os, out v.LogContext);
			v.LogParam = os.ReadString();
			v.CommentID = os.ReadShort();
			v.CommentMsg = os.ReadString();
			v.Audited = os.ReadByte();
		}
		/// <summary>
		/// Friend record: the relationship fields come first, then a profile snapshot of the
		/// friend, with RelationShipToMe written last as an int, separate from RelationShip near
		/// the start.
		/// </summary>
		public static void PtUserFriendInfo_Write(InStream ins, PtUserFriendInfo v)
		{
			ins.WriteInt(v.UserID);
			ins.WriteInt(v.FriendUserID);
			ins.WriteString(v.AddTime);
			ins.WriteString(v.AddSource);
			ins.WriteInt(v.RelationShip);
			ins.WriteByte(v.TodayInteractiveAddRelationShipTimes);
			ins.WriteString(v.LastInteractiveAddRelationShipTime);
			ins.WriteString(v.RoleName);
			ins.WriteByte(v.IsVip);
			ins.WriteString(v.MemberExpireTime);
			ins.WriteInt(v.HouseNo);
			ins.WriteByte(v.Gender);
			ins.WriteString(v.Birthday);
			ins.WriteString(v.Country);
			ins.WriteString(v.City);
			ins.WriteString(v.Icon);
			ins.WriteByte(v.Level);
			ins.WriteString(v.LastLogoutTime);
			ins.WriteInt(v.RacingRoleItemID);
			ins.WriteString(v.CarItemIdSet);
			ins.WriteInt(v.RelationShipToMe);
		}
		/// <summary>
		/// Reads the friend fields in writer order. TodayInteractiveAddRelationShipTimes, IsVip,
		/// Gender and Level are single bytes here, so their values fit in one byte on the wire.
		/// </summary>
		public static void PtUserFriendInfo_Read(OutStream os, out PtUserFriendInfo v)
		{
			v = new PtUserFriendInfo();
			v.UserID = os.ReadInt();
			v.FriendUserID = os.ReadInt();
			v.AddTime = os.ReadString();
			v.AddSource = os.ReadString();
			v.RelationShip = os.ReadInt();
			v.TodayInteractiveAddRelationShipTimes = os.ReadByte();
			v.LastInteractiveAddRelationShipTime = os.ReadString();
			v.RoleName = os.ReadString();
			v.IsVip = os.ReadByte();
			v.MemberExpireTime = os.ReadString();
			v.HouseNo = os.ReadInt();
			v.Gender = os.ReadByte();
			v.Birthday = os.ReadString();
			v.Country = os.ReadString();
			v.City = os.ReadString();
			v.Icon = os.ReadString();
			v.Level = os.ReadByte();
			v.LastLogoutTime = os.ReadString();
			v.RacingRoleItemID = os.ReadInt();
			v.CarItemIdSet = os.ReadString();
			v.RelationShipToMe = os.ReadInt();
		}
	}
}
