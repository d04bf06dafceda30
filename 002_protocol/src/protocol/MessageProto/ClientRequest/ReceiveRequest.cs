/*
 * Parse reads a short message number from the front of the byte array and passes the same
 * OutStream to one __parse_ method. That method reads its fields in wire order and calls the
 * receiver's On_ method of the same name with them, then the unchanged sessionID last. The class
 * holds no state: every Parse call wraps its own OutStream around the array it is given. Fail
 * replies put a PtKeyValueInfo error record first and then repeat what the request carried.
 */
using VirtualWorld;

namespace protocol.MessageProto.ClientRequest{
/// <summary>
/// Decodes private message replies and dispatches them by message number to the receiver.
/// </summary>
// Message numbers: replies 4500-4507, in the order of IReceiveRequest.
public sealed class ReceiveRequest
{
	public ReceiveRequest()
	{
	}

	/// <summary>
	/// Reads nothing after the message number, because the number alone is the whole notice.
	/// </summary>
	public static void __parse_BS2C_HasUnreadMessage(IReceiveRequest receiver,OutStream os,int sessionID){
		receiver.On_BS2C_HasUnreadMessage(sessionID);
	}

	/// <summary>
	/// Both page values are single bytes, so pages run 0 to 255. The list is read last, after both.
	/// </summary>
	public static void __parse_BS2C_GetMyMessageListOK(IReceiveRequest receiver,OutStream os,int sessionID){
		byte pageno = os.ReadByte();
		byte totalpage = os.ReadByte();
		PtCntUserMessageList messagelist;
		METHODS.PtCntUserMessageList_Read(os, out messagelist);
		receiver.On_BS2C_GetMyMessageListOK(pageno,totalpage,messagelist, sessionID);
	}

	public static void __parse_BS2C_GetMyMessageListFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		byte pageno = os.ReadByte();
		receiver.On_BS2C_GetMyMessageListFail(errinfo,pageno, sessionID);
	}

	/// <summary>
	/// After the error record come the same two fields that C2BS_SendMessage writes, an int target
	/// id and then the string.
	/// </summary>
	public static void __parse_BS2C_SendMessageFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int targetuserid = os.ReadInt();
		string context = os.ReadString();
		receiver.On_BS2C_SendMessageFail(errinfo,targetuserid,context, sessionID);
	}

	public static void __parse_BS2C_SendMessageOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int targetuserid = os.ReadInt();
		receiver.On_BS2C_SendMessageOK(targetuserid, sessionID);
	}

	public static void __parse_BS2C_HasReceiveOneMessage(IReceiveRequest receiver,OutStream os,int sessionID){
		long messageid = os.ReadLong();
		string sendrolename = os.ReadString();
		receiver.On_BS2C_HasReceiveOneMessage(messageid,sendrolename, sessionID);
	}

	public static void __parse_BS2C_DelMessageFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		long messageid = os.ReadLong();
		receiver.On_BS2C_DelMessageFail(errinfo,messageid, sessionID);
	}

	public static void __parse_BS2C_DelMessageOK(IReceiveRequest receiver,OutStream os,int sessionID){
		long messageid = os.ReadLong();
		receiver.On_BS2C_DelMessageOK(messageid, sessionID);
	}

	/// <summary>
	/// Returns true once a known number has been dispatched and false for any other number, after
	/// reading only the number.
	/// </summary>
	public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
	{
		OutStream __os__ = new OutStream(stream);
		short message_id = 0;
		message_id = __os__.ReadShort();
		// Each reply must be read in the exact order the sender wrote it. Changing one read shifts
		// every field after it.
		switch (message_id)
		{
		case 4500:
   			__parse_BS2C_HasUnreadMessage(receiver,__os__, sessionID);
   			return true;

		case 4501:
   			__parse_BS2C_GetMyMessageListOK(receiver,__os__, sessionID);
   			return true;

		case 4502:
   			__parse_BS2C_GetMyMessageListFail(receiver,__os__, sessionID);
   			return true;

		case 4503:
   			__parse_BS2C_SendMessageFail(receiver,__os__, sessionID);
   			return true;

		case 4504:
   			__parse_BS2C_SendMessageOK(receiver,__os__, sessionID);
   			return true;

		case 4505:
   			__parse_BS2C_HasReceiveOneMessage(receiver,__os__, sessionID);
   			return true;

		case 4506:
   			__parse_BS2C_DelMessageFail(receiver,__os__, sessionID);
   			return true;

		case 4507:
   			__parse_BS2C_DelMessageOK(receiver,__os__, sessionID);
   			return true;

		default:
			return false;
		}
	}
}
}
