/*
 * Decodes incoming visited-log packets. Parse reads the leading short command code and dispatches
 * to one of three readers, and each reader pulls its fields from the same OutStream in wire order.
 * The readers then pass those fields, with sessionID, to the IReceiveRequest callback. An
 * unmatched code returns false, with nothing read past the code.
 */
using OutStream = VirtualWorld.OutStream;

namespace protocol.VisitedLogProto.ClientRequest
{
    public sealed class ReceiveRequest
    {
        static public void __parse_BS2C_GetMyVisitedLogListOK( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            byte pageNo = os.ReadByte();
			// Both page bytes are read before the list structure, so the list reader starts right
			// after them.
			byte ourPageAllNo = os.ReadByte();
			PtCntUserVisitedLogList vists; METHODS.PtCntUserVisitedLogList_Read(os, out vists); 
			receiver.On_BS2C_GetMyVisitedLogListOK( pageNo, ourPageAllNo, vists, sessionID);
		}

		static public void __parse_BS2C_GetMyVisitedLogListFail( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            // As in the login protocol, the failure starts with the error structure, then gives
            // back the page number byte.
            PtKeyValueInfo errinfo; METHODS.PtKeyValueInfo_Read(os, out errinfo); 
			byte pageNo = os.ReadByte();
			receiver.On_BS2C_GetMyVisitedLogListFail( errinfo, pageNo, sessionID);
		}

		static public void __parse_BS2C_HasAddOneVisitedLog( IReceiveRequest receiver, OutStream os, int sessionID )
        {
            PtCntUserVisitedLogInfo visitedlog; METHODS.PtCntUserVisitedLogInfo_Read(os, out visitedlog); 
			receiver.On_BS2C_HasAddOneVisitedLog( visitedlog, sessionID);
		}

		static public bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
		{
			OutStream os = new OutStream(stream);
			short cmd = 0;
			cmd = os.ReadShort();
			switch(cmd)
			{
				case 2118:
				{
					__parse_BS2C_GetMyVisitedLogListOK(receiver, os, sessionID);
				}
				return true;
				case 2119:
				{
					__parse_BS2C_GetMyVisitedLogListFail(receiver, os, sessionID);
				}
				return true;
				case 2122:
				{
					__parse_BS2C_HasAddOneVisitedLog(receiver, os, sessionID);
				}
				return true;
			}
			return false;
		}
    }
}
