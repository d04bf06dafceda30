/*
 * Encodes mall, shop, chest, activity and purchase requests into byte arrays for the client to
 * send. Each static method creates its own InStream, writes a fixed short message number, then
 * writes its arguments in parameter order and returns GetByteStream's result. No state is shared,
 * so the methods are independent. The receiving side must read the fields in the same order and
 * widths.
 */
using VirtualWorld;

namespace protocol.MallProto.ClientCallback{
/// <summary>
/// Builds mall, shop, activity and purchase requests.
/// </summary>
// Message numbers: requests 3000-3024 here, replies from 3100 in MallProto.ClientRequest.ReceiveRequest.
public class SendCallback
{
	public SendCallback()
	{
	}

	/// <summary>
	/// Requests with no parameters, such as this one, carry only the message number.
	/// </summary>
	public static byte[] C2LS_OpenCarMall(){
		InStream __os__ = new InStream();
		__os__.WriteShort(3000);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// The money type goes last, written by METHODS.EnumMoneyType_Write rather than a plain int or
	/// byte write.
	/// </summary>
	public static byte[] C2LS_BuyCar(int caritemid,string carnickname,EnumMoneyType usemoneytpye){
		InStream __os__ = new InStream();
		__os__.WriteShort(3001);
		__os__.WriteInt(caritemid);
		__os__.WriteString(carnickname);
		METHODS.EnumMoneyType_Write(__os__, usemoneytpye);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_OpenGoodsMall(int mallid,string viewclass){
		InStream __os__ = new InStream();
		__os__.WriteShort(3002);
		__os__.WriteInt(mallid);
		__os__.WriteString(viewclass);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// Three ints in the order mall, goods, quantity, then the money type. For example, buying 5 of
	/// goods 12 in mall 2 writes 3003, 2, 12, 5 and then the enum.
	/// </summary>
	public static byte[] C2LS_BuyGoods(int mallid,int goodsid,int buynum,EnumMoneyType usemoneytpye){
		InStream __os__ = new InStream();
		__os__.WriteShort(3003);
		__os__.WriteInt(mallid);
		__os__.WriteInt(goodsid);
		__os__.WriteInt(buynum);
		METHODS.EnumMoneyType_Write(__os__, usemoneytpye);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// Chest and car chest requests share the layout int id then unique id string and differ only
	/// in message number, 3004 or 3005.
	/// </summary>
	public static byte[] C2LS_OpenChest(int chestid,string uniqueid){
		InStream __os__ = new InStream();
		__os__.WriteShort(3004);
		__os__.WriteInt(chestid);
		__os__.WriteString(uniqueid);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_OpenCarChest(int carchestid,string uniqueid){
		InStream __os__ = new InStream();
		__os__.WriteShort(3005);
		__os__.WriteInt(carchestid);
		__os__.WriteString(uniqueid);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// productID is written before receiptdata; both strings go out as given.
	/// </summary>
	public static byte[] C2LS_BuyCashOnApple(string productID,string receiptdata){
		InStream __os__ = new InStream();
		__os__.WriteShort(3006);
		__os__.WriteString(productID);
		__os__.WriteString(receiptdata);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_CashBuyGold(int buygoldnum,string callfor){
		InStream __os__ = new InStream();
		__os__.WriteShort(3007);
		__os__.WriteInt(buygoldnum);
		__os__.WriteString(callfor);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_QueryVipRescAward(){
		InStream __os__ = new InStream();
		__os__.WriteShort(3008);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_VipRescAward(){
		InStream __os__ = new InStream();
		__os__.WriteShort(3009);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// activityType is one byte here and in the award request, where it comes before the int
	/// activity id.
	/// </summary>
	public static byte[] C2LS_GetActivityList(byte activityType){
		InStream __os__ = new InStream();
		__os__.WriteShort(3010);
		__os__.WriteByte(activityType);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_TakeActivityAward(byte activityType,int activityID){
		InStream __os__ = new InStream();
		__os__.WriteShort(3011);
		__os__.WriteByte(activityType);
		__os__.WriteInt(activityID);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_SignIn(){
		InStream __os__ = new InStream();
		__os__.WriteShort(3012);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_TakeDayPresent4ChargeAward(int activityID){
		InStream __os__ = new InStream();
		__os__.WriteShort(3013);
		__os__.WriteInt(activityID);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// orderid and cashnum are ints written before the givefor string.
	/// </summary>
	public static byte[] C2LS_CntGiveCash(int orderid,int cashnum,string givefor){
		InStream __os__ = new InStream();
		__os__.WriteShort(3014);
		__os__.WriteInt(orderid);
		__os__.WriteInt(cashnum);
		__os__.WriteString(givefor);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// CanUseCash is sent as a byte, not a bool, so any value from 0 to 255 goes out as given.
	/// </summary>
	public static byte[] C2LS_DailyDraw(int dailydrawID,byte CanUseCash){
		InStream __os__ = new InStream();
		__os__.WriteShort(3015);
		__os__.WriteInt(dailydrawID);
		__os__.WriteByte(CanUseCash);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_ConvertEquip(int DailyDrawID){
		InStream __os__ = new InStream();
		__os__.WriteShort(3016);
		__os__.WriteInt(DailyDrawID);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_RequestDailyDrawCoolSeconds(){
		InStream __os__ = new InStream();
		__os__.WriteShort(3017);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_UserBuyActionForce(){
		InStream __os__ = new InStream();
		__os__.WriteShort(3018);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// The three level values go out as ints in the order base level, little level, difficulty.
	/// </summary>
	public static byte[] C2LS_ResetLevelDailyPlayTimes(int BaseLevelID,int LittleLevelID,int Difficulty){
		InStream __os__ = new InStream();
		__os__.WriteShort(3019);
		__os__.WriteInt(BaseLevelID);
		__os__.WriteInt(LittleLevelID);
		__os__.WriteInt(Difficulty);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// The layout is int, byte, int: target goods id, exchange way, used cash.
	/// </summary>
	public static byte[] C2LS_GoodsExchange(int targetgoodsid,byte exchangeway,int usedcash){
		InStream __os__ = new InStream();
		__os__.WriteShort(3020);
		__os__.WriteInt(targetgoodsid);
		__os__.WriteByte(exchangeway);
		__os__.WriteInt(usedcash);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// The unique id string sits between the two ints, so a reader must take int, string, int.
	/// </summary>
	public static byte[] C2LS_RecoveryGoods(int goodsid,string uniqueid,int backnum){
		InStream __os__ = new InStream();
		__os__.WriteShort(3021);
		__os__.WriteInt(goodsid);
		__os__.WriteString(uniqueid);
		__os__.WriteInt(backnum);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// UseRobProtectCard and ActiveMember (3023) share the goods id plus unique id layout.
	/// </summary>
	public static byte[] C2LS_UseRobProtectCard(int goodsid,string uniqueid){
		InStream __os__ = new InStream();
		__os__.WriteShort(3022);
		__os__.WriteInt(goodsid);
		__os__.WriteString(uniqueid);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_ActiveMember(int goodsid,string uniqueid){
		InStream __os__ = new InStream();
		__os__.WriteShort(3023);
		__os__.WriteInt(goodsid);
		__os__.WriteString(uniqueid);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// The card code is the only field after the message number.
	/// </summary>
	public static byte[] C2LS_ExchangeActiveCard(string cardcode){
		InStream __os__ = new InStream();
		__os__.WriteShort(3024);
		__os__.WriteString(cardcode);
		return __os__.GetByteStream();
	}

}
}
