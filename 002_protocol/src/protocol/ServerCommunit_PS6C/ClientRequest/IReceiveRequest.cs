using engine.core;
using engine.helper;
using engine.entrance;

using SystemDataSerializer;
using DataTypeTranslator;

namespace protocol
{
    namespace ServerCommunit_PS6C
    {
        namespace ClientRequest
        {
            /// <summary>
            /// 对方向客户端发送的各种消费（请求+响应）协议进行回调解释
            /// 
            /// 服务器模块间交换协议，相当于接口协议处理集中地
            /// 
            /// 协议处理优先类型：重连接驱动型、充分利用帧时间型
            /// 
            /// AS          zone AS 负责调度上下行战场的RoomServer，Room中间保留共享信息，两者是一对一关系
            ///                                  每个战场RS当上线时主动向AS登记，获取一份所有V戈o者a信e息（死活、坐标位置），信息达成完整性后，此 Room 开始开放
            ///                                  但战场开始前RS的数据是绝对空白的，客户端到来前，需要全部要求
            ///                                  战场共同部分由RS处理，处理完毕后发送Room变操，AS修改自身Room信息，并向房间内所有C转发消息
            ///                                  客户端发送请求至AS，AS转发至Room处理完毕，发送出去，同步到Room实体
        
            /// PV          zone 服务器向外部客户端转发其他模块信息的服务器通道（负责Client与ALL模块之间的协议通道）
            ///                      协议处理者亦可为PT或RankServer或ZoneAS
        
            /// PT          game 玩家服务器无状态请求协议（无需缓存长时间数据）与无客户端协议处理中心
            ///                      其他数据一律由DB同步载入，数据通知一律使用通知服务，不记录长时间缓存信息
            /// </summary>
            public interface IReceiveRequest
            {
                //---------------------------------------------------------- 
                
                /// <summary>
                /// 将通道收到的来自于Client的任何数据的顶层协议处理，路由到模块内的相应处理逻辑
                /// 
                /// 发送路由封装请求来源：pv、pt、rs、realaccount(业务协议)
                /// 接收路由发送来源：pv、pt、rs 每个接受的RS将不区分回调来源
                /// </summary>
                /// <param name="svrtype">源服务器类型，即协议请求的发起者类型THREE_SVRTYPE_RS，调用时需通过顶层定义的类型变更为EnumServerType</param>
                /// <param name="svrmsgno">流水号，当cnt发生大于0本参数为非0</param>
                /// <param name="msgdata">处理数据</param>
                void On_PS2C_CommunitToClient(short svrtype, long svrmsgno, PtByteList msgdata, int sessionID);

                // 上下行服务器通知客户端心跳超时时限的协议
                void On_PS2C_ActivePingCntTimeOut(int sessionID);

                //-------------------------------------------------

                // 重连包验证Xcode（s2c）
                //      xcode       验证登录用的UUID
                //      sessionID   服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_PS2C_SendReconnXcode(string xcode, int sessionID);
                // 成功获取“重连验证信息”（s2c）
                void On_PS2C_ReconnUseXcodeOK(int userid, string xcode, long lastsvrmsgno, long lastcntmsgno, int sessionID);
                // 获取“重连验证信息”失败（s2c）需要重新走登陆状态
                void On_PS2C_ReconnUseXcodeFail(PtKeyValueInfo errinfo, int userid, string xcode, long lastsvrmsgno, int sessionID);

                //-------------------------------------------------

                // 成功获取服务器时间（s2c）
                //      SvrTime     当前服务器时间
                void On_PS2C_GetSvrTimeOK(int userid, string SvrTime, int sessionID);
                // 获取服务器时间失败（s2c）
                void On_PS2C_GetSvrTimeFail(PtKeyValueInfo errinfo, int userid, int sessionID);

                // 返回分配结果
                //      psName      服务器名称
                //      addr        ip地址
                //      port        端口号
                void On_PAS2C_AllocEntryPSResult(string psName, string addr, short port, string currver, int sessionID);

                // 转发游戏区区号
                void On_PAS2C_NotifyGameZoneInfo(string gameID, string zoneID, int sessionID);
                
                // 返回获取监控结果
                //      svrlist         监控列表
                void On_PAS2C_GetMonitorInfoResult(string svrtime, PtServerInfoList svrlist, int sessionID);
            }
        }
    }
}
