/*
 * Builds player search and online-list requests. Each method writes a short id, then its arguments
 * in order, and returns the bytes.
 */
using VirtualWorld;

namespace protocol.SearchProto.ClientCallback{
public class SendCallback
{
	public SendCallback()
	{
	}

	/// <summary>
	/// matchsearch is written last through WriteString, after the reference user id and three flag
	/// bytes.
	/// </summary>
	public static byte[] C2RS_SearchPlayer(int referuserid,byte searchupordown,byte genderflt,byte searchtype,string matchsearch){
		InStream __os__ = new InStream();
		__os__.WriteShort(1738);
		__os__.WriteInt(referuserid);
		__os__.WriteByte(searchupordown);
		__os__.WriteByte(genderflt);
		__os__.WriteByte(searchtype);
		__os__.WriteString(matchsearch);
		return __os__.GetByteStream();
	}

	public static byte[] C2RS_GetOnlinePlayerList(int referuserid,byte getupordown){
		InStream __os__ = new InStream();
		__os__.WriteShort(1744);
		__os__.WriteInt(referuserid);
		__os__.WriteByte(getupordown);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// The layout is the same as the online player list request; only the id, 1746, differs.
	/// </summary>
	public static byte[] C2RS_GetOnlineNonfriendsList(int referuserid,byte getupordown){
		InStream __os__ = new InStream();
		__os__.WriteShort(1746);
		__os__.WriteInt(referuserid);
		__os__.WriteByte(getupordown);
		return __os__.GetByteStream();
	}

}
}
