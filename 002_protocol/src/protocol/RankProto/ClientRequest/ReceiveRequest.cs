/*
 * Decodes ranking replies and hands them to an IReceiveRequest. Parse wraps the bytes in a new
 * OutStream, reads a short message id and dispatches to the matching __parse_ method. That method
 * reads the fields in a fixed order and calls the receiver's On_ method with them plus sessionID.
 * Success and failure replies use adjacent ids, and every failure payload starts with a
 * PtKeyValueInfo code.
 */
using VirtualWorld;

namespace protocol.RankProto.ClientRequest{
public sealed class ReceiveRequest
{
	public ReceiveRequest()
	{
	}

	/// <summary>
	/// Fields must be read in wire order: rank type, page number, page count, then the list.
	/// Reading them in another order would misassign every later value.
	/// </summary>
	public static void __parse_RS2C_GetUserRankOK(IReceiveRequest receiver,OutStream os,int sessionID){
		EnumUserRankType RankType;
		METHODS.EnumUserRankType_Read(os, out RankType);
		int PageNo = os.ReadInt();
		int MaxPageNum = os.ReadInt();
		PtUserRankList UserRankList;
		METHODS.PtUserRankList_Read(os, out UserRankList);
		receiver.On_RS2C_GetUserRankOK(RankType,PageNo,MaxPageNum,UserRankList, sessionID);
	}

	/// <summary>
	/// After the code, the failure reply echoes the requested rank type and page, so the receiver
	/// gets both alongside the code.
	/// </summary>
	public static void __parse_RS2C_GetUserRankFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo Code;
		METHODS.PtKeyValueInfo_Read(os, out Code);
		EnumUserRankType RankType;
		METHODS.EnumUserRankType_Read(os, out RankType);
		int PageNo = os.ReadInt();
		receiver.On_RS2C_GetUserRankFail(Code,RankType,PageNo, sessionID);
	}

	public static void __parse_RS2C_GetMyUserRankNoOK(IReceiveRequest receiver,OutStream os,int sessionID){
		EnumUserRankType RankType;
		METHODS.EnumUserRankType_Read(os, out RankType);
		int UserRankNo = os.ReadInt();
		PtUserRankInfo MyUserRankInfo;
		METHODS.PtUserRankInfo_Read(os, out MyUserRankInfo);
		receiver.On_RS2C_GetMyUserRankNoOK(RankType,UserRankNo,MyUserRankInfo, sessionID);
	}

	public static void __parse_RS2C_GetMyUserRankNoFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo Code;
		METHODS.PtKeyValueInfo_Read(os, out Code);
		EnumUserRankType RankType;
		METHODS.EnumUserRankType_Read(os, out RankType);
		receiver.On_RS2C_GetMyUserRankNoFail(Code,RankType, sessionID);
	}

	/// <summary>
	/// The radius byte is echoed before the rank number. Two separate rank lists follow the
	/// caller's own entry, read left then right.
	/// </summary>
	public static void __parse_RS2C_GetMyPeripheryUserRankNoOK(IReceiveRequest receiver,OutStream os,int sessionID){
		EnumUserRankType RankType;
		METHODS.EnumUserRankType_Read(os, out RankType);
		byte Radius = os.ReadByte();
		int UserRankNo = os.ReadInt();
		PtUserRankInfo MyUserRankInfo;
		METHODS.PtUserRankInfo_Read(os, out MyUserRankInfo);
		PtUserRankList LeftUserRankList;
		METHODS.PtUserRankList_Read(os, out LeftUserRankList);
		PtUserRankList RightUserRankList;
		METHODS.PtUserRankList_Read(os, out RightUserRankList);
		receiver.On_RS2C_GetMyPeripheryUserRankNoOK(RankType,Radius,UserRankNo,MyUserRankInfo,LeftUserRankList,RightUserRankList, sessionID);
	}

	/// <summary>
	/// The failure echoes the rank type and radius but has no rank number or lists.
	/// </summary>
	public static void __parse_RS2C_GetMyPeripheryUserRankNoFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo Code;
		METHODS.PtKeyValueInfo_Read(os, out Code);
		EnumUserRankType RankType;
		METHODS.EnumUserRankType_Read(os, out RankType);
		byte Radius = os.ReadByte();
		receiver.On_RS2C_GetMyPeripheryUserRankNoFail(Code,RankType,Radius, sessionID);
	}

	/// <summary>
	/// Both lists use the same PtUserRankList reader; only their position in the stream
	/// distinguishes them.
	/// </summary>
	public static void __parse_RS2C_GetGameRankOK(IReceiveRequest receiver,OutStream os,int sessionID){
		EnumUserRankType CurrRankType;
		METHODS.EnumUserRankType_Read(os, out CurrRankType);
		PtUserRankList CurrJinkuaList;
		METHODS.PtUserRankList_Read(os, out CurrJinkuaList);
		PtUserRankList CurrLucklist;
		METHODS.PtUserRankList_Read(os, out CurrLucklist);
		receiver.On_RS2C_GetGameRankOK(CurrRankType,CurrJinkuaList,CurrLucklist, sessionID);
	}

	public static void __parse_RS2C_GetGameRankFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo Code;
		METHODS.PtKeyValueInfo_Read(os, out Code);
		EnumUserRankType CurrrankType;
		METHODS.EnumUserRankType_Read(os, out CurrrankType);
		receiver.On_RS2C_GetGameRankFail(Code,CurrrankType, sessionID);
	}

	/// <summary>
	/// Unlike the other success replies, two ints follow the list. A list reader that consumed the
	/// wrong number of bytes would corrupt MaxRankNum and CurrRankNum.
	/// </summary>
	public static void __parse_RS2C_GetMapResultRankOK(IReceiveRequest receiver,OutStream os,int sessionID){
		int MapID = os.ReadInt();
		EnumMapResultRankType ResultType;
		METHODS.EnumMapResultRankType_Read(os, out ResultType);
		PtUserRankList ResultRankListInfo;
		METHODS.PtUserRankList_Read(os, out ResultRankListInfo);
		int MaxRankNum = os.ReadInt();
		int CurrRankNum = os.ReadInt();
		receiver.On_RS2C_GetMapResultRankOK(MapID,ResultType,ResultRankListInfo,MaxRankNum,CurrRankNum, sessionID);
	}

	public static void __parse_RS2C_GetMapResultRankFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo Code;
		METHODS.PtKeyValueInfo_Read(os, out Code);
		int MapID = os.ReadInt();
		EnumMapResultRankType ResultType;
		METHODS.EnumMapResultRankType_Read(os, out ResultType);
		receiver.On_RS2C_GetMapResultRankFail(Code,MapID,ResultType, sessionID);
	}

	public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
	{
		// Because a fresh OutStream is created on every call, no read position carries over from
		// one message to the next.
		OutStream __os__ = new OutStream(stream);
		short message_id = 0;
		// Each request id sent by the Rank SendCallback is one below its success id: 1725 to 1726,
		// 1728 to 1729, 1731 to 1732, 1735 to 1736 and 1922 to 1923.
		message_id = __os__.ReadShort();
		switch (message_id)
		{
		case 1726:
   			__parse_RS2C_GetUserRankOK(receiver,__os__, sessionID);
   			return true;

		case 1727:
   			__parse_RS2C_GetUserRankFail(receiver,__os__, sessionID);
   			return true;

		case 1729:
   			__parse_RS2C_GetMyUserRankNoOK(receiver,__os__, sessionID);
   			return true;

		case 1730:
   			__parse_RS2C_GetMyUserRankNoFail(receiver,__os__, sessionID);
   			return true;

		case 1732:
   			__parse_RS2C_GetMyPeripheryUserRankNoOK(receiver,__os__, sessionID);
   			return true;

		case 1733:
   			__parse_RS2C_GetMyPeripheryUserRankNoFail(receiver,__os__, sessionID);
   			return true;

		case 1736:
   			__parse_RS2C_GetGameRankOK(receiver,__os__, sessionID);
   			return true;

		case 1737:
   			__parse_RS2C_GetGameRankFail(receiver,__os__, sessionID);
   			return true;

		case 1923:
   			__parse_RS2C_GetMapResultRankOK(receiver,__os__, sessionID);
   			return true;

		case 1924:
   			__parse_RS2C_GetMapResultRankFail(receiver,__os__, sessionID);
   			return true;

		// For an unknown id, the receiver is not called and only the id has been read; Parse
		// returns false.
		default:
			return false;
		}
	}
}
}
