using VirtualWorld;

namespace protocol.ChatProto.ClientCallback{
/// <summary>
/// Builds world and private chat requests.
/// </summary>
// Message numbers: requests 4000-4001 here, replies from 4100 in ChatProto.ClientRequest.ReceiveRequest.
public class SendCallback
{
	public SendCallback()
	{
	}

	public static byte[] C2CS_WorldChat(string langType,string chatmsg){
		InStream __os__ = new InStream();
		__os__.WriteShort(4000);
		__os__.WriteString(langType);
		__os__.WriteString(chatmsg);
		return __os__.GetByteStream();
	}

	public static byte[] C2CS_PrivateChat(int targetuserid,string chatmsg){
		InStream __os__ = new InStream();
		__os__.WriteShort(4001);
		__os__.WriteInt(targetuserid);
		__os__.WriteString(chatmsg);
		return __os__.GetByteStream();
	}

}
}
