/*
 * Decodes search replies and forwards them to an IReceiveRequest. Parse reads the short id from a
 * new OutStream, calls the matching __parse_ method and returns false, without calling the
 * receiver, for any other id. Each handler reads its fields in wire order and passes them on with
 * sessionID.
 */
using VirtualWorld;

namespace protocol.SearchProto.ClientRequest{
public sealed class ReceiveRequest
{
	public ReceiveRequest()
	{
	}

	/// <summary>
	/// The list comes first, followed by the QueryType and IsMiddlePage bytes. Both online-list
	/// handlers read the same trailing pair.
	/// </summary>
	public static void __parse_RS2C_SearchPlayerOK(IReceiveRequest receiver,OutStream os,int sessionID){
		PtSearchedUserList SearchUserList;
		METHODS.PtSearchedUserList_Read(os, out SearchUserList);
		byte QueryType = os.ReadByte();
		byte IsMiddlePage = os.ReadByte();
		receiver.On_RS2C_SearchPlayerOK(SearchUserList,QueryType,IsMiddlePage, sessionID);
	}

	/// <summary>
	/// Only the player search has a failure reply here; Parse has no failure case for either
	/// online-list request.
	/// </summary>
	public static void __parse_RS2C_SearchPlayerFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo Code;
		METHODS.PtKeyValueInfo_Read(os, out Code);
		receiver.On_RS2C_SearchPlayerFail(Code, sessionID);
	}

	public static void __parse_RS2C_GetOnlinePlayerListOK(IReceiveRequest receiver,OutStream os,int sessionID){
		PtOnlineUserList OnlineUserList;
		METHODS.PtOnlineUserList_Read(os, out OnlineUserList);
		byte QueryType = os.ReadByte();
		byte IsMiddlePage = os.ReadByte();
		receiver.On_RS2C_GetOnlinePlayerListOK(OnlineUserList,QueryType,IsMiddlePage, sessionID);
	}

	public static void __parse_RS2C_GetOnlineNonfriendsListOK(IReceiveRequest receiver,OutStream os,int sessionID){
		PtOnlineUserList OnlineNoFriendsUserList;
		METHODS.PtOnlineUserList_Read(os, out OnlineNoFriendsUserList);
		byte QueryType = os.ReadByte();
		byte IsMiddlePage = os.ReadByte();
		receiver.On_RS2C_GetOnlineNonfriendsListOK(OnlineNoFriendsUserList,QueryType,IsMiddlePage, sessionID);
	}

	public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
	{
		OutStream __os__ = new OutStream(stream);
		short message_id = 0;
		message_id = __os__.ReadShort();
		// Request 1738 is answered by ids 1742 and 1743, while requests 1744 and 1746 are followed
		// directly by 1745 and 1747.
		switch (message_id)
		{
		case 1742:
   			__parse_RS2C_SearchPlayerOK(receiver,__os__, sessionID);
   			return true;

		case 1743:
   			__parse_RS2C_SearchPlayerFail(receiver,__os__, sessionID);
   			return true;

		case 1745:
   			__parse_RS2C_GetOnlinePlayerListOK(receiver,__os__, sessionID);
   			return true;

		case 1747:
   			__parse_RS2C_GetOnlineNonfriendsListOK(receiver,__os__, sessionID);
   			return true;

		default:
			return false;
		}
	}
}
}
