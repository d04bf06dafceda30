/*
 * Decodes game log replies and calls the matching IReceiveRequest handler with the caller's
 * sessionID appended. Parse reads a short message number, then one parser reads the fields in a
 * fixed order. The log type is read by METHODS.EnumGameLogType_Read, the counterpart of the
 * EnumGameLogType_Write used when the list request is built.
 */
using VirtualWorld;

namespace protocol.GameLogProto.ClientRequest{
/// <summary>
/// Decodes game log replies and dispatches them by message number to the receiver.
/// </summary>
// Message numbers: replies 3700-3702, in the order of IReceiveRequest.
public sealed class ReceiveRequest
{
	public ReceiveRequest()
	{
	}

	/// <summary>
	/// pageno and totalpage are single bytes, so page values run from 0 to 255.
	/// </summary>
	public static void __parse_BS2C_GetMyGameLogListOK(IReceiveRequest receiver,OutStream os,int sessionID){
		EnumGameLogType logtype;
		METHODS.EnumGameLogType_Read(os, out logtype);
		byte pageno = os.ReadByte();
		byte totalpage = os.ReadByte();
		PtCntUserGameLogList gameloglist;
		METHODS.PtCntUserGameLogList_Read(os, out gameloglist);
		receiver.On_BS2C_GetMyGameLogListOK(logtype,pageno,totalpage,gameloglist, sessionID);
	}

	/// <summary>
	/// The failure echoes the requested log type and page after the error record.
	/// </summary>
	public static void __parse_BS2C_GetMyGameLogListFail(IReceiveRequest receiver,OutStream os,int sessionID){
		PtKeyValueInfo errinfo;
		METHODS.PtKeyValueInfo_Read(os, out errinfo);
		EnumGameLogType logtype;
		METHODS.EnumGameLogType_Read(os, out logtype);
		byte pageno = os.ReadByte();
		receiver.On_BS2C_GetMyGameLogListFail(errinfo,logtype,pageno, sessionID);
	}

	public static void __parse_BS2C_HasAddOneGameLog(IReceiveRequest receiver,OutStream os,int sessionID){
		PtCntUserGameLogInfo gamelog;
		METHODS.PtCntUserGameLogInfo_Read(os, out gamelog);
		receiver.On_BS2C_HasAddOneGameLog(gamelog, sessionID);
	}

	public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
	{
		OutStream __os__ = new OutStream(stream);
		short message_id = 0;
		message_id = __os__.ReadShort();
		switch (message_id)
		{
		case 3700:
   			__parse_BS2C_GetMyGameLogListOK(receiver,__os__, sessionID);
   			return true;

		case 3701:
   			__parse_BS2C_GetMyGameLogListFail(receiver,__os__, sessionID);
   			return true;

		case 3702:
   			__parse_BS2C_HasAddOneGameLog(receiver,__os__, sessionID);
   			return true;

		default:
			return false;
		}
	}
}
}
