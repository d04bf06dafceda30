/*
 * Encodes mail requests into byte arrays. Each static method builds a new InStream, writes its
 * short message number and then its arguments in parameter order; mail ids go out as longs. No
 * state is shared, so calls are independent.
 */
using VirtualWorld;

namespace protocol.MailProto.ClientCallback{
/// <summary>
/// Builds mail requests.
/// </summary>
// Message numbers: requests 4200-4207 here, replies from 4300 in MailProto.ClientRequest.ReceiveRequest.
public class SendCallback
{
	public SendCallback()
	{
	}

	public static byte[] C2BS_GetMyMailList(byte pageno){
		InStream __os__ = new InStream();
		__os__.WriteShort(4200);
		__os__.WriteByte(pageno);
		return __os__.GetByteStream();
	}

	public static byte[] C2BS_GetMyMail(long mailid){
		InStream __os__ = new InStream();
		__os__.WriteShort(4201);
		__os__.WriteLong(mailid);
		return __os__.GetByteStream();
	}

	public static byte[] C2BS_DelMail(long mailid){
		InStream __os__ = new InStream();
		__os__.WriteShort(4202);
		__os__.WriteLong(mailid);
		return __os__.GetByteStream();
	}

	public static byte[] C2BS_CleanMail(){
		InStream __os__ = new InStream();
		__os__.WriteShort(4203);
		return __os__.GetByteStream();
	}

	public static byte[] C2BS_ReadMail(long mailid){
		InStream __os__ = new InStream();
		__os__.WriteShort(4204);
		__os__.WriteLong(mailid);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// Field order is target id, title, context, then the attachment list through
	/// METHODS.PtCntMailAttachSendList_Write. The 4309 failure reply reads these back in the same
	/// order.
	/// </summary>
	public static byte[] C2BS_SendMail(int targetuserid,string title,string context,PtCntMailAttachSendList attachsendlist){
		InStream __os__ = new InStream();
		__os__.WriteShort(4205);
		__os__.WriteInt(targetuserid);
		__os__.WriteString(title);
		__os__.WriteString(context);
		METHODS.PtCntMailAttachSendList_Write(__os__, attachsendlist);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// attachid is one byte, so it can name at most 256 attachments per mail;
	/// C2BS_RecvMailAllAttach sends only the mail id.
	/// </summary>
	public static byte[] C2BS_RecvMailAttach(long mailid,byte attachid){
		InStream __os__ = new InStream();
		__os__.WriteShort(4206);
		__os__.WriteLong(mailid);
		__os__.WriteByte(attachid);
		return __os__.GetByteStream();
	}

	public static byte[] C2BS_RecvMailAllAttach(long mailid){
		InStream __os__ = new InStream();
		__os__.WriteShort(4207);
		__os__.WriteLong(mailid);
		return __os__.GetByteStream();
	}

}
}
