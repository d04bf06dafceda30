using engine.core;
using engine.helper;
using engine.entrance;

using SystemDataSerializer;
using DataTypeTranslator;

namespace protocol
{
    namespace SearchProto
    {
        namespace ClientRequest
        {
            /// <summary>
            /// 对方向客户端发送的各种消费（请求+响应）协议进行回调解释
            /// </summary>
            public interface IReceiveRequest
            {
                // 搜索玩家成功 （s2c）
                //      searcheduserlist    搜索有关用户列表结果
                //      cansearchup         当前的搜索结果是否可以向上请求
                //      cansearchdown       当前的搜索结果是否可以向下请求
                //      sessionID           服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_RS2C_SearchPlayerOK(PtSearchedUserList searcheduserlist, byte cansearchup, byte cansearchdown, int sessionID);

                // 搜索玩家失败	（s2c）
                //      errinfo         区分“做什么时发生的错误”与“发生了什么错误”
                //      sessionID       服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_RS2C_SearchPlayerFail(PtKeyValueInfo errinfo,int sessionID);

                // 成功获取了在线用户列表	（s2c）
                //      cangetup        是否可以向上查询
                //      cangetdown      是否可以向下查询
                //      onlineuserlist  查询结果
                //      sessionID       服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_RS2C_GetOnlinePlayerListOK(PtOnlineUserList onlineuserlist,byte cangetup,byte cangetdown,int sessionID);

                // 成功获取了非好友在线的用户列表 （s2c）
                //      cangetup        是否可以向上查询
                //      cangetdown      是否可以向下查询
                //      onlineuserlist  查询结果
                //      sessionID       服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_RS2C_GetOnlineNonfriendsListOK(PtOnlineUserList onlineuserlist, byte cangetup, byte cangetdown, int sessionID);


            }
        }
    }
}
