/*
 * Decodes friend, house visit and room chat replies from the server and hands each to an
 * IReceiveRequest. Parse reads a short message number from a new OutStream over the buffer. One
 * __parse_ method then reads the remaining fields in the exact order the server wrote them and
 * calls the matching On_ handler with the caller's sessionID added last. Reading a field out of
 * order or skipping one shifts every later read, so each parser's sequence must stay in step with
 * the server's layout. No state is kept between calls.
 */
using VirtualWorld;

namespace protocol.FriendProto.ClientRequest{
/// <summary>
/// Decodes friend and house visit replies and dispatches them by message number to the receiver.
/// </summary>
// Message numbers: replies 3500-3523, in the order of IReceiveRequest.
public sealed class ReceiveRequest
{
	public ReceiveRequest()
	{
	}

	/// <summary>
	/// orderid and sendover are read as single bytes before the friend list, and friendlimit as an
	/// int after it. This parser passes all of them on unchanged and leaves their meaning to the
	/// receiver.
	/// </summary>
	public static void __parse_BS2C_GetMyFriendListOK(IReceiveRequest receiver,OutStream os,int sessionID){
		byte orderid = os.ReadByte();
		byte sendover = os.ReadByte();
		PtCntUserFriendList friendlist;
		METHODS.PtCntUserFriendList_Read(os, out friendlist);
		int friendlimit = os.ReadInt();
		receiver.On_BS2C_GetMyFriendListOK(orderid,sendover,friendlist,friendlimit, sessionID);
	}

	/// <summary>
	/// Unlike most failure replies here, this one carries only the error record; the list request
	/// 3400 writes no arguments to echo.
	/// </summary>
	public static void __parse_BS2C_GetMyFriendListFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		receiver.On_BS2C_GetMyFriendListFail(errinfo, sessionID);
	}

	/// <summary>
	/// For the apply, audit, add and delete pairs the failure number comes before the success
	/// number (3502 then 3503), unlike the chat replies. The case labels in Parse must keep that
	/// mapping.
	/// </summary>
	public static void __parse_BS2C_ApplyFriendFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int frienduserid = os.ReadInt();
		receiver.On_BS2C_ApplyFriendFail(errinfo,frienduserid, sessionID);
	}

	public static void __parse_BS2C_ApplyFriendOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int frienduserid = os.ReadInt();
		receiver.On_BS2C_ApplyFriendOK(frienduserid, sessionID);
	}

	/// <summary>
	/// The failure echoes applyuserid and then auditresult after the error record, in the same
	/// order C2BS_AuditFriendApply writes them.
	/// </summary>
	public static void __parse_BS2C_AuditFriendApplyFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int applyuserid = os.ReadInt();
		byte auditresult = os.ReadByte();
		receiver.On_BS2C_AuditFriendApplyFail(errinfo,applyuserid,auditresult, sessionID);
	}

	public static void __parse_BS2C_AuditFriendApplyOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int applyuserid = os.ReadInt();
		byte auditresult = os.ReadByte();
		receiver.On_BS2C_AuditFriendApplyOK(applyuserid,auditresult, sessionID);
	}

	/// <summary>
	/// NotifyAddFriend and AddFriendOK share the same body, a single PtCntUserFriendInfo read by
	/// the METHODS helper; only the message number, 3506 or 3508, tells them apart.
	/// </summary>
	public static void __parse_BS2C_NotifyAddFriend(IReceiveRequest receiver,OutStream os,int sessionID){
		PtCntUserFriendInfo friendinfo;
		METHODS.PtCntUserFriendInfo_Read(os, out friendinfo);
		receiver.On_BS2C_NotifyAddFriend(friendinfo, sessionID);
	}

	public static void __parse_BS2C_AddFriendFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int frienduserid = os.ReadInt();
		receiver.On_BS2C_AddFriendFail(errinfo,frienduserid, sessionID);
	}

	public static void __parse_BS2C_AddFriendOK(IReceiveRequest receiver,OutStream os,int sessionID){
		PtCntUserFriendInfo friendinfo;
		METHODS.PtCntUserFriendInfo_Read(os, out friendinfo);
		receiver.On_BS2C_AddFriendOK(friendinfo, sessionID);
	}

	public static void __parse_BS2C_DelFriendFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int frienduserid = os.ReadInt();
		receiver.On_BS2C_DelFriendFail(errinfo,frienduserid, sessionID);
	}

	public static void __parse_BS2C_DelFriendOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int frienduserid = os.ReadInt();
		receiver.On_BS2C_DelFriendOK(frienduserid, sessionID);
	}

	/// <summary>
	/// Numbers 3511 to 3513 carry just a friend's user id; each of these parsers reads one int and
	/// forwards it.
	/// </summary>
	public static void __parse_BS2C_NotifyPassiveDelFriend(IReceiveRequest receiver,OutStream os,int sessionID){
		int frienduserid = os.ReadInt();
		receiver.On_BS2C_NotifyPassiveDelFriend(frienduserid, sessionID);
	}

	public static void __parse_BS2C_HaveFriendLogin(IReceiveRequest receiver,OutStream os,int sessionID){
		int frienduserid = os.ReadInt();
		receiver.On_BS2C_HaveFriendLogin(frienduserid, sessionID);
	}

	public static void __parse_BS2C_HaveFriendLogout(IReceiveRequest receiver,OutStream os,int sessionID){
		int frienduserid = os.ReadInt();
		receiver.On_BS2C_HaveFriendLogout(frienduserid, sessionID);
	}

	/// <summary>
	/// The visit invite replies carry the other user's id followed by a role name string.
	/// </summary>
	public static void __parse_LS2C_OneInviteYouToVisit(IReceiveRequest receiver,OutStream os,int sessionID){
		int fromUserID = os.ReadInt();
		string fromRoleName = os.ReadString();
		receiver.On_LS2C_OneInviteYouToVisit(fromUserID,fromRoleName, sessionID);
	}

	public static void __parse_LS2C_OneRefuseYourVisitInvite(IReceiveRequest receiver,OutStream os,int sessionID){
		int toUserID = os.ReadInt();
		string toRoleName = os.ReadString();
		receiver.On_LS2C_OneRefuseYourVisitInvite(toUserID,toRoleName, sessionID);
	}

	public static void __parse_LS2C_GetVisitListInHouseFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int houseOwnerUserID = os.ReadInt();
		receiver.On_LS2C_GetVisitListInHouseFail(errinfo,houseOwnerUserID, sessionID);
	}

	/// <summary>
	/// Here the house owner id comes first, then the visitor list, then an int sendorder and a byte
	/// sendover. This order and these widths differ from the friend list reply, where both counters
	/// are bytes and come before the list.
	/// </summary>
	public static void __parse_LS2C_GetVisitListInHouseOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int houseOwnerUserID = os.ReadInt();
		PtVisitUserList visitUserList;
		METHODS.PtVisitUserList_Read(os, out visitUserList);
		int sendorder = os.ReadInt();
		byte sendover = os.ReadByte();
		receiver.On_LS2C_GetVisitListInHouseOK(houseOwnerUserID,visitUserList,sendorder,sendover, sessionID);
	}

	/// <summary>
	/// A room chat failure echoes the room owner id and the message text after the error record.
	/// </summary>
	public static void __parse_LS2C_ChatInRoomFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int roomowneruserid = os.ReadInt();
		string chatmsg = os.ReadString();
		receiver.On_LS2C_ChatInRoomFail(errinfo,roomowneruserid,chatmsg, sessionID);
	}

	public static void __parse_LS2C_ChatInRoomOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int roomowneruserid = os.ReadInt();
		string chatmsg = os.ReadString();
		receiver.On_LS2C_ChatInRoomOK(roomowneruserid,chatmsg, sessionID);
	}

	/// <summary>
	/// Two ints are read, room owner then sender, before the sender's role name and the text;
	/// swapping the two ints would hand the receiver the wrong ids without any error.
	/// </summary>
	public static void __parse_LS2C_HaveOneChatInRoom(IReceiveRequest receiver,OutStream os,int sessionID){
		int roomowneruserid = os.ReadInt();
		int senduserid = os.ReadInt();
		string sendrolename = os.ReadString();
		string chatmsg = os.ReadString();
		receiver.On_LS2C_HaveOneChatInRoom(roomowneruserid,senduserid,sendrolename,chatmsg, sessionID);
	}

	/// <summary>
	/// The failure echoes the three fields C2LS_RoomBonusGoods sent: target id, goods id, then the
	/// unique id string.
	/// </summary>
	public static void __parse_LS2C_RoomBonusGoodsFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int targetuserid = os.ReadInt();
		int roombonusgoodsid = os.ReadInt();
		string roombonusgoodsuniqueid = os.ReadString();
		receiver.On_LS2C_RoomBonusGoodsFail(errinfo,targetuserid,roombonusgoodsid,roombonusgoodsuniqueid, sessionID);
	}

	/// <summary>
	/// The success reply leaves out the goods fields and returns only the target id and an
	/// AddActionForce int.
	/// </summary>
	public static void __parse_LS2C_RoomBonusGoodsOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int targetuserid = os.ReadInt();
		int AddActionForce = os.ReadInt();
		receiver.On_LS2C_RoomBonusGoodsOK(targetuserid,AddActionForce, sessionID);
	}

	public static void __parse_LS2C_RoomOwnerBonusGoods(IReceiveRequest receiver,OutStream os,int sessionID){
		int roomowneruserid = os.ReadInt();
		int roombonusgoodsid = os.ReadInt();
		int AddActionForce = os.ReadInt();
		receiver.On_LS2C_RoomOwnerBonusGoods(roomowneruserid,roombonusgoodsid,AddActionForce, sessionID);
	}

	/// <summary>
	/// Returns true once a number from 3500 to 3523 has been dispatched and false for any other. On
	/// false no handler is called and only the number has been read.
	/// </summary>
	public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
	{
		OutStream __os__ = new OutStream(stream);
		short message_id = 0;
		message_id = __os__.ReadShort();
		switch (message_id)
		{
		case 3500:
   			__parse_BS2C_GetMyFriendListOK(receiver,__os__, sessionID);
   			return true;

		case 3501:
   			__parse_BS2C_GetMyFriendListFail(receiver,__os__, sessionID);
   			return true;

		case 3502:
   			__parse_BS2C_ApplyFriendFail(receiver,__os__, sessionID);
   			return true;

		case 3503:
   			__parse_BS2C_ApplyFriendOK(receiver,__os__, sessionID);
   			return true;

		case 3504:
   			__parse_BS2C_AuditFriendApplyFail(receiver,__os__, sessionID);
   			return true;

		case 3505:
   			__parse_BS2C_AuditFriendApplyOK(receiver,__os__, sessionID);
   			return true;

		case 3506:
   			__parse_BS2C_NotifyAddFriend(receiver,__os__, sessionID);
   			return true;

		case 3507:
   			__parse_BS2C_AddFriendFail(receiver,__os__, sessionID);
   			return true;

		case 3508:
   			__parse_BS2C_AddFriendOK(receiver,__os__, sessionID);
   			return true;

		case 3509:
   			__parse_BS2C_DelFriendFail(receiver,__os__, sessionID);
   			return true;

		case 3510:
   			__parse_BS2C_DelFriendOK(receiver,__os__, sessionID);
   			return true;

		case 3511:
   			__parse_BS2C_NotifyPassiveDelFriend(receiver,__os__, sessionID);
   			return true;

		case 3512:
   			__parse_BS2C_HaveFriendLogin(receiver,__os__, sessionID);
   			return true;

		case 3513:
   			__parse_BS2C_HaveFriendLogout(receiver,__os__, sessionID);
   			return true;

		case 3514:
   			__parse_LS2C_OneInviteYouToVisit(receiver,__os__, sessionID);
   			return true;

		case 3515:
   			__parse_LS2C_OneRefuseYourVisitInvite(receiver,__os__, sessionID);
   			return true;

		case 3516:
   			__parse_LS2C_GetVisitListInHouseFail(receiver,__os__, sessionID);
   			return true;

		case 3517:
   			__parse_LS2C_GetVisitListInHouseOK(receiver,__os__, sessionID);
   			return true;

		case 3518:
   			__parse_LS2C_ChatInRoomFail(receiver,__os__, sessionID);
   			return true;

		case 3519:
   			__parse_LS2C_ChatInRoomOK(receiver,__os__, sessionID);
   			return true;

		case 3520:
   			__parse_LS2C_HaveOneChatInRoom(receiver,__os__, sessionID);
   			return true;

		case 3521:
   			__parse_LS2C_RoomBonusGoodsFail(receiver,__os__, sessionID);
   			return true;

		case 3522:
   			__parse_LS2C_RoomBonusGoodsOK(receiver,__os__, sessionID);
   			return true;

		case 3523:
   			__parse_LS2C_RoomOwnerBonusGoods(receiver,__os__, sessionID);
   			return true;

		default:
			return false;
		}
	}
}
}
