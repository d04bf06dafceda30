/*
 * Converts protocol enums and record types to and from VirtualWorld streams. Each _Write method
 * pushes a value into an InStream, and the matching _Read method pulls it back from an OutStream.
 * Enum members travel as an int taken from an explicit case per member, not from a cast of the
 * enum. Record methods write their fields one by one in a fixed order, and the matching reader
 * consumes them in that same order, handing enum-typed fields to the enum helpers. The stream
 * position is the only state shared between calls, so a record's fields must be read back in
 * exactly the sequence they were written.
 */
using System;

namespace protocol
{
public partial class METHODS
{
	/// <summary>
	/// Reads one int and maps codes 0 through 4 to members. Any other int, such as 5 or -1, reaches
	/// the default branch and throws, so the caller only ever receives one of the five listed
	/// members. Because the default branch throws, the compiler accepts the out parameter as
	/// assigned on every path that returns.
	/// </summary>
	public static void EnumDailyRacingType_Read(VirtualWorld.OutStream os, out EnumDailyRacingType v)
	{
		int enumVal = os.ReadInt();
		switch (enumVal)
		{
		case 0: /*EDRT_Unknown*/ v = EnumDailyRacingType.EDRT_Unknown; break;
		case 1: /*EDRT_DailyRacing*/ v = EnumDailyRacingType.EDRT_DailyRacing; break;
		case 2: /*EDRT_DailyChampionships*/ v = EnumDailyRacingType.EDRT_DailyChampionships; break;
		case 3: /*EDRT_WorldBossFight*/ v = EnumDailyRacingType.EDRT_WorldBossFight; break;
		case 4: /*EDRT_All*/ v = EnumDailyRacingType.EDRT_All; break;
		default:
			// The message names no enum type and no code, so a caller catching this cannot tell
			// from the message alone which field or value was rejected.
			throw new Exception("unknown enumeration member!");
		}
	}

	/// <summary>
	/// The codes are not contiguous: ERAS_OutDoor goes out as 99, not 3. The switch has no default
	/// branch, so only the four listed members produce output. Each code here must equal the case
	/// that EnumRoleActState_Read maps back to the same member.
	/// </summary>
	public static void EnumRoleActState_Write(VirtualWorld.InStream ins, EnumRoleActState v)
	{
		switch (v)
		{
		case EnumRoleActState.ERAS_InHome: /*ERAS_InHome*/ ins.WriteInt(0); break;
		case EnumRoleActState.ERAS_Visit: /*ERAS_Visit*/ ins.WriteInt(1); break;
		case EnumRoleActState.ERAS_Racing: /*ERAS_Racing*/ ins.WriteInt(2); break;
		// 99 is paired with case 99 in EnumRoleActState_Read. Changing it on one side only makes
		// the reader throw for this state.
		case EnumRoleActState.ERAS_OutDoor: /*ERAS_OutDoor*/ ins.WriteInt(99); break;
		}
	}

	/// <summary>
	/// Accepts only 0, 1, 2 and 99. An int such as 3 falls to default and throws, even though it
	/// lies between codes that are in use.
	/// </summary>
	public static void EnumRoleActState_Read(VirtualWorld.OutStream os, out EnumRoleActState v)
	{
		int enumVal = os.ReadInt();
		switch (enumVal)
		{
		case 0: /*ERAS_InHome*/ v = EnumRoleActState.ERAS_InHome; break;
		case 1: /*ERAS_Visit*/ v = EnumRoleActState.ERAS_Visit; break;
		case 2: /*ERAS_Racing*/ v = EnumRoleActState.ERAS_Racing; break;
		case 99: /*ERAS_OutDoor*/ v = EnumRoleActState.ERAS_OutDoor; break;
		default:
			throw new Exception("unknown enumeration member!");
		}
	}

	/// <summary>
	/// Codes run 0 through 6 in the order the cases are listed. EGLT_Count is serialized like any
	/// other member and goes out as 6.
	/// </summary>
	public static void EnumGameLogType_Write(VirtualWorld.InStream ins, EnumGameLogType v)
	{
		switch (v)
		{
		case EnumGameLogType.EGLT_Unknown: /*EGLT_Unknown*/ ins.WriteInt(0); break;
		case EnumGameLogType.EGLT_CommentMe: /*EGLT_CommentMe*/ ins.WriteInt(1); break;
		case EnumGameLogType.EGLT_Event: /*EGLT_Event*/ ins.WriteInt(2); break;
		case EnumGameLogType.EGLT_SelfRec: /*EGLT_SelfRec*/ ins.WriteInt(3); break;
		case EnumGameLogType.EGLT_Expense: /*EGLT_Expense*/ ins.WriteInt(4); break;
		case EnumGameLogType.EGLT_FriendApply: /*EGLT_FriendApply*/ ins.WriteInt(5); break;
		case EnumGameLogType.EGLT_Count: /*EGLT_Count*/ ins.WriteInt(6); break;
		}
	}

	/// <summary>
	/// Mirror of EnumGameLogType_Write: 0 to 6 map back to the same members, and anything else
	/// throws.
	/// </summary>
	public static void EnumGameLogType_Read(VirtualWorld.OutStream os, out EnumGameLogType v)
	{
		int enumVal = os.ReadInt();
		switch (enumVal)
		{
		case 0: /*EGLT_Unknown*/ v = EnumGameLogType.EGLT_Unknown; break;
		case 1: /*EGLT_CommentMe*/ v = EnumGameLogType.EGLT_CommentMe; break;
		case 2: /*EGLT_Event*/ v = EnumGameLogType.EGLT_Event; break;
		case 3: /*EGLT_SelfRec*/ v = EnumGameLogType.EGLT_SelfRec; break;
		case 4: /*EGLT_Expense*/ v = EnumGameLogType.EGLT_Expense; break;
		case 5: /*EGLT_FriendApply*/ v = EnumGameLogType.EGLT_FriendApply; break;
		case 6: /*EGLT_Count*/ v = EnumGameLogType.EGLT_Count; break;
		default:
			throw new Exception("unknown enumeration member!");
		}
	}

	/// <summary>
	/// The codes fall into bands by hundreds: 101–102, 207–219, 301–320, 401–414 and 501. Some
	/// codes inside the bands have no member, such as 209, 211, 407 and 408. A new member needs a
	/// code not used by any other case here, and the same case added to EnumGameLogContext_Read, or
	/// the reader will throw on it.
	/// </summary>
	public static void EnumGameLogContext_Write(VirtualWorld.InStream ins, EnumGameLogContext v)
	{
		switch (v)
		{
		case EnumGameLogContext.EGLC_Unknown: /*EGLC_Unknown*/ ins.WriteInt(0); break;
		case EnumGameLogContext.EGLC_SendCommentMe: /*EGLC_SendCommentMe*/ ins.WriteInt(101); break;
		case EnumGameLogContext.EGLC_ReplyMyComment: /*EGLC_ReplyMyComment*/ ins.WriteInt(102); break;
		// The 2xx band starts at 207; no member here uses 200 through 206.
		case EnumGameLogContext.EGLC_GiveActionForce: /*EGLC_GiveActionForce*/ ins.WriteInt(207); break;
		case EnumGameLogContext.EGLC_RoomOwnerGiveActiongForce: /*EGLC_RoomOwnerGiveActiongForce*/ ins.WriteInt(208); break;
		case EnumGameLogContext.EGLC_PraiseHouse: /*EGLC_PraiseHouse*/ ins.WriteInt(210); break;
		case EnumGameLogContext.EGLC_CreateGuild: /*EGLC_CreateGuild*/ ins.WriteInt(212); break;
		case EnumGameLogContext.EGLC_JoinGuild: /*EGLC_JoinGuild*/ ins.WriteInt(213); break;
		case EnumGameLogContext.EGLC_QuitGuild: /*EGLC_QuitGuild*/ ins.WriteInt(214); break;
		case EnumGameLogContext.EGLC_KickoffGuild: /*EGLC_KickoffGuild*/ ins.WriteInt(215); break;
		case EnumGameLogContext.EGLC_DisbandGuild: /*EGLC_DisbandGuild*/ ins.WriteInt(216); break;
		case EnumGameLogContext.EGLC_AcceleratedCarProduceGold: /*EGLC_AcceleratedCarProduceGold*/ ins.WriteInt(217); break;
		case EnumGameLogContext.EGLC_Robed: /*EGLC_Robed*/ ins.WriteInt(218); break;
		case EnumGameLogContext.EGLC_RoomBonusGoods: /*EGLC_RoomBonusGoods*/ ins.WriteInt(219); break;
		case EnumGameLogContext.EGLC_LevelMode: /*EGLC_LevelMode*/ ins.WriteInt(301); break;
		case EnumGameLogContext.EGLC_DriveLicense: /*EGLC_DriveLicense*/ ins.WriteInt(302); break;
		case EnumGameLogContext.EGLC_DailyRacing: /*EGLC_DailyRacing*/ ins.WriteInt(303); break;
		case EnumGameLogContext.EGLC_Championships: /*EGLC_Championships*/ ins.WriteInt(304); break;
		case EnumGameLogContext.EGLC_OnlineTimeAward: /*EGLC_OnlineTimeAward*/ ins.WriteInt(305); break;
		case EnumGameLogContext.EGLC_SignIn: /*EGLC_SignIn*/ ins.WriteInt(306); break;
		case EnumGameLogContext.EGLC_SendMyComment: /*EGLC_SendMyComment*/ ins.WriteInt(307); break;
		case EnumGameLogContext.EGLC_ReplyOtComment: /*EGLC_ReplyOtComment*/ ins.WriteInt(308); break;
		case EnumGameLogContext.EGLC_GiveActionForceToVisitor: /*EGLC_GiveActionForceToVisitor*/ ins.WriteInt(309); break;
		case EnumGameLogContext.EGLC_RacingCarUpStarLevel: /*EGLC_RacingCarUpStarLevel*/ ins.WriteInt(310); break;
		case EnumGameLogContext.EGLC_EquipmentUpStarLevel: /*EGLC_EquipmentUpStarLevel*/ ins.WriteInt(311); break;
		case EnumGameLogContext.EGLC_RacingCarUpLevel: /*EGLC_RacingCarUpLevel*/ ins.WriteInt(312); break;
		case EnumGameLogContext.EGLC_RacingCarChangeAlone: /*EGLC_RacingCarChangeAlone*/ ins.WriteInt(313); break;
		case EnumGameLogContext.EGLC_UnlockHole: /*EGLC_UnlockHole*/ ins.WriteInt(314); break;
		case EnumGameLogContext.EGLC_ChangeRolePhoto: /*EGLC_ChangeRolePhoto*/ ins.WriteInt(315); break;
		case EnumGameLogContext.EGLC_ChangeCarNickName: /*EGLC_ChangeCarNickName*/ ins.WriteInt(316); break;
		case EnumGameLogContext.EGLC_ChangeCarColor: /*EGLC_ChangeCarColor*/ ins.WriteInt(317); break;
		case EnumGameLogContext.EGLC_DailyChampionshipsRacing: /*EGLC_DailyChampionshipsRacing*/ ins.WriteInt(318); break;
		case EnumGameLogContext.EGLC_MatchRec: /*EGLC_MatchRec*/ ins.WriteInt(319); break;
		case EnumGameLogContext.EGLC_CarStarUpCardMix: /*EGLC_CarStarUpCardMix*/ ins.WriteInt(320); break;
		// The 4xx band starts at 401, directly after 320 closes the 3xx band.
		case EnumGameLogContext.EGLC_GoodsExpired: /*EGLC_GoodsExpired*/ ins.WriteInt(401); break;
		case EnumGameLogContext.EGLC_ComposeCar: /*EGLC_ComposeCar*/ ins.WriteInt(402); break;
		case EnumGameLogContext.EGLC_BuyCar: /*EGLC_BuyCar*/ ins.WriteInt(403); break;
		case EnumGameLogContext.EGLC_BuyGoods: /*EGLC_BuyGoods*/ ins.WriteInt(404); break;
		case EnumGameLogContext.EGLC_RepaireGoods: /*EGLC_RepaireGoods*/ ins.WriteInt(405); break;
		case EnumGameLogContext.EGLC_Recharge: /*EGLC_Recharge*/ ins.WriteInt(406); break;
		// 409 follows 406. Codes 407 and 408 have no member, so EnumGameLogContext_Read rejects
		// them.
		case EnumGameLogContext.EGLC_FreshCowry: /*EGLC_FreshCowry*/ ins.WriteInt(409); break;
		case EnumGameLogContext.EGLC_DailyDraw: /*EGLC_DailyDraw*/ ins.WriteInt(410); break;
		case EnumGameLogContext.EGLC_BuyActionForce: /*EGLC_BuyActionForce*/ ins.WriteInt(411); break;
		case EnumGameLogContext.EGLC_BuyHoleProp: /*EGLC_BuyHoleProp*/ ins.WriteInt(412); break;
		case EnumGameLogContext.EGLC_ResetLevelModeTimes: /*EGLC_ResetLevelModeTimes*/ ins.WriteInt(413); break;
		case EnumGameLogContext.EGLC_ResetChampionshipsTimes: /*EGLC_ResetChampionshipsTimes*/ ins.WriteInt(414); break;
		// EGLC_FriendApply shares its suffix with EGLT_FriendApply, but the two enums keep
		// separate tables: this one is written as 501, while the other is written as 5.
		case EnumGameLogContext.EGLC_FriendApply: /*EGLC_FriendApply*/ ins.WriteInt(501); break;
		}
	}

	/// <summary>
	/// Lookup is by exact code. For example, 210 yields EGLC_PraiseHouse, while 209 or 220 reaches
	/// default and throws. The case list must stay the inverse of EnumGameLogContext_Write, member
	/// for member.
	/// </summary>
	public static void EnumGameLogContext_Read(VirtualWorld.OutStream os, out EnumGameLogContext v)
	{
		int enumVal = os.ReadInt();
		switch (enumVal)
		{
		case 0: /*EGLC_Unknown*/ v = EnumGameLogContext.EGLC_Unknown; break;
		case 101: /*EGLC_SendCommentMe*/ v = EnumGameLogContext.EGLC_SendCommentMe; break;
		case 102: /*EGLC_ReplyMyComment*/ v = EnumGameLogContext.EGLC_ReplyMyComment; break;
		case 207: /*EGLC_GiveActionForce*/ v = EnumGameLogContext.EGLC_GiveActionForce; break;
		case 208: /*EGLC_RoomOwnerGiveActiongForce*/ v = EnumGameLogContext.EGLC_RoomOwnerGiveActiongForce; break;
		case 210: /*EGLC_PraiseHouse*/ v = EnumGameLogContext.EGLC_PraiseHouse; break;
		case 212: /*EGLC_CreateGuild*/ v = EnumGameLogContext.EGLC_CreateGuild; break;
		case 213: /*EGLC_JoinGuild*/ v = EnumGameLogContext.EGLC_JoinGuild; break;
		case 214: /*EGLC_QuitGuild*/ v = EnumGameLogContext.EGLC_QuitGuild; break;
		case 215: /*EGLC_KickoffGuild*/ v = EnumGameLogContext.EGLC_KickoffGuild; break;
		case 216: /*EGLC_DisbandGuild*/ v = EnumGameLogContext.EGLC_DisbandGuild; break;
		case 217: /*EGLC_AcceleratedCarProduceGold*/ v = EnumGameLogContext.EGLC_AcceleratedCarProduceGold; break;
		case 218: /*EGLC_Robed*/ v = EnumGameLogContext.EGLC_Robed; break;
		case 219: /*EGLC_RoomBonusGoods*/ v = EnumGameLogContext.EGLC_RoomBonusGoods; break;
		case 301: /*EGLC_LevelMode*/ v = EnumGameLogContext.EGLC_LevelMode; break;
		case 302: /*EGLC_DriveLicense*/ v = EnumGameLogContext.EGLC_DriveLicense; break;
		case 303: /*EGLC_DailyRacing*/ v = EnumGameLogContext.EGLC_DailyRacing; break;
		case 304: /*EGLC_Championships*/ v = EnumGameLogContext.EGLC_Championships; break;
		case 305: /*EGLC_OnlineTimeAward*/ v = EnumGameLogContext.EGLC_OnlineTimeAward; break;
		case 306: /*EGLC_SignIn*/ v = EnumGameLogContext.EGLC_SignIn; break;
		case 307: /*EGLC_SendMyComment*/ v = EnumGameLogContext.EGLC_SendMyComment; break;
		case 308: /*EGLC_ReplyOtComment*/ v = EnumGameLogContext.EGLC_ReplyOtComment; break;
		case 309: /*EGLC_GiveActionForceToVisitor*/ v = EnumGameLogContext.EGLC_GiveActionForceToVisitor; break;
		case 310: /*EGLC_RacingCarUpStarLevel*/ v = EnumGameLogContext.EGLC_RacingCarUpStarLevel; break;
		case 311: /*EGLC_EquipmentUpStarLevel*/ v = EnumGameLogContext.EGLC_EquipmentUpStarLevel; break;
		case 312: /*EGLC_RacingCarUpLevel*/ v = EnumGameLogContext.EGLC_RacingCarUpLevel; break;
		case 313: /*EGLC_RacingCarChangeAlone*/ v = EnumGameLogContext.EGLC_RacingCarChangeAlone; break;
		case 314: /*EGLC_UnlockHole*/ v = EnumGameLogContext.EGLC_UnlockHole; break;
		case 315: /*EGLC_ChangeRolePhoto*/ v = EnumGameLogContext.EGLC_ChangeRolePhoto; break;
		case 316: /*EGLC_ChangeCarNickName*/ v = EnumGameLogContext.EGLC_ChangeCarNickName; break;
		case 317: /*EGLC_ChangeCarColor*/ v = EnumGameLogContext.EGLC_ChangeCarColor; break;
		case 318: /*EGLC_DailyChampionshipsRacing*/ v = EnumGameLogContext.EGLC_DailyChampionshipsRacing; break;
		case 319: /*EGLC_MatchRec*/ v = EnumGameLogContext.EGLC_MatchRec; break;
		case 320: /*EGLC_CarStarUpCardMix*/ v = EnumGameLogContext.EGLC_CarStarUpCardMix; break;
		case 401: /*EGLC_GoodsExpired*/ v = EnumGameLogContext.EGLC_GoodsExpired; break;
		case 402: /*EGLC_ComposeCar*/ v = EnumGameLogContext.EGLC_ComposeCar; break;
		case 403: /*EGLC_BuyCar*/ v = EnumGameLogContext.EGLC_BuyCar; break;
		case 404: /*EGLC_BuyGoods*/ v = EnumGameLogContext.EGLC_BuyGoods; break;
		case 405: /*EGLC_RepaireGoods*/ v = EnumGameLogContext.EGLC_RepaireGoods; break;
		case 406: /*EGLC_Recharge*/ v = EnumGameLogContext.EGLC_Recharge; break;
		case 409: /*EGLC_FreshCowry*/ v = EnumGameLogContext.EGLC_FreshCowry; break;
		case 410: /*EGLC_DailyDraw*/ v = EnumGameLogContext.EGLC_DailyDraw; break;
		case 411: /*EGLC_BuyActionForce*/ v = EnumGameLogContext.EGLC_BuyActionForce; break;
		case 412: /*EGLC_BuyHoleProp*/ v = EnumGameLogContext.EGLC_BuyHoleProp; break;
		case 413: /*EGLC_ResetLevelModeTimes*/ v = EnumGameLogContext.EGLC_ResetLevelModeTimes; break;
		case 414: /*EGLC_ResetChampionshipsTimes*/ v = EnumGameLogContext.EGLC_ResetChampionshipsTimes; break;
		case 501: /*EGLC_FriendApply*/ v = EnumGameLogContext.EGLC_FriendApply; break;
		default:
			throw new Exception("unknown enumeration member!");
		}
	}

	/// <summary>
	/// Codes 0 through 14 are contiguous. The numbering then jumps to 21–29, followed by 31 and 41.
	/// Codes 15–20, 30 and 32–40 have no member, so the reader rejects them.
	/// </summary>
	public static void EnumTaskCondType_Write(VirtualWorld.InStream ins, EnumTaskCondType v)
	{
		switch (v)
		{
		case EnumTaskCondType.ETCT_Unknown: /*ETCT_Unknown*/ ins.WriteInt(0); break;
		case EnumTaskCondType.ETCT_RoleLevel: /*ETCT_RoleLevel*/ ins.WriteInt(1); break;
		case EnumTaskCondType.ETCT_FriendNum: /*ETCT_FriendNum*/ ins.WriteInt(2); break;
		case EnumTaskCondType.ETCT_ShiftTimes: /*ETCT_ShiftTimes*/ ins.WriteInt(3); break;
		case EnumTaskCondType.ETCT_StarTotalNum: /*ETCT_StarTotalNum*/ ins.WriteInt(4); break;
		case EnumTaskCondType.ETCT_CarNum: /*ETCT_CarNum*/ ins.WriteInt(5); break;
		case EnumTaskCondType.ETCT_CarLevel: /*ETCT_CarLevel*/ ins.WriteInt(6); break;
		case EnumTaskCondType.ETCT_CarStarLevel: /*ETCT_CarStarLevel*/ ins.WriteInt(7); break;
		case EnumTaskCondType.ETCT_MaxSpeed: /*ETCT_MaxSpeed*/ ins.WriteInt(8); break;
		case EnumTaskCondType.ETCT_LevelMode: /*ETCT_LevelMode*/ ins.WriteInt(9); break;
		case EnumTaskCondType.ETCT_PassBaseLevel: /*ETCT_PassBaseLevel*/ ins.WriteInt(10); break;
		case EnumTaskCondType.ETCT_BindAccount: /*ETCT_BindAccount*/ ins.WriteInt(11); break;
		case EnumTaskCondType.ETCT_ChangeRoleNameTimes: /*ETCT_ChangeRoleNameTimes*/ ins.WriteInt(12); break;
		case EnumTaskCondType.ETCT_ChangeRolePhotoTimes: /*ETCT_ChangeRolePhotoTimes*/ ins.WriteInt(13); break;
		case EnumTaskCondType.ETCT_GiveAppScore: /*ETCT_GiveAppScore*/ ins.WriteInt(14); break;
		// Numbering resumes at 21 after ETCT_GiveAppScore at 14.
		case EnumTaskCondType.ETCT_UnbossLevelMode: /*ETCT_UnbossLevelMode*/ ins.WriteInt(21); break;
		case EnumTaskCondType.ETCT_BossLevelMode: /*ETCT_BossLevelMode*/ ins.WriteInt(22); break;
		case EnumTaskCondType.ETCT_ChampionshipsRacing: /*ETCT_ChampionshipsRacing*/ ins.WriteInt(23); break;
		case EnumTaskCondType.ETCT_PraiseFriend: /*ETCT_PraiseFriend*/ ins.WriteInt(24); break;
		case EnumTaskCondType.ETCT_CollectGoldFromCar: /*ETCT_CollectGoldFromCar*/ ins.WriteInt(25); break;
		case EnumTaskCondType.ETCT_DailyDraw: /*ETCT_DailyDraw*/ ins.WriteInt(26); break;
		case EnumTaskCondType.ETCT_WifiPlay: /*ETCT_WifiPlay*/ ins.WriteInt(27); break;
		case EnumTaskCondType.ETCT_GiveActionForce: /*ETCT_GiveActionForce*/ ins.WriteInt(28); break;
		case EnumTaskCondType.ETCT_Broad: /*ETCT_Broad*/ ins.WriteInt(29); break;
		// 31 follows 29; no member here uses 30.
		case EnumTaskCondType.ETCT_SharePhoto: /*ETCT_SharePhoto*/ ins.WriteInt(31); break;
		case EnumTaskCondType.ETCT_NewGuide: /*ETCT_NewGuide*/ ins.WriteInt(41); break;
		}
	}

	/// <summary>
	/// As an example, 31 yields ETCT_SharePhoto and 41 yields ETCT_NewGuide, while 30 or 15 reaches
	/// default and throws.
	/// </summary>
	public static void EnumTaskCondType_Read(VirtualWorld.OutStream os, out EnumTaskCondType v)
	{
		int enumVal = os.ReadInt();
		switch (enumVal)
		{
		case 0: /*ETCT_Unknown*/ v = EnumTaskCondType.ETCT_Unknown; break;
		case 1: /*ETCT_RoleLevel*/ v = EnumTaskCondType.ETCT_RoleLevel; break;
		case 2: /*ETCT_FriendNum*/ v = EnumTaskCondType.ETCT_FriendNum; break;
		case 3: /*ETCT_ShiftTimes*/ v = EnumTaskCondType.ETCT_ShiftTimes; break;
		case 4: /*ETCT_StarTotalNum*/ v = EnumTaskCondType.ETCT_StarTotalNum; break;
		case 5: /*ETCT_CarNum*/ v = EnumTaskCondType.ETCT_CarNum; break;
		case 6: /*ETCT_CarLevel*/ v = EnumTaskCondType.ETCT_CarLevel; break;
		case 7: /*ETCT_CarStarLevel*/ v = EnumTaskCondType.ETCT_CarStarLevel; break;
		case 8: /*ETCT_MaxSpeed*/ v = EnumTaskCondType.ETCT_MaxSpeed; break;
		case 9: /*ETCT_LevelMode*/ v = EnumTaskCondType.ETCT_LevelMode; break;
		case 10: /*ETCT_PassBaseLevel*/ v = EnumTaskCondType.ETCT_PassBaseLevel; break;
		case 11: /*ETCT_BindAccount*/ v = EnumTaskCondType.ETCT_BindAccount; break;
		case 12: /*ETCT_ChangeRoleNameTimes*/ v = EnumTaskCondType.ETCT_ChangeRoleNameTimes; break;
		case 13: /*ETCT_ChangeRolePhotoTimes*/ v = EnumTaskCondType.ETCT_ChangeRolePhotoTimes; break;
		case 14: /*ETCT_GiveAppScore*/ v = EnumTaskCondType.ETCT_GiveAppScore; break;
		case 21: /*ETCT_UnbossLevelMode*/ v = EnumTaskCondType.ETCT_UnbossLevelMode; break;
		case 22: /*ETCT_BossLevelMode*/ v = EnumTaskCondType.ETCT_BossLevelMode; break;
		case 23: /*ETCT_ChampionshipsRacing*/ v = EnumTaskCondType.ETCT_ChampionshipsRacing; break;
		case 24: /*ETCT_PraiseFriend*/ v = EnumTaskCondType.ETCT_PraiseFriend; break;
		case 25: /*ETCT_CollectGoldFromCar*/ v = EnumTaskCondType.ETCT_CollectGoldFromCar; break;
		case 26: /*ETCT_DailyDraw*/ v = EnumTaskCondType.ETCT_DailyDraw; break;
		case 27: /*ETCT_WifiPlay*/ v = EnumTaskCondType.ETCT_WifiPlay; break;
		case 28: /*ETCT_GiveActionForce*/ v = EnumTaskCondType.ETCT_GiveActionForce; break;
		case 29: /*ETCT_Broad*/ v = EnumTaskCondType.ETCT_Broad; break;
		case 31: /*ETCT_SharePhoto*/ v = EnumTaskCondType.ETCT_SharePhoto; break;
		case 41: /*ETCT_NewGuide*/ v = EnumTaskCondType.ETCT_NewGuide; break;
		default:
			throw new Exception("unknown enumeration member!");
		}
	}

	/// <summary>
	/// Codes run 0 through 5 without gaps. The member EDIT_DailyRaing is spelled as it stands, and
	/// references to it must use that exact spelling.
	/// </summary>
	public static void EnumDropInteractType_Write(VirtualWorld.InStream ins, EnumDropInteractType v)
	{
		switch (v)
		{
		case EnumDropInteractType.EDIT_Unknown: /*EDIT_Unknown*/ ins.WriteInt(0); break;
		case EnumDropInteractType.EDIT_PremierWin: /*EDIT_PremierWin*/ ins.WriteInt(1); break;
		case EnumDropInteractType.EDIT_TuiTu: /*EDIT_TuiTu*/ ins.WriteInt(2); break;
		case EnumDropInteractType.EDIT_Championships: /*EDIT_Championships*/ ins.WriteInt(3); break;
		case EnumDropInteractType.EDIT_DailyChampionships: /*EDIT_DailyChampionships*/ ins.WriteInt(4); break;
		case EnumDropInteractType.EDIT_DailyRaing: /*EDIT_DailyRaing*/ ins.WriteInt(5); break;
		}
	}

	/// <summary>
	/// Reverse of EnumDropInteractType_Write: 0 to 5 map back to the same members, and any other
	/// int throws.
	/// </summary>
	public static void EnumDropInteractType_Read(VirtualWorld.OutStream os, out EnumDropInteractType v)
	{
		int enumVal = os.ReadInt();
		switch (enumVal)
		{
		case 0: /*EDIT_Unknown*/ v = EnumDropInteractType.EDIT_Unknown; break;
		case 1: /*EDIT_PremierWin*/ v = EnumDropInteractType.EDIT_PremierWin; break;
		case 2: /*EDIT_TuiTu*/ v = EnumDropInteractType.EDIT_TuiTu; break;
		case 3: /*EDIT_Championships*/ v = EnumDropInteractType.EDIT_Championships; break;
		case 4: /*EDIT_DailyChampionships*/ v = EnumDropInteractType.EDIT_DailyChampionships; break;
		case 5: /*EDIT_DailyRaing*/ v = EnumDropInteractType.EDIT_DailyRaing; break;
		default:
			throw new Exception("unknown enumeration member!");
		}
	}

	/// <summary>
	/// Codes run 0 through 9 without gaps, in the order the cases are listed.
	/// </summary>
	public static void EnumActivityType_Write(VirtualWorld.InStream ins, EnumActivityType v)
	{
		switch (v)
		{
		case EnumActivityType.EAT_Unknown: /*EAT_Unknown*/ ins.WriteInt(0); break;
		case EnumActivityType.EAT_GodOfWealth: /*EAT_GodOfWealth*/ ins.WriteInt(1); break;
		case EnumActivityType.EAT_LevelUp: /*EAT_LevelUp*/ ins.WriteInt(2); break;
		case EnumActivityType.EAT_DayPresent4Charge: /*EAT_DayPresent4Charge*/ ins.WriteInt(3); break;
		case EnumActivityType.EAT_GlobalPresent: /*EAT_GlobalPresent*/ ins.WriteInt(4); break;
		case EnumActivityType.EAT_SignIn: /*EAT_SignIn*/ ins.WriteInt(5); break;
		case EnumActivityType.EAT_ContinuousLoginDailyDraw: /*EAT_ContinuousLoginDailyDraw*/ ins.WriteInt(6); break;
		case EnumActivityType.EAT_ContinuousLogin: /*EAT_ContinuousLogin*/ ins.WriteInt(7); break;
		case EnumActivityType.EAT_OnlineTimeAward: /*EAT_OnlineTimeAward*/ ins.WriteInt(8); break;
		case EnumActivityType.EAT_InviteCodeUsedAward: /*EAT_InviteCodeUsedAward*/ ins.WriteInt(9); break;
		}
	}

	/// <summary>
	/// Reverse of EnumActivityType_Write: 0 to 9 map back to the same members, and any other int
	/// throws.
	/// </summary>
	public static void EnumActivityType_Read(VirtualWorld.OutStream os, out EnumActivityType v)
	{
		int enumVal = os.ReadInt();
		switch (enumVal)
		{
		case 0: /*EAT_Unknown*/ v = EnumActivityType.EAT_Unknown; break;
		case 1: /*EAT_GodOfWealth*/ v = EnumActivityType.EAT_GodOfWealth; break;
		case 2: /*EAT_LevelUp*/ v = EnumActivityType.EAT_LevelUp; break;
		case 3: /*EAT_DayPresent4Charge*/ v = EnumActivityType.EAT_DayPresent4Charge; break;
		case 4: /*EAT_GlobalPresent*/ v = EnumActivityType.EAT_GlobalPresent; break;
		case 5: /*EAT_SignIn*/ v = EnumActivityType.EAT_SignIn; break;
		case 6: /*EAT_ContinuousLoginDailyDraw*/ v = EnumActivityType.EAT_ContinuousLoginDailyDraw; break;
		case 7: /*EAT_ContinuousLogin*/ v = EnumActivityType.EAT_ContinuousLogin; break;
		case 8: /*EAT_OnlineTimeAward*/ v = EnumActivityType.EAT_OnlineTimeAward; break;
		case 9: /*EAT_InviteCodeUsedAward*/ v = EnumActivityType.EAT_InviteCodeUsedAward; break;
		default:
			throw new Exception("unknown enumeration member!");
		}
	}

	/// <summary>
	/// The sequence of calls below is the wire layout. Ints, strings and single bytes are
	/// interleaved, and the enum field goes through its own helper. Reordering, inserting or
	/// removing a field needs the same change at the same position in PtGoodsInfo_Read, or every
	/// later field is read from the wrong bytes.
	/// </summary>
	public static void PtGoodsInfo_Write(VirtualWorld.InStream ins, PtGoodsInfo v)
	{
		ins.WriteInt(v.GoodsID);
		ins.WriteString(v.GoodsName);
		// GoodsClass is delegated to EnumGoodsClass_Write, whose case table decides the int that
		// is written.
		EnumGoodsClass_Write(ins, v.GoodsClass);
		ins.WriteInt(v.SortOrder);
		ins.WriteString(v.BagClass);
		ins.WriteString(v.Icon);
		ins.WriteInt(v.CumulateLimit);
		ins.WriteInt(v.CashPrice);
		ins.WriteInt(v.GoldPrice);
		// RepairPriceRate goes out with WriteByte while the prices around it use WriteInt. The
		// reader must call ReadByte at this same position.
		ins.WriteByte(v.RepairPriceRate);
		ins.WriteInt(v.SellPrice);
		ins.WriteString(v.Describe);
		// RecOperAct, NeedRoleLevel, UseNeedRoleLevel and CanUpLevel are also single bytes,
		// separated by the UnlockNeedCash int.
		ins.WriteByte(v.RecOperAct);
		ins.WriteByte(v.NeedRoleLevel);
		ins.WriteInt(v.UnlockNeedCash);
		ins.WriteByte(v.UseNeedRoleLevel);
		ins.WriteByte(v.CanUpLevel);
		// Data01 to Data10 are ten strings written one after another in numeric order. All ten are
		// written on every call, whatever their contents.
		ins.WriteString(v.Data01);
		ins.WriteString(v.Data02);
		ins.WriteString(v.Data03);
		ins.WriteString(v.Data04);
		ins.WriteString(v.Data05);
		ins.WriteString(v.Data06);
		ins.WriteString(v.Data07);
		ins.WriteString(v.Data08);
		ins.WriteString(v.Data09);
		ins.WriteString(v.Data10);
	}

	/// <summary>
	/// Creates a new PtGoodsInfo and fills it in the same order PtGoodsInfo_Write uses. If any read
	/// throws, such as on an unknown GoodsClass code, the exception leaves the method before the
	/// later fields are read.
	/// </summary>
	public static void PtGoodsInfo_Read(VirtualWorld.OutStream os, out PtGoodsInfo v)
	{
		v = new PtGoodsInfo();
		v.GoodsID = os.ReadInt();
		v.GoodsName = os.ReadString();
		// Passing v.GoodsClass as an out argument compiles only because GoodsClass is a field; C#
		// cannot pass a property as out.
		EnumGoodsClass_Read(os, out v.GoodsClass);
		v.SortOrder = os.ReadInt();
		v.BagClass = os.ReadString();
		v.Icon = os.ReadString();
		v.CumulateLimit = os.ReadInt();
		v.CashPrice = os.ReadInt();
		v.GoldPrice = os.ReadInt();
		// ReadByte here pairs with WriteByte(v.RepairPriceRate) in the writer.
		v.RepairPriceRate = os.ReadByte();
		v.SellPrice = os.ReadInt();
		v.Describe = os.ReadString();
		v.RecOperAct = os.ReadByte();
		v.NeedRoleLevel = os.ReadByte();
		v.UnlockNeedCash = os.ReadInt();
		v.UseNeedRoleLevel = os.ReadByte();
		v.CanUpLevel = os.ReadByte();
		// The ten Data strings are read in the same Data01-to-Data10 order in which they were
		// written.
		v.Data01 = os.ReadString();
		v.Data02 = os.ReadString();
		v.Data03 = os.ReadString();
		v.Data04 = os.ReadString();
		v.Data05 = os.ReadString();
		v.Data06 = os.ReadString();
		v.Data07 = os.ReadString();
		v.Data08 = os.ReadString();
		v.Data09 = os.ReadString();
		v.Data10 = os.ReadString();
	}

	/// <summary>
	/// Five ints in fixed order: CarID, Level, Strength, UpLevelNeedGold, UpLevelNeedPatch.
	/// </summary>
	public static void PtRacingCarLevelUpInfo_Write(VirtualWorld.InStream ins, PtRacingCarLevelUpInfo v)
	{
		ins.WriteInt(v.CarID);
		ins.WriteInt(v.Level);
		ins.WriteInt(v.Strength);
		ins.WriteInt(v.UpLevelNeedGold);
		ins.WriteInt(v.UpLevelNeedPatch);
	}

	/// <summary>
	/// Reads the five ints back in the writer's order into a new PtRacingCarLevelUpInfo.
	/// </summary>
	public static void PtRacingCarLevelUpInfo_Read(VirtualWorld.OutStream os, out PtRacingCarLevelUpInfo v)
	{
		v = new PtRacingCarLevelUpInfo();
		v.CarID = os.ReadInt();
		v.Level = os.ReadInt();
		v.Strength = os.ReadInt();
		v.UpLevelNeedGold = os.ReadInt();
		v.UpLevelNeedPatch = os.ReadInt();
	}

	/// <summary>
	/// Two ints followed by one string. NeedStarCardInfo is passed through as a single string, with
	/// no parsing at this layer.
	/// </summary>
	public static void PtRacingCarStarLevelUpInfo_Write(VirtualWorld.InStream ins, PtRacingCarStarLevelUpInfo v)
	{
		ins.WriteInt(v.CarID);
		ins.WriteInt(v.StarLevel);
		ins.WriteString(v.NeedStarCardInfo);
	}

	/// <summary>
	/// Reads CarID, StarLevel and then NeedStarCardInfo, matching the write order.
	/// </summary>
	public static void PtRacingCarStarLevelUpInfo_Read(VirtualWorld.OutStream os, out PtRacingCarStarLevelUpInfo v)
	{
		v = new PtRacingCarStarLevelUpInfo();
		v.CarID = os.ReadInt();
		v.StarLevel = os.ReadInt();
		v.NeedStarCardInfo = os.ReadString();
	}

	/// <summary>
	/// Follows the same pattern as PtGoodsInfo_Write but with a different field set. There is no
	/// class enum or SortOrder, and AvailableForCreateRole and BuyFlag are written as bytes.
	/// BuyFlag sits between CanUpLevel and Data01, so the reader must expect a byte there before
	/// the ten strings.
	/// </summary>
	public static void PtCarInfo_Write(VirtualWorld.InStream ins, PtCarInfo v)
	{
		ins.WriteInt(v.CarID);
		ins.WriteString(v.CarName);
		ins.WriteString(v.Icon);
		ins.WriteInt(v.CashPrice);
		ins.WriteInt(v.GoldPrice);
		ins.WriteInt(v.SellPrice);
		ins.WriteString(v.Describe);
		// RecOperAct, AvailableForCreateRole and NeedRoleLevel are three consecutive single bytes.
		ins.WriteByte(v.RecOperAct);
		ins.WriteByte(v.AvailableForCreateRole);
		ins.WriteByte(v.NeedRoleLevel);
		ins.WriteInt(v.UnlockNeedCash);
		ins.WriteByte(v.UseNeedRoleLevel);
		ins.WriteByte(v.CanUpLevel);
		ins.WriteByte(v.BuyFlag);
		ins.WriteString(v.Data01);
		ins.WriteString(v.Data02);
		ins.WriteString(v.Data03);
		ins.WriteString(v.Data04);
		ins.WriteString(v.Data05);
		ins.WriteString(v.Data06);
		ins.WriteString(v.Data07);
		ins.WriteString(v.Data08);
		ins.WriteString(v.Data09);
		ins.WriteString(v.Data10);
	}

	/// <summary>
	/// Builds a new PtCarInfo by reading fields in exactly the order PtCarInfo_Write emits them,
	/// with ReadByte at each WriteByte position.
	/// </summary>
	public static void PtCarInfo_Read(VirtualWorld.OutStream os, out PtCarInfo v)
	{
		v = new PtCarInfo();
		v.CarID = os.ReadInt();
		v.CarName = os.ReadString();
		v.Icon = os.ReadString();
		v.CashPrice = os.ReadInt();
		v.GoldPrice = os.ReadInt();
		v.SellPrice = os.ReadInt();
		v.Describe = os.ReadString();
		v.RecOperAct = os.ReadByte();
		v.AvailableForCreateRole = os.ReadByte();
		v.NeedRoleLevel = os.ReadByte();
		v.UnlockNeedCash = os.ReadInt();
		v.UseNeedRoleLevel = os.ReadByte();
		v.CanUpLevel = os.ReadByte();
		// ReadByte for BuyFlag must stay before Data01, which is where the writer places it.
		v.BuyFlag = os.ReadByte();
		v.Data01 = os.ReadString();
		v.Data02 = os.ReadString();
		v.Data03 = os.ReadString();
		v.Data04 = os.ReadString();
		v.Data05 = os.ReadString();
		v.Data06 = os.ReadString();
		v.Data07 = os.ReadString();
		v.Data08 = os.ReadString();
		v.Data09 = os.ReadString();
		v.Data10 = os.ReadString();
	}

	/// <summary>
	/// Three ints in fixed order: ColorID, GoodsID, ConsumedNum.
	/// </summary>
	public static void PtBuyColorForCarInfo_Write(VirtualWorld.InStream ins, PtBuyColorForCarInfo v)
	{
		ins.WriteInt(v.ColorID);
		ins.WriteInt(v.GoodsID);
		ins.WriteInt(v.ConsumedNum);
	}

	/// <summary>
	/// Reads ColorID, GoodsID and ConsumedNum in the writer's order.
	/// </summary>
	public static void PtBuyColorForCarInfo_Read(VirtualWorld.OutStream os, out PtBuyColorForCarInfo v)
	{
		v = new PtBuyColorForCarInfo();
		v.ColorID = os.ReadInt();
		v.GoodsID = os.ReadInt();
		v.ConsumedNum = os.ReadInt();
	}

	/// <summary>
	/// Eight ints with one char. Difficulty is the second field and the only one written with
	/// WriteChar.
	/// </summary>
	public static void PtBaseLevelInfo_Write(VirtualWorld.InStream ins, PtBaseLevelInfo v)
	{
		ins.WriteInt(v.BaseLevelID);
		// WriteChar pairs with ReadChar in PtBaseLevelInfo_Read; switching either side to an int
		// call would shift every field after it.
		ins.WriteChar(v.Difficulty);
		ins.WriteInt(v.NeedDriveLicense);
		ins.WriteInt(v.NeedPreBaseLevelID);
		ins.WriteInt(v.NeedPreBaseLevelStarNum);
		// The award ints go out in the order gold, exp, cash, patch.
		ins.WriteInt(v.GoldAward);
		ins.WriteInt(v.ExpAward);
		ins.WriteInt(v.CashAward);
		ins.WriteInt(v.PatchAward);
	}

	/// <summary>
	/// Reads the fields back in the writer's order, using ReadChar at the second position for
	/// Difficulty.
	/// </summary>
	public static void PtBaseLevelInfo_Read(VirtualWorld.OutStream os, out PtBaseLevelInfo v)
	{
		v = new PtBaseLevelInfo();
		v.BaseLevelID = os.ReadInt();
		v.Difficulty = os.ReadChar();
		v.NeedDriveLicense = os.ReadInt();
		v.NeedPreBaseLevelID = os.ReadInt();
		v.NeedPreBaseLevelStarNum = os.ReadInt();
		v.GoldAward = os.ReadInt();
		v.ExpAward = os.ReadInt();
		v.CashAward = os.ReadInt();
		v.PatchAward = os.ReadInt();
	}

	/// <summary>
	/// Mixes ints, one byte, two enums handled by EnumRacingMode_Write and
	/// EnumRacingResultType_Write, and strings, ending with NeedCarType. Unlike PtBaseLevelInfo,
	/// the award fields here are strings, and they are written patch first: PatchAward, GoldAward,
	/// ExpAward, CashAward.
	/// </summary>
	public static void PtLittleLevelInfo_Write(VirtualWorld.InStream ins, PtLittleLevelInfo v)
	{
		ins.WriteInt(v.LittleLevelID);
		ins.WriteInt(v.BaseLevelID);
		ins.WriteInt(v.PreLittleLevelID);
		ins.WriteInt(v.UsedActionForce);
		// RacingMode is handed to EnumRacingMode_Write between UsedActionForce and MapID.
		EnumRacingMode_Write(ins, v.RacingMode);
		ins.WriteInt(v.MapID);
		ins.WriteInt(v.CarLimit);
		ins.WriteInt(v.CircleNums);
		ins.WriteInt(v.DailyPlayTimes);
		// IsConsumedTimesUnpass is the only single byte in this record.
		ins.WriteByte(v.IsConsumedTimesUnpass);
		// ResultAvailableType is written through EnumRacingResultType_Write, and
		// ResultJudgeCondition follows it as a string.
		EnumRacingResultType_Write(ins, v.ResultAvailableType);
		ins.WriteString(v.ResultJudgeCondition);
		ins.WriteString(v.AwardItemList);
		// These same-named award fields are ints in PtBaseLevelInfo but are written here with
		// WriteString, in the order patch, gold, exp, cash.
		ins.WriteString(v.PatchAward);
		ins.WriteString(v.GoldAward);
		ins.WriteString(v.ExpAward);
		ins.WriteString(v.CashAward);
		// NeedCarType is the last field, an int written after the four award strings.
		ins.WriteInt(v.NeedCarType);
	}
};
}//protocol
