/*
 * Turns one received chat reply buffer into a typed call on an IReceiveRequest. Parse wraps the
 * bytes in an OutStream, reads a short message number and picks one __parse_ method. That method
 * reads the reply's fields in a fixed order and passes them, with the caller's sessionID appended,
 * to the matching On_ handler. Nothing is stored between calls, and every Parse builds its own
 * OutStream, so the buffer must start with the message number.
 */
using VirtualWorld;

namespace protocol.ChatProto.ClientRequest{
/// <summary>
/// Decodes world and private chat replies and dispatches them by message number to the receiver.
/// </summary>
// Message numbers: replies 4100-4105, in the order of IReceiveRequest.
public sealed class ReceiveRequest
{
	public ReceiveRequest()
	{
	}

	public static void __parse_CS2C_WorldChatOK(IReceiveRequest receiver,OutStream os,int sessionID){
		string langType = os.ReadString();
		string chatmsg = os.ReadString();
		receiver.On_CS2C_WorldChatOK(langType,chatmsg, sessionID);
	}

	/// <summary>
	/// Failure replies put the error record first and then echo the world chat request's language
	/// and text, so the receiver can tell which send failed.
	/// </summary>
	public static void __parse_CS2C_WorldChatFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		string langType = os.ReadString();
		string chatmsg = os.ReadString();
		receiver.On_CS2C_WorldChatFail(errinfo,langType,chatmsg, sessionID);
	}

	public static void __parse_CS2C_HaveOneWorldChat(IReceiveRequest receiver,OutStream os,int sessionID){
		int senduserid = os.ReadInt();
		string sendrolename = os.ReadString();
		string langType = os.ReadString();
		string chatmsg = os.ReadString();
		receiver.On_CS2C_HaveOneWorldChat(senduserid,sendrolename,langType,chatmsg, sessionID);
	}

	public static void __parse_CS2C_PrivateChatOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int targetuserid = os.ReadInt();
		string targetrolename = os.ReadString();
		string chatmsg = os.ReadString();
		receiver.On_CS2C_PrivateChatOK(targetuserid,targetrolename,chatmsg, sessionID);
	}

	public static void __parse_CS2C_PrivateChatFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int targetuserid = os.ReadInt();
		string chatmsg = os.ReadString();
		receiver.On_CS2C_PrivateChatFail(errinfo,targetuserid,chatmsg, sessionID);
	}

	public static void __parse_CS2C_HaveOnePrivateChat(IReceiveRequest receiver,OutStream os,int sessionID){
		int senduserid = os.ReadInt();
		string sendrolename = os.ReadString();
		string chatmsg = os.ReadString();
		receiver.On_CS2C_HaveOnePrivateChat(senduserid,sendrolename,chatmsg, sessionID);
	}

	/// <summary>
	/// Returns true when the number matches one of the six replies and its handler has run. Returns
	/// false for any other number; then nothing past the number is read and no handler is called.
	/// </summary>
	public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
	{
		OutStream __os__ = new OutStream(stream);
		short message_id = 0;
		message_id = __os__.ReadShort();
		switch (message_id)
		{
		case 4100:
   			__parse_CS2C_WorldChatOK(receiver,__os__, sessionID);
   			return true;

		case 4101:
   			__parse_CS2C_WorldChatFail(receiver,__os__, sessionID);
   			return true;

		case 4102:
   			__parse_CS2C_HaveOneWorldChat(receiver,__os__, sessionID);
   			return true;

		case 4103:
   			__parse_CS2C_PrivateChatOK(receiver,__os__, sessionID);
   			return true;

		case 4104:
   			__parse_CS2C_PrivateChatFail(receiver,__os__, sessionID);
   			return true;

		case 4105:
   			__parse_CS2C_HaveOnePrivateChat(receiver,__os__, sessionID);
   			return true;

		default:
			return false;
		}
	}
}
}
