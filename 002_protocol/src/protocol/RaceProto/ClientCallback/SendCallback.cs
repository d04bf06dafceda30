/*
 * Builds the outgoing byte messages for level, championship, daily race, daily championship and
 * world boss play. Every static method follows the same path: it creates a fresh InStream, writes
 * a short message id, writes each argument in parameter order and returns GetByteStream. No state
 * is shared between calls, so the builders can be called in any order. Whatever reads these
 * messages must consume the fields in exactly this order and with the same Short, Int, Byte or
 * enum encodings.
 */
using VirtualWorld;

namespace protocol.RaceProto.ClientCallback{
public class SendCallback
{
	/// <summary>
	/// The class has no fields and the constructor does nothing; every builder is static, so no
	/// instance is ever needed.
	/// </summary>
	public SendCallback()
	{
	}

	/// <summary>
	/// The three ints follow the id in argument order. For example, (3, 7, 1) gives id 1688, then
	/// 3, 7 and 1. The Start, Restart and FastFinish builders below use the same three-int layout,
	/// so only the id tells them apart.
	/// </summary>
	public static byte[] C2LS_UserRequestLevelModeRacing(int BaseLevelID,int LittleLevelID,int Difficulty){
		InStream __os__ = new InStream();
		__os__.WriteShort(1688);
		__os__.WriteInt(BaseLevelID);
		__os__.WriteInt(LittleLevelID);
		__os__.WriteInt(Difficulty);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// The layout is identical to the request builder above. Swapping 1691 for another builder's id
	/// would make the message indistinguishable from that builder's message.
	/// </summary>
	public static byte[] C2LS_UserStartLevelModeRacing(int BaseLevelID,int LittleLevelID,int Difficulty){
		InStream __os__ = new InStream();
		__os__.WriteShort(1691);
		__os__.WriteInt(BaseLevelID);
		__os__.WriteInt(LittleLevelID);
		__os__.WriteInt(Difficulty);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// The level key is followed by the IsComplete byte and then ten ints. This is the only result
	/// layout here that carries LeftBloodRate, between LeftTime and RacingDistance. Reordering a
	/// field or widening the byte would shift every later value for the reader.
	/// </summary>
	public static byte[] C2LS_UserCommitLevelModeScore(int BaseLevelID,int LittleLevelID,int Difficulty,byte IsComplete,int AverageSpeed,int UsedTime,int Rank,int LeftTime,int LeftBloodRate,int RacingDistance,int MaxSpeed,int N2OTimes,int ShiftTimes,int PropUseNums){
		InStream __os__ = new InStream();
		__os__.WriteShort(1694);
		__os__.WriteInt(BaseLevelID);
		__os__.WriteInt(LittleLevelID);
		__os__.WriteInt(Difficulty);
		__os__.WriteByte(IsComplete);
		__os__.WriteInt(AverageSpeed);
		__os__.WriteInt(UsedTime);
		__os__.WriteInt(Rank);
		__os__.WriteInt(LeftTime);
		__os__.WriteInt(LeftBloodRate);
		__os__.WriteInt(RacingDistance);
		__os__.WriteInt(MaxSpeed);
		__os__.WriteInt(N2OTimes);
		__os__.WriteInt(ShiftTimes);
		__os__.WriteInt(PropUseNums);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// The ids in this class are not sequential, so 2054 cannot be derived from its neighbours.
	/// Each id must stay exactly as written.
	/// </summary>
	public static byte[] C2LS_UserRestartLevelModeRacing(int BaseLevelID,int LittleLevelID,int Difficulty){
		InStream __os__ = new InStream();
		__os__.WriteShort(2054);
		__os__.WriteInt(BaseLevelID);
		__os__.WriteInt(LittleLevelID);
		__os__.WriteInt(Difficulty);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// This message has the same three-int body again, under id 2136.
	/// </summary>
	public static byte[] C2LS_UserRequestFastFinishRacing(int BaseLevelID,int LittleLevelID,int Difficulty){
		InStream __os__ = new InStream();
		__os__.WriteShort(2136);
		__os__.WriteInt(BaseLevelID);
		__os__.WriteInt(LittleLevelID);
		__os__.WriteInt(Difficulty);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// Championship builders key the event by a single ChampionshipsID instead of the three-part
	/// level key.
	/// </summary>
	public static byte[] C2FS_UserRequestChampionshipsRacing(int ChampionshipsID){
		InStream __os__ = new InStream();
		__os__.WriteShort(1935);
		__os__.WriteInt(ChampionshipsID);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// The layout is ChampionshipsID, the IsComplete byte, then nine ints. It matches the
	/// level-mode commit except that it has one key int and no LeftBloodRate.
	/// </summary>
	public static byte[] C2FS_UserCommitChampionshipsResult(int ChampionshipsID,byte IsComplete,int AverageSpeed,int UsedTime,int Rank,int LeftTime,int RacingDistance,int MaxSpeed,int N2OTimes,int ShiftTimes,int PropUseNums){
		InStream __os__ = new InStream();
		__os__.WriteShort(1949);
		__os__.WriteInt(ChampionshipsID);
		__os__.WriteByte(IsComplete);
		__os__.WriteInt(AverageSpeed);
		__os__.WriteInt(UsedTime);
		__os__.WriteInt(Rank);
		__os__.WriteInt(LeftTime);
		__os__.WriteInt(RacingDistance);
		__os__.WriteInt(MaxSpeed);
		__os__.WriteInt(N2OTimes);
		__os__.WriteInt(ShiftTimes);
		__os__.WriteInt(PropUseNums);
		return __os__.GetByteStream();
	}

	public static byte[] C2FS_UserRestartChampionshipsRacing(int ChampionshipsID){
		InStream __os__ = new InStream();
		__os__.WriteShort(2060);
		__os__.WriteInt(ChampionshipsID);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// Nothing is written after the id, so the message is identified by its id alone.
	/// </summary>
	public static byte[] C2FS_RequestChampionshipsState(){
		InStream __os__ = new InStream();
		__os__.WriteShort(1984);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// RequestNum is written as a second int after ChampionshipsID.
	/// </summary>
	public static byte[] C2FS_RequestGroupResultRank(int ChampionshipsID,int RequestNum){
		InStream __os__ = new InStream();
		__os__.WriteShort(1985);
		__os__.WriteInt(ChampionshipsID);
		__os__.WriteInt(RequestNum);
		return __os__.GetByteStream();
	}

	public static byte[] C2FS_RequestMyChampionshipsAwardList(){
		InStream __os__ = new InStream();
		__os__.WriteShort(1994);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// Apart from the id, this message carries only the championship key, like the restart message
	/// at 2060.
	/// </summary>
	public static byte[] C2FS_AcceptChampionshipsAward(int ChampionshipsID){
		InStream __os__ = new InStream();
		__os__.WriteShort(1997);
		__os__.WriteInt(ChampionshipsID);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// Id-only message, same shape as the other argument-less builders.
	/// </summary>
	public static byte[] C2LS_UserRequestDailyRacing(){
		InStream __os__ = new InStream();
		__os__.WriteShort(1955);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// DailyRacingContinueTimes is always the second int after DailyRacingID, here and in the
	/// commit and restart builders.
	/// </summary>
	public static byte[] C2LS_UserStartDailyRacing(int DailyRacingID,int DailyRacingContinueTimes){
		InStream __os__ = new InStream();
		__os__.WriteShort(1958);
		__os__.WriteInt(DailyRacingID);
		__os__.WriteInt(DailyRacingContinueTimes);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// The two-int key is followed by the IsComplete byte and the same nine-int result block the
	/// championship commits use.
	/// </summary>
	public static byte[] C2LS_UserCommitDailyRacingScore(int DailyRacingID,int DailyRacingContinueTimes,byte IsComplete,int AverageSpeed,int UsedTime,int Rank,int LeftTime,int RacingDistance,int MaxSpeed,int N2OTimes,int ShiftTimes,int PropUseNums){
		InStream __os__ = new InStream();
		__os__.WriteShort(1961);
		__os__.WriteInt(DailyRacingID);
		__os__.WriteInt(DailyRacingContinueTimes);
		__os__.WriteByte(IsComplete);
		__os__.WriteInt(AverageSpeed);
		__os__.WriteInt(UsedTime);
		__os__.WriteInt(Rank);
		__os__.WriteInt(LeftTime);
		__os__.WriteInt(RacingDistance);
		__os__.WriteInt(MaxSpeed);
		__os__.WriteInt(N2OTimes);
		__os__.WriteInt(ShiftTimes);
		__os__.WriteInt(PropUseNums);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// Restart repeats the start layout under id 2063.
	/// </summary>
	public static byte[] C2LS_UserRestartDailyRacing(int DailyRacingID,int DailyRacingContinueTimes){
		InStream __os__ = new InStream();
		__os__.WriteShort(2063);
		__os__.WriteInt(DailyRacingID);
		__os__.WriteInt(DailyRacingContinueTimes);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// CanConsumedCash goes out as a raw byte; the value is passed through without any check here.
	/// </summary>
	public static byte[] C2LS_UserRequestDailyChampionshipsRacing(byte CanConsumedCash){
		InStream __os__ = new InStream();
		__os__.WriteShort(2158);
		__os__.WriteByte(CanConsumedCash);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// The byte is written before DailyChampionshipsID, matching the parameter order.
	/// </summary>
	public static byte[] C2LS_UserStartDailyChampionshipsRacing(byte CanConsumedCash,int DailyChampionshipsID){
		InStream __os__ = new InStream();
		__os__.WriteShort(2161);
		__os__.WriteByte(CanConsumedCash);
		__os__.WriteInt(DailyChampionshipsID);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// Unlike the daily racing commit, this result has no continue-times field. The single-int key
	/// is followed directly by IsComplete and the nine-int block.
	/// </summary>
	public static byte[] C2LS_UserCommitDailyChampionshipsResult(int DailyChampionshipsID,byte IsComplete,int AverageSpeed,int UsedTime,int Rank,int LeftTime,int RacingDistance,int MaxSpeed,int N2OTimes,int ShiftTimes,int PropUseNums){
		InStream __os__ = new InStream();
		__os__.WriteShort(2164);
		__os__.WriteInt(DailyChampionshipsID);
		__os__.WriteByte(IsComplete);
		__os__.WriteInt(AverageSpeed);
		__os__.WriteInt(UsedTime);
		__os__.WriteInt(Rank);
		__os__.WriteInt(LeftTime);
		__os__.WriteInt(RacingDistance);
		__os__.WriteInt(MaxSpeed);
		__os__.WriteInt(N2OTimes);
		__os__.WriteInt(ShiftTimes);
		__os__.WriteInt(PropUseNums);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// The requestnum argument is written as the only int after the id. The world boss rank request
	/// at 2245 has the same shape.
	/// </summary>
	public static byte[] C2FS_UserRequestCurrDailyChampionshipsRankInfo(int requestnum){
		InStream __os__ = new InStream();
		__os__.WriteShort(2225);
		__os__.WriteInt(requestnum);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_UserAcceptDailyChampionshipsAward(){
		InStream __os__ = new InStream();
		__os__.WriteShort(2174);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_UserStartWorldBossFight(byte CanConsumedCash){
		InStream __os__ = new InStream();
		__os__.WriteShort(2233);
		__os__.WriteByte(CanConsumedCash);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// The world boss result is short: an ID int, the IsComplete byte and one ResultValue int,
	/// instead of the racing statistics block.
	/// </summary>
	public static byte[] C2LS_UserCommitWorldBossFightResult(int WorldBossFightID,byte IsComplete,int ResultValue){
		InStream __os__ = new InStream();
		__os__.WriteShort(2239);
		__os__.WriteInt(WorldBossFightID);
		__os__.WriteByte(IsComplete);
		__os__.WriteInt(ResultValue);
		return __os__.GetByteStream();
	}

	public static byte[] C2FS_UserRequestCurrWorldBossFightRankInfo(int requestnum){
		InStream __os__ = new InStream();
		__os__.WriteShort(2245);
		__os__.WriteInt(requestnum);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// These two messages carry nothing after their ids.
	/// </summary>
	public static byte[] C2LS_UserAcceptWorldBossFightAward(){
		InStream __os__ = new InStream();
		__os__.WriteShort(2248);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_UserBuyAddition(){
		InStream __os__ = new InStream();
		__os__.WriteShort(2255);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// Enum arguments are not written directly. METHODS.EnumDailyRacingType_Write encodes them into
	/// the same stream, so that helper decides which bytes follow the id.
	/// </summary>
	public static byte[] C2FS_GetDailyRaceList(EnumDailyRacingType DailyRaceType){
		InStream __os__ = new InStream();
		__os__.WriteShort(2266);
		METHODS.EnumDailyRacingType_Write(__os__, DailyRaceType);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// The award-type enum is likewise encoded through its METHODS writer.
	/// </summary>
	public static byte[] C2FS_GetCanAcceptRaceAwardList(EnumAcceptRaceAwardType RaceAwardType){
		InStream __os__ = new InStream();
		__os__.WriteShort(2269);
		METHODS.EnumAcceptRaceAwardType_Write(__os__, RaceAwardType);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// The ChampionshipsType byte is written before the int ID.
	/// </summary>
	public static byte[] C2LS_ResetChampionshipsFreeTimes(byte ChampionshipsType,int ChampionshipsID){
		InStream __os__ = new InStream();
		__os__.WriteShort(2304);
		__os__.WriteByte(ChampionshipsType);
		__os__.WriteInt(ChampionshipsID);
		return __os__.GetByteStream();
	}

}
}
