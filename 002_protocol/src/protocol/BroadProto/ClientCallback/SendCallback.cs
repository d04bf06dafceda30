/*
 * Each static method encodes one outgoing request into a new InStream and returns the resulting
 * bytes. It writes a short message number first, then the arguments in parameter order. The
 * methods share no state, so they can be called in any order.
 */
using VirtualWorld;

namespace protocol.BroadProto.ClientCallback{
/// <summary>
/// Builds player broadcast requests.
/// </summary>
// Message numbers: requests 3800-3803 here, replies from 3900 in BroadProto.ClientRequest.ReceiveRequest.
public class SendCallback
{
	public SendCallback()
	{
	}

	public static byte[] C2CS_GetUserBroadList(string langType,byte gettype,byte pageno){
		InStream __os__ = new InStream();
		// The decoder on the other end reads this short first to choose how to read the rest. The
		// writes after it must keep this order and these types.
		__os__.WriteShort(3800);
		__os__.WriteString(langType);
		__os__.WriteByte(gettype);
		__os__.WriteByte(pageno);
		return __os__.GetByteStream();
	}

	public static byte[] C2CS_SendUserBroad(string langType,string broadContext){
		InStream __os__ = new InStream();
		__os__.WriteShort(3801);
		__os__.WriteString(langType);
		__os__.WriteString(broadContext);
		return __os__.GetByteStream();
	}

	public static byte[] C2CS_CommentUserBroad(long broadid,string commentContext){
		InStream __os__ = new InStream();
		__os__.WriteShort(3802);
		__os__.WriteLong(broadid);
		__os__.WriteString(commentContext);
		return __os__.GetByteStream();
	}

	public static byte[] C2CS_GetUserBroadComment(long broadid,byte pageno){
		InStream __os__ = new InStream();
		__os__.WriteShort(3803);
		__os__.WriteLong(broadid);
		__os__.WriteByte(pageno);
		return __os__.GetByteStream();
	}

}
}
