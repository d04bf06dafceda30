/*
 * Turns one raw race reply into one typed callback on an IReceiveRequest. Parse reads a leading
 * short message number and picks the matching __parse_ method, which reads its fields from the
 * same OutStream in a fixed order. It passes them, with the untouched sessionID last, to the
 * receiver's On_ method of the same name. Fail replies open with a PtKeyValueInfo error record and
 * mostly repeat the identifiers of the request, while OK replies carry results, often including a
 * list read by a METHODS helper. The class keeps no state, so the result depends only on the bytes
 * given.
 */
using VirtualWorld;

namespace protocol.RaceProto.ClientRequest{
/// <summary>
/// Decodes race replies and dispatches them by message number to the receiver.
/// </summary>
// Message numbers: replies 4700-4760, in the order of IReceiveRequest.
public sealed class ReceiveRequest
{
	/// <summary>
	/// The constructor does nothing, because every member is static and no instance is needed to
	/// decode.
	/// </summary>
	public ReceiveRequest()
	{
	}

	/// <summary>
	/// Reply 4700 holds three ints naming base level, little level and difficulty, then the
	/// matchable player list. No field follows the list here.
	/// </summary>
	public static void __parse_LS2C_UserRequestLevelModeRacingOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int BaseLevelID = os.ReadInt();
		int LittleLevelID = os.ReadInt();
		int Difficulty = os.ReadInt();
		PtCntUserMatchableList PlayerList;
		METHODS.PtCntUserMatchableList_Read(os, out PlayerList);
		receiver.On_LS2C_UserRequestLevelModeRacingOK(BaseLevelID,LittleLevelID,Difficulty,PlayerList, sessionID);
	}

	/// <summary>
	/// Reply 4701 holds the error record first, then the same three level ints that the OK reply
	/// starts with, but no player list.
	/// </summary>
	public static void __parse_LS2C_UserRequestLevelModeRacingFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int BaseLevelID = os.ReadInt();
		int LittleLevelID = os.ReadInt();
		int Difficulty = os.ReadInt();
		receiver.On_LS2C_UserRequestLevelModeRacingFail(errinfo,BaseLevelID,LittleLevelID,Difficulty, sessionID);
	}

	/// <summary>
	/// Reply 4702 holds the three level ints plus ActionForceLeft as a fourth int, which is the
	/// same layout as the restart reply 4706.
	/// </summary>
	public static void __parse_LS2C_UserStartLevelModeRacingOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int BaseLevelID = os.ReadInt();
		int LittleLevelID = os.ReadInt();
		int Difficulty = os.ReadInt();
		int ActionForceLeft = os.ReadInt();
		receiver.On_LS2C_UserStartLevelModeRacingOK(BaseLevelID,LittleLevelID,Difficulty,ActionForceLeft, sessionID);
	}

	/// <summary>
	/// Reply 4703 has the same layout as 4701 and 4707: the error record, then the three level
	/// ints.
	/// </summary>
	public static void __parse_LS2C_UserStartLevelModeRacingFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int BaseLevelID = os.ReadInt();
		int LittleLevelID = os.ReadInt();
		int Difficulty = os.ReadInt();
		receiver.On_LS2C_UserStartLevelModeRacingFail(errinfo,BaseLevelID,LittleLevelID,Difficulty, sessionID);
	}

	/// <summary>
	/// Reply 4704 holds the level ints, a byte IsComplete, a short MaxStarNum, then four reward
	/// ints in Gold, Exp, Cash, Patch order, and finally the goods list.
	/// </summary>
	public static void __parse_LS2C_UserCommitLevelModeScoreOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int BaseLevelID = os.ReadInt();
		int LittleLevelID = os.ReadInt();
		int Difficulty = os.ReadInt();
		// IsComplete is passed on as a raw byte with no range check, so any value 0 to 255 reaches
		// the receiver.
		byte IsComplete = os.ReadByte();
		short MaxStarNum = os.ReadShort();
		int Gold = os.ReadInt();
		int Exp = os.ReadInt();
		int Cash = os.ReadInt();
		int Patch = os.ReadInt();
		PtCntUserGoodsList GoodsList;
		METHODS.PtCntUserGoodsList_Read(os, out GoodsList);
		receiver.On_LS2C_UserCommitLevelModeScoreOK(BaseLevelID,LittleLevelID,Difficulty,IsComplete,MaxStarNum,Gold,Exp,Cash,Patch,GoodsList, sessionID);
	}

	/// <summary>
	/// Reply 4705 holds the error record and level ints, then only the IsComplete byte, so a failed
	/// commit carries no rewards or star count.
	/// </summary>
	public static void __parse_LS2C_UserCommitLevelModeScoreFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int BaseLevelID = os.ReadInt();
		int LittleLevelID = os.ReadInt();
		int Difficulty = os.ReadInt();
		byte IsComplete = os.ReadByte();
		receiver.On_LS2C_UserCommitLevelModeScoreFail(errinfo,BaseLevelID,LittleLevelID,Difficulty,IsComplete, sessionID);
	}

	/// <summary>
	/// Reply 4706 reads the same four ints in the same order as 4702.
	/// </summary>
	public static void __parse_LS2C_UserRestartLevelModeRacingOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int BaseLevelID = os.ReadInt();
		int LittleLevelID = os.ReadInt();
		int Difficulty = os.ReadInt();
		int ActionForceLeft = os.ReadInt();
		receiver.On_LS2C_UserRestartLevelModeRacingOK(BaseLevelID,LittleLevelID,Difficulty,ActionForceLeft, sessionID);
	}

	/// <summary>
	/// Reply 4707 holds the error record and the three level ints.
	/// </summary>
	public static void __parse_LS2C_UserRestartLevelModeRacingFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int BaseLevelID = os.ReadInt();
		int LittleLevelID = os.ReadInt();
		int Difficulty = os.ReadInt();
		receiver.On_LS2C_UserRestartLevelModeRacingFail(errinfo,BaseLevelID,LittleLevelID,Difficulty, sessionID);
	}

	/// <summary>
	/// Reply 4708 combines the 4702 layout with the reward block: level ints, ActionForceLeft,
	/// Gold, Exp, Cash and Patch, then the goods list. Unlike 4704 it has no IsComplete byte and no
	/// star count.
	/// </summary>
	public static void __parse_LS2C_UserRequestFastFinishRacingOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int BaseLevelID = os.ReadInt();
		int LittleLevelID = os.ReadInt();
		int Difficulty = os.ReadInt();
		int ActionForceLeft = os.ReadInt();
		int Gold = os.ReadInt();
		int Exp = os.ReadInt();
		int Cash = os.ReadInt();
		int Patch = os.ReadInt();
		PtCntUserGoodsList GoodsList;
		METHODS.PtCntUserGoodsList_Read(os, out GoodsList);
		receiver.On_LS2C_UserRequestFastFinishRacingOK(BaseLevelID,LittleLevelID,Difficulty,ActionForceLeft,Gold,Exp,Cash,Patch,GoodsList, sessionID);
	}

	/// <summary>
	/// Reply 4709 holds the error record and the level ints, the same shape as the other level-mode
	/// failures.
	/// </summary>
	public static void __parse_LS2C_UserRequestFastFinishRacingFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int BaseLevelID = os.ReadInt();
		int LittleLevelID = os.ReadInt();
		int Difficulty = os.ReadInt();
		receiver.On_LS2C_UserRequestFastFinishRacingFail(errinfo,BaseLevelID,LittleLevelID,Difficulty, sessionID);
	}

	/// <summary>
	/// Reply 4710 is a notice holding a base level and a difficulty, then four award ints. It has
	/// no little-level id and no goods list, unlike the commit replies.
	/// </summary>
	public static void __parse_LS2C_NotifyPassBaseLevel(IReceiveRequest receiver,OutStream os,int sessionID){
		int BaseLevelID = os.ReadInt();
		int Difficulty = os.ReadInt();
		int GoldAward = os.ReadInt();
		int ExpAward = os.ReadInt();
		int CashAward = os.ReadInt();
		int PatchAward = os.ReadInt();
		receiver.On_LS2C_NotifyPassBaseLevel(BaseLevelID,Difficulty,GoldAward,ExpAward,CashAward,PatchAward, sessionID);
	}

	/// <summary>
	/// Reply 4711 holds only a base level and a difficulty, read as two ints.
	/// </summary>
	public static void __parse_LS2C_NotifyBaseLevelPassBest(IReceiveRequest receiver,OutStream os,int sessionID){
		int BaseLevelID = os.ReadInt();
		int Difficulty = os.ReadInt();
		receiver.On_LS2C_NotifyBaseLevelPassBest(BaseLevelID,Difficulty, sessionID);
	}

	/// <summary>
	/// Reply 4712 names the unlocked level with the usual three ints, in base, little, difficulty
	/// order.
	/// </summary>
	public static void __parse_LS2C_NotifyUnlockLittleLevel(IReceiveRequest receiver,OutStream os,int sessionID){
		int BaseLevelID = os.ReadInt();
		int LittleLevelID = os.ReadInt();
		int Difficulty = os.ReadInt();
		receiver.On_LS2C_NotifyUnlockLittleLevel(BaseLevelID,LittleLevelID,Difficulty, sessionID);
	}

	/// <summary>
	/// Reply 4713 holds the championship id, three cost ints for gold, cash and action force, a
	/// byte race count limited to 0 to 255, and then the player list.
	/// </summary>
	public static void __parse_FS2C_UserRequestChampionshipsRacingOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int ChampionshipsID = os.ReadInt();
		int ConsumedGold = os.ReadInt();
		int ConsumedCash = os.ReadInt();
		int ConsumedActionForce = os.ReadInt();
		// This count is a single byte here, while the daily replies send their continue count as a
		// full int.
		byte CurrRacedTimes = os.ReadByte();
		PtCntUserMatchableList PlayerList;
		METHODS.PtCntUserMatchableList_Read(os, out PlayerList);
		receiver.On_FS2C_UserRequestChampionshipsRacingOK(ChampionshipsID,ConsumedGold,ConsumedCash,ConsumedActionForce,CurrRacedTimes,PlayerList, sessionID);
	}

	/// <summary>
	/// Reply 4714 holds the error record and the championship id.
	/// </summary>
	public static void __parse_FS2C_UserRequestChampionshipsRacingFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int ChampionshipsID = os.ReadInt();
		receiver.On_FS2C_UserRequestChampionshipsRacingFail(errinfo,ChampionshipsID, sessionID);
	}

	/// <summary>
	/// Reply 4715 holds the id, then two bytes IsBestResult and StarNum, four reward ints and the
	/// goods list. StarNum is a byte here, while level mode sends MaxStarNum as a short.
	/// </summary>
	public static void __parse_FS2C_UserCommitChampionshipsResultOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int ChampionshipsID = os.ReadInt();
		byte IsBestResult = os.ReadByte();
		byte StarNum = os.ReadByte();
		int Gold = os.ReadInt();
		int Exp = os.ReadInt();
		int Cash = os.ReadInt();
		int Patch = os.ReadInt();
		PtCntUserGoodsList GoodsList;
		METHODS.PtCntUserGoodsList_Read(os, out GoodsList);
		receiver.On_FS2C_UserCommitChampionshipsResultOK(ChampionshipsID,IsBestResult,StarNum,Gold,Exp,Cash,Patch,GoodsList, sessionID);
	}

	/// <summary>
	/// Reply 4716 has the same layout as 4714, 4718 and 4725: the error record, then the
	/// championship id.
	/// </summary>
	public static void __parse_FS2C_UserCommitChampionshipsResultFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int ChampionshipsID = os.ReadInt();
		receiver.On_FS2C_UserCommitChampionshipsResultFail(errinfo,ChampionshipsID, sessionID);
	}

	/// <summary>
	/// Reply 4717 holds the id, the consumed action force, then the byte race count, in that order.
	/// </summary>
	public static void __parse_FS2C_UserRestartChampionshipsRacingOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int ChampionshipsID = os.ReadInt();
		int ConsumedActionForce = os.ReadInt();
		byte CurrRacedTimes = os.ReadByte();
		receiver.On_FS2C_UserRestartChampionshipsRacingOK(ChampionshipsID,ConsumedActionForce,CurrRacedTimes, sessionID);
	}

	/// <summary>
	/// Reply 4718 holds the error record and the championship id.
	/// </summary>
	public static void __parse_FS2C_UserRestartChampionshipsRacingFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int ChampionshipsID = os.ReadInt();
		receiver.On_FS2C_UserRestartChampionshipsRacingFail(errinfo,ChampionshipsID, sessionID);
	}

	/// <summary>
	/// Reply 4719 holds nothing but a championship state list, read by its METHODS helper.
	/// </summary>
	public static void __parse_FS2C_NotifyChampionshipsStart(IReceiveRequest receiver,OutStream os,int sessionID){
		PtUserChampionshipsStateList UserChampionshipsStateList;
		METHODS.PtUserChampionshipsStateList_Read(os, out UserChampionshipsStateList);
		receiver.On_FS2C_NotifyChampionshipsStart(UserChampionshipsStateList, sessionID);
	}

	/// <summary>
	/// Reply 4720 puts the rank list between the id and three trailing ints. The list reader must
	/// stop exactly at the end of the list, or ResponseNum, MyBestResult and MyRankNo are read from
	/// the wrong bytes.
	/// </summary>
	public static void __parse_FS2C_RequestGroupResultRankOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int ChampionshipsID = os.ReadInt();
		PtUserGroupRankList GroupRankList;
		METHODS.PtUserGroupRankList_Read(os, out GroupRankList);
		// These three ints come after a variable-length list, so their position depends on how
		// many entries the list held.
		int ResponseNum = os.ReadInt();
		int MyBestResult = os.ReadInt();
		int MyRankNo = os.ReadInt();
		receiver.On_FS2C_RequestGroupResultRankOK(ChampionshipsID,GroupRankList,ResponseNum,MyBestResult,MyRankNo, sessionID);
	}

	/// <summary>
	/// Reply 4721 holds the error record, the championship id and a RequestNum int, where the OK
	/// reply names its count ResponseNum instead.
	/// </summary>
	public static void __parse_FS2C_RequestGroupResultRankFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int ChampionshipsID = os.ReadInt();
		int RequestNum = os.ReadInt();
		receiver.On_FS2C_RequestGroupResultRankFail(errinfo,ChampionshipsID,RequestNum, sessionID);
	}

	/// <summary>
	/// Reply 4722 holds only the award list, which is read by its METHODS helper.
	/// </summary>
	public static void __parse_FS2C_RequestMyChampionshipsAwardListOK(IReceiveRequest receiver,OutStream os,int sessionID){
		PtChampionshipsUserAwardList ChampionshipsAwardList;
		METHODS.PtChampionshipsUserAwardList_Read(os, out ChampionshipsAwardList);
		receiver.On_FS2C_RequestMyChampionshipsAwardListOK(ChampionshipsAwardList, sessionID);
	}

	/// <summary>
	/// Reply 4723 holds only the error record and repeats no id.
	/// </summary>
	public static void __parse_FS2C_RequestMyChampionshipsAwardListFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		receiver.On_FS2C_RequestMyChampionshipsAwardListFail(errinfo, sessionID);
	}

	/// <summary>
	/// Reply 4724 holds the id, my best result, the group best result and the rank, then the four
	/// reward ints and the goods list, which makes eight ints before the list.
	/// </summary>
	public static void __parse_FS2C_AcceptChampionshipsAwardOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int ChampionshipsID = os.ReadInt();
		int MyBestResult = os.ReadInt();
		int GroupBestResult = os.ReadInt();
		int Rank = os.ReadInt();
		int Gold = os.ReadInt();
		int Exp = os.ReadInt();
		int Cash = os.ReadInt();
		int Patch = os.ReadInt();
		PtCntUserGoodsList GoodsList;
		METHODS.PtCntUserGoodsList_Read(os, out GoodsList);
		receiver.On_FS2C_AcceptChampionshipsAwardOK(ChampionshipsID,MyBestResult,GroupBestResult,Rank,Gold,Exp,Cash,Patch,GoodsList, sessionID);
	}

	/// <summary>
	/// Reply 4725 holds the error record and the championship id.
	/// </summary>
	public static void __parse_FS2C_AcceptChampionshipsAwardFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int ChampionshipsID = os.ReadInt();
		receiver.On_FS2C_AcceptChampionshipsAwardFail(errinfo,ChampionshipsID, sessionID);
	}

	/// <summary>
	/// Reply 4726 holds the daily race id and continue count as two ints, then the player list.
	/// </summary>
	public static void __parse_LS2C_UserRequestDailyRacingOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int DailyRacingID = os.ReadInt();
		int DailyRacingContinueTimes = os.ReadInt();
		PtCntUserMatchableList PlayerList;
		METHODS.PtCntUserMatchableList_Read(os, out PlayerList);
		receiver.On_LS2C_UserRequestDailyRacingOK(DailyRacingID,DailyRacingContinueTimes,PlayerList, sessionID);
	}

	/// <summary>
	/// Reply 4727 is the error record alone, with no id repeated.
	/// </summary>
	public static void __parse_LS2C_UserRequestDailyRacingFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		receiver.On_LS2C_UserRequestDailyRacingFail(errinfo, sessionID);
	}

	/// <summary>
	/// Reply 4728 holds the race id, the continue count and then ActionForceLeft, all three ints.
	/// </summary>
	public static void __parse_LS2C_UserStartDailyRacingOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int DailyRacingID = os.ReadInt();
		int DailyRacingContinueTimes = os.ReadInt();
		int ActionForceLeft = os.ReadInt();
		receiver.On_LS2C_UserStartDailyRacingOK(DailyRacingID,DailyRacingContinueTimes,ActionForceLeft, sessionID);
	}

	/// <summary>
	/// Reply 4729 holds the error record, then the race id and continue count.
	/// </summary>
	public static void __parse_LS2C_UserStartDailyRacingFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int DailyRacingID = os.ReadInt();
		int DailyRacingContinueTimes = os.ReadInt();
		receiver.On_LS2C_UserStartDailyRacingFail(errinfo,DailyRacingID,DailyRacingContinueTimes, sessionID);
	}

	/// <summary>
	/// Reply 4730 follows the layout of 4704 with the two daily ints in place of the three level
	/// ints: the IsComplete byte, the MaxStarNum short, four reward ints, then the goods list.
	/// </summary>
	public static void __parse_LS2C_UserCommitDailyRacingScoreOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int DailyRacingID = os.ReadInt();
		int DailyRacingContinueTimes = os.ReadInt();
		byte IsComplete = os.ReadByte();
		short MaxStarNum = os.ReadShort();
		int Gold = os.ReadInt();
		int Exp = os.ReadInt();
		int Cash = os.ReadInt();
		int Patch = os.ReadInt();
		PtCntUserGoodsList GoodsList;
		METHODS.PtCntUserGoodsList_Read(os, out GoodsList);
		receiver.On_LS2C_UserCommitDailyRacingScoreOK(DailyRacingID,DailyRacingContinueTimes,IsComplete,MaxStarNum,Gold,Exp,Cash,Patch,GoodsList, sessionID);
	}

	/// <summary>
	/// Reply 4731 holds the error record, the two daily ints and the IsComplete byte.
	/// </summary>
	public static void __parse_LS2C_UserCommitDailyRacingScoreFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int DailyRacingID = os.ReadInt();
		int DailyRacingContinueTimes = os.ReadInt();
		byte IsComplete = os.ReadByte();
		receiver.On_LS2C_UserCommitDailyRacingScoreFail(errinfo,DailyRacingID,DailyRacingContinueTimes,IsComplete, sessionID);
	}

	/// <summary>
	/// Reply 4732 has the same three-int layout as 4728.
	/// </summary>
	public static void __parse_LS2C_UserRestartDailyRacingOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int DailyRacingID = os.ReadInt();
		int DailyRacingContinueTimes = os.ReadInt();
		int ActionForceLeft = os.ReadInt();
		receiver.On_LS2C_UserRestartDailyRacingOK(DailyRacingID,DailyRacingContinueTimes,ActionForceLeft, sessionID);
	}

	/// <summary>
	/// Reply 4733 holds the error record, race id and continue count, as in 4729.
	/// </summary>
	public static void __parse_LS2C_UserRestartDailyRacingFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int DailyRacingID = os.ReadInt();
		int DailyRacingContinueTimes = os.ReadInt();
		receiver.On_LS2C_UserRestartDailyRacingFail(errinfo,DailyRacingID,DailyRacingContinueTimes, sessionID);
	}

	/// <summary>
	/// Reply 4734 holds the daily championship id and NeedCash as ints, then the player list.
	/// </summary>
	public static void __parse_LS2C_UserRequestDailyChampionshipsRacingOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int DailyChampionshipsID = os.ReadInt();
		int NeedCash = os.ReadInt();
		PtCntUserMatchableList PlayerList;
		METHODS.PtCntUserMatchableList_Read(os, out PlayerList);
		receiver.On_LS2C_UserRequestDailyChampionshipsRacingOK(DailyChampionshipsID,NeedCash,PlayerList, sessionID);
	}

	/// <summary>
	/// Reply 4735 is the error record alone.
	/// </summary>
	public static void __parse_LS2C_UserRequestDailyChampionshipsRacingFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		receiver.On_LS2C_UserRequestDailyChampionshipsRacingFail(errinfo, sessionID);
	}

	/// <summary>
	/// Reply 4736 holds the id, ConsumedCash and ActionForceLeft as three ints.
	/// </summary>
	public static void __parse_LS2C_UserStartDailyChampionshipsRacingOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int DailyChampionshipsID = os.ReadInt();
		int ConsumedCash = os.ReadInt();
		int ActionForceLeft = os.ReadInt();
		receiver.On_LS2C_UserStartDailyChampionshipsRacingOK(DailyChampionshipsID,ConsumedCash,ActionForceLeft, sessionID);
	}

	/// <summary>
	/// Reply 4737 holds the error record and the daily championship id.
	/// </summary>
	public static void __parse_LS2C_UserStartDailyChampionshipsRacingFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int DailyChampionshipsID = os.ReadInt();
		receiver.On_LS2C_UserStartDailyChampionshipsRacingFail(errinfo,DailyChampionshipsID, sessionID);
	}

	/// <summary>
	/// Reply 4738 holds the id, the IsComplete byte, the MaxStarNum short, four reward ints and the
	/// goods list, followed by RankFlag.
	/// </summary>
	public static void __parse_LS2C_UserCommitDailyChampionshipsResultOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int DailyChampionshipsID = os.ReadInt();
		byte IsComplete = os.ReadByte();
		short MaxStarNum = os.ReadShort();
		int Gold = os.ReadInt();
		int Exp = os.ReadInt();
		int Cash = os.ReadInt();
		int Patch = os.ReadInt();
		PtCntUserGoodsList GoodsList;
		METHODS.PtCntUserGoodsList_Read(os, out GoodsList);
		// RankFlag is the only field read after the goods list, so it comes out right only if
		// PtCntUserGoodsList_Read consumes exactly the bytes of the list.
		int RankFlag = os.ReadInt();
		receiver.On_LS2C_UserCommitDailyChampionshipsResultOK(DailyChampionshipsID,IsComplete,MaxStarNum,Gold,Exp,Cash,Patch,GoodsList,RankFlag, sessionID);
	}

	/// <summary>
	/// Reply 4739 holds the error record, the id and the IsComplete byte.
	/// </summary>
	public static void __parse_LS2C_UserCommitDailyChampionshipsResultFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int DailyChampionshipsID = os.ReadInt();
		byte IsComplete = os.ReadByte();
		receiver.On_LS2C_UserCommitDailyChampionshipsResultFail(errinfo,DailyChampionshipsID,IsComplete, sessionID);
	}

	/// <summary>
	/// Reply 4740 holds the id, my best result and my rank number, then the rank list, then RankNum
	/// as a trailing int.
	/// </summary>
	public static void __parse_FS2C_UserRequestCurrDailyChampionshipsRankInfoOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int ChampionshipsID = os.ReadInt();
		int MyBestResult = os.ReadInt();
		int RankNo = os.ReadInt();
		PtUserDailyChampionshipsRankList RankList;
		METHODS.PtUserDailyChampionshipsRankList_Read(os, out RankList);
		// RankNum follows the list, so a list that is decoded short or long shifts it.
		int RankNum = os.ReadInt();
		receiver.On_FS2C_UserRequestCurrDailyChampionshipsRankInfoOK(ChampionshipsID,MyBestResult,RankNo,RankList,RankNum, sessionID);
	}

	/// <summary>
	/// Reply 4741 holds the error record and the requested count, and repeats no championship id.
	/// </summary>
	public static void __parse_FS2C_UserRequestCurrDailyChampionshipsRankInfoFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int requestnum = os.ReadInt();
		receiver.On_FS2C_UserRequestCurrDailyChampionshipsRankInfoFail(errinfo,requestnum, sessionID);
	}

	/// <summary>
	/// Reply 4742 holds the id, the rank number, four reward ints and the goods list.
	/// </summary>
	public static void __parse_LS2C_UserAcceptDailyChampionshipsAwardOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int DailyChampionshipsID = os.ReadInt();
		int RankNo = os.ReadInt();
		int Gold = os.ReadInt();
		int Exp = os.ReadInt();
		int Cash = os.ReadInt();
		int Patch = os.ReadInt();
		PtCntUserGoodsList GoodsList;
		METHODS.PtCntUserGoodsList_Read(os, out GoodsList);
		receiver.On_LS2C_UserAcceptDailyChampionshipsAwardOK(DailyChampionshipsID,RankNo,Gold,Exp,Cash,Patch,GoodsList, sessionID);
	}

	/// <summary>
	/// Reply 4743 is the error record alone.
	/// </summary>
	public static void __parse_LS2C_UserAcceptDailyChampionshipsAwardFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		receiver.On_LS2C_UserAcceptDailyChampionshipsAwardFail(errinfo, sessionID);
	}

	/// <summary>
	/// Reply 4744 carries eight ints and no list: fight id, current fight count, addition count,
	/// consumed cash, action force left, boss total blood, boss left blood and map id, read in that
	/// order.
	/// </summary>
	public static void __parse_LS2C_UserStartWorldBossFightOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int WorldBossFightID = os.ReadInt();
		int CurrFightTimes = os.ReadInt();
		int CurrAdditionTimes = os.ReadInt();
		int ConsumedCash = os.ReadInt();
		int ActionForceLeft = os.ReadInt();
		int BossTotalBlood = os.ReadInt();
		int BossLeftBlood = os.ReadInt();
		int MapID = os.ReadInt();
		receiver.On_LS2C_UserStartWorldBossFightOK(WorldBossFightID,CurrFightTimes,CurrAdditionTimes,ConsumedCash,ActionForceLeft,BossTotalBlood,BossLeftBlood,MapID, sessionID);
	}

	/// <summary>
	/// Reply 4745 is the error record alone.
	/// </summary>
	public static void __parse_LS2C_UserStartWorldBossFightFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		receiver.On_LS2C_UserStartWorldBossFightFail(errinfo, sessionID);
	}

	/// <summary>
	/// Reply 4746 holds the fight id, the IsComplete byte, four reward ints and the goods list,
	/// then five more ints: RankFlag, boss total blood, boss left blood, current fight count and
	/// FightCD.
	/// </summary>
	public static void __parse_LS2C_UserCommitWorldBossFightResultOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int WorldBossFightID = os.ReadInt();
		byte IsComplete = os.ReadByte();
		int Gold = os.ReadInt();
		int Exp = os.ReadInt();
		int Cash = os.ReadInt();
		int Patch = os.ReadInt();
		PtCntUserGoodsList GoodsList;
		METHODS.PtCntUserGoodsList_Read(os, out GoodsList);
		// All five trailing ints follow the list, so any change to the encoding of the goods list
		// shifts every one of them.
		int RankFlag = os.ReadInt();
		int BossTotalBlood = os.ReadInt();
		int BossLeftBlood = os.ReadInt();
		int CurrFightTimes = os.ReadInt();
		int FightCD = os.ReadInt();
		receiver.On_LS2C_UserCommitWorldBossFightResultOK(WorldBossFightID,IsComplete,Gold,Exp,Cash,Patch,GoodsList,RankFlag,BossTotalBlood,BossLeftBlood,CurrFightTimes,FightCD, sessionID);
	}

	/// <summary>
	/// Reply 4747 holds the error record, the fight id and the IsComplete byte.
	/// </summary>
	public static void __parse_LS2C_UserCommitWorldBossFightResultFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int WorldBossFightID = os.ReadInt();
		byte IsComplete = os.ReadByte();
		receiver.On_LS2C_UserCommitWorldBossFightResultFail(errinfo,WorldBossFightID,IsComplete, sessionID);
	}

	/// <summary>
	/// Reply 4748 is laid out like 4740 but with a world boss rank list: three ints, the list, then
	/// the trailing RankNum.
	/// </summary>
	public static void __parse_FS2C_UserRequestCurrWorldBossFightRankInfoOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int WorldBossFightID = os.ReadInt();
		int MyBestResult = os.ReadInt();
		int RankNo = os.ReadInt();
		PtUserWorldBossFightRankList RankList;
		METHODS.PtUserWorldBossFightRankList_Read(os, out RankList);
		// As in 4740, this int is only found after the whole rank list has been consumed.
		int RankNum = os.ReadInt();
		receiver.On_FS2C_UserRequestCurrWorldBossFightRankInfoOK(WorldBossFightID,MyBestResult,RankNo,RankList,RankNum, sessionID);
	}

	/// <summary>
	/// Reply 4749 holds the error record and the requested count, as in 4741.
	/// </summary>
	public static void __parse_FS2C_UserRequestCurrWorldBossFightRankInfoFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int requestnum = os.ReadInt();
		receiver.On_FS2C_UserRequestCurrWorldBossFightRankInfoFail(errinfo,requestnum, sessionID);
	}

	/// <summary>
	/// Reply 4750 is laid out like 4742: the id, the rank number, four reward ints and the goods
	/// list.
	/// </summary>
	public static void __parse_LS2C_UserAcceptWorldBossFightAwardOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int WorldBossFightID = os.ReadInt();
		int RankNo = os.ReadInt();
		int Gold = os.ReadInt();
		int Exp = os.ReadInt();
		int Cash = os.ReadInt();
		int Patch = os.ReadInt();
		PtCntUserGoodsList GoodsList;
		METHODS.PtCntUserGoodsList_Read(os, out GoodsList);
		receiver.On_LS2C_UserAcceptWorldBossFightAwardOK(WorldBossFightID,RankNo,Gold,Exp,Cash,Patch,GoodsList, sessionID);
	}

	/// <summary>
	/// Reply 4751 is the error record alone.
	/// </summary>
	public static void __parse_LS2C_UserAcceptWorldBossFightAwardFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		receiver.On_LS2C_UserAcceptWorldBossFightAwardFail(errinfo, sessionID);
	}

	/// <summary>
	/// Reply 4752 holds the addition count, then the consumed money type and amount, all ints. The
	/// money type stays a plain int here rather than an enum.
	/// </summary>
	public static void __parse_LS2C_UserBuyAdditionOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int AdditionTimes = os.ReadInt();
		int ConsumedMoneyType = os.ReadInt();
		int ConsumedNum = os.ReadInt();
		receiver.On_LS2C_UserBuyAdditionOK(AdditionTimes,ConsumedMoneyType,ConsumedNum, sessionID);
	}

	/// <summary>
	/// Reply 4753 is the error record alone.
	/// </summary>
	public static void __parse_LS2C_UserBuyAdditionFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		receiver.On_LS2C_UserBuyAdditionFail(errinfo, sessionID);
	}

	/// <summary>
	/// Reply 4754 decodes the race type with EnumDailyRacingType_Read before the race list, so the
	/// width of that enum on the wire decides where the list starts.
	/// </summary>
	public static void __parse_FS2C_GetDailyRaceListOK(IReceiveRequest receiver,OutStream os,int sessionID){
		EnumDailyRacingType DailyRaceType;
		METHODS.EnumDailyRacingType_Read(os, out DailyRaceType);
		PtCntDailyRaceList DailyRaceList;
		METHODS.PtCntDailyRaceList_Read(os, out DailyRaceList);
		receiver.On_FS2C_GetDailyRaceListOK(DailyRaceType,DailyRaceList, sessionID);
	}

	/// <summary>
	/// Reply 4755 holds the error record, then the race type enum.
	/// </summary>
	public static void __parse_FS2C_GetDailyRaceListFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		EnumDailyRacingType DailyRaceType;
		METHODS.EnumDailyRacingType_Read(os, out DailyRaceType);
		receiver.On_FS2C_GetDailyRaceListFail(errinfo,DailyRaceType, sessionID);
	}

	/// <summary>
	/// Reply 4756, like MessageProto reply 4500, has no body after the message number.
	/// </summary>
	public static void __parse_FS2C_NotifyHaveUnacceptAward(IReceiveRequest receiver,OutStream os,int sessionID){
		receiver.On_FS2C_NotifyHaveUnacceptAward(sessionID);
	}

	/// <summary>
	/// Reply 4757 holds the award type enum, then the list of acceptable awards.
	/// </summary>
	public static void __parse_FS2C_GetCanAcceptRaceAwardListOk(IReceiveRequest receiver,OutStream os,int sessionID){
		EnumAcceptRaceAwardType RaceAwardType;
		METHODS.EnumAcceptRaceAwardType_Read(os, out RaceAwardType);
		PtCntAcceptRaceAwardList AwardList;
		METHODS.PtCntAcceptRaceAwardList_Read(os, out AwardList);
		receiver.On_FS2C_GetCanAcceptRaceAwardListOk(RaceAwardType,AwardList, sessionID);
	}

	/// <summary>
	/// Reply 4758 holds the error record and the award type enum.
	/// </summary>
	public static void __parse_FS2C_GetCanAcceptRaceAwardListFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		EnumAcceptRaceAwardType RaceAwardType;
		METHODS.EnumAcceptRaceAwardType_Read(os, out RaceAwardType);
		receiver.On_FS2C_GetCanAcceptRaceAwardListFail(errinfo,RaceAwardType, sessionID);
	}

	/// <summary>
	/// Reply 4759 holds the error record, then a byte championship type and an int id. In this pair
	/// the Fail number, 4759, comes before the OK number, 4760.
	/// </summary>
	public static void __parse_LS2C_ResetChampionshipsFreeTimesFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		byte ChampionshipsType = os.ReadByte();
		int ChampionshipsID = os.ReadInt();
		receiver.On_LS2C_ResetChampionshipsFreeTimesFail(errinfo,ChampionshipsType,ChampionshipsID, sessionID);
	}

	/// <summary>
	/// Reply 4760 holds the byte type, the int id, the consumed cash and the resulting free-times
	/// count.
	/// </summary>
	public static void __parse_LS2C_ResetChampionshipsFreeTimesOK(IReceiveRequest receiver,OutStream os,int sessionID){
		byte ChampionshipsType = os.ReadByte();
		int ChampionshipsID = os.ReadInt();
		int ConsumedCash = os.ReadInt();
		int FreeTimes = os.ReadInt();
		receiver.On_LS2C_ResetChampionshipsFreeTimesOK(ChampionshipsType,ChampionshipsID,ConsumedCash,FreeTimes, sessionID);
	}

	/// <summary>
	/// Returns true after dispatching a known number from 4700 to 4760 and false otherwise. The
	/// receiver is called at most once per call, and any bytes left after the last field of a reply
	/// are not checked.
	/// </summary>
	public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
	{
		// Each call wraps the given array in a new OutStream, so successive calls share no read
		// position.
		OutStream __os__ = new OutStream(stream);
		short message_id = 0;
		// The number is read as a short, and every id here lies well within its range of up to
		// 32767.
		message_id = __os__.ReadShort();
		// Each case passes on the same stream, already past the number, so the parse method starts
		// at the first field of the reply.
		switch (message_id)
		{
		case 4700:
   			__parse_LS2C_UserRequestLevelModeRacingOK(receiver,__os__, sessionID);
   			return true;

		case 4701:
   			__parse_LS2C_UserRequestLevelModeRacingFail(receiver,__os__, sessionID);
   			return true;

		case 4702:
   			__parse_LS2C_UserStartLevelModeRacingOK(receiver,__os__, sessionID);
   			return true;

		case 4703:
   			__parse_LS2C_UserStartLevelModeRacingFail(receiver,__os__, sessionID);
   			return true;

		case 4704:
   			__parse_LS2C_UserCommitLevelModeScoreOK(receiver,__os__, sessionID);
   			return true;

		case 4705:
   			__parse_LS2C_UserCommitLevelModeScoreFail(receiver,__os__, sessionID);
   			return true;

		case 4706:
   			__parse_LS2C_UserRestartLevelModeRacingOK(receiver,__os__, sessionID);
   			return true;

		case 4707:
   			__parse_LS2C_UserRestartLevelModeRacingFail(receiver,__os__, sessionID);
   			return true;

		case 4708:
   			__parse_LS2C_UserRequestFastFinishRacingOK(receiver,__os__, sessionID);
   			return true;

		case 4709:
   			__parse_LS2C_UserRequestFastFinishRacingFail(receiver,__os__, sessionID);
   			return true;

		case 4710:
   			__parse_LS2C_NotifyPassBaseLevel(receiver,__os__, sessionID);
   			return true;

		case 4711:
   			__parse_LS2C_NotifyBaseLevelPassBest(receiver,__os__, sessionID);
   			return true;

		case 4712:
   			__parse_LS2C_NotifyUnlockLittleLevel(receiver,__os__, sessionID);
   			return true;

		case 4713:
   			__parse_FS2C_UserRequestChampionshipsRacingOK(receiver,__os__, sessionID);
   			return true;

		case 4714:
   			__parse_FS2C_UserRequestChampionshipsRacingFail(receiver,__os__, sessionID);
   			return true;

		case 4715:
   			__parse_FS2C_UserCommitChampionshipsResultOK(receiver,__os__, sessionID);
   			return true;

		case 4716:
   			__parse_FS2C_UserCommitChampionshipsResultFail(receiver,__os__, sessionID);
   			return true;

		case 4717:
   			__parse_FS2C_UserRestartChampionshipsRacingOK(receiver,__os__, sessionID);
   			return true;

		case 4718:
   			__parse_FS2C_UserRestartChampionshipsRacingFail(receiver,__os__, sessionID);
   			return true;

		case 4719:
   			__parse_FS2C_NotifyChampionshipsStart(receiver,__os__, sessionID);
   			return true;

		case 4720:
   			__parse_FS2C_RequestGroupResultRankOK(receiver,__os__, sessionID);
   			return true;

		case 4721:
   			__parse_FS2C_RequestGroupResultRankFail(receiver,__os__, sessionID);
   			return true;

		case 4722:
   			__parse_FS2C_RequestMyChampionshipsAwardListOK(receiver,__os__, sessionID);
   			return true;

		case 4723:
   			__parse_FS2C_RequestMyChampionshipsAwardListFail(receiver,__os__, sessionID);
   			return true;

		case 4724:
   			__parse_FS2C_AcceptChampionshipsAwardOK(receiver,__os__, sessionID);
   			return true;

		case 4725:
   			__parse_FS2C_AcceptChampionshipsAwardFail(receiver,__os__, sessionID);
   			return true;

		case 4726:
   			__parse_LS2C_UserRequestDailyRacingOK(receiver,__os__, sessionID);
   			return true;

		case 4727:
   			__parse_LS2C_UserRequestDailyRacingFail(receiver,__os__, sessionID);
   			return true;

		case 4728:
   			__parse_LS2C_UserStartDailyRacingOK(receiver,__os__, sessionID);
   			return true;

		case 4729:
   			__parse_LS2C_UserStartDailyRacingFail(receiver,__os__, sessionID);
   			return true;

		case 4730:
   			__parse_LS2C_UserCommitDailyRacingScoreOK(receiver,__os__, sessionID);
   			return true;

		case 4731:
   			__parse_LS2C_UserCommitDailyRacingScoreFail(receiver,__os__, sessionID);
   			return true;

		case 4732:
   			__parse_LS2C_UserRestartDailyRacingOK(receiver,__os__, sessionID);
   			return true;

		case 4733:
   			__parse_LS2C_UserRestartDailyRacingFail(receiver,__os__, sessionID);
   			return true;

		case 4734:
   			__parse_LS2C_UserRequestDailyChampionshipsRacingOK(receiver,__os__, sessionID);
   			return true;

		case 4735:
   			__parse_LS2C_UserRequestDailyChampionshipsRacingFail(receiver,__os__, sessionID);
   			return true;

		case 4736:
   			__parse_LS2C_UserStartDailyChampionshipsRacingOK(receiver,__os__, sessionID);
   			return true;

		case 4737:
   			__parse_LS2C_UserStartDailyChampionshipsRacingFail(receiver,__os__, sessionID);
   			return true;

		case 4738:
   			__parse_LS2C_UserCommitDailyChampionshipsResultOK(receiver,__os__, sessionID);
   			return true;

		case 4739:
   			__parse_LS2C_UserCommitDailyChampionshipsResultFail(receiver,__os__, sessionID);
   			return true;

		case 4740:
   			__parse_FS2C_UserRequestCurrDailyChampionshipsRankInfoOK(receiver,__os__, sessionID);
   			return true;

		case 4741:
   			__parse_FS2C_UserRequestCurrDailyChampionshipsRankInfoFail(receiver,__os__, sessionID);
   			return true;

		case 4742:
   			__parse_LS2C_UserAcceptDailyChampionshipsAwardOK(receiver,__os__, sessionID);
   			return true;

		case 4743:
   			__parse_LS2C_UserAcceptDailyChampionshipsAwardFail(receiver,__os__, sessionID);
   			return true;

		case 4744:
   			__parse_LS2C_UserStartWorldBossFightOK(receiver,__os__, sessionID);
   			return true;

		case 4745:
   			__parse_LS2C_UserStartWorldBossFightFail(receiver,__os__, sessionID);
   			return true;

		case 4746:
   			__parse_LS2C_UserCommitWorldBossFightResultOK(receiver,__os__, sessionID);
   			return true;

		case 4747:
   			__parse_LS2C_UserCommitWorldBossFightResultFail(receiver,__os__, sessionID);
   			return true;

		case 4748:
   			__parse_FS2C_UserRequestCurrWorldBossFightRankInfoOK(receiver,__os__, sessionID);
   			return true;

		case 4749:
   			__parse_FS2C_UserRequestCurrWorldBossFightRankInfoFail(receiver,__os__, sessionID);
   			return true;

		case 4750:
   			__parse_LS2C_UserAcceptWorldBossFightAwardOK(receiver,__os__, sessionID);
   			return true;

		case 4751:
   			__parse_LS2C_UserAcceptWorldBossFightAwardFail(receiver,__os__, sessionID);
   			return true;

		case 4752:
   			__parse_LS2C_UserBuyAdditionOK(receiver,__os__, sessionID);
   			return true;

		case 4753:
   			__parse_LS2C_UserBuyAdditionFail(receiver,__os__, sessionID);
   			return true;

		case 4754:
   			__parse_FS2C_GetDailyRaceListOK(receiver,__os__, sessionID);
   			return true;

		case 4755:
   			__parse_FS2C_GetDailyRaceListFail(receiver,__os__, sessionID);
   			return true;

		case 4756:
   			__parse_FS2C_NotifyHaveUnacceptAward(receiver,__os__, sessionID);
   			return true;

		case 4757:
   			__parse_FS2C_GetCanAcceptRaceAwardListOk(receiver,__os__, sessionID);
   			return true;

		case 4758:
   			__parse_FS2C_GetCanAcceptRaceAwardListFail(receiver,__os__, sessionID);
   			return true;

		case 4759:
   			__parse_LS2C_ResetChampionshipsFreeTimesFail(receiver,__os__, sessionID);
   			return true;

		case 4760:
   			__parse_LS2C_ResetChampionshipsFreeTimesOK(receiver,__os__, sessionID);
   			return true;

		// An unknown number leaves the receiver untouched and returns false, with only the
		// two-field header number read from the stream.
		default:
			return false;
		}
	}
}
}
