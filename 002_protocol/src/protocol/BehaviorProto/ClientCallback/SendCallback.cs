/*
 * Builds each outgoing request as a new byte array. A fresh InStream receives the message number
 * as a two-byte big-endian short, then the method's arguments in parameter order, and
 * GetByteStream returns the bytes written. No state is shared between calls, so the methods can be
 * called in any order. The order and width of the fields written here must match what the
 * receiving side reads, field for field.
 */
using VirtualWorld;

namespace protocol.BehaviorProto.ClientCallback{
/// <summary>
/// Builds role, garage, house and reward requests.
/// </summary>
// Message numbers: requests 3200-3235 here, replies from 3300 in BehaviorProto.ClientRequest.ReceiveRequest.
public class SendCallback
{
	/// <summary>
	/// All members are static, and instances carry no state.
	/// </summary>
	public SendCallback()
	{
	}

	/// <summary>
	/// 3200 is 0x0C80, so with opertype 5 the result is the three bytes 0x0C 0x80 0x05.
	/// </summary>
	public static byte[] C2LS_SetGameOperType(byte opertype){
		InStream __os__ = new InStream();
		__os__.WriteShort(3200);
		__os__.WriteByte(opertype);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// A null invitecode is written as an empty string, which is just two zero length bytes. With
	/// "abc" the message is 0x0C 0x81, then the length 0x00 0x03, then three UTF-8 bytes: seven
	/// bytes in all.
	/// </summary>
	public static byte[] C2LS_SetInviteCode(string invitecode){
		InStream __os__ = new InStream();
		__os__.WriteShort(3201);
		__os__.WriteString(invitecode);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// The two lines are written back to back, each with its own byte-count prefix, so their order
	/// decides which line the reader takes as which.
	/// </summary>
	public static byte[] C2LS_SetCatchline(string ReadyCatchline,string OverTakeCatchline){
		InStream __os__ = new InStream();
		__os__.WriteShort(3202);
		__os__.WriteString(ReadyCatchline);
		__os__.WriteString(OverTakeCatchline);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_ChangeRoleName(string newrolename){
		InStream __os__ = new InStream();
		__os__.WriteShort(3203);
		__os__.WriteString(newrolename);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// METHODS.PtUserRoleModifyInfo_Write decides how the struct is laid out on the wire, and it
	/// appends to the same stream after the message number.
	/// </summary>
	public static byte[] C2LS_ModifyRoleInfo(PtUserRoleModifyInfo rolemodify){
		InStream __os__ = new InStream();
		__os__.WriteShort(3204);
		METHODS.PtUserRoleModifyInfo_Write(__os__, rolemodify);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// The account is written first, then the password, each as a length-prefixed UTF-8 string. The
	/// BindGameAccount replies read them back in this same order.
	/// </summary>
	public static byte[] C2LS_BindGameAccount(string bindaccount,string bindpass){
		InStream __os__ = new InStream();
		__os__.WriteShort(3205);
		__os__.WriteString(bindaccount);
		__os__.WriteString(bindpass);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// The int goes out as four big-endian bytes, high half first, followed by the string.
	/// </summary>
	public static byte[] C2LS_UseRoleUpgradeGoods(int roleupgradegoodsid,string roleupgradegoodsuniqueid){
		InStream __os__ = new InStream();
		__os__.WriteShort(3206);
		__os__.WriteInt(roleupgradegoodsid);
		__os__.WriteString(roleupgradegoodsuniqueid);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// Requests with no arguments are just the two bytes of their message number.
	/// </summary>
	public static byte[] C2LS_SharePhoto(){
		InStream __os__ = new InStream();
		__os__.WriteShort(3207);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_GiveAppScore(){
		InStream __os__ = new InStream();
		__os__.WriteShort(3208);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_MessageInvite(){
		InStream __os__ = new InStream();
		__os__.WriteShort(3209);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_WifiPlay(){
		InStream __os__ = new InStream();
		__os__.WriteShort(3210);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// openit is written as one raw byte. deviceToken and lang follow as strings, and a null for
	/// either becomes an empty string.
	/// </summary>
	public static byte[] C2LS_SetIosNotifyPush(byte openit,string deviceToken,string lang){
		InStream __os__ = new InStream();
		__os__.WriteShort(3211);
		__os__.WriteByte(openit);
		__os__.WriteString(deviceToken);
		__os__.WriteString(lang);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// An int such as 300 is written as 0x00 0x00 0x01 0x2C, which makes a six-byte message.
	/// </summary>
	public static byte[] C2LS_ClickReceiveInviteAward(int invitecodeusednum){
		InStream __os__ = new InStream();
		__os__.WriteShort(3212);
		__os__.WriteInt(invitecodeusednum);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_GetContinuousLoginAward(int continuousloginnum){
		InStream __os__ = new InStream();
		__os__.WriteShort(3213);
		__os__.WriteInt(continuousloginnum);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_RacingCarUpStarLevel(int usercarid){
		InStream __os__ = new InStream();
		__os__.WriteShort(3214);
		__os__.WriteInt(usercarid);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_GetOnlineTimeAwardState(){
		InStream __os__ = new InStream();
		__os__.WriteShort(3215);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_GetOnlineTimeReward(){
		InStream __os__ = new InStream();
		__os__.WriteShort(3216);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_CarChangeAlone(int usercarid){
		InStream __os__ = new InStream();
		__os__.WriteShort(3217);
		__os__.WriteInt(usercarid);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_RacingRoleChange(int racingroleid,string racingroleuniqueid){
		InStream __os__ = new InStream();
		__os__.WriteShort(3218);
		__os__.WriteInt(racingroleid);
		__os__.WriteString(racingroleuniqueid);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// The fields are a byte, an int and then a string, so 1 + 4 + 2 + n bytes follow the message
	/// number for an n-byte UTF-8 id.
	/// </summary>
	public static byte[] C2LS_ApparelChange(byte appareltype,int apparelid,string appareluniqueid){
		InStream __os__ = new InStream();
		__os__.WriteShort(3219);
		__os__.WriteByte(appareltype);
		__os__.WriteInt(apparelid);
		__os__.WriteString(appareluniqueid);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_RequestComposeRacingCar(int caritemid){
		InStream __os__ = new InStream();
		__os__.WriteShort(3220);
		__os__.WriteInt(caritemid);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_RequestUpLevelRacingCar(int usercarid){
		InStream __os__ = new InStream();
		__os__.WriteShort(3221);
		__os__.WriteInt(usercarid);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_RequestChangeRolePhoto(string newicon){
		InStream __os__ = new InStream();
		__os__.WriteShort(3222);
		__os__.WriteString(newicon);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_ChangeHouseWallPaper(int wallpaperid,string wallpaperuniqueid){
		InStream __os__ = new InStream();
		__os__.WriteShort(3223);
		__os__.WriteInt(wallpaperid);
		__os__.WriteString(wallpaperuniqueid);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_PraiseHouse(int visiteduserid){
		InStream __os__ = new InStream();
		__os__.WriteShort(3224);
		__os__.WriteInt(visiteduserid);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// METHODS.PtIntKeyValueList_Write writes both lists in turn, the shown list first. The reader
	/// must take them in the same order.
	/// </summary>
	public static byte[] C2LS_ShowAndUnShowCar(PtIntKeyValueList showlist,PtIntKeyValueList unshowlist){
		InStream __os__ = new InStream();
		__os__.WriteShort(3225);
		METHODS.PtIntKeyValueList_Write(__os__, showlist);
		METHODS.PtIntKeyValueList_Write(__os__, unshowlist);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_AccelerateFriendCarProduceGold(int visiteduserid,int usercarid){
		InStream __os__ = new InStream();
		__os__.WriteShort(3226);
		__os__.WriteInt(visiteduserid);
		__os__.WriteInt(usercarid);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// ignorecooltime is sent as a single byte, so any flag value must fit 0 to 255.
	/// </summary>
	public static byte[] C2LS_CollectMoneyFromShowCar(int usercarid,byte ignorecooltime){
		InStream __os__ = new InStream();
		__os__.WriteShort(3227);
		__os__.WriteInt(usercarid);
		__os__.WriteByte(ignorecooltime);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_RandomRacingCarColor(int usercarid,byte canconsumecash){
		InStream __os__ = new InStream();
		__os__.WriteShort(3228);
		__os__.WriteInt(usercarid);
		__os__.WriteByte(canconsumecash);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// The colour is a plain int here. C2LS_RandomRacingCarColor sends a byte, canconsumecash,
	/// instead, and no colour.
	/// </summary>
	public static byte[] C2LS_ChangeRacingCarColor(int usercarid,int NewColor){
		InStream __os__ = new InStream();
		__os__.WriteShort(3229);
		__os__.WriteInt(usercarid);
		__os__.WriteInt(NewColor);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_ChangeRacingCarNickName(int usercarid,string NewNickName){
		InStream __os__ = new InStream();
		__os__.WriteShort(3230);
		__os__.WriteInt(usercarid);
		__os__.WriteString(NewNickName);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// C2LS_CarAssembleEquip and C2LS_CarRemoveEquip share this int, int, string layout and differ
	/// only in message number, 3231 against 3232.
	/// </summary>
	public static byte[] C2LS_CarAssembleEquip(int usercarid,int equipmentitemid,string equipmentitemuniqueid){
		InStream __os__ = new InStream();
		__os__.WriteShort(3231);
		__os__.WriteInt(usercarid);
		__os__.WriteInt(equipmentitemid);
		__os__.WriteString(equipmentitemuniqueid);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_CarRemoveEquip(int usercarid,int equipmentitemid,string equipmentitemuniqueid){
		InStream __os__ = new InStream();
		__os__.WriteShort(3232);
		__os__.WriteInt(usercarid);
		__os__.WriteInt(equipmentitemid);
		__os__.WriteString(equipmentitemuniqueid);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_GoldBagLvlUp(){
		InStream __os__ = new InStream();
		__os__.WriteShort(3233);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_GetContinuousLoginDailyAward(){
		InStream __os__ = new InStream();
		__os__.WriteShort(3234);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// This is the highest request number in this class, 3235. The replies of the same name are
	/// 3382 and 3383.
	/// </summary>
	public static byte[] C2LS_UseItemEnergy(int goodsid,string uniqueid){
		InStream __os__ = new InStream();
		__os__.WriteShort(3235);
		__os__.WriteInt(goodsid);
		__os__.WriteString(uniqueid);
		return __os__.GetByteStream();
	}

}
}
