using engine.core;
using engine.helper;
using engine.entrance;

using SystemDataSerializer;
using DataTypeTranslator;

namespace protocol
{
    namespace QzoneProto
    {
        namespace ClientRequest
        {
            /// <summary>
            /// 对方向客户端发送的各种消费（请求+响应）协议进行回调解释
            /// </summary>
            public interface IReceiveRequest
            {
                //---------------------------------------------

                // 验证玩家是否在登录时间内
                //      callfor     非空的由客户端指定的标识信息
                //      result      返回结果true or false
                //      sessionID   服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_BS2C_QzoneCheckLoginResult(string callfor, PtKeyValueInfo result, int sessionID);

                //---------------------------------------------

                // 获取QQ玩家普通信息————信息源DB
                //      callfor     非空的由客户端指定的标识信息
                //      result      返回结果userinfo or error
                //      sessionID   服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_BS2C_QzoneGetInfoResult(string callfor, PtKeyValueInfo result, int sessionID);

                // 获取QQ玩家高级信息————信息源QQ服务器
                //      callfor     非空的由客户端指定的标识信息
                //      result      返回结果userinfo or error
                //      sessionID   服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_BS2C_QzoneGetMultiInfoResult(string callfor, PtKeyValueInfo result, int sessionID);

                // 获取QQ玩家与本游戏玩家的援QQ好友列表
                //      callfor     非空的由客户端指定的标识信息
                //      result      返回结果userinfo or error
                //      sessionID   服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_BS2C_QzoneGetAppFriendsResult(string callfor, PtKeyValueInfo result, int sessionID);

                // 验证两个OPENID是否是QQ的好友信息
                //      callfor     非空的由客户端指定的标识信息
                //      fopenid     要验证的好友的OPENID
                //      result      返回结果userinfo or error
                //      sessionID   服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_BS2C_QzoneCheckIsFriendResult(string callfor, string fopenid, PtKeyValueInfo result, int sessionID);



                // 购买操作完成后进行介入性通知
                //      result      购买成功后结果
                //      sessionID   服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_QzoneBuyGoodsResult(PtKeyValueInfo result, string token, string uri, int sessionID);
            }
        }
    }
}
