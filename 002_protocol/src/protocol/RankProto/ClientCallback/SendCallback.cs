/*
 * Builds ranking query messages. Each static method writes a short id, then its arguments in
 * order, encodes enum arguments through the METHODS helpers and returns the bytes; the calls share
 * no state.
 */
using VirtualWorld;

namespace protocol.RankProto.ClientCallback{
public class SendCallback
{
	public SendCallback()
	{
	}

	/// <summary>
	/// pageno follows the rank type. The Rank parser's GetUserRankOK and GetUserRankFail handlers
	/// read the rank type back first and then the page number.
	/// </summary>
	public static byte[] C2RS_GetUserRank(EnumUserRankType ranktype,int pageno){
		InStream __os__ = new InStream();
		__os__.WriteShort(1725);
		METHODS.EnumUserRankType_Write(__os__, ranktype);
		__os__.WriteInt(pageno);
		return __os__.GetByteStream();
	}

	public static byte[] C2RS_GetMyUserRankNo(EnumUserRankType ranktype){
		InStream __os__ = new InStream();
		__os__.WriteShort(1728);
		METHODS.EnumUserRankType_Write(__os__, ranktype);
		return __os__.GetByteStream();
	}

	public static byte[] C2RS_GetMyPeripheryUserRankNo(EnumUserRankType ranktype,byte radius){
		InStream __os__ = new InStream();
		__os__.WriteShort(1731);
		METHODS.EnumUserRankType_Write(__os__, ranktype);
		__os__.WriteByte(radius);
		return __os__.GetByteStream();
	}

	public static byte[] C2RS_GetGameRank(EnumUserRankType ranktype){
		InStream __os__ = new InStream();
		__os__.WriteShort(1735);
		METHODS.EnumUserRankType_Write(__os__, ranktype);
		return __os__.GetByteStream();
	}

	/// <summary>
	/// Here the int MapID is written before the enum, unlike the builders above, where the enum
	/// comes first.
	/// </summary>
	public static byte[] C2RS_GetMapResultRank(int MapID,EnumMapResultRankType ResultType){
		InStream __os__ = new InStream();
		__os__.WriteShort(1922);
		__os__.WriteInt(MapID);
		METHODS.EnumMapResultRankType_Write(__os__, ResultType);
		return __os__.GetByteStream();
	}

}
}
