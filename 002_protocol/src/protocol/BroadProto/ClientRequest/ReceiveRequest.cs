/*
 * Parse reads a leading short message number from the byte array and picks the matching __parse_
 * method. That method reads the remaining fields in a fixed order from the same OutStream. It then
 * passes them, together with sessionID, to the IReceiveRequest callback of the same name. The
 * decoders keep no state and only read forward. Each one's order and types must match exactly how
 * the sender wrote the fields, or every later field is misread. Each Fail decoder reads a
 * PtKeyValueInfo first and then the fields of the request that failed.
 */
using VirtualWorld;

namespace protocol.BroadProto.ClientRequest{
/// <summary>
/// Decodes player broadcast replies and dispatches them by message number to the receiver.
/// </summary>
// Message numbers: replies 3900-3917, in the order of IReceiveRequest.
public sealed class ReceiveRequest
{
	public ReceiveRequest()
	{
	}

	/// <summary>
	/// The first three reads are langType, gettype and pageno, in the same order
	/// C2CS_GetUserBroadList wrote them. Then comes totalpage. The list is read last, so its reader
	/// consumes whatever follows totalpage.
	/// </summary>
	public static void __parse_CS2C_GetUserBroadListOK(IReceiveRequest receiver,OutStream os,int sessionID){
		string langType = os.ReadString();
		byte gettype = os.ReadByte();
		byte pageno = os.ReadByte();
		byte totalpage = os.ReadByte();
		PtCntUserBroadList broadlist;
		METHODS.PtCntUserBroadList_Read(os, out broadlist);
		receiver.On_CS2C_GetUserBroadListOK(langType,gettype,pageno,totalpage,broadlist, sessionID);
	}

	/// <summary>
	/// Here the error info comes before the request fields, the reverse of the OK reply. Swapping
	/// the read order would misalign every field after it.
	/// </summary>
	public static void __parse_CS2C_GetUserBroadListFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		string langType = os.ReadString();
		byte gettype = os.ReadByte();
		byte pageno = os.ReadByte();
		receiver.On_CS2C_GetUserBroadListFail(errinfo,langType,gettype,pageno, sessionID);
	}

	public static void __parse_CS2C_SendUserBroadFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		string langType = os.ReadString();
		string broadContext = os.ReadString();
		receiver.On_CS2C_SendUserBroadFail(errinfo,langType,broadContext, sessionID);
	}

	public static void __parse_CS2C_SendUserBroadOK(IReceiveRequest receiver,OutStream os,int sessionID){
		PtCntUserBroadInfo userbroad;
		METHODS.PtCntUserBroadInfo_Read(os, out userbroad);
		receiver.On_CS2C_SendUserBroadOK(userbroad, sessionID);
	}

	/// <summary>
	/// This has the same payload layout as the SendUserBroadOK decoder. Only the message number and
	/// the callback tell the two cases apart.
	/// </summary>
	public static void __parse_CS2C_HasOneSendUserBroad(IReceiveRequest receiver,OutStream os,int sessionID){
		PtCntUserBroadInfo userbroad;
		METHODS.PtCntUserBroadInfo_Read(os, out userbroad);
		receiver.On_CS2C_HasOneSendUserBroad(userbroad, sessionID);
	}

	public static void __parse_CS2C_HasOneDelUserBroad(IReceiveRequest receiver,OutStream os,int sessionID){
		long broadid = os.ReadLong();
		string deltime = os.ReadString();
		receiver.On_CS2C_HasOneDelUserBroad(broadid,deltime, sessionID);
	}

	public static void __parse_CS2C_HasOneShieldUserBroad(IReceiveRequest receiver,OutStream os,int sessionID){
		long broadid = os.ReadLong();
		string shieldtime = os.ReadString();
		receiver.On_CS2C_HasOneShieldUserBroad(broadid,shieldtime, sessionID);
	}

	/// <summary>
	/// Unlike the delete and shield decoders, this one reads an extra string between broadid and
	/// the time string.
	/// </summary>
	public static void __parse_CS2C_HasOneUnShieldUserBroad(IReceiveRequest receiver,OutStream os,int sessionID){
		long broadid = os.ReadLong();
		string broadContext = os.ReadString();
		string shieldtime = os.ReadString();
		receiver.On_CS2C_HasOneUnShieldUserBroad(broadid,broadContext,shieldtime, sessionID);
	}

	public static void __parse_CS2C_HasOneSetTopUserBroad(IReceiveRequest receiver,OutStream os,int sessionID){
		long broadid = os.ReadLong();
		string settoptime = os.ReadString();
		receiver.On_CS2C_HasOneSetTopUserBroad(broadid,settoptime, sessionID);
	}

	/// <summary>
	/// Set-top and unset-top share the broadid-then-string layout, so only their message numbers
	/// separate them.
	/// </summary>
	public static void __parse_CS2C_HasOneUnsetTopUserBroad(IReceiveRequest receiver,OutStream os,int sessionID){
		long broadid = os.ReadLong();
		string settoptime = os.ReadString();
		receiver.On_CS2C_HasOneUnsetTopUserBroad(broadid,settoptime, sessionID);
	}

	/// <summary>
	/// After the error info, this reads the broadid and text that were sent in
	/// C2CS_CommentUserBroad.
	/// </summary>
	public static void __parse_CS2C_CommentUserBroadFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		long broadid = os.ReadLong();
		string commentContext = os.ReadString();
		receiver.On_CS2C_CommentUserBroadFail(errinfo,broadid,commentContext, sessionID);
	}

	public static void __parse_CS2C_CommentUserBroadOK(IReceiveRequest receiver,OutStream os,int sessionID){
		PtCntUserBroadCommentInfo broadcomment;
		METHODS.PtCntUserBroadCommentInfo_Read(os, out broadcomment);
		receiver.On_CS2C_CommentUserBroadOK(broadcomment, sessionID);
	}

	public static void __parse_CS2C_HasOneCommentUserBroad(IReceiveRequest receiver,OutStream os,int sessionID){
		PtCntUserBroadCommentInfo broadcomment;
		METHODS.PtCntUserBroadCommentInfo_Read(os, out broadcomment);
		receiver.On_CS2C_HasOneCommentUserBroad(broadcomment, sessionID);
	}

	/// <summary>
	/// The comment decoders find a comment by the long broadid plus an int commentid, read in that
	/// order before the string.
	/// </summary>
	public static void __parse_CS2C_HasOneDelUserBroadComment(IReceiveRequest receiver,OutStream os,int sessionID){
		long broadid = os.ReadLong();
		int commentid = os.ReadInt();
		string deltime = os.ReadString();
		receiver.On_CS2C_HasOneDelUserBroadComment(broadid,commentid,deltime, sessionID);
	}

	public static void __parse_CS2C_HasOneShieldUserBroadComment(IReceiveRequest receiver,OutStream os,int sessionID){
		long broadid = os.ReadLong();
		int commentid = os.ReadInt();
		string shieldtime = os.ReadString();
		receiver.On_CS2C_HasOneShieldUserBroadComment(broadid,commentid,shieldtime, sessionID);
	}

	public static void __parse_CS2C_HasOneUnShieldUserBroadComment(IReceiveRequest receiver,OutStream os,int sessionID){
		long broadid = os.ReadLong();
		int commentid = os.ReadInt();
		string commentContext = os.ReadString();
		string shieldtime = os.ReadString();
		receiver.On_CS2C_HasOneUnShieldUserBroadComment(broadid,commentid,commentContext,shieldtime, sessionID);
	}

	/// <summary>
	/// pageno and totalpage are read as bytes, so each holds 0 to 255. The comment list is read
	/// last, from the bytes after totalpage.
	/// </summary>
	public static void __parse_CS2C_GetUserBroadCommentOK(IReceiveRequest receiver,OutStream os,int sessionID){
		long broadid = os.ReadLong();
		byte pageno = os.ReadByte();
		byte totalpage = os.ReadByte();
		PtCntUserBroadCommentList commentlist;
		METHODS.PtCntUserBroadCommentList_Read(os, out commentlist);
		receiver.On_CS2C_GetUserBroadCommentOK(broadid,pageno,totalpage,commentlist, sessionID);
	}

	public static void __parse_CS2C_GetUserBroadCommentFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		long broadid = os.ReadLong();
		byte pageno = os.ReadByte();
		receiver.On_CS2C_GetUserBroadCommentFail(errinfo,broadid,pageno, sessionID);
	}

	/// <summary>
	/// Returns false only for an unknown message number, and then the receiver is not called. For a
	/// known number it returns true once that callback returns. The array must begin with the
	/// message number.
	/// </summary>
	public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
	{
		OutStream __os__ = new OutStream(stream);
		short message_id = 0;
		// Example: if the first short is 3916, the comment-page decoder is called. It then reads
		// broadid, pageno, totalpage and the list from the remaining bytes.
		message_id = __os__.ReadShort();
		switch (message_id)
		{
		case 3900:
   			__parse_CS2C_GetUserBroadListOK(receiver,__os__, sessionID);
   			return true;

		case 3901:
   			__parse_CS2C_GetUserBroadListFail(receiver,__os__, sessionID);
   			return true;

		case 3902:
   			__parse_CS2C_SendUserBroadFail(receiver,__os__, sessionID);
   			return true;

		case 3903:
   			__parse_CS2C_SendUserBroadOK(receiver,__os__, sessionID);
   			return true;

		case 3904:
   			__parse_CS2C_HasOneSendUserBroad(receiver,__os__, sessionID);
   			return true;

		case 3905:
   			__parse_CS2C_HasOneDelUserBroad(receiver,__os__, sessionID);
   			return true;

		case 3906:
   			__parse_CS2C_HasOneShieldUserBroad(receiver,__os__, sessionID);
   			return true;

		case 3907:
   			__parse_CS2C_HasOneUnShieldUserBroad(receiver,__os__, sessionID);
   			return true;

		case 3908:
   			__parse_CS2C_HasOneSetTopUserBroad(receiver,__os__, sessionID);
   			return true;

		case 3909:
   			__parse_CS2C_HasOneUnsetTopUserBroad(receiver,__os__, sessionID);
   			return true;

		case 3910:
   			__parse_CS2C_CommentUserBroadFail(receiver,__os__, sessionID);
   			return true;

		case 3911:
   			__parse_CS2C_CommentUserBroadOK(receiver,__os__, sessionID);
   			return true;

		case 3912:
   			__parse_CS2C_HasOneCommentUserBroad(receiver,__os__, sessionID);
   			return true;

		case 3913:
   			__parse_CS2C_HasOneDelUserBroadComment(receiver,__os__, sessionID);
   			return true;

		case 3914:
   			__parse_CS2C_HasOneShieldUserBroadComment(receiver,__os__, sessionID);
   			return true;

		case 3915:
   			__parse_CS2C_HasOneUnShieldUserBroadComment(receiver,__os__, sessionID);
   			return true;

		case 3916:
   			__parse_CS2C_GetUserBroadCommentOK(receiver,__os__, sessionID);
   			return true;

		case 3917:
   			__parse_CS2C_GetUserBroadCommentFail(receiver,__os__, sessionID);
   			return true;

		// Any other number ends up here, and none of the bytes after the message number are read.
		default:
			return false;
		}
	}
}
}
