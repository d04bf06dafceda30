using engine.core;
using engine.helper;
using engine.entrance;

using SystemDataSerializer;
using DataTypeTranslator;

namespace protocol
{
    namespace MessageProto
    {
        namespace ClientRequest
        {
            /// <summary>
            /// 对方向客户端发送的各种消费（请求+响应）协议进行回调解释
            /// </summary>
            public interface IReceiveRequest
            {
                #region 消息系统 信鸽、邮件 (s2c)
                // 收到未读女友邮件（s2c）
                void On_BS2C_HasUnreadMessage(int sessionID);

                // 成功获取了玩家的消息列表 （s2c）
                //      pageno      当前请求的页码
                //		totalpage	共几页
                //      messagelist 当前页消息列表
                //      sessionID   服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_BS2C_GetMyMessageListOK(byte pageno,byte totalpage,PtCntUserMessageList messagelist,int sessionID);
                // 获取自己的女友邮件失败	（s2c）
                //      errinfo     区分“做什么时发生的错误”与“发生了什么错误”
                //      pageno      查找请求的页码
                //      sessionID   服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_BS2C_GetMyMessageListFail(PtKeyValueInfo errinfo,byte pageno,int sessionID);


                // 发送玩家私密信件失败 （s2c）
                //      errinfo         区分“做什么时发生的错误”与“发生了什么错误”
                //      targetuserid    接收者玩家ID
                //      context         要发送邮件的内容
                //      sessionID       服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_BS2C_SendMessageFail(PtKeyValueInfo errinfo,int targetuserid,string context,int sessionID);

                // 发送玩家私密信件成功 （s2c）
                //      targetuserid    接收者玩家ID
                //      sessionID       服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_BS2C_SendMessageOK(int targetuserid,int sessionID);

                // 收到对方的信件（s2c）
                void On_BS2C_HasReceiveOneMessage(long messageid, string sendrolename, int sessionID);

                // 删除消息失败	（s2c）
                //      errinfo     区分“做什么时发生的错误”与“发生了什么错误”
                //      messageid   要删除消息的编号
                //      sessionID   服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_BS2C_DelMessageFail(PtKeyValueInfo errinfo,long messageid,int sessionID);

                // 删除消息成功	（s2c）
                //      messageid   	要删除消息的编号
                //      sessionID   	服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_BS2C_DelMessageOK(long messageid,int sessionID);
                #endregion
            }
        }
    }
}
