/*
 * Builds file transfer requests for upload, check and download. Each method writes into a new
 * InStream a short command identifier, a byte type and a user string, then its request-specific
 * fields, and returns the bytes. The three messages share that leading layout, and the replies
 * decoded on the receiving side echo the type and user string back.
 */
using VirtualWorld;

namespace protocol.UpDownProto.ClientCallback
{
    public class SendCallback
    {        
        /// <summary>
        /// The wire order is identifier, type byte, user string, file name, then file content.
        /// </summary>
        public static byte[] C2UDS_UploadFile(byte updownType,
                                              string uploadFor,
                                              string fileName,
                                              PtByteList fileContext)
        {
            InStream inStream = new InStream();

            // 协议标识
            inStream.WriteShort(1967);

            // 文件类型0=plist,1=info
            inStream.WriteByte(updownType);

            // 需要检查的user
            inStream.WriteString(uploadFor);

            // 文件名
            inStream.WriteString(fileName);

            // The file content is written last, as a byte list through the shared METHODS writer.
            METHODS.PtByteList_Write(inStream, fileContext);

            return inStream.GetByteStream();
        }
        
        /// <summary>
        /// The file names are written after the user string with METHODS.PtStringList_Write. A
        /// failed reply brings back a string list; a successful one brings back a key-value list.
        /// </summary>
        public static byte[] C2UDS_CheckFile(byte updownType,
                                             string checkFor,
                                             PtStringList filelist)
        {
            InStream inStream = new InStream();

            // 协议标识
            inStream.WriteShort(1970);

            // 文件类型0=plist,1=info
            inStream.WriteByte(updownType);

            // 需要检查的user
            inStream.WriteString(checkFor);

            // 文件列表
            METHODS.PtStringList_Write(inStream, filelist);

            return inStream.GetByteStream();
        }

        /// <summary>
        /// Unlike upload, this request carries no content, only the type byte, user string and file
        /// name.
        /// </summary>
        public static byte[] C2UDS_DownloadFile(byte updownType,
                                                string downloadFor,
                                                string fileName)
        {
            InStream inStream = new InStream();

            // 协议标识
            inStream.WriteShort(1973);

            // 文件类型0=plist,1=info
            inStream.WriteByte(updownType);

            // 需要检查的user
            inStream.WriteString(downloadFor);

            // 文件名
            inStream.WriteString(fileName);

            return inStream.GetByteStream();
        }
    }
}
