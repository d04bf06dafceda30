/*
 * Decodes incoming messages for the server-communication channel and hands each one to an
 * IReceiveRequest callback. Parse reads the leading short command identifier from a new OutStream
 * and switches to one __parse_ method. That method reads the message's fields from the same stream
 * in wire order and calls the matching receiver method with sessionID appended last. Parse returns
 * false for an identifier it does not list, without calling the receiver; otherwise it returns
 * true after the callback returns.
 */
using VirtualWorld;

namespace protocol.ServerCommunit_PS6C.ClientRequest
{
    public sealed class ReceiveRequest
    {
        /// <summary>
        /// Reads the type short, then the server message number long, then the byte-list payload,
        /// which is passed on unchanged.
        /// </summary>
        public static void __parse_PS2C_CommunitToClient(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            short svrtype = os.ReadShort();

            long svrmsgno = os.ReadLong();

            PtByteList msgdata;
            METHODS.PtByteList_Read(os, out msgdata);

            receiver.On_PS2C_CommunitToClient(svrtype, svrmsgno, msgdata, sessionID);
        }

        /// <summary>
        /// This message has no fields after the identifier, so os is left unread and only sessionID
        /// reaches the receiver.
        /// </summary>
        public static void __parse_PS2C_ActivePingCntTimeOut(IReceiveRequest receiver, OutStream os, int sessionID)
        {       
            receiver.On_PS2C_ActivePingCntTimeOut(sessionID);
        }
        
        public static void __parse_PS2C_SendReconnXcode(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            string xcode = os.ReadString();

            receiver.On_PS2C_SendReconnXcode(xcode, sessionID);
        }

        /// <summary>
        /// Four fields are read in order: user ID int, new code string, server time long, last
        /// client message number long. Reordering them on either side shifts every later read.
        /// </summary>
        public static void __parse_PS2C_ReconnUseXcodeOK(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            int userID = os.ReadInt();

            string newxcode = os.ReadString();

            long newsvrtime = os.ReadLong();

            long lastcltmsgno = os.ReadLong();

            receiver.On_PS2C_ReconnUseXcodeOK(userID, newxcode, newsvrtime, lastcltmsgno, sessionID);
        }

        /// <summary>
        /// Failure replies start with a key-value reason read by the shared reader. The return
        /// code, a fresh code and the server time follow, so even a failure hands the receiver new
        /// values.
        /// </summary>
        public static void __parse_PS2C_ReconnUseXcodeFail(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            PtKeyValueInfo failReason;
            METHODS.PtKeyValueInfo_Read(os, out failReason);

            int retcode = os.ReadInt();

            string newxcode = os.ReadString();

            long newsvrtime = os.ReadLong();

            receiver.On_PS2C_ReconnUseXcodeFail(failReason, retcode, newxcode, newsvrtime, sessionID);
        }
        
        /// <summary>
        /// Only a user ID int and one string are read before the callback.
        /// </summary>
        public static void __parse_PS2C_GetSvrTimeOK(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            int userID = os.ReadInt();

            string newxcode = os.ReadString();

            receiver.On_PS2C_GetSvrTimeOK(userID, newxcode, sessionID);
        }

        public static void __parse_PS2C_GetSvrTimeFail(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            PtKeyValueInfo failReason;
            METHODS.PtKeyValueInfo_Read(os, out failReason);

            int retcode = os.ReadInt();

            receiver.On_PS2C_GetSvrTimeFail(failReason, retcode, sessionID);
        }
        /// <summary>
        /// Three strings and a short are read in the order IP, code, zone ID, WAN IP. The zone ID
        /// sits between strings, so it must be consumed before the last string can be read.
        /// </summary>
        public static void __parse_PAS2C_AllocEntryPSResult(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            string entryps_ip = os.ReadString();

            string ps_xcode = os.ReadString();

            short zoneid = os.ReadShort();

            string entryps_wanip = os.ReadString();

            receiver.On_PAS2C_AllocEntryPSResult(entryps_ip, ps_xcode, zoneid, entryps_wanip, sessionID);
        }
        public static void __parse_PAS2C_NotifyGameZoneInfo(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            string zone_name = os.ReadString();

            string user_online = os.ReadString();

            receiver.On_PAS2C_NotifyGameZoneInfo(zone_name, user_online, sessionID);
        }
        /// <summary>
        /// The list is filled by METHODS.PtServerInfoList_Read into PtServerInfoList, which derives
        /// from ArrayList, so the receiver sees its elements typed as object.
        /// </summary>
        public static void __parse_PAS2C_GetMonitorInfoResult(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            string md_xcode = os.ReadString();

            PtServerInfoList serverlist;
            METHODS.PtServerInfoList_Read(os, out serverlist);

            receiver.On_PAS2C_GetMonitorInfoResult(md_xcode, serverlist, sessionID);
        }
     
        /// <summary>
        /// The buffer starts with a 2-byte identifier. For example, a buffer whose first short is
        /// 1026 calls On_PS2C_ActivePingCntTimeOut and returns true. An unlisted identifier returns
        /// false with the rest of the buffer unread. Parse does not itself compare the bytes read
        /// with the buffer length.
        /// </summary>
        public static bool Parse(IReceiveRequest receiver, byte[] stream , int sessionID)
        {
            OutStream os = new OutStream(stream);

            short __cmd = 0;

            __cmd = os.ReadShort();
            // Case order does not matter to the switch, but each identifier may appear only once.
            // Every case returns at once, since C# forbids falling through.
            switch (__cmd)
            {
                case 1024:
                    __parse_PS2C_CommunitToClient(receiver, os, sessionID);
                    return true;

                case 1026:
                    __parse_PS2C_ActivePingCntTimeOut(receiver, os, sessionID);
                    return true;

                case 1027:
                    __parse_PS2C_SendReconnXcode(receiver, os, sessionID);
                    return true;

                case 1029:
                    __parse_PS2C_ReconnUseXcodeOK(receiver, os, sessionID);
                    return true;

                case 1030:
                    __parse_PS2C_ReconnUseXcodeFail(receiver, os, sessionID);
                    return true;

                case 2364:
                    __parse_PS2C_GetSvrTimeOK(receiver, os, sessionID);
                    return true;

                case 2365:
                    __parse_PS2C_GetSvrTimeFail(receiver, os, sessionID);
                    return true;
                case 1032:
                    __parse_PAS2C_AllocEntryPSResult(receiver, os, sessionID);
                    return true;
                case 1033:
                    __parse_PAS2C_NotifyGameZoneInfo(receiver, os, sessionID);
                    return true;
                case 1035:
                    __parse_PAS2C_GetMonitorInfoResult(receiver, os, sessionID);
                    return true;

                default:
                    return false;
            }
        }
    }
}
