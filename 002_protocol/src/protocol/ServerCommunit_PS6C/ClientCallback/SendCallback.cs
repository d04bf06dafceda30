/*
 * Builds outgoing client messages for the server-communication channel. Each static method creates
 * a fresh InStream, writes a short command identifier first and then its arguments in a fixed
 * order, and returns the resulting bytes. No state is shared between calls, so the methods can be
 * called in any order. The receiving side must read the fields in exactly the order they are
 * written here.
 */
using VirtualWorld;

namespace protocol.ServerCommunit_PS6C.ClientCallback
{
    public class SendCallback
    {
        public static byte[] C2PS_CommunitToServer(short svrtype, PtByteList msgdata)
        {
            InStream inStream = new InStream();

            // 协议标识
            inStream.WriteShort(1023);

            // 交换包类型
            inStream.WriteShort(svrtype);

            // The byte-list payload is written last by the shared METHODS writer, so the server
            // reads the type short before the list.
            METHODS.PtByteList_Write(inStream, msgdata);

            return inStream.GetByteStream();
        }
        
        /// <summary>
        /// Only the command identifier is written, so the message has no body at all.
        /// </summary>
        public static byte[] C2PS_ActivePingCnt()
        {
            InStream inStream = new InStream();

            // 协议标识
            inStream.WriteShort(1025);

            return inStream.GetByteStream();
        }

        /// <summary>
        /// The wire order is user ID int, then reconnect code string, then last server message
        /// number long; changing it shifts every read on the other side.
        /// </summary>
        public static byte[] C2PS_ReconnUseXcode(int userid,
                                                 string xcode,
                                                 long lastsvrmsgno)
        {
            InStream inStream = new InStream();

            // 协议标识
            inStream.WriteShort(1028);

            // 用户ID
            inStream.WriteInt(userid);

            // 断线重连标识码
            inStream.WriteString(xcode);

            // 最终服务器消息编号
            inStream.WriteLong(lastsvrmsgno);

            return inStream.GetByteStream();
        }


        public static byte[] C2PS_GetSvrTime(int userid)
        {
            InStream inStream = new InStream();

            // 协议标识
            inStream.WriteShort(2363);

            // 当前请求用户ID
            inStream.WriteInt(userid);

            return inStream.GetByteStream();
        }
        /// <summary>
        /// Like the ping message, this carries only its identifier.
        /// </summary>
        public static byte[] C2PAS_AllocEntryPS()
        {
            InStream inStream = new InStream();

            // 协议标识
            inStream.WriteShort(1031);

            return inStream.GetByteStream();
        }
        public static byte[] C2PAS_GetMonitorInfo()
        {
            InStream inStream = new InStream();

            // 协议标识
            inStream.WriteShort(1034);

            return inStream.GetByteStream();
        }
    }
}
