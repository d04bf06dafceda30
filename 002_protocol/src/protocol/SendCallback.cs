/*
 * Builds the outgoing ad-list request as bytes: a leading short message ID, then the seven
 * argument strings in parameter order, returned as the finished byte array.
 */
namespace protocol
{
        namespace AdProto.ClientCallback
        {
                public class SendCallback
                {
                        public SendCallback()
			{
			}
			public static byte[] C2ADS_GetAdList( string adProvider, string model, string net, string mac, string udid, string openudid, string idfa)
			{
				VirtualWorld.InStream ins = new VirtualWorld.InStream();
				ins.WriteShort(1042);
				ins.WriteString(adProvider);
				ins.WriteString(model);
				ins.WriteString(net);
				ins.WriteString(mac);
				ins.WriteString(udid);
				ins.WriteString(openudid);
				ins.WriteString(idfa);
				return ins.GetByteStream();
			}
                }
        }
}
