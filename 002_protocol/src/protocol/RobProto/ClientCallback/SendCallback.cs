/*
 * Builds rob and premier request messages: a short id followed by the arguments in order, returned
 * as bytes with no shared state.
 */
using VirtualWorld;

namespace protocol.RobProto.ClientCallback{
public class SendCallback
{
	public SendCallback()
	{
	}

	public static byte[] C2LS_AskPremier(int dstUserID){
		InStream __os__ = new InStream();
		__os__.WriteShort(2297);
		__os__.WriteInt(dstUserID);
		return __os__.GetByteStream();
	}

	public static byte[] C2LS_AskRob(int dstUserID){
		InStream __os__ = new InStream();
		__os__.WriteShort(2212);
		__os__.WriteInt(dstUserID);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// robID is the only argument in this class written with WriteLong. Two bytes and the ResultKey
	/// int follow it.
	/// </summary>
	public static byte[] C2FS_RobOver(long robID,byte robResult,byte fightEvaluate,int ResultKey){
		InStream __os__ = new InStream();
		__os__.WriteShort(2219);
		__os__.WriteLong(robID);
		__os__.WriteByte(robResult);
		__os__.WriteByte(fightEvaluate);
		__os__.WriteInt(ResultKey);
		return __os__.GetByteStream();
	}

}
}
