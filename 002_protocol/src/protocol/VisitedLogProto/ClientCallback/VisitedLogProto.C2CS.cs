/*
 * Builds one outgoing packet: a short command code followed by the page number byte, returned as
 * bytes.
 */
using InStream = VirtualWorld.InStream;

namespace protocol.VisitedLogProto.ClientCallback
{
    public class SendCallback
    {
        public static byte[] C2BS_GetMyVisitedLogList(
            byte pageno
			        )
		{
			InStream sendstream = new InStream();
			sendstream.WriteShort(2117);
			sendstream.WriteByte(pageno);
			return sendstream.GetByteStream();
		}
    }
}
