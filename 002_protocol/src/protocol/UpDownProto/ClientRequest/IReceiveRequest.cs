using engine.core;
using engine.helper;
using engine.entrance;

using SystemDataSerializer;
using DataTypeTranslator;

namespace protocol
{
    namespace UpDownProto
    {
        namespace ClientRequest
        {
            /// <summary>
            /// 对方向客户端发送的各种消费（请求+响应）协议进行回调解释
            /// </summary>
            public interface IReceiveRequest
            {
                #region 文件上传

                // 上传文件失败 （s2c）
                //      errinfo         区分“做什么时发生的错误”与“发生了什么错误”
                //      updownType      上传下载类型
                //      uploadFor       由客户端指定的标识信息
                //      fileName        文件名
                //      sessionID       服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_UDS2C_UploadFileFail(PtKeyValueInfo errinfo, byte updownType, string uploadFor, string fileName, int sessionID);

                // 上传文件成功 （s2c）
                void On_UDS2C_UploadFileOK(byte updownType, string uploadFor, string fileName, int sessionID);

                #endregion

                #region 文件检查

                // 检查文件失败 （s2c）
                //      filelist        要检查的文件列表
                void On_UDS2C_CheckFileFail(PtKeyValueInfo errinfo, byte updownType, string checkFor, PtStringList filelist, int sessionID);

                // 检查文件成功 （s2c）
                //      filechecklist   文件检查结果列表
                void On_UDS2C_CheckFileOK(byte updownType, string checkFor, PtKeyValueList filechecklist, int sessionID);

                #endregion

                #region 文件下载

                // 下载文件失败 （s2c）
                void On_UDS2C_DownloadFileFail(PtKeyValueInfo errinfo, byte updownType, string downloadFor, string fileName, int sessionID);

                // 下载文件成功 （s2c）
                //      fileContext     文件内容
                void On_UDS2C_DownloadFileOK(byte updownType, string downloadFor, string fileName, PtByteList fileContext, int sessionID);

                #endregion
            }
        }
    }
}
