/*
 * Decodes mail replies and forwards each to an IReceiveRequest with the caller's sessionID added
 * last. Parse reads a short message number from a fresh OutStream and dispatches to one parser.
 * That parser reads the reply's fields in a fixed order through OutStream reads and METHODS
 * helpers. Failure replies start with a PtKeyValueInfo error record and then echo the request's
 * fields, mostly the long mail id.
 */
using VirtualWorld;

namespace protocol.MailProto.ClientRequest{
/// <summary>
/// Decodes mail replies and dispatches them by message number to the receiver.
/// </summary>
// Message numbers: replies 4300-4315, in the order of IReceiveRequest.
public sealed class ReceiveRequest
{
	public ReceiveRequest()
	{
	}

	/// <summary>
	/// The unread-mail reply and CleanMailOK have no body; their parsers read nothing past the
	/// number and pass only sessionID.
	/// </summary>
	public static void __parse_BS2C_HasUnreadMail(IReceiveRequest receiver,OutStream os,int sessionID){
		receiver.On_BS2C_HasUnreadMail(sessionID);
	}

	/// <summary>
	/// Both page bytes come before the list, which is read through METHODS.PtCntUserMailList_Read.
	/// </summary>
	public static void __parse_BS2C_GetMyMailListOK(IReceiveRequest receiver,OutStream os,int sessionID){
		byte pageno = os.ReadByte();
		byte totalpage = os.ReadByte();
		PtCntUserMailList maillist;
		METHODS.PtCntUserMailList_Read(os, out maillist);
		receiver.On_BS2C_GetMyMailListOK(pageno,totalpage,maillist, sessionID);
	}

	public static void __parse_BS2C_GetMyMailListFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		byte pageno = os.ReadByte();
		receiver.On_BS2C_GetMyMailListFail(errinfo,pageno, sessionID);
	}

	/// <summary>
	/// GetMyMailOK and HasReceiveOneMail (4311) decode the same PtCntUserMailInfo body; only the
	/// message number tells the two apart.
	/// </summary>
	public static void __parse_BS2C_GetMyMailOK(IReceiveRequest receiver,OutStream os,int sessionID){
		PtCntUserMailInfo mail;
		METHODS.PtCntUserMailInfo_Read(os, out mail);
		receiver.On_BS2C_GetMyMailOK(mail, sessionID);
	}

	/// <summary>
	/// GetMyMailFail, DelMailFail and RecvMailAllAttachFail each read the error record and then a
	/// long mail id.
	/// </summary>
	public static void __parse_BS2C_GetMyMailFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		long mailid = os.ReadLong();
		receiver.On_BS2C_GetMyMailFail(errinfo,mailid, sessionID);
	}

	public static void __parse_BS2C_DelMailFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		long mailid = os.ReadLong();
		receiver.On_BS2C_DelMailFail(errinfo,mailid, sessionID);
	}

	public static void __parse_BS2C_DelMailOK(IReceiveRequest receiver,OutStream os,int sessionID){
		long mailid = os.ReadLong();
		receiver.On_BS2C_DelMailOK(mailid, sessionID);
	}

	public static void __parse_BS2C_CleanMailFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		receiver.On_BS2C_CleanMailFail(errinfo, sessionID);
	}

	public static void __parse_BS2C_CleanMailOK(IReceiveRequest receiver,OutStream os,int sessionID){
		receiver.On_BS2C_CleanMailOK(sessionID);
	}

	/// <summary>
	/// The failure repeats the whole send request, including the attachment list. That list is read
	/// by PtCntMailAttachSendList_Read, the counterpart of the writer C2BS_SendMail uses, so a
	/// change to the list layout must be made to both.
	/// </summary>
	public static void __parse_BS2C_SendMailFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		int targetuserid = os.ReadInt();
		string title = os.ReadString();
		string context = os.ReadString();
		PtCntMailAttachSendList attachsendlist;
		METHODS.PtCntMailAttachSendList_Read(os, out attachsendlist);
		receiver.On_BS2C_SendMailFail(errinfo,targetuserid,title,context,attachsendlist, sessionID);
	}

	/// <summary>
	/// Success returns only the target user id, not the mail.
	/// </summary>
	public static void __parse_BS2C_SendMailOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int targetuserid = os.ReadInt();
		receiver.On_BS2C_SendMailOK(targetuserid, sessionID);
	}

	public static void __parse_BS2C_HasReceiveOneMail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtCntUserMailInfo mail;
		METHODS.PtCntUserMailInfo_Read(os, out mail);
		receiver.On_BS2C_HasReceiveOneMail(mail, sessionID);
	}

	/// <summary>
	/// An attachment failure echoes both the mail id and the attachment byte.
	/// </summary>
	public static void __parse_BS2C_RecvMailAttachFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		long mailid = os.ReadLong();
		byte attachid = os.ReadByte();
		receiver.On_BS2C_RecvMailAttachFail(errinfo,mailid,attachid, sessionID);
	}

	/// <summary>
	/// After the mail id and attachment byte come three ints, cash, gold and action force in that
	/// order, then the goods list. All three are ints, so swapping any two would misassign the
	/// amounts without any error.
	/// </summary>
	public static void __parse_BS2C_RecvMailAttachOK(IReceiveRequest receiver,OutStream os,int sessionID){
		long mailid = os.ReadLong();
		byte attachid = os.ReadByte();
		int recvedcash = os.ReadInt();
		int recvedgold = os.ReadInt();
		int recvedactionforce = os.ReadInt();
		PtCntUserGoodsList recvedgoodslist;
		METHODS.PtCntUserGoodsList_Read(os, out recvedgoodslist);
		receiver.On_BS2C_RecvMailAttachOK(mailid,attachid,recvedcash,recvedgold,recvedactionforce,recvedgoodslist, sessionID);
	}

	public static void __parse_BS2C_RecvMailAllAttachFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		long mailid = os.ReadLong();
		receiver.On_BS2C_RecvMailAllAttachFail(errinfo,mailid, sessionID);
	}

	/// <summary>
	/// Same layout as the single-attachment reply, without the attachid byte.
	/// </summary>
	public static void __parse_BS2C_RecvMailAllAttachOK(IReceiveRequest receiver,OutStream os,int sessionID){
		long mailid = os.ReadLong();
		int recvedcash = os.ReadInt();
		int recvedgold = os.ReadInt();
		int recvedactionforce = os.ReadInt();
		PtCntUserGoodsList recvedgoodslist;
		METHODS.PtCntUserGoodsList_Read(os, out recvedgoodslist);
		receiver.On_BS2C_RecvMailAllAttachOK(mailid,recvedcash,recvedgold,recvedactionforce,recvedgoodslist, sessionID);
	}

	/// <summary>
	/// Returns true after dispatching any number from 4300 to 4315. Returns false otherwise,
	/// without reading further or calling a handler.
	/// </summary>
	public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
	{
		OutStream __os__ = new OutStream(stream);
		short message_id = 0;
		message_id = __os__.ReadShort();
		switch (message_id)
		{
		case 4300:
   			__parse_BS2C_HasUnreadMail(receiver,__os__, sessionID);
   			return true;

		case 4301:
   			__parse_BS2C_GetMyMailListOK(receiver,__os__, sessionID);
   			return true;

		case 4302:
   			__parse_BS2C_GetMyMailListFail(receiver,__os__, sessionID);
   			return true;

		case 4303:
   			__parse_BS2C_GetMyMailOK(receiver,__os__, sessionID);
   			return true;

		case 4304:
   			__parse_BS2C_GetMyMailFail(receiver,__os__, sessionID);
   			return true;

		case 4305:
   			__parse_BS2C_DelMailFail(receiver,__os__, sessionID);
   			return true;

		case 4306:
   			__parse_BS2C_DelMailOK(receiver,__os__, sessionID);
   			return true;

		case 4307:
   			__parse_BS2C_CleanMailFail(receiver,__os__, sessionID);
   			return true;

		case 4308:
   			__parse_BS2C_CleanMailOK(receiver,__os__, sessionID);
   			return true;

		case 4309:
   			__parse_BS2C_SendMailFail(receiver,__os__, sessionID);
   			return true;

		case 4310:
   			__parse_BS2C_SendMailOK(receiver,__os__, sessionID);
   			return true;

		case 4311:
   			__parse_BS2C_HasReceiveOneMail(receiver,__os__, sessionID);
   			return true;

		case 4312:
   			__parse_BS2C_RecvMailAttachFail(receiver,__os__, sessionID);
   			return true;

		case 4313:
   			__parse_BS2C_RecvMailAttachOK(receiver,__os__, sessionID);
   			return true;

		case 4314:
   			__parse_BS2C_RecvMailAllAttachFail(receiver,__os__, sessionID);
   			return true;

		case 4315:
   			__parse_BS2C_RecvMailAllAttachOK(receiver,__os__, sessionID);
   			return true;

		default:
			return false;
		}
	}
}
}
