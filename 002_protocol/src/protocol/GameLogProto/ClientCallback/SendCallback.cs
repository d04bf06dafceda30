using VirtualWorld;

namespace protocol.GameLogProto.ClientCallback{
/// <summary>
/// Builds game log requests.
/// </summary>
// Message numbers: requests 3600-3600 here, replies from 3700 in GameLogProto.ClientRequest.ReceiveRequest.
public class SendCallback
{
	public SendCallback()
	{
	}

	public static byte[] C2BS_GetMyGameLogList(EnumGameLogType logtype,byte pageno){
		InStream __os__ = new InStream();
		__os__.WriteShort(3600);
		METHODS.EnumGameLogType_Write(__os__, logtype);
		__os__.WriteByte(pageno);
		return __os__.GetByteStream();
	}

}
}
