/*
 * Decodes replies for role, garage, house and reward features and hands each one to an
 * IReceiveRequest. Parse wraps the bytes in an OutStream, reads a two-byte message number and
 * switches to the matching __parse_ method. That method reads its fields from the shared stream in
 * wire order, then makes exactly one receiver call with them and the untouched sessionID. Every
 * field is decoded before the receiver sees anything, so a message that runs out of bytes throws
 * EndOfStreamException from OutStream and no callback is made. Bytes left over after the last
 * field are not checked.
 */
using VirtualWorld;

namespace protocol.BehaviorProto.ClientRequest{
/// <summary>
/// Decodes role, garage, house and reward replies and dispatches them by message number to the receiver.
/// </summary>
// Message numbers: replies 3300-3383, in the order of IReceiveRequest.
public sealed class ReceiveRequest
{
	/// <summary>
	/// All members are static, and Parse needs no instance.
	/// </summary>
	public ReceiveRequest()
	{
	}

	/// <summary>
	/// Fail replies begin with an error record read by METHODS.PtKeyValueInfo_Read, then repeat the
	/// request's fields. Here the single opertype byte follows the record.
	/// </summary>
	public static void __parse_LS2C_SetGameOperTypeFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		// This byte is read only after PtKeyValueInfo_Read has consumed the whole record, so its
		// offset depends on how long that record was.
		byte opertype = os.ReadByte();
		receiver.On_LS2C_SetGameOperTypeFail(errinfo,opertype, sessionID);
	}

	/// <summary>
	/// Message 3301, 0x0C 0xE5, is three bytes long: the number and the opertype byte, which is
	/// passed on unchanged.
	/// </summary>
	public static void __parse_LS2C_SetGameOperTypeOK(IReceiveRequest receiver,OutStream os,int sessionID){
		byte opertype = os.ReadByte();
		receiver.On_LS2C_SetGameOperTypeOK(opertype, sessionID);
	}

	/// <summary>
	/// After the error record, the invite code is read as a two-byte unsigned length followed by
	/// that many UTF-8 bytes.
	/// </summary>
	public static void __parse_LS2C_SetInviteCodeFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		string invitecode = os.ReadString();
		receiver.On_LS2C_SetInviteCodeFail(errinfo,invitecode, sessionID);
	}

	/// <summary>
	/// The fields come in the order code, cash, gold, patch, then the goods list. The three ints
	/// take twelve bytes before METHODS.PtCntUserGoodsList_Read starts.
	/// </summary>
	public static void __parse_LS2C_SetInviteCodeOK(IReceiveRequest receiver,OutStream os,int sessionID){
		string invitecode = os.ReadString();
		int awardcash = os.ReadInt();
		int awardgold = os.ReadInt();
		int awardpatch = os.ReadInt();
		PtCntUserGoodsList awardgoodslist;
		METHODS.PtCntUserGoodsList_Read(os, out awardgoodslist);
		receiver.On_LS2C_SetInviteCodeOK(invitecode,awardcash,awardgold,awardpatch,awardgoodslist, sessionID);
	}

	/// <summary>
	/// This has the same award fields as SetInviteCodeOK, but they are led by the invited user's
	/// int id and role name string instead of the code. There is no error record.
	/// </summary>
	public static void __parse_LS2C_NotifyRecvInviteAward(IReceiveRequest receiver,OutStream os,int sessionID){
		int inviteduserid = os.ReadInt();
		string invitedrolename = os.ReadString();
		int awardcash = os.ReadInt();
		int awardgold = os.ReadInt();
		int awardpatch = os.ReadInt();
		PtCntUserGoodsList awardgoodslist;
		METHODS.PtCntUserGoodsList_Read(os, out awardgoodslist);
		receiver.On_LS2C_NotifyRecvInviteAward(inviteduserid,invitedrolename,awardcash,awardgold,awardpatch,awardgoodslist, sessionID);
	}

	/// <summary>
	/// The name is read after the error record, so the record's own length decides where the name
	/// starts.
	/// </summary>
	public static void __parse_LS2C_ChangeRoleNameFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		string newrolename = os.ReadString();
		receiver.On_LS2C_ChangeRoleNameFail(errinfo,newrolename, sessionID);
	}

	/// <summary>
	/// With a two-byte UTF-8 name the whole message is six bytes: 0x0C 0xEA, then the length 0x00
	/// 0x02, then the name.
	/// </summary>
	public static void __parse_LS2C_ChangeRoleNameOK(IReceiveRequest receiver,OutStream os,int sessionID){
		string newrolename = os.ReadString();
		receiver.On_LS2C_ChangeRoleNameOK(newrolename, sessionID);
	}

	/// <summary>
	/// The error record and the echoed modify info are decoded one after the other by METHODS
	/// readers. The modify info uses PtUserRoleModifyInfo_Read, the reader named after the writer
	/// that C2LS_ModifyRoleInfo calls.
	/// </summary>
	public static void __parse_LS2C_ModifyRoleInfoFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		PtUserRoleModifyInfo rolemodify;
		METHODS.PtUserRoleModifyInfo_Read(os, out rolemodify);
		receiver.On_LS2C_ModifyRoleInfoFail(errinfo,rolemodify, sessionID);
	}

	/// <summary>
	/// The success reply carries a whole PtCntUserRoleInfo record rather than the modify info that
	/// was sent.
	/// </summary>
	public static void __parse_LS2C_ModifyRoleInfoOK(IReceiveRequest receiver,OutStream os,int sessionID){
		PtCntUserRoleInfo userrole;
		METHODS.PtCntUserRoleInfo_Read(os, out userrole);
		receiver.On_LS2C_ModifyRoleInfoOK(userrole, sessionID);
	}

	/// <summary>
	/// In this pair the OK message, 3309, comes before the Fail, 3310, so numbers cannot be worked
	/// out from the order of the names. The money type here is a raw byte, not an EnumMoneyType.
	/// </summary>
	public static void __parse_LS2C_SetCatchlineOK(IReceiveRequest receiver,OutStream os,int sessionID){
		byte ConsumedMoneyType = os.ReadByte();
		int ConsumedMoney = os.ReadInt();
		string ReadyCatchline = os.ReadString();
		string OverTakeCatchline = os.ReadString();
		receiver.On_LS2C_SetCatchlineOK(ConsumedMoneyType,ConsumedMoney,ReadyCatchline,OverTakeCatchline, sessionID);
	}

	/// <summary>
	/// The ready line comes first, then the overtake line, the same order C2LS_SetCatchline writes
	/// them.
	/// </summary>
	public static void __parse_LS2C_SetCatchlineFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		string ReadyCatchline = os.ReadString();
		string OverTakeCatchline = os.ReadString();
		receiver.On_LS2C_SetCatchlineFail(errinfo,ReadyCatchline,OverTakeCatchline, sessionID);
	}

	/// <summary>
	/// The account and password strings are read back after the error record, in the order
	/// C2LS_BindGameAccount sends them.
	/// </summary>
	public static void __parse_LS2C_BindGameAccountFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		string bindaccount = os.ReadString();
		string bindpass = os.ReadString();
		receiver.On_LS2C_BindGameAccountFail(errinfo,bindaccount,bindpass, sessionID);
	}

	public static void __parse_LS2C_BindGameAccountOK(IReceiveRequest receiver,OutStream os,int sessionID){
		string bindaccount = os.ReadString();
		string bindpass = os.ReadString();
		receiver.On_LS2C_BindGameAccountOK(bindaccount,bindpass, sessionID);
	}

	/// <summary>
	/// commentid is a two-byte short that sits between the int user id and the message string.
	/// Reading it as an int would shift the string by two bytes.
	/// </summary>
	public static void __parse_LS2C_GiveCommentFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int visiteduserid = os.ReadInt();
		short commentid = os.ReadShort();
		string commentmsg = os.ReadString();
		receiver.On_LS2C_GiveCommentFail(errinfo,visiteduserid,commentid,commentmsg, sessionID);
	}

	/// <summary>
	/// These are the same three fields as the Fail reply without the error record: an int user id,
	/// a short comment id and a string.
	/// </summary>
	public static void __parse_LS2C_GiveCommentOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int visiteduserid = os.ReadInt();
		short commentid = os.ReadShort();
		string commentmsg = os.ReadString();
		receiver.On_LS2C_GiveCommentOK(visiteduserid,commentid,commentmsg, sessionID);
	}

	public static void __parse_LS2C_GiveHouseScoreFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int visiteduserid = os.ReadInt();
		int givescore = os.ReadInt();
		receiver.On_LS2C_GiveHouseScoreFail(errinfo,visiteduserid,givescore, sessionID);
	}

	/// <summary>
	/// The reply is three ints, twelve bytes: the user, the score given and the resulting house
	/// score.
	/// </summary>
	public static void __parse_LS2C_GiveHouseScoreOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int visiteduserid = os.ReadInt();
		int givescore = os.ReadInt();
		int housescore = os.ReadInt();
		receiver.On_LS2C_GiveHouseScoreOK(visiteduserid,givescore,housescore, sessionID);
	}

	/// <summary>
	/// The message holds a single int, with no error record and no echoed request.
	/// </summary>
	public static void __parse_LS2C_MyHouseScoreChanged(IReceiveRequest receiver,OutStream os,int sessionID){
		int housescore = os.ReadInt();
		receiver.On_LS2C_MyHouseScoreChanged(housescore, sessionID);
	}

	/// <summary>
	/// The error record is followed only by the visited user id, four bytes.
	/// </summary>
	public static void __parse_LS2C_PraiseHouseFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int visiteduserid = os.ReadInt();
		receiver.On_LS2C_PraiseHouseFail(errinfo,visiteduserid, sessionID);
	}

	/// <summary>
	/// Four ints come in the order user, praised times, gold and experience: sixteen bytes after
	/// the message number.
	/// </summary>
	public static void __parse_LS2C_PraiseHouseOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int visiteduserid = os.ReadInt();
		int praisedtimes = os.ReadInt();
		int awardgold = os.ReadInt();
		int awardexp = os.ReadInt();
		receiver.On_LS2C_PraiseHouseOK(visiteduserid,praisedtimes,awardgold,awardexp, sessionID);
	}

	public static void __parse_LS2C_MyHousePraisedTimesChanged(IReceiveRequest receiver,OutStream os,int sessionID){
		int praisedtimes = os.ReadInt();
		receiver.On_LS2C_MyHousePraisedTimesChanged(praisedtimes, sessionID);
	}

	/// <summary>
	/// Two ints follow the error record: the visited user, then the car.
	/// </summary>
	public static void __parse_LS2C_AccelerateFriendCarProduceGoldFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int visiteduserid = os.ReadInt();
		int usercarid = os.ReadInt();
		receiver.On_LS2C_AccelerateFriendCarProduceGoldFail(errinfo,visiteduserid,usercarid, sessionID);
	}

	/// <summary>
	/// The reply is five ints, twenty bytes. C_ProduceMoneyNum comes last, as it does in
	/// MyCarProduceGoldAccelerated.
	/// </summary>
	public static void __parse_LS2C_AccelerateFriendCarProduceGoldOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int visiteduserid = os.ReadInt();
		int usercarid = os.ReadInt();
		int awardgold = os.ReadInt();
		int awardexp = os.ReadInt();
		int C_ProduceMoneyNum = os.ReadInt();
		receiver.On_LS2C_AccelerateFriendCarProduceGoldOK(visiteduserid,usercarid,awardgold,awardexp,C_ProduceMoneyNum, sessionID);
	}

	/// <summary>
	/// The message is three ints: the visitor id, the car id and C_ProduceMoneyNum. It has the
	/// shape of AccelerateFriendCarProduceGoldOK without the gold and experience fields.
	/// </summary>
	public static void __parse_LS2C_MyCarProduceGoldAccelerated(IReceiveRequest receiver,OutStream os,int sessionID){
		int visiteuserid = os.ReadInt();
		int usercarid = os.ReadInt();
		int C_ProduceMoneyNum = os.ReadInt();
		receiver.On_LS2C_MyCarProduceGoldAccelerated(visiteuserid,usercarid,C_ProduceMoneyNum, sessionID);
	}

	/// <summary>
	/// An int wallpaper id is followed by its unique id string, the two fields
	/// C2LS_ChangeHouseWallPaper sent.
	/// </summary>
	public static void __parse_LS2C_ChangeHouseWallPaperFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int wallpaperid = os.ReadInt();
		string wallpaperuniqueid = os.ReadString();
		receiver.On_LS2C_ChangeHouseWallPaperFail(errinfo,wallpaperid,wallpaperuniqueid, sessionID);
	}

	/// <summary>
	/// wallpaperexpiretime arrives as a string, not a number, so any parsing of it is left to the
	/// receiver.
	/// </summary>
	public static void __parse_LS2C_ChangeHouseWallPaperOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int wallpaperid = os.ReadInt();
		string wallpaperuniqueid = os.ReadString();
		string wallpaperexpiretime = os.ReadString();
		receiver.On_LS2C_ChangeHouseWallPaperOK(wallpaperid,wallpaperuniqueid,wallpaperexpiretime, sessionID);
	}

	/// <summary>
	/// After the error record, this echoes the int goods id and unique id string that
	/// C2LS_UseRoleUpgradeGoods sent.
	/// </summary>
	public static void __parse_LS2C_UseRoleUpgradeGoodsFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int roleupgradegoodsid = os.ReadInt();
		string roleupgradegoodsuniqueid = os.ReadString();
		receiver.On_LS2C_UseRoleUpgradeGoodsFail(errinfo,roleupgradegoodsid,roleupgradegoodsuniqueid, sessionID);
	}

	/// <summary>
	/// The whole result is one list decoded by METHODS, and no ids from the request are repeated.
	/// </summary>
	public static void __parse_LS2C_UseRoleUpgradeGoodsOK(IReceiveRequest receiver,OutStream os,int sessionID){
		PtRolePropChangeList rolepropchanglist;
		METHODS.PtRolePropChangeList_Read(os, out rolepropchanglist);
		receiver.On_LS2C_UseRoleUpgradeGoodsOK(rolepropchanglist, sessionID);
	}

	/// <summary>
	/// The message holds only the error record, since request 3233 carries no fields to echo.
	/// </summary>
	public static void __parse_LS2C_GoldBagLvlUpFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		receiver.On_LS2C_GoldBagLvlUpFail(errinfo, sessionID);
	}

	/// <summary>
	/// goldBagLvl is a single byte among the ints, 4 + 1 + 4 + 4 + 4, so seventeen bytes follow the
	/// message number.
	/// </summary>
	public static void __parse_LS2C_GoldBagLvlUpOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int consumedGold = os.ReadInt();
		byte goldBagLvl = os.ReadByte();
		int c_GoldBagMax = os.ReadInt();
		int c_GoldBagUpdNeed = os.ReadInt();
		int c_NextLevelBagMax = os.ReadInt();
		receiver.On_LS2C_GoldBagLvlUpOK(consumedGold,goldBagLvl,c_GoldBagMax,c_GoldBagUpdNeed,c_NextLevelBagMax, sessionID);
	}

	/// <summary>
	/// The push setting is echoed in request order: the openit byte, the device token, then the
	/// language.
	/// </summary>
	public static void __parse_LS2C_SetIosNotifyPushFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		byte openit = os.ReadByte();
		string deviceToken = os.ReadString();
		string lang = os.ReadString();
		receiver.On_LS2C_SetIosNotifyPushFail(errinfo,openit,deviceToken,lang, sessionID);
	}

	public static void __parse_LS2C_SetIosNotifyPushOK(IReceiveRequest receiver,OutStream os,int sessionID){
		byte openit = os.ReadByte();
		string deviceToken = os.ReadString();
		string lang = os.ReadString();
		receiver.On_LS2C_SetIosNotifyPushOK(openit,deviceToken,lang, sessionID);
	}

	/// <summary>
	/// Only the error record follows the message number.
	/// </summary>
	public static void __parse_LS2C_GetInviteCodeUsedNumFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		receiver.On_LS2C_GetInviteCodeUsedNumFail(errinfo, sessionID);
	}

	/// <summary>
	/// Two ints come first, then a list decoded by METHODS.PtInviteValueList_Read. That reader
	/// decides how many entries the list holds; no count is read here.
	/// </summary>
	public static void __parse_LS2C_GetInviteCodeUserNumOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int userid = os.ReadInt();
		int invitecodeusednum = os.ReadInt();
		PtInviteValueList receveawardlist;
		METHODS.PtInviteValueList_Read(os, out receveawardlist);
		receiver.On_LS2C_GetInviteCodeUserNumOK(userid,invitecodeusednum,receveawardlist, sessionID);
	}

	/// <summary>
	/// After the error record comes the used-count int that C2LS_ClickReceiveInviteAward sent.
	/// </summary>
	public static void __parse_LS2C_ClickReceiveInviteAwardFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int invitecodeusednum = os.ReadInt();
		receiver.On_LS2C_ClickReceiveInviteAwardFail(errinfo,invitecodeusednum, sessionID);
	}

	/// <summary>
	/// awardgoodsinfo is one string rather than a decoded goods list, so any structure inside it is
	/// for the receiver to parse.
	/// </summary>
	public static void __parse_LS2C_ClickReceiveInviteAwardOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int userid = os.ReadInt();
		int invitecodeusednum = os.ReadInt();
		string awardgoodsinfo = os.ReadString();
		receiver.On_LS2C_ClickReceiveInviteAwardOK(userid,invitecodeusednum,awardgoodsinfo, sessionID);
	}

	/// <summary>
	/// The message is two ints with no error record.
	/// </summary>
	public static void __parse_LS2C_NotifyInviteCodeUsed(IReceiveRequest receiver,OutStream os,int sessionID){
		int inviteduserid = os.ReadInt();
		int invitecodeusednum = os.ReadInt();
		receiver.On_LS2C_NotifyInviteCodeUsed(inviteduserid,invitecodeusednum, sessionID);
	}

	public static void __parse_LS2C_GetContinuousLoginNumFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		receiver.On_LS2C_GetContinuousLoginNumFail(errinfo, sessionID);
	}

	/// <summary>
	/// The layout follows GetInviteCodeUserNumOK: a user id, a count, then a list decoded by
	/// METHODS, here a PtLoginValueList.
	/// </summary>
	public static void __parse_LS2C_GetContinuousLoginNumOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int userid = os.ReadInt();
		int continuousloginnum = os.ReadInt();
		PtLoginValueList awardlist;
		METHODS.PtLoginValueList_Read(os, out awardlist);
		receiver.On_LS2C_GetContinuousLoginNumOK(userid,continuousloginnum,awardlist, sessionID);
	}

	/// <summary>
	/// The error record is followed by the login count that the request sent as an int.
	/// </summary>
	public static void __parse_LS2C_GetContinuousLoginAwardFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int continuousloginnum = os.ReadInt();
		receiver.On_LS2C_GetContinuousLoginAwardFail(errinfo,continuousloginnum, sessionID);
	}

	/// <summary>
	/// The reply is four ints, sixteen bytes: the user, the login count, the award item id and the
	/// award number.
	/// </summary>
	public static void __parse_LS2C_GetContinuousLoginAwardOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int userid = os.ReadInt();
		int continuousloginnum = os.ReadInt();
		int awarditemid = os.ReadInt();
		int awardnum = os.ReadInt();
		receiver.On_LS2C_GetContinuousLoginAwardOK(userid,continuousloginnum,awarditemid,awardnum, sessionID);
	}

	/// <summary>
	/// Equip failures echo the car id, item id and unique id in request order. 3341 and 3343 differ
	/// only in the message number.
	/// </summary>
	public static void __parse_LS2C_CarAssembleEquipFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int usercarid = os.ReadInt();
		int equipmentitemid = os.ReadInt();
		string equipmentitemuniqueid = os.ReadString();
		receiver.On_LS2C_CarAssembleEquipFail(errinfo,usercarid,equipmentitemid,equipmentitemuniqueid, sessionID);
	}

	/// <summary>
	/// Success returns the car id and a whole equipment record, decoded by
	/// METHODS.PtCntUserCarEquipInfo_Read, rather than the item that was sent.
	/// </summary>
	public static void __parse_LS2C_CarAssembleEquipOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int usercarid = os.ReadInt();
		PtCntUserCarEquipInfo carequip;
		METHODS.PtCntUserCarEquipInfo_Read(os, out carequip);
		receiver.On_LS2C_CarAssembleEquipOK(usercarid,carequip, sessionID);
	}

	public static void __parse_LS2C_CarRemoveEquipFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int usercarid = os.ReadInt();
		int equipmentitemid = os.ReadInt();
		string equipmentitemuniqueid = os.ReadString();
		receiver.On_LS2C_CarRemoveEquipFail(errinfo,usercarid,equipmentitemid,equipmentitemuniqueid, sessionID);
	}

	/// <summary>
	/// Unlike assembly, removal success echoes the request's own three fields and no equipment
	/// record.
	/// </summary>
	public static void __parse_LS2C_CarRemoveEquipOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int usercarid = os.ReadInt();
		int equipmentitemid = os.ReadInt();
		string equipmentitemuniqueid = os.ReadString();
		receiver.On_LS2C_CarRemoveEquipOK(usercarid,equipmentitemid,equipmentitemuniqueid, sessionID);
	}

	/// <summary>
	/// The error record is followed by the car id, the target card goods id, and then a key-value
	/// list of the chosen cards, read last.
	/// </summary>
	public static void __parse_LS2C_CarStarUpCardMixFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int usercarid = os.ReadInt();
		int targetCardGoodsID = os.ReadInt();
		PtIntKeyValueList selectCardList;
		METHODS.PtIntKeyValueList_Read(os, out selectCardList);
		receiver.On_LS2C_CarStarUpCardMixFail(errinfo,usercarid,targetCardGoodsID,selectCardList, sessionID);
	}

	/// <summary>
	/// The car id and target card id come as ints, then the new card's unique id as a string.
	/// </summary>
	public static void __parse_LS2C_CarStarUpCardMixOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int usercarid = os.ReadInt();
		int targetCardGoodsID = os.ReadInt();
		string targetCardUniqueID = os.ReadString();
		receiver.On_LS2C_CarStarUpCardMixOK(usercarid,targetCardGoodsID,targetCardUniqueID, sessionID);
	}

	/// <summary>
	/// For star cards, 3347 is the OK and 3348 the Fail. Several later pairs also put OK before
	/// Fail.
	/// </summary>
	public static void __parse_LS2C_StarCardUpLevelOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int targetCardGoodsID = os.ReadInt();
		string targetCardUniqueID = os.ReadString();
		receiver.On_LS2C_StarCardUpLevelOK(targetCardGoodsID,targetCardUniqueID, sessionID);
	}

	/// <summary>
	/// Only the selected cards come back with the error, as a PtIntKeyValueList. No car id or
	/// target id is read.
	/// </summary>
	public static void __parse_LS2C_StarCardUpLevelFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		PtIntKeyValueList selectCardList;
		METHODS.PtIntKeyValueList_Read(os, out selectCardList);
		receiver.On_LS2C_StarCardUpLevelFail(errinfo,selectCardList, sessionID);
	}

	/// <summary>
	/// The reply is two ints: the car id and the star level reached.
	/// </summary>
	public static void __parse_LS2C_RacingCarUpStarLevelOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int usercarid = os.ReadInt();
		int UpToStarLevel = os.ReadInt();
		receiver.On_LS2C_RacingCarUpStarLevelOK(usercarid,UpToStarLevel, sessionID);
	}

	/// <summary>
	/// Only the car id follows the error record, as the request sent nothing else.
	/// </summary>
	public static void __parse_LS2C_RacingCarUpStarLevelFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int usercarid = os.ReadInt();
		receiver.On_LS2C_RacingCarUpStarLevelFail(errinfo,usercarid, sessionID);
	}

	/// <summary>
	/// Three ints are read in order: draws left, total draws allowed, and seconds of cooldown left.
	/// </summary>
	public static void __parse_LS2C_GetOnlineTimeAwardStateOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int LeftDrawTimes = os.ReadInt();
		int CanDrawTotalTimes = os.ReadInt();
		int LeftCoolSeconds = os.ReadInt();
		receiver.On_LS2C_GetOnlineTimeAwardStateOK(LeftDrawTimes,CanDrawTotalTimes,LeftCoolSeconds, sessionID);
	}

	/// <summary>
	/// The message holds only the error record, since state request 3215 has no fields.
	/// </summary>
	public static void __parse_LS2C_GetOnlineTimeAwardStateFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		receiver.On_LS2C_GetOnlineTimeAwardStateFail(errinfo, sessionID);
	}

	/// <summary>
	/// The message holds only the error record, for the request 3216, which has no arguments.
	/// </summary>
	public static void __parse_LS2C_GetOnlineTimeRewardFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		receiver.On_LS2C_GetOnlineTimeRewardFail(errinfo, sessionID);
	}

	/// <summary>
	/// The reply starts with the same three ints as GetOnlineTimeAwardStateOK, then four award
	/// ints. That makes 28 bytes before the goods list, which is read last.
	/// </summary>
	public static void __parse_LS2C_GetOnlineTimeRewardOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int LeftDrawTimes = os.ReadInt();
		int CanDrawTotalTimes = os.ReadInt();
		int LeftCoolSeconds = os.ReadInt();
		int awardCash = os.ReadInt();
		int awardGold = os.ReadInt();
		int awardPatch = os.ReadInt();
		int awardRoleExp = os.ReadInt();
		PtCntUserGoodsList awardGoodsList;
		METHODS.PtCntUserGoodsList_Read(os, out awardGoodsList);
		receiver.On_LS2C_GetOnlineTimeRewardOK(LeftDrawTimes,CanDrawTotalTimes,LeftCoolSeconds,awardCash,awardGold,awardPatch,awardRoleExp,awardGoodsList, sessionID);
	}

	/// <summary>
	/// The message is a lone int, with no error record.
	/// </summary>
	public static void __parse_LS2C_CanGetOnlineTimeReward(IReceiveRequest receiver,OutStream os,int sessionID){
		int CurrCanDrawTimes = os.ReadInt();
		receiver.On_LS2C_CanGetOnlineTimeReward(CurrCanDrawTimes, sessionID);
	}

	/// <summary>
	/// The message holds only the error record, since request 3234 carries no fields.
	/// </summary>
	public static void __parse_LS2C_GetContinuousLoginDailyAwardFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		receiver.On_LS2C_GetContinuousLoginDailyAwardFail(errinfo, sessionID);
	}

	/// <summary>
	/// Four award ints are followed by the goods list. This matches the award tail of
	/// GetOnlineTimeRewardOK without its three state ints.
	/// </summary>
	public static void __parse_LS2C_GetContinuousLoginDailyAwardOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int AwardCash = os.ReadInt();
		int AwardGold = os.ReadInt();
		int AwardPatch = os.ReadInt();
		int AwardRoleExp = os.ReadInt();
		PtCntUserGoodsList AwardGoodsList;
		METHODS.PtCntUserGoodsList_Read(os, out AwardGoodsList);
		receiver.On_LS2C_GetContinuousLoginDailyAwardOK(AwardCash,AwardGold,AwardPatch,AwardRoleExp,AwardGoodsList, sessionID);
	}

	/// <summary>
	/// The error record is followed by the one car id int from request 3217.
	/// </summary>
	public static void __parse_LS2C_CarChangeAloneFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int usercarid = os.ReadInt();
		receiver.On_LS2C_CarChangeAloneFail(errinfo,usercarid, sessionID);
	}

	/// <summary>
	/// The message holds only the car id, four bytes.
	/// </summary>
	public static void __parse_LS2C_CarChangeAloneOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int usercarid = os.ReadInt();
		receiver.On_LS2C_CarChangeAloneOK(usercarid, sessionID);
	}

	/// <summary>
	/// After the error record, this echoes the role id int and unique id string from request 3218.
	/// </summary>
	public static void __parse_LS2C_RacingRoleChangeFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int racingroleid = os.ReadInt();
		string racingroleuniqueid = os.ReadString();
		receiver.On_LS2C_RacingRoleChangeFail(errinfo,racingroleid,racingroleuniqueid, sessionID);
	}

	/// <summary>
	/// These are the same two fields as the Fail reply, without the error record.
	/// </summary>
	public static void __parse_LS2C_RacingRoleChangeOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int racingroleid = os.ReadInt();
		string racingroleuniqueid = os.ReadString();
		receiver.On_LS2C_RacingRoleChangeOK(racingroleid,racingroleuniqueid, sessionID);
	}

	/// <summary>
	/// After the error record, the apparel type byte comes first, then the int id and the unique id
	/// string, in the order C2LS_ApparelChange writes them.
	/// </summary>
	public static void __parse_LS2C_ApparelChangeFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		byte appareltype = os.ReadByte();
		int apparelid = os.ReadInt();
		string appareluniqueid = os.ReadString();
		receiver.On_LS2C_ApparelChangeFail(errinfo,appareltype,apparelid,appareluniqueid, sessionID);
	}

	public static void __parse_LS2C_ApparelChangeOK(IReceiveRequest receiver,OutStream os,int sessionID){
		byte appareltype = os.ReadByte();
		int apparelid = os.ReadInt();
		string appareluniqueid = os.ReadString();
		receiver.On_LS2C_ApparelChangeOK(appareltype,apparelid,appareluniqueid, sessionID);
	}

	/// <summary>
	/// Two ints are followed by two flags, and each flag takes one byte, not four.
	/// </summary>
	public static void __parse_LS2C_RequestComposeRacingCarOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int caritemid = os.ReadInt();
		int ConsumedPatch = os.ReadInt();
		byte C_HasCarStarLevelTitle = os.ReadByte();
		byte C_HasCarLevelTitle = os.ReadByte();
		receiver.On_LS2C_RequestComposeRacingCarOK(caritemid,ConsumedPatch,C_HasCarStarLevelTitle,C_HasCarLevelTitle, sessionID);
	}

	/// <summary>
	/// The error record comes first, then caritemid, the single int of request 3220.
	/// </summary>
	public static void __parse_LS2C_RequestComposeRacingCarFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int caritemid = os.ReadInt();
		receiver.On_LS2C_RequestComposeRacingCarFail(errinfo,caritemid, sessionID);
	}

	/// <summary>
	/// The reply is four ints: the car, the new level, the gold spent and the patch spent.
	/// </summary>
	public static void __parse_LS2C_RequestUpLevelRacingCarOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int usercarid = os.ReadInt();
		int level = os.ReadInt();
		int consumedgold = os.ReadInt();
		int consumedpatch = os.ReadInt();
		receiver.On_LS2C_RequestUpLevelRacingCarOK(usercarid,level,consumedgold,consumedpatch, sessionID);
	}

	/// <summary>
	/// The error record is followed by the car id sent in request 3221.
	/// </summary>
	public static void __parse_LS2C_RequestUpLevelRacingCarFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int usercarid = os.ReadInt();
		receiver.On_LS2C_RequestUpLevelRacingCarFail(errinfo,usercarid, sessionID);
	}

	/// <summary>
	/// The message holds only the icon string, and an empty icon arrives as the length bytes 0x00
	/// 0x00.
	/// </summary>
	public static void __parse_LS2C_RequestChangeRolePhotoOK(IReceiveRequest receiver,OutStream os,int sessionID){
		string newicon = os.ReadString();
		receiver.On_LS2C_RequestChangeRolePhotoOK(newicon, sessionID);
	}

	/// <summary>
	/// The error record is followed by the icon string from request 3222.
	/// </summary>
	public static void __parse_LS2C_RequestChangeRolePhotoFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		string newicon = os.ReadString();
		receiver.On_LS2C_RequestChangeRolePhotoFail(errinfo,newicon, sessionID);
	}

	/// <summary>
	/// The reply is two ints: the target user and the count given so far.
	/// </summary>
	public static void __parse_LS2C_GiveActionForceToFriendOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int targetuserid = os.ReadInt();
		int CurrGivenNums = os.ReadInt();
		receiver.On_LS2C_GiveActionForceToFriendOK(targetuserid,CurrGivenNums, sessionID);
	}

	/// <summary>
	/// The error record is followed by the target user id, and no count is read on failure.
	/// </summary>
	public static void __parse_LS2C_GiveActionForceToFriendFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int targetuserid = os.ReadInt();
		receiver.On_LS2C_GiveActionForceToFriendFail(errinfo,targetuserid, sessionID);
	}

	/// <summary>
	/// METHODS.EnumMoneyType_Read decodes the money type. ConsumedNum is then read as a
	/// length-prefixed string here, while the colour replies read it as a four-byte int.
	/// </summary>
	public static void __parse_LS2C_ChangeRacingCarNickNameOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int usercarid = os.ReadInt();
		string NewNickName = os.ReadString();
		EnumMoneyType ConsumedMoneyType;
		METHODS.EnumMoneyType_Read(os, out ConsumedMoneyType);
		string ConsumedNum = os.ReadString();
		receiver.On_LS2C_ChangeRacingCarNickNameOK(usercarid,NewNickName,ConsumedMoneyType,ConsumedNum, sessionID);
	}

	/// <summary>
	/// The error record is followed by the car id and then the nickname string. The money type and
	/// cost appear only on success.
	/// </summary>
	public static void __parse_LS2C_ChangeRacingCarNickNameFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int usercarid = os.ReadInt();
		string NewNickName = os.ReadString();
		receiver.On_LS2C_ChangeRacingCarNickNameFail(errinfo,usercarid,NewNickName, sessionID);
	}

	/// <summary>
	/// The car id and colour ints come first, then the money type through METHODS, then ConsumedNum
	/// as an int.
	/// </summary>
	public static void __parse_LS2C_ChangeRacingCarColorOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int usercarid = os.ReadInt();
		int NewColor = os.ReadInt();
		EnumMoneyType ConsumedMoneyType;
		// EnumMoneyType_Read sits between two ints, so the number of bytes it consumes sets where
		// ConsumedNum begins.
		METHODS.EnumMoneyType_Read(os, out ConsumedMoneyType);
		int ConsumedNum = os.ReadInt();
		receiver.On_LS2C_ChangeRacingCarColorOK(usercarid,NewColor,ConsumedMoneyType,ConsumedNum, sessionID);
	}

	/// <summary>
	/// The error record is followed by the car id and colour, the two ints of request 3229. No cost
	/// is read.
	/// </summary>
	public static void __parse_LS2C_ChangeRacingCarColorFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int usercarid = os.ReadInt();
		int NewColor = os.ReadInt();
		receiver.On_LS2C_ChangeRacingCarColorFail(errinfo,usercarid,NewColor, sessionID);
	}

	/// <summary>
	/// This has the same layout as ChangeRacingCarColorOK, and only the message number, 3376
	/// against 3374, tells them apart.
	/// </summary>
	public static void __parse_LS2C_RandomRacingCarColorOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int usercarid = os.ReadInt();
		int NewColor = os.ReadInt();
		EnumMoneyType ConsumedMoneyType;
		METHODS.EnumMoneyType_Read(os, out ConsumedMoneyType);
		int ConsumedNum = os.ReadInt();
		receiver.On_LS2C_RandomRacingCarColorOK(usercarid,NewColor,ConsumedMoneyType,ConsumedNum, sessionID);
	}

	/// <summary>
	/// The echoed flag is the canconsumecash byte that C2LS_RandomRacingCarColor sent, and no
	/// colour is read.
	/// </summary>
	public static void __parse_LS2C_RandomRacingCarColorFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int usercarid = os.ReadInt();
		byte canconsumecash = os.ReadByte();
		receiver.On_LS2C_RandomRacingCarColorFail(errinfo,usercarid,canconsumecash, sessionID);
	}

	/// <summary>
	/// Three ints are followed by the ignoreCoolTime byte, thirteen bytes after the message number.
	/// </summary>
	public static void __parse_LS2C_CollectMoneyFromShowCarOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int usercarid = os.ReadInt();
		int getgold = os.ReadInt();
		int CoolTimes = os.ReadInt();
		byte ignoreCoolTime = os.ReadByte();
		receiver.On_LS2C_CollectMoneyFromShowCarOK(usercarid,getgold,CoolTimes,ignoreCoolTime, sessionID);
	}

	/// <summary>
	/// The car id comes first, then the flag byte, the order C2LS_CollectMoneyFromShowCar writes
	/// them.
	/// </summary>
	public static void __parse_LS2C_CollectMoneyFromShowCarFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int usercarid = os.ReadInt();
		byte ignoreCoolTime = os.ReadByte();
		receiver.On_LS2C_CollectMoneyFromShowCarFail(errinfo,usercarid,ignoreCoolTime, sessionID);
	}

	/// <summary>
	/// Two lists follow the error record, shown first and unshown second, matching the order
	/// C2LS_ShowAndUnShowCar writes them.
	/// </summary>
	public static void __parse_LS2C_ShowAndUnShowCarFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		PtIntKeyValueList showusercaridlist;
		METHODS.PtIntKeyValueList_Read(os, out showusercaridlist);
		PtIntKeyValueList unshowusercaridlist;
		METHODS.PtIntKeyValueList_Read(os, out unshowusercaridlist);
		receiver.On_LS2C_ShowAndUnShowCarFail(errinfo,showusercaridlist,unshowusercaridlist, sessionID);
	}

	/// <summary>
	/// Success sends back one combined list of car state changes instead of the two lists that were
	/// sent.
	/// </summary>
	public static void __parse_LS2C_ShowAndUnShowCarOK(IReceiveRequest receiver,OutStream os,int sessionID){
		PtIntKeyValueList usercarstatechangelist;
		METHODS.PtIntKeyValueList_Read(os, out usercarstatechangelist);
		receiver.On_LS2C_ShowAndUnShowCarOK(usercarstatechangelist, sessionID);
	}

	/// <summary>
	/// The error record is followed by the goods id int and unique id string from request 3235.
	/// </summary>
	public static void __parse_LS2C_UseItemEnergyFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int goodsid = os.ReadInt();
		string uniqueid = os.ReadString();
		receiver.On_LS2C_UseItemEnergyFail(errinfo,goodsid,uniqueid, sessionID);
	}

	/// <summary>
	/// The fields are the goods id, the unique id, and then the action force added, as an int.
	/// </summary>
	public static void __parse_LS2C_UseItemEnergyOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int goodsid = os.ReadInt();
		string uniqueid = os.ReadString();
		int AddActionForce = os.ReadInt();
		receiver.On_LS2C_UseItemEnergyOK(goodsid,uniqueid,AddActionForce, sessionID);
	}

	/// <summary>
	/// Returns true once a known message has been decoded and its callback has returned. For any
	/// other number it returns false after reading only the first two bytes.
	/// </summary>
	public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
	{
		// A stream shorter than two bytes makes ReadShort throw EndOfStreamException before any
		// case is chosen. A null array throws NullReferenceException on the first read.
		OutStream __os__ = new OutStream(stream);
		// The variable starts at 0 and is overwritten by the first read, and 0 matches no case.
		short message_id = 0;
		// The number is big-endian, so the bytes 0x0C 0xE4 give 3300, the first case below.
		message_id = __os__.ReadShort();
		// Each case calls one decoder and then returns true. If the receiver throws, the exception
		// leaves Parse instead.
		switch (message_id)
		{
		case 3300:
   			// Each decoder gets the same OutStream, already past the two-byte number, so its first
   			// read is the message's first field.
   			__parse_LS2C_SetGameOperTypeFail(receiver,__os__, sessionID);
   			return true;

		case 3301:
   			__parse_LS2C_SetGameOperTypeOK(receiver,__os__, sessionID);
   			return true;

		case 3302:
   			__parse_LS2C_SetInviteCodeFail(receiver,__os__, sessionID);
   			return true;

		case 3303:
   			__parse_LS2C_SetInviteCodeOK(receiver,__os__, sessionID);
   			return true;

		case 3304:
   			__parse_LS2C_NotifyRecvInviteAward(receiver,__os__, sessionID);
   			return true;

		case 3305:
   			__parse_LS2C_ChangeRoleNameFail(receiver,__os__, sessionID);
   			return true;

		case 3306:
   			__parse_LS2C_ChangeRoleNameOK(receiver,__os__, sessionID);
   			return true;

		case 3307:
   			__parse_LS2C_ModifyRoleInfoFail(receiver,__os__, sessionID);
   			return true;

		case 3308:
   			__parse_LS2C_ModifyRoleInfoOK(receiver,__os__, sessionID);
   			return true;

		case 3309:
   			__parse_LS2C_SetCatchlineOK(receiver,__os__, sessionID);
   			return true;

		case 3310:
   			__parse_LS2C_SetCatchlineFail(receiver,__os__, sessionID);
   			return true;

		case 3311:
   			__parse_LS2C_BindGameAccountFail(receiver,__os__, sessionID);
   			return true;

		case 3312:
   			__parse_LS2C_BindGameAccountOK(receiver,__os__, sessionID);
   			return true;

		case 3313:
   			__parse_LS2C_GiveCommentFail(receiver,__os__, sessionID);
   			return true;

		case 3314:
   			__parse_LS2C_GiveCommentOK(receiver,__os__, sessionID);
   			return true;

		case 3315:
   			__parse_LS2C_GiveHouseScoreFail(receiver,__os__, sessionID);
   			return true;

		case 3316:
   			__parse_LS2C_GiveHouseScoreOK(receiver,__os__, sessionID);
   			return true;

		case 3317:
   			__parse_LS2C_MyHouseScoreChanged(receiver,__os__, sessionID);
   			return true;

		case 3318:
   			__parse_LS2C_PraiseHouseFail(receiver,__os__, sessionID);
   			return true;

		case 3319:
   			__parse_LS2C_PraiseHouseOK(receiver,__os__, sessionID);
   			return true;

		case 3320:
   			__parse_LS2C_MyHousePraisedTimesChanged(receiver,__os__, sessionID);
   			return true;

		case 3321:
   			__parse_LS2C_AccelerateFriendCarProduceGoldFail(receiver,__os__, sessionID);
   			return true;

		case 3322:
   			__parse_LS2C_AccelerateFriendCarProduceGoldOK(receiver,__os__, sessionID);
   			return true;

		case 3323:
   			__parse_LS2C_MyCarProduceGoldAccelerated(receiver,__os__, sessionID);
   			return true;

		case 3324:
   			__parse_LS2C_ChangeHouseWallPaperFail(receiver,__os__, sessionID);
   			return true;

		case 3325:
   			__parse_LS2C_ChangeHouseWallPaperOK(receiver,__os__, sessionID);
   			return true;

		case 3326:
   			__parse_LS2C_UseRoleUpgradeGoodsFail(receiver,__os__, sessionID);
   			return true;

		case 3327:
   			__parse_LS2C_UseRoleUpgradeGoodsOK(receiver,__os__, sessionID);
   			return true;

		case 3328:
   			__parse_LS2C_GoldBagLvlUpFail(receiver,__os__, sessionID);
   			return true;

		case 3329:
   			__parse_LS2C_GoldBagLvlUpOK(receiver,__os__, sessionID);
   			return true;

		case 3330:
   			__parse_LS2C_SetIosNotifyPushFail(receiver,__os__, sessionID);
   			return true;

		case 3331:
   			__parse_LS2C_SetIosNotifyPushOK(receiver,__os__, sessionID);
   			return true;

		case 3332:
   			__parse_LS2C_GetInviteCodeUsedNumFail(receiver,__os__, sessionID);
   			return true;

		case 3333:
   			__parse_LS2C_GetInviteCodeUserNumOK(receiver,__os__, sessionID);
   			return true;

		case 3334:
   			__parse_LS2C_ClickReceiveInviteAwardFail(receiver,__os__, sessionID);
   			return true;

		case 3335:
   			__parse_LS2C_ClickReceiveInviteAwardOK(receiver,__os__, sessionID);
   			return true;

		case 3336:
   			__parse_LS2C_NotifyInviteCodeUsed(receiver,__os__, sessionID);
   			return true;

		case 3337:
   			__parse_LS2C_GetContinuousLoginNumFail(receiver,__os__, sessionID);
   			return true;

		case 3338:
   			__parse_LS2C_GetContinuousLoginNumOK(receiver,__os__, sessionID);
   			return true;

		case 3339:
   			__parse_LS2C_GetContinuousLoginAwardFail(receiver,__os__, sessionID);
   			return true;

		case 3340:
   			__parse_LS2C_GetContinuousLoginAwardOK(receiver,__os__, sessionID);
   			return true;

		case 3341:
   			__parse_LS2C_CarAssembleEquipFail(receiver,__os__, sessionID);
   			return true;

		case 3342:
   			__parse_LS2C_CarAssembleEquipOK(receiver,__os__, sessionID);
   			return true;

		case 3343:
   			__parse_LS2C_CarRemoveEquipFail(receiver,__os__, sessionID);
   			return true;

		case 3344:
   			__parse_LS2C_CarRemoveEquipOK(receiver,__os__, sessionID);
   			return true;

		case 3345:
   			__parse_LS2C_CarStarUpCardMixFail(receiver,__os__, sessionID);
   			return true;

		case 3346:
   			__parse_LS2C_CarStarUpCardMixOK(receiver,__os__, sessionID);
   			return true;

		case 3347:
   			__parse_LS2C_StarCardUpLevelOK(receiver,__os__, sessionID);
   			return true;

		case 3348:
   			__parse_LS2C_StarCardUpLevelFail(receiver,__os__, sessionID);
   			return true;

		case 3349:
   			__parse_LS2C_RacingCarUpStarLevelOK(receiver,__os__, sessionID);
   			return true;

		case 3350:
   			__parse_LS2C_RacingCarUpStarLevelFail(receiver,__os__, sessionID);
   			return true;

		case 3351:
   			__parse_LS2C_GetOnlineTimeAwardStateOK(receiver,__os__, sessionID);
   			return true;

		case 3352:
   			__parse_LS2C_GetOnlineTimeAwardStateFail(receiver,__os__, sessionID);
   			return true;

		case 3353:
   			__parse_LS2C_GetOnlineTimeRewardFail(receiver,__os__, sessionID);
   			return true;

		case 3354:
   			__parse_LS2C_GetOnlineTimeRewardOK(receiver,__os__, sessionID);
   			return true;

		case 3355:
   			__parse_LS2C_CanGetOnlineTimeReward(receiver,__os__, sessionID);
   			return true;

		case 3356:
   			__parse_LS2C_GetContinuousLoginDailyAwardFail(receiver,__os__, sessionID);
   			return true;

		case 3357:
   			__parse_LS2C_GetContinuousLoginDailyAwardOK(receiver,__os__, sessionID);
   			return true;

		case 3358:
   			__parse_LS2C_CarChangeAloneFail(receiver,__os__, sessionID);
   			return true;

		case 3359:
   			__parse_LS2C_CarChangeAloneOK(receiver,__os__, sessionID);
   			return true;

		case 3360:
   			__parse_LS2C_RacingRoleChangeFail(receiver,__os__, sessionID);
   			return true;

		case 3361:
   			__parse_LS2C_RacingRoleChangeOK(receiver,__os__, sessionID);
   			return true;

		case 3362:
   			__parse_LS2C_ApparelChangeFail(receiver,__os__, sessionID);
   			return true;

		case 3363:
   			__parse_LS2C_ApparelChangeOK(receiver,__os__, sessionID);
   			return true;

		case 3364:
   			__parse_LS2C_RequestComposeRacingCarOK(receiver,__os__, sessionID);
   			return true;

		case 3365:
   			__parse_LS2C_RequestComposeRacingCarFail(receiver,__os__, sessionID);
   			return true;

		case 3366:
   			__parse_LS2C_RequestUpLevelRacingCarOK(receiver,__os__, sessionID);
   			return true;

		case 3367:
   			__parse_LS2C_RequestUpLevelRacingCarFail(receiver,__os__, sessionID);
   			return true;

		case 3368:
   			__parse_LS2C_RequestChangeRolePhotoOK(receiver,__os__, sessionID);
   			return true;

		case 3369:
   			__parse_LS2C_RequestChangeRolePhotoFail(receiver,__os__, sessionID);
   			return true;

		case 3370:
   			__parse_LS2C_GiveActionForceToFriendOK(receiver,__os__, sessionID);
   			return true;

		case 3371:
   			__parse_LS2C_GiveActionForceToFriendFail(receiver,__os__, sessionID);
   			return true;

		case 3372:
   			__parse_LS2C_ChangeRacingCarNickNameOK(receiver,__os__, sessionID);
   			return true;

		case 3373:
   			__parse_LS2C_ChangeRacingCarNickNameFail(receiver,__os__, sessionID);
   			return true;

		case 3374:
   			__parse_LS2C_ChangeRacingCarColorOK(receiver,__os__, sessionID);
   			return true;

		case 3375:
   			__parse_LS2C_ChangeRacingCarColorFail(receiver,__os__, sessionID);
   			return true;

		case 3376:
   			__parse_LS2C_RandomRacingCarColorOK(receiver,__os__, sessionID);
   			return true;

		case 3377:
   			__parse_LS2C_RandomRacingCarColorFail(receiver,__os__, sessionID);
   			return true;

		case 3378:
   			__parse_LS2C_CollectMoneyFromShowCarOK(receiver,__os__, sessionID);
   			return true;

		case 3379:
   			__parse_LS2C_CollectMoneyFromShowCarFail(receiver,__os__, sessionID);
   			return true;

		case 3380:
   			__parse_LS2C_ShowAndUnShowCarFail(receiver,__os__, sessionID);
   			return true;

		case 3381:
   			__parse_LS2C_ShowAndUnShowCarOK(receiver,__os__, sessionID);
   			return true;

		case 3382:
   			__parse_LS2C_UseItemEnergyFail(receiver,__os__, sessionID);
   			return true;

		case 3383:
   			__parse_LS2C_UseItemEnergyOK(receiver,__os__, sessionID);
   			return true;

		// Numbers outside 3300 to 3383 land here. Nothing is called on the receiver, and the
		// cursor is left just past the number.
		default:
			return false;
		}
	}
}
}
