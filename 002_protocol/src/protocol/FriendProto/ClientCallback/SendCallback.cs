/*
 * Encodes friend and house visit requests as byte arrays ready to send. Each static method creates
 * a fresh InStream, writes its fixed short message number, then writes its arguments in parameter
 * order and returns the bytes. No state is kept between calls, so the methods can be called in any
 * order.
 */
using VirtualWorld;

namespace protocol.FriendProto.ClientCallback{
/// <summary>
/// Builds friend and house visit requests.
/// </summary>
// Message numbers: requests 3400-3407 here, replies from 3500 in FriendProto.ClientRequest.ReceiveRequest.
public class SendCallback
{
	public SendCallback()
	{
	}

	public static byte[] C2BS_GetMyFriendList(){
		InStream __os__ = new InStream();
		__os__.WriteShort(3400);
		return __os__.GetByteStream();
	}

	public static byte[] C2BS_ApplyFriend(int frienduserid){
		InStream __os__ = new InStream();
		__os__.WriteShort(3401);
		__os__.WriteInt(frienduserid);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// auditresult goes out as a single byte after the applicant's id, and the reply parsers for
	/// 3504 and 3505 read it back in that position.
	/// </summary>
	public static byte[] C2BS_AuditFriendApply(int applyuserid,byte auditresult){
		InStream __os__ = new InStream();
		__os__.WriteShort(3402);
		__os__.WriteInt(applyuserid);
		__os__.WriteByte(auditresult);
		return __os__.GetByteStream();
	}

	public static byte[] C2BS_DelFriend(int frienduserid){
		InStream __os__ = new InStream();
		__os__.WriteShort(3403);
		__os__.WriteInt(frienduserid);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_InviteVisit(int toUserID){
		InStream __os__ = new InStream();
		__os__.WriteShort(3404);
		__os__.WriteInt(toUserID);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_RefuseVisitInvite(int fromUserID){
		InStream __os__ = new InStream();
		__os__.WriteShort(3405);
		__os__.WriteInt(fromUserID);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_GetVisitListInHouse(int houseOwnerUserID){
		InStream __os__ = new InStream();
		__os__.WriteShort(3406);
		__os__.WriteInt(houseOwnerUserID);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// The unique id string is written last, after both ints; the 3521 failure reply echoes these
	/// three values in the same order.
	/// </summary>
	public static byte[] C2LS_RoomBonusGoods(int targetuserid,int roombonusgoodsid,string roombonusgoodsuniqueid){
		InStream __os__ = new InStream();
		__os__.WriteShort(3407);
		__os__.WriteInt(targetuserid);
		__os__.WriteInt(roombonusgoodsid);
		__os__.WriteString(roombonusgoodsuniqueid);
		return __os__.GetByteStream();
	}

}
}
