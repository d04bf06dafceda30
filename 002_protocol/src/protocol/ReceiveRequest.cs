/*
 * Decodes an incoming message by its leading short ID and passes the one recognized ID to the
 * receiver callback. Parse returns true when the ID is handled. For any other ID it returns false
 * and leaves the rest of the bytes unread.
 */
namespace protocol
{
        namespace AdProto.ClientRequest
        {
                public sealed class ReceiveRequest
                {
                        public ReceiveRequest()
			{
                        }
			/// <summary>
			/// Reads adName, two result bytes and the ad list in the sender's order, then passes
			/// them with sessionID to the receiver.
			/// </summary>
			public static void __parse_ADS2C_GetAdListResult(IReceiveRequest receiver, VirtualWorld.OutStream os, int sessionID)
			{
				string adName;
				adName = os.ReadString();
				byte result;
				result = os.ReadByte();
				byte resultSubID;
				resultSubID = os.ReadByte();
				PtAdList adList;
				METHODS.PtAdList_Read(os, out adList);

				receiver.On_ADS2C_GetAdListResult(adName, result, resultSubID, adList, sessionID);
			}
                        public static bool Parse(IReceiveRequest receiver, byte[] stream, int sessionID)
                        {
                                VirtualWorld.OutStream os = new VirtualWorld.OutStream(stream);
                                short msgid = 0;
                                msgid = os.ReadShort();
                                switch(msgid)
                                {
                                        case 1043:
                                                __parse_ADS2C_GetAdListResult(receiver, os, sessionID);
                                                return true;
                                }
                                return false;
                        }
                }
        }
}
