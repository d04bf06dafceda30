using VirtualWorld;

namespace protocol.MessageProto.ClientCallback{
/// <summary>
/// Builds private message requests.
/// </summary>
// Message numbers: requests 4400-4401 here, replies from 4500 in MessageProto.ClientRequest.ReceiveRequest.
public class SendCallback
{
	public SendCallback()
	{
	}

	public static byte[] C2BS_GetMyMessageList(byte pageno){
		InStream __os__ = new InStream();
		__os__.WriteShort(4400);
		__os__.WriteByte(pageno);
		return __os__.GetByteStream();
	}

	public static byte[] C2BS_SendMessage(int targetuserid,string context){
		InStream __os__ = new InStream();
		__os__.WriteShort(4401);
		__os__.WriteInt(targetuserid);
		__os__.WriteString(context);
		return __os__.GetByteStream();
	}

}
}
