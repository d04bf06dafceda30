/*
 * Turns a raw reply buffer into one typed call on an IReceiveRequest. Parse wraps the bytes in a
 * fresh OutStream, reads a short message id and switches on it. Each id maps to one static
 * __parse_ method, which reads that reply's fields in a fixed order, using plain ReadInt,
 * ReadString and ReadByte calls and METHODS helpers for structured types. That method then hands
 * the decoded values and the caller's sessionID to the matching On_ method of the receiver.
 * Nothing is stored between calls, so decoding one buffer never affects the next.
 */
using VirtualWorld;

namespace protocol.MallProto.ClientRequest{
/// <summary>
/// Decodes mall, shop, activity and purchase replies and dispatches them by message number to the receiver.
/// </summary>
// Message numbers: replies 3100-3163, in the order of IReceiveRequest.
public sealed class ReceiveRequest
{
	/// <summary>
	/// Empty constructor; every decoder and Parse are static, so callers never need an instance to
	/// decode a buffer.
	/// </summary>
	public ReceiveRequest()
	{
	}

	/// <summary>
	/// Reads only one structured value, through METHODS.PtCntCarMallList_Read. How the list's
	/// length and items are laid out is decided inside that helper, not here.
	/// </summary>
	public static void __parse_LS2C_OpenCarMallResult(IReceiveRequest receiver,OutStream os,int sessionID){
		PtCntCarMallList mallcarlist;
		METHODS.PtCntCarMallList_Read(os, out mallcarlist);
		receiver.On_LS2C_OpenCarMallResult(mallcarlist, sessionID);
	}

	/// <summary>
	/// Error replies put a PtKeyValueInfo first and then echo the request's fields. Here that is
	/// the car item id (int), the nickname (string) and the money type, read in that order.
	/// Reordering any read shifts every later field.
	/// </summary>
	public static void __parse_LS2C_BuyCarFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int caritemid = os.ReadInt();
		string carnickname = os.ReadString();
		EnumMoneyType usemoneytpye;
		// The money type goes through METHODS.EnumMoneyType_Read rather than a raw ReadInt or
		// ReadByte, so its width on the wire is set by that helper.
		METHODS.EnumMoneyType_Read(os, out usemoneytpye);
		receiver.On_LS2C_BuyCarFail(errinfo,caritemid,carnickname,usemoneytpye, sessionID);
	}

	/// <summary>
	/// On success there is no error block. The car record comes first, then a string and two single
	/// bytes, each of which can only hold 0 to 255.
	/// </summary>
	public static void __parse_LS2C_BuyCarOK(IReceiveRequest receiver,OutStream os,int sessionID){
		PtCntUserCarInfo usercar;
		METHODS.PtCntUserCarInfo_Read(os, out usercar);
		string onceHasCarBreeds = os.ReadString();
		byte C_HasCarStarLevelTitle = os.ReadByte();
		byte C_HasCarLevelTitle = os.ReadByte();
		receiver.On_LS2C_BuyCarOK(usercar,onceHasCarBreeds,C_HasCarStarLevelTitle,C_HasCarLevelTitle, sessionID);
	}

	/// <summary>
	/// The mall id and viewclass string sit ahead of the goods list, so the list reader starts
	/// right after the string ends.
	/// </summary>
	public static void __parse_LS2C_OpenGoodsMallResult(IReceiveRequest receiver,OutStream os,int sessionID){
		int mallid = os.ReadInt();
		string viewclass = os.ReadString();
		PtCntGoodsMallList mallgoodslist;
		METHODS.PtCntGoodsMallList_Read(os, out mallgoodslist);
		receiver.On_LS2C_OpenGoodsMallResult(mallid,viewclass,mallgoodslist, sessionID);
	}

	/// <summary>
	/// The three ints are mallid, goodsid and buynum, read in that order. They share a type, so
	/// swapping two reads would compile and pass wrong values without any error.
	/// </summary>
	public static void __parse_LS2C_BuyGoodsFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int mallid = os.ReadInt();
		int goodsid = os.ReadInt();
		int buynum = os.ReadInt();
		EnumMoneyType usemoneytpye;
		METHODS.EnumMoneyType_Read(os, out usemoneytpye);
		receiver.On_LS2C_BuyGoodsFail(errinfo,mallid,goodsid,buynum,usemoneytpye, sessionID);
	}

	/// <summary>
	/// The success reply carries the mall id and the goods the user now holds as a
	/// PtCntUserGoodsList. It has no error block.
	/// </summary>
	public static void __parse_LS2C_BuyGoodsOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int mallid = os.ReadInt();
		PtCntUserGoodsList recvedusergoodslist;
		METHODS.PtCntUserGoodsList_Read(os, out recvedusergoodslist);
		receiver.On_LS2C_BuyGoodsOK(mallid,recvedusergoodslist, sessionID);
	}

	/// <summary>
	/// Uses the same failure layout as the car chest, goods set and renew replies below: error
	/// info, an int id, then a uniqueid string.
	/// </summary>
	public static void __parse_LS2C_OpenChestFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int chestid = os.ReadInt();
		string uniqueid = os.ReadString();
		receiver.On_LS2C_OpenChestFail(errinfo,chestid,uniqueid, sessionID);
	}

	/// <summary>
	/// Three int amounts come before the goods list, in the order addcash, addgold, addpatch.
	/// Because all three are ints, their order on the wire is the only thing that tells them apart.
	/// </summary>
	public static void __parse_LS2C_OpenChestOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int addcash = os.ReadInt();
		int addgold = os.ReadInt();
		int addpatch = os.ReadInt();
		PtCntUserGoodsList recvedusergoodslist;
		METHODS.PtCntUserGoodsList_Read(os, out recvedusergoodslist);
		receiver.On_LS2C_OpenChestOK(addcash,addgold,addpatch,recvedusergoodslist, sessionID);
	}

	public static void __parse_LS2C_OpenCarChestFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int carchestid = os.ReadInt();
		string uniqueid = os.ReadString();
		receiver.On_LS2C_OpenCarChestFail(errinfo,carchestid,uniqueid, sessionID);
	}

	/// <summary>
	/// The getCar byte is read first. The car record is then read whatever that byte holds, so the
	/// sender must always write a full record here.
	/// </summary>
	public static void __parse_LS2C_OpenCarChestOK(IReceiveRequest receiver,OutStream os,int sessionID){
		byte getCar = os.ReadByte();
		PtCntUserCarInfo usercar;
		METHODS.PtCntUserCarInfo_Read(os, out usercar);
		byte C_HasCarStarLevelTitle = os.ReadByte();
		byte C_HasCarLevelTitle = os.ReadByte();
		receiver.On_LS2C_OpenCarChestOK(getCar,usercar,C_HasCarStarLevelTitle,C_HasCarLevelTitle, sessionID);
	}

	/// <summary>
	/// The failure reply echoes the set id and the uniqueid string after the error block.
	/// </summary>
	public static void __parse_LS2C_OpenGoodsSetFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int goodssetid = os.ReadInt();
		string uniqueid = os.ReadString();
		receiver.On_LS2C_OpenGoodsSetFail(errinfo,goodssetid,uniqueid, sessionID);
	}

	/// <summary>
	/// The success body is only the goods list. No id is echoed, so the receiver can't tell which
	/// set it came from using this reply alone.
	/// </summary>
	public static void __parse_LS2C_OpenGoodsSetOK(IReceiveRequest receiver,OutStream os,int sessionID){
		PtCntUserGoodsList recvedusergoodslist;
		METHODS.PtCntUserGoodsList_Read(os, out recvedusergoodslist);
		receiver.On_LS2C_OpenGoodsSetOK(recvedusergoodslist, sessionID);
	}

	/// <summary>
	/// The failure reply repeats the success layout (target id, byte exchangeway, int usedcash)
	/// with a PtKeyValueInfo in front.
	/// </summary>
	public static void __parse_LS2C_GoodsExchangeFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int targetgoodsid = os.ReadInt();
		byte exchangeway = os.ReadByte();
		int usedcash = os.ReadInt();
		receiver.On_LS2C_GoodsExchangeFail(errinfo,targetgoodsid,exchangeway,usedcash, sessionID);
	}

	/// <summary>
	/// This has the same three fields as the failure reply, minus the error block.
	/// </summary>
	public static void __parse_LS2C_GoodsExchangeOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int targetgoodsid = os.ReadInt();
		byte exchangeway = os.ReadByte();
		int usedcash = os.ReadInt();
		receiver.On_LS2C_GoodsExchangeOK(targetgoodsid,exchangeway,usedcash, sessionID);
	}

	/// <summary>
	/// This mirrors the goods exchange failure reply, except the int names a target car.
	/// </summary>
	public static void __parse_LS2C_CarExchangeFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int targetcarid = os.ReadInt();
		byte exchangeway = os.ReadByte();
		int usedcash = os.ReadInt();
		receiver.On_LS2C_CarExchangeFail(errinfo,targetcarid,exchangeway,usedcash, sessionID);
	}

	/// <summary>
	/// Here the two title bytes come before the car record. In BuyCarOK and OpenCarChestOK they
	/// come after it, so code shared between these decoders can't assume one order.
	/// </summary>
	public static void __parse_LS2C_CarExchangeOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int targetcarid = os.ReadInt();
		byte exchangeway = os.ReadByte();
		int usedcash = os.ReadInt();
		byte C_HasCarStarLevelTitle = os.ReadByte();
		byte C_HasCarLevelTitle = os.ReadByte();
		PtCntUserCarInfo newusercar;
		METHODS.PtCntUserCarInfo_Read(os, out newusercar);
		receiver.On_LS2C_CarExchangeOK(targetcarid,exchangeway,usedcash,C_HasCarStarLevelTitle,C_HasCarLevelTitle,newusercar, sessionID);
	}

	/// <summary>
	/// pageno and totalpage are single bytes, so page numbers above 255 can't be expressed in this
	/// reply.
	/// </summary>
	public static void __parse_LS2C_GetGoodsExpiredLogListOK(IReceiveRequest receiver,OutStream os,int sessionID){
		byte pageno = os.ReadByte();
		byte totalpage = os.ReadByte();
		PtCntUserGameLogList goodsexpiredloglist;
		METHODS.PtCntUserGameLogList_Read(os, out goodsexpiredloglist);
		receiver.On_LS2C_GetGoodsExpiredLogListOK(pageno,totalpage,goodsexpiredloglist, sessionID);
	}

	/// <summary>
	/// Only the requested page number is echoed back after the error block.
	/// </summary>
	public static void __parse_LS2C_GetGoodsExpiredLogListFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		byte pageno = os.ReadByte();
		receiver.On_LS2C_GetGoodsExpiredLogListFail(errinfo,pageno, sessionID);
	}

	/// <summary>
	/// The failure reply echoes goodsid, uniqueid and the int backnum, in the same order as the
	/// success reply.
	/// </summary>
	public static void __parse_LS2C_RecoveryGoodsFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int goodsid = os.ReadInt();
		string uniqueid = os.ReadString();
		int backnum = os.ReadInt();
		receiver.On_LS2C_RecoveryGoodsFail(errinfo,goodsid,uniqueid,backnum, sessionID);
	}

	/// <summary>
	/// The success reply carries the same three fields as the failure reply, without error info.
	/// </summary>
	public static void __parse_LS2C_RecoveryGoodsOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int goodsid = os.ReadInt();
		string uniqueid = os.ReadString();
		int backnum = os.ReadInt();
		receiver.On_LS2C_RecoveryGoodsOK(goodsid,uniqueid,backnum, sessionID);
	}

	/// <summary>
	/// The renew failure reply uses the shared layout of error info, goodsid and uniqueid.
	/// </summary>
	public static void __parse_LS2C_RenewGoodsFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int goodsid = os.ReadInt();
		string uniqueid = os.ReadString();
		receiver.On_LS2C_RenewGoodsFail(errinfo,goodsid,uniqueid, sessionID);
	}

	/// <summary>
	/// The renew success reply has only the item's id and uniqueid.
	/// </summary>
	public static void __parse_LS2C_RenewGoodsOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int goodsid = os.ReadInt();
		string uniqueid = os.ReadString();
		receiver.On_LS2C_RenewGoodsOK(goodsid,uniqueid, sessionID);
	}

	/// <summary>
	/// The only echoed field is the card code string.
	/// </summary>
	public static void __parse_LS2C_ExchangeActiveCardFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		string cardcode = os.ReadString();
		receiver.On_LS2C_ExchangeActiveCardFail(errinfo,cardcode, sessionID);
	}

	/// <summary>
	/// The card code, the present's goods id and its count come first, then the goods list the user
	/// received.
	/// </summary>
	public static void __parse_LS2C_ExchangeActiveCardOK(IReceiveRequest receiver,OutStream os,int sessionID){
		string cardcode = os.ReadString();
		int presentgoodsid = os.ReadInt();
		int presentnum = os.ReadInt();
		PtCntUserGoodsList recvedusergoodslist;
		METHODS.PtCntUserGoodsList_Read(os, out recvedusergoodslist);
		receiver.On_LS2C_ExchangeActiveCardOK(cardcode,presentgoodsid,presentnum,recvedusergoodslist, sessionID);
	}

	/// <summary>
	/// Both the product id and the receipt data are read as strings after the error block.
	/// </summary>
	public static void __parse_LS2C_BuyCashOnAppleFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		string productID = os.ReadString();
		string receiptdata = os.ReadString();
		receiver.On_LS2C_BuyCashOnAppleFail(errinfo,productID,receiptdata, sessionID);
	}

	/// <summary>
	/// The int cashnum sits between two strings, so all four reads must stay in this order:
	/// productID, cashnum, receiptdata, transactionid.
	/// </summary>
	public static void __parse_LS2C_BuyCashOnAppleOK(IReceiveRequest receiver,OutStream os,int sessionID){
		string productID = os.ReadString();
		int cashnum = os.ReadInt();
		string receiptdata = os.ReadString();
		string transactionid = os.ReadString();
		receiver.On_LS2C_BuyCashOnAppleOK(productID,cashnum,receiptdata,transactionid, sessionID);
	}

	/// <summary>
	/// This reply has no failure case among the ids Parse handles. It carries only two int cash
	/// values.
	/// </summary>
	public static void __parse_LS2C_BuyCashOnWebOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int buyInCash = os.ReadInt();
		int rechargedCash = os.ReadInt();
		receiver.On_LS2C_BuyCashOnWebOK(buyInCash,rechargedCash, sessionID);
	}

	/// <summary>
	/// The failure reply uses the shared layout of error info, goodsid and uniqueid.
	/// </summary>
	public static void __parse_LS2C_ActiveMemberFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int goodsid = os.ReadInt();
		string uniqueid = os.ReadString();
		receiver.On_LS2C_ActiveMemberFail(errinfo,goodsid,uniqueid, sessionID);
	}

	/// <summary>
	/// memberExpireTime arrives as a string and is passed on unparsed. The two new limits that
	/// follow are ints.
	/// </summary>
	public static void __parse_LS2C_ActiveMemberOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int goodsid = os.ReadInt();
		string uniqueid = os.ReadString();
		string memberExpireTime = os.ReadString();
		int CurrActionForceLimit = os.ReadInt();
		int CurrFriendNumLimit = os.ReadInt();
		receiver.On_LS2C_ActiveMemberOK(goodsid,uniqueid,memberExpireTime,CurrActionForceLimit,CurrFriendNumLimit, sessionID);
	}

	/// <summary>
	/// callfor is a string that goes back unchanged to the receiver with the requested gold amount.
	/// </summary>
	public static void __parse_LS2C_CashBuyGoldFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int buygoldnum = os.ReadInt();
		string callfor = os.ReadString();
		receiver.On_LS2C_CashBuyGoldFail(errinfo,buygoldnum,callfor, sessionID);
	}

	/// <summary>
	/// addpowernum is a single byte placed between int reads. Reading it as an int would consume
	/// three bytes too many of consumedcash.
	/// </summary>
	public static void __parse_LS2C_CashBuyGoldOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int buygoldnum = os.ReadInt();
		string callfor = os.ReadString();
		int addgold = os.ReadInt();
		int buytimes = os.ReadInt();
		byte addpowernum = os.ReadByte();
		int consumedcash = os.ReadInt();
		receiver.On_LS2C_CashBuyGoldOK(buygoldnum,callfor,addgold,buytimes,addpowernum,consumedcash, sessionID);
	}

	/// <summary>
	/// The protect id is a single byte, the same as in the success reply.
	/// </summary>
	public static void __parse_LS2C_BuyFightProtectFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		byte fightProtectID = os.ReadByte();
		receiver.On_LS2C_BuyFightProtectFail(errinfo,fightProtectID, sessionID);
	}

	/// <summary>
	/// This decodes seven fields of mixed types. The start time is a string that falls between the
	/// minute count and the seconds count, and the remaining reads depend on that order.
	/// </summary>
	public static void __parse_LS2C_BuyFightProtectOK(IReceiveRequest receiver,OutStream os,int sessionID){
		byte fightProtectID = os.ReadByte();
		int consumedCash = os.ReadInt();
		int leftCash = os.ReadInt();
		int addProtectMinutes = os.ReadInt();
		string protectStartTime = os.ReadString();
		int protectHoldSeconds = os.ReadInt();
		int buyProtectCoolMinutes = os.ReadInt();
		receiver.On_LS2C_BuyFightProtectOK(fightProtectID,consumedCash,leftCash,addProtectMinutes,protectStartTime,protectHoldSeconds,buyProtectCoolMinutes, sessionID);
	}

	/// <summary>
	/// The failure reply echoes the byte activity type it was asked for.
	/// </summary>
	public static void __parse_LS2C_GetActivityListFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		byte activityType = os.ReadByte();
		receiver.On_LS2C_GetActivityListFail(errinfo,activityType, sessionID);
	}

	/// <summary>
	/// The activity type byte comes before the list, so the receiver learns which kind of list it
	/// holds.
	/// </summary>
	public static void __parse_LS2C_GetActivityListOK(IReceiveRequest receiver,OutStream os,int sessionID){
		byte activityType = os.ReadByte();
		PtCntActivityList activityList;
		METHODS.PtCntActivityList_Read(os, out activityList);
		receiver.On_LS2C_GetActivityListOK(activityType,activityList, sessionID);
	}

	/// <summary>
	/// The failure reply echoes the activity id and the cash the user put in, both as ints.
	/// </summary>
	public static void __parse_LS2C_TakeGodOfWealthAwardFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int activityID = os.ReadInt();
		int inputCash = os.ReadInt();
		receiver.On_LS2C_TakeGodOfWealthAwardFail(errinfo,activityID,inputCash, sessionID);
	}

	/// <summary>
	/// The success reply adds awardcash after the two echoed ints.
	/// </summary>
	public static void __parse_LS2C_TakeGodOfWealthAwardOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int activityID = os.ReadInt();
		int inputCash = os.ReadInt();
		int awardcash = os.ReadInt();
		receiver.On_LS2C_TakeGodOfWealthAwardOK(activityID,inputCash,awardcash, sessionID);
	}

	/// <summary>
	/// The failure reply echoes a byte type followed by an int activity id.
	/// </summary>
	public static void __parse_LS2C_TakeActivityAwardFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		byte activityType = os.ReadByte();
		int activityID = os.ReadInt();
		receiver.On_LS2C_TakeActivityAwardFail(errinfo,activityType,activityID, sessionID);
	}

	/// <summary>
	/// After the type and id come two int awards (cash, then gold) and then a goods list of awarded
	/// items.
	/// </summary>
	public static void __parse_LS2C_TakeActivityAwardOK(IReceiveRequest receiver,OutStream os,int sessionID){
		byte activityType = os.ReadByte();
		int activityID = os.ReadInt();
		int awardcash = os.ReadInt();
		int awardgold = os.ReadInt();
		PtCntUserGoodsList awardgoodslist;
		METHODS.PtCntUserGoodsList_Read(os, out awardgoodslist);
		receiver.On_LS2C_TakeActivityAwardOK(activityType,activityID,awardcash,awardgold,awardgoodslist, sessionID);
	}

	/// <summary>
	/// Only the activity id is echoed after the error block.
	/// </summary>
	public static void __parse_LS2C_TakeDayPresent4ChargeAwardFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int activityID = os.ReadInt();
		receiver.On_LS2C_TakeDayPresent4ChargeAwardFail(errinfo,activityID, sessionID);
	}

	/// <summary>
	/// A full PtCntActivityInfo sits between two ints, so awardcash is read only after that helper
	/// has consumed the whole record.
	/// </summary>
	public static void __parse_LS2C_TakeDayPresent4ChargeAwardOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int activityID = os.ReadInt();
		PtCntActivityInfo activityinfo;
		METHODS.PtCntActivityInfo_Read(os, out activityinfo);
		int awardcash = os.ReadInt();
		receiver.On_LS2C_TakeDayPresent4ChargeAwardOK(activityID,activityinfo,awardcash, sessionID);
	}

	/// <summary>
	/// The sign-in count and the award count are bytes (0 to 255), and the last time is a string.
	/// </summary>
	public static void __parse_LS2C_QuerySignInTimesResult(IReceiveRequest receiver,OutStream os,int sessionID){
		byte hasSignInTimes = os.ReadByte();
		string lastSignInTime = os.ReadString();
		byte awardSignInTimes = os.ReadByte();
		receiver.On_LS2C_QuerySignInTimesResult(hasSignInTimes,lastSignInTime,awardSignInTimes, sessionID);
	}

	/// <summary>
	/// The failure reply carries nothing but the error block.
	/// </summary>
	public static void __parse_LS2C_SignInFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		receiver.On_LS2C_SignInFail(errinfo, sessionID);
	}

	/// <summary>
	/// It begins with the same three fields as QuerySignInTimesResult, then adds the award item id
	/// and its count.
	/// </summary>
	public static void __parse_LS2C_SignInOK(IReceiveRequest receiver,OutStream os,int sessionID){
		byte hasSignInTimes = os.ReadByte();
		string lastSignInTime = os.ReadString();
		byte awardSignInTimes = os.ReadByte();
		int awardItemID = os.ReadInt();
		int awardNum = os.ReadInt();
		receiver.On_LS2C_SignInOK(hasSignInTimes,lastSignInTime,awardSignInTimes,awardItemID,awardNum, sessionID);
	}

	/// <summary>
	/// The whole body is one byte, passed through as read.
	/// </summary>
	public static void __parse_LS2C_QueryCntGiveCashCloseResult(IReceiveRequest receiver,OutStream os,int sessionID){
		byte cntGiveCashClose = os.ReadByte();
		receiver.On_LS2C_QueryCntGiveCashCloseResult(cntGiveCashClose, sessionID);
	}

	public static void __parse_LS2C_CntGiveCashFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int cashnum = os.ReadInt();
		string givefor = os.ReadString();
		receiver.On_LS2C_CntGiveCashFail(errinfo,cashnum,givefor, sessionID);
	}

	public static void __parse_LS2C_CntGiveCashOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int cashnum = os.ReadInt();
		string givefor = os.ReadString();
		int addcash = os.ReadInt();
		receiver.On_LS2C_CntGiveCashOK(cashnum,givefor,addcash, sessionID);
	}

	/// <summary>
	/// isTaked is a byte flag followed by an int gold amount.
	/// </summary>
	public static void __parse_LS2C_QueryVipRescAwardResult(IReceiveRequest receiver,OutStream os,int sessionID){
		byte isTaked = os.ReadByte();
		int awardGold = os.ReadInt();
		receiver.On_LS2C_QueryVipRescAwardResult(isTaked,awardGold, sessionID);
	}

	/// <summary>
	/// The failure reply carries only the error block.
	/// </summary>
	public static void __parse_LS2C_VipRescAwardFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		receiver.On_LS2C_VipRescAwardFail(errinfo, sessionID);
	}

	/// <summary>
	/// The success reply carries only the gold amount.
	/// </summary>
	public static void __parse_LS2C_VipRescAwardOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int awardGold = os.ReadInt();
		receiver.On_LS2C_VipRescAwardOK(awardGold, sessionID);
	}

	/// <summary>
	/// The failure reply has no echoed fields, unlike most failure replies here.
	/// </summary>
	public static void __parse_LS2C_GoldBagAccelerateFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		receiver.On_LS2C_GoldBagAccelerateFail(errinfo, sessionID);
	}

	/// <summary>
	/// The new gold bag time comes as a string after the item id and uniqueid.
	/// </summary>
	public static void __parse_LS2C_GoldBagAccelerateOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int goodsid = os.ReadInt();
		string uniqueid = os.ReadString();
		string takeGoldBagTime = os.ReadString();
		receiver.On_LS2C_GoldBagAccelerateOK(goodsid,uniqueid,takeGoldBagTime, sessionID);
	}

	/// <summary>
	/// The failure reply uses the shared layout of error info, goodsid and uniqueid.
	/// </summary>
	public static void __parse_LS2C_UseRobProtectCardFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int goodsid = os.ReadInt();
		string uniqueid = os.ReadString();
		receiver.On_LS2C_UseRobProtectCardFail(errinfo,goodsid,uniqueid, sessionID);
	}

	/// <summary>
	/// protectEndTime is a string, the same as the other times in this file except DailyDrawOK's
	/// expiretime.
	/// </summary>
	public static void __parse_LS2C_UseRobProtectCardOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int goodsid = os.ReadInt();
		string uniqueid = os.ReadString();
		string protectEndTime = os.ReadString();
		receiver.On_LS2C_UseRobProtectCardOK(goodsid,uniqueid,protectEndTime, sessionID);
	}

	/// <summary>
	/// This decodes ten fields. The only byte is CanUseCash, second in line, and the remaining
	/// eight are ints, including expiretime. With so many same-typed ints in a row, every read must
	/// match the sender's order exactly.
	/// </summary>
	public static void __parse_LS2C_DailyDrawOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int dailydrawID = os.ReadInt();
		byte CanUseCash = os.ReadByte();
		int consumedCash = os.ReadInt();
		int drawedid = os.ReadInt();
		int awardItemID = os.ReadInt();
		int awardNum = os.ReadInt();
		int expiretime = os.ReadInt();
		int leftTimes = os.ReadInt();
		int undrawedEquipCount = os.ReadInt();
		int coolminutes = os.ReadInt();
		receiver.On_LS2C_DailyDrawOK(dailydrawID,CanUseCash,consumedCash,drawedid,awardItemID,awardNum,expiretime,leftTimes,undrawedEquipCount,coolminutes, sessionID);
	}

	/// <summary>
	/// The failure reply echoes the draw id and the CanUseCash byte after the error block.
	/// </summary>
	public static void __parse_LS2C_DailyDrawFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int dailydrawID = os.ReadInt();
		byte CanUseCash = os.ReadByte();
		receiver.On_LS2C_DailyDrawFail(errinfo,dailydrawID,CanUseCash, sessionID);
	}

	/// <summary>
	/// The whole body is a single PtUserDailyDrawList. Any count or length is handled inside its
	/// METHODS reader.
	/// </summary>
	public static void __parse_LS2C_RequestDailyDrawCoolSecondsOK(IReceiveRequest receiver,OutStream os,int sessionID){
		PtUserDailyDrawList drawinfolist;
		METHODS.PtUserDailyDrawList_Read(os, out drawinfolist);
		receiver.On_LS2C_RequestDailyDrawCoolSecondsOK(drawinfolist, sessionID);
	}

	public static void __parse_LS2C_RequestDailyDrawCoolSecondsFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		receiver.On_LS2C_RequestDailyDrawCoolSecondsFail(errinfo, sessionID);
	}

	/// <summary>
	/// The failure reply echoes the draw id only.
	/// </summary>
	public static void __parse_LS2C_ConvertEquipFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int DailyDrawID = os.ReadInt();
		receiver.On_LS2C_ConvertEquipFail(errinfo,DailyDrawID, sessionID);
	}

	/// <summary>
	/// Four ints in this order: the draw id, the equip id, the count given and the count of undrawn
	/// equips left.
	/// </summary>
	public static void __parse_LS2C_ConvertEquipOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int DailyDrawID = os.ReadInt();
		int convertEquipID = os.ReadInt();
		int giveNum = os.ReadInt();
		int undrawedEquipCount = os.ReadInt();
		receiver.On_LS2C_ConvertEquipOK(DailyDrawID,convertEquipID,giveNum,undrawedEquipCount, sessionID);
	}

	/// <summary>
	/// The success reply has two ints, the cash spent and then the action force added.
	/// </summary>
	public static void __parse_LS2C_UserBuyActionForceOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int ConsumedCash = os.ReadInt();
		int AddActionForce = os.ReadInt();
		receiver.On_LS2C_UserBuyActionForceOK(ConsumedCash,AddActionForce, sessionID);
	}

	/// <summary>
	/// The failure reply carries only the error block.
	/// </summary>
	public static void __parse_LS2C_UserBuyActionForceFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		receiver.On_LS2C_UserBuyActionForceFail(errinfo, sessionID);
	}

	/// <summary>
	/// The three level ints (base, little, difficulty) come before the cash spent and the times
	/// left.
	/// </summary>
	public static void __parse_LS2C_ResetLevelDailyPlayTimesOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int BaseLevelID = os.ReadInt();
		int LittleLevelID = os.ReadInt();
		int Difficulty = os.ReadInt();
		int ConsumedCash = os.ReadInt();
		int CurrLeftTimes = os.ReadInt();
		receiver.On_LS2C_ResetLevelDailyPlayTimesOK(BaseLevelID,LittleLevelID,Difficulty,ConsumedCash,CurrLeftTimes, sessionID);
	}

	/// <summary>
	/// The failure reply echoes the same three level ints after the error block.
	/// </summary>
	public static void __parse_LS2C_ResetLevelDailyPlayTimesFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int BaseLevelID = os.ReadInt();
		int LittleLevelID = os.ReadInt();
		int Difficulty = os.ReadInt();
		receiver.On_LS2C_ResetLevelDailyPlayTimesFail(errinfo,BaseLevelID,LittleLevelID,Difficulty, sessionID);
	}

	/// <summary>
	/// Returns true once the matching decoder and receiver call have finished. If the receiver
	/// throws, the exception leaves Parse before any value is returned.
	/// </summary>
	public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
	{
		// A new OutStream is made for each call, so reading always starts at the first byte of
		// stream and no position carries over to the next buffer.
		OutStream __os__ = new OutStream(stream);
		short message_id = 0;
		// The message id is the first value in the buffer. Every later byte belongs to the body
		// that the chosen decoder reads.
		message_id = __os__.ReadShort();
		switch (message_id)
		{
		case 3100:
   			__parse_LS2C_OpenCarMallResult(receiver,__os__, sessionID);
   			return true;

		case 3101:
   			__parse_LS2C_BuyCarFail(receiver,__os__, sessionID);
   			return true;

		case 3102:
   			__parse_LS2C_BuyCarOK(receiver,__os__, sessionID);
   			return true;

		case 3103:
   			__parse_LS2C_OpenGoodsMallResult(receiver,__os__, sessionID);
   			return true;

		case 3104:
   			__parse_LS2C_BuyGoodsFail(receiver,__os__, sessionID);
   			return true;

		// For example, a buffer whose id reads 3105 goes to __parse_LS2C_BuyGoodsOK. That decoder
		// reads an int mall id and a goods list, then calls On_LS2C_BuyGoodsOK once.
		case 3105:
   			__parse_LS2C_BuyGoodsOK(receiver,__os__, sessionID);
   			return true;

		case 3106:
   			__parse_LS2C_OpenChestFail(receiver,__os__, sessionID);
   			return true;

		case 3107:
   			__parse_LS2C_OpenChestOK(receiver,__os__, sessionID);
   			return true;

		case 3108:
   			__parse_LS2C_OpenCarChestFail(receiver,__os__, sessionID);
   			return true;

		case 3109:
   			__parse_LS2C_OpenCarChestOK(receiver,__os__, sessionID);
   			return true;

		case 3110:
   			__parse_LS2C_OpenGoodsSetFail(receiver,__os__, sessionID);
   			return true;

		case 3111:
   			__parse_LS2C_OpenGoodsSetOK(receiver,__os__, sessionID);
   			return true;

		case 3112:
   			__parse_LS2C_GoodsExchangeFail(receiver,__os__, sessionID);
   			return true;

		case 3113:
   			__parse_LS2C_GoodsExchangeOK(receiver,__os__, sessionID);
   			return true;

		case 3114:
   			__parse_LS2C_CarExchangeFail(receiver,__os__, sessionID);
   			return true;

		case 3115:
   			__parse_LS2C_CarExchangeOK(receiver,__os__, sessionID);
   			return true;

		case 3116:
   			__parse_LS2C_GetGoodsExpiredLogListOK(receiver,__os__, sessionID);
   			return true;

		case 3117:
   			__parse_LS2C_GetGoodsExpiredLogListFail(receiver,__os__, sessionID);
   			return true;

		case 3118:
   			__parse_LS2C_RecoveryGoodsFail(receiver,__os__, sessionID);
   			return true;

		case 3119:
   			__parse_LS2C_RecoveryGoodsOK(receiver,__os__, sessionID);
   			return true;

		case 3120:
   			__parse_LS2C_RenewGoodsFail(receiver,__os__, sessionID);
   			return true;

		case 3121:
   			__parse_LS2C_RenewGoodsOK(receiver,__os__, sessionID);
   			return true;

		case 3122:
   			__parse_LS2C_ExchangeActiveCardFail(receiver,__os__, sessionID);
   			return true;

		case 3123:
   			__parse_LS2C_ExchangeActiveCardOK(receiver,__os__, sessionID);
   			return true;

		case 3124:
   			__parse_LS2C_BuyCashOnAppleFail(receiver,__os__, sessionID);
   			return true;

		case 3125:
   			__parse_LS2C_BuyCashOnAppleOK(receiver,__os__, sessionID);
   			return true;

		case 3126:
   			__parse_LS2C_BuyCashOnWebOK(receiver,__os__, sessionID);
   			return true;

		case 3127:
   			__parse_LS2C_ActiveMemberFail(receiver,__os__, sessionID);
   			return true;

		case 3128:
   			__parse_LS2C_ActiveMemberOK(receiver,__os__, sessionID);
   			return true;

		case 3129:
   			__parse_LS2C_CashBuyGoldFail(receiver,__os__, sessionID);
   			return true;

		case 3130:
   			__parse_LS2C_CashBuyGoldOK(receiver,__os__, sessionID);
   			return true;

		case 3131:
   			__parse_LS2C_BuyFightProtectFail(receiver,__os__, sessionID);
   			return true;

		case 3132:
   			__parse_LS2C_BuyFightProtectOK(receiver,__os__, sessionID);
   			return true;

		case 3133:
   			__parse_LS2C_GetActivityListFail(receiver,__os__, sessionID);
   			return true;

		case 3134:
   			__parse_LS2C_GetActivityListOK(receiver,__os__, sessionID);
   			return true;

		case 3135:
   			__parse_LS2C_TakeGodOfWealthAwardFail(receiver,__os__, sessionID);
   			return true;

		case 3136:
   			__parse_LS2C_TakeGodOfWealthAwardOK(receiver,__os__, sessionID);
   			return true;

		case 3137:
   			__parse_LS2C_TakeActivityAwardFail(receiver,__os__, sessionID);
   			return true;

		case 3138:
   			__parse_LS2C_TakeActivityAwardOK(receiver,__os__, sessionID);
   			return true;

		case 3139:
   			__parse_LS2C_TakeDayPresent4ChargeAwardFail(receiver,__os__, sessionID);
   			return true;

		case 3140:
   			__parse_LS2C_TakeDayPresent4ChargeAwardOK(receiver,__os__, sessionID);
   			return true;

		case 3141:
   			__parse_LS2C_QuerySignInTimesResult(receiver,__os__, sessionID);
   			return true;

		case 3142:
   			__parse_LS2C_SignInFail(receiver,__os__, sessionID);
   			return true;

		case 3143:
   			__parse_LS2C_SignInOK(receiver,__os__, sessionID);
   			return true;

		case 3144:
   			__parse_LS2C_QueryCntGiveCashCloseResult(receiver,__os__, sessionID);
   			return true;

		case 3145:
   			__parse_LS2C_CntGiveCashFail(receiver,__os__, sessionID);
   			return true;

		case 3146:
   			__parse_LS2C_CntGiveCashOK(receiver,__os__, sessionID);
   			return true;

		case 3147:
   			__parse_LS2C_QueryVipRescAwardResult(receiver,__os__, sessionID);
   			return true;

		case 3148:
   			__parse_LS2C_VipRescAwardFail(receiver,__os__, sessionID);
   			return true;

		case 3149:
   			__parse_LS2C_VipRescAwardOK(receiver,__os__, sessionID);
   			return true;

		case 3150:
   			__parse_LS2C_GoldBagAccelerateFail(receiver,__os__, sessionID);
   			return true;

		case 3151:
   			__parse_LS2C_GoldBagAccelerateOK(receiver,__os__, sessionID);
   			return true;

		case 3152:
   			__parse_LS2C_UseRobProtectCardFail(receiver,__os__, sessionID);
   			return true;

		case 3153:
   			__parse_LS2C_UseRobProtectCardOK(receiver,__os__, sessionID);
   			return true;

		// From 3154 on, several success ids come before their failure ids, unlike the earlier
		// pairs. Each case still names its decoder explicitly, so the order doesn't matter to the
		// switch.
		case 3154:
   			__parse_LS2C_DailyDrawOK(receiver,__os__, sessionID);
   			return true;

		case 3155:
   			__parse_LS2C_DailyDrawFail(receiver,__os__, sessionID);
   			return true;

		case 3156:
   			__parse_LS2C_RequestDailyDrawCoolSecondsOK(receiver,__os__, sessionID);
   			return true;

		case 3157:
   			__parse_LS2C_RequestDailyDrawCoolSecondsFail(receiver,__os__, sessionID);
   			return true;

		case 3158:
   			__parse_LS2C_ConvertEquipFail(receiver,__os__, sessionID);
   			return true;

		case 3159:
   			__parse_LS2C_ConvertEquipOK(receiver,__os__, sessionID);
   			return true;

		case 3160:
   			__parse_LS2C_UserBuyActionForceOK(receiver,__os__, sessionID);
   			return true;

		case 3161:
   			__parse_LS2C_UserBuyActionForceFail(receiver,__os__, sessionID);
   			return true;

		case 3162:
   			__parse_LS2C_ResetLevelDailyPlayTimesOK(receiver,__os__, sessionID);
   			return true;

		// 3163 is the highest id handled. The cases run from 3100 to 3163 without a gap.
		case 3163:
   			__parse_LS2C_ResetLevelDailyPlayTimesFail(receiver,__os__, sessionID);
   			return true;

		// Any other id, such as 3099 or 3164, returns false without reading further or calling the
		// receiver, leaving the caller to deal with that message.
		default:
			return false;
		}
	}
}
}
