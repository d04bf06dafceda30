/*
 * Decodes file transfer replies into IReceiveRequest callbacks. Parse reads the leading short
 * identifier and calls one __parse_ method, which reads the fields in wire order and forwards them
 * with sessionID appended. Unknown identifiers make Parse return false. Every reply echoes the
 * type byte and the user string, and failure replies put a key-value reason in front of them.
 * System supplies String, which is the same type as string.
 */
using System;
using VirtualWorld;

namespace protocol.UpDownProto.ClientRequest
{
    public sealed class ReceiveRequest
    {
        /// <summary>
        /// Reads the reason, then the echoed type, user string and file name, with no content.
        /// </summary>
        public static void __parse_UDS2C_UploadFileFail(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            PtKeyValueInfo failReason;
            METHODS.PtKeyValueInfo_Read(os, out failReason);

            byte updownType = os.ReadByte();

            string uploadFor = os.ReadString();

            string fileName = os.ReadString();

            receiver.On_UDS2C_UploadFileFail(failReason, updownType, uploadFor, fileName, sessionID);
        }

        /// <summary>
        /// The success reply has the failure layout minus the leading reason.
        /// </summary>
        public static void __parse_UDS2C_UploadFileOK(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            byte updownType = os.ReadByte();

            string uploadFor = os.ReadString();

            string fileName = os.ReadString();

            receiver.On_UDS2C_UploadFileOK(updownType, uploadFor, fileName, sessionID);
        }
        
        /// <summary>
        /// A failed check carries a new string list, while a successful check carries a key-value
        /// list. Each is read with its own METHODS reader, so the two replies are not decoded
        /// alike.
        /// </summary>
        public static void __parse_UDS2C_CheckFileFail(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            PtKeyValueInfo failReason;
            METHODS.PtKeyValueInfo_Read(os, out failReason);

            byte updownType = os.ReadByte();

            string checkFor = os.ReadString();

            PtStringList newfilelist;
            METHODS.PtStringList_Read(os, out newfilelist);

            receiver.On_UDS2C_CheckFileFail(failReason, updownType, checkFor, newfilelist, sessionID);
        }

        public static void __parse_UDS2C_CheckFileOK(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            byte updownType = os.ReadByte();

            string checkFor = os.ReadString();

            PtKeyValueList modifiedfilelist;
            METHODS.PtKeyValueList_Read(os, out modifiedfilelist);

            receiver.On_UDS2C_CheckFileOK(updownType, checkFor, modifiedfilelist, sessionID);
        }

        /// <summary>
        /// Reads the reason, then the echoed type byte, user string and file name.
        /// </summary>
        public static void __parse_UDS2C_DownloadFileFail(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            PtKeyValueInfo failReason;
            METHODS.PtKeyValueInfo_Read(os, out failReason);

            byte updownType = os.ReadByte();

            string checkFor = os.ReadString();

            String fileName = os.ReadString();

            receiver.On_UDS2C_DownloadFileFail(failReason, updownType, checkFor, fileName, sessionID);
        }

        /// <summary>
        /// The file content is read last, after the file name, just as it is the final field of the
        /// upload request.
        /// </summary>
        public static void __parse_UDS2C_DownloadFileOK(IReceiveRequest receiver, OutStream os, int sessionID)
        {
            byte updownType = os.ReadByte();

            string checkFor = os.ReadString();

            String fileName = os.ReadString();

            PtByteList fileContext;
            METHODS.PtByteList_Read(os, out fileContext);

            receiver.On_UDS2C_DownloadFileOK(updownType, checkFor, fileName, fileContext, sessionID);
        }

        /// <summary>
        /// Example: a buffer whose first short is 1972 reads a type byte, a user string and a
        /// key-value list, calls On_UDS2C_CheckFileOK and returns true.
        /// </summary>
        public static bool Parse(IReceiveRequest receiver, byte[] stream , int sessionID)
        {
            OutStream os = new OutStream(stream);

            short __cmd = 0;

            __cmd = os.ReadShort();
            // The case values only need to be unique; each case returns at once.
            switch (__cmd)
            {
                case 1968:
                    __parse_UDS2C_UploadFileFail(receiver, os, sessionID);
                    return true;

                case 1969:
                    __parse_UDS2C_UploadFileOK(receiver, os, sessionID);
                    return true;

                case 1971:
                    __parse_UDS2C_CheckFileFail(receiver, os, sessionID);
                    return true;

                case 1972:
                    __parse_UDS2C_CheckFileOK(receiver, os, sessionID);
                    return true;

                case 1974:
                    __parse_UDS2C_DownloadFileFail(receiver, os, sessionID);
                    return true;

                case 1975:
                    __parse_UDS2C_DownloadFileOK(receiver, os, sessionID);
                    return true;

                default:
                    return false;
            }
        }
    }
}
