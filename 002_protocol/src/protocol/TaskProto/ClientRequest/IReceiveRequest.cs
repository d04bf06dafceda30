using engine.core;
using engine.helper;
using engine.entrance;

using SystemDataSerializer;
using DataTypeTranslator;

namespace protocol
{
    namespace TaskProto
    {
        namespace ClientRequest
        {
            /// <summary>
            /// 对方向客户端发送的各种消费（请求+响应）协议进行回调解释
            /// </summary>
            public interface IReceiveRequest
            {
                // 推送一个任务已经完成
                //      usertask            已完成的任务信息

                // 当有任务被推送，前提是给玩家添加任务时，客户端没有此任务的缓存启用
                void On_LS2C_HasOneTaskFinished(PtCntUserTaskInfo usertask, int sessionID);

                // 推送一个任务已经出现
                //      usertask            新出现的任务信息

                // 当有任务被推送，前提是给玩家添加任务时，客户端没有此任务的缓存启用
                void On_LS2C_HasOneTaskAppear(PtCntUserTaskInfo usertask, int sessionID);

                //-------------------------------------------------

                // 获取任务列表失败	（s2c）
                //      errinfo         区分“做什么时发生的错误”与“发生了什么错误”
                //      tasktype        获取指定题目任务的类型
                //              0       全部
                //              0x01    进行中
                //              0x02    已完成
                //              0x03    可接受
                //              0x04    未达成
                //      sessionID       服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_GetTaskListFail(PtKeyValueInfo errinfo, byte tasktype, int sessionID);

                // 成功获取了任务列表 （s2c）
                //      tasktype        获取指定题目任务的类型
                //              0       全部
                //              0x01    进行中
                //              0x02    已完成
                //              0x03    可接受
                //              0x04    未达成
                //      taskList        当前可以显示的指定类型的任务列表
                //      sessionID       服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_GetTaskListOK(byte tasktype, PtCntUserTaskList taskList, int sessionID);

                //-------------------------------------------------

                // 一键完成任务失败 （s2c）
                //      errinfo         区分“做什么时发生的错误”与“发生了什么错误”
                //      taskid          任务ID
                //      sessionID       服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_DirectFinishTaskFail(PtKeyValueInfo errinfo,int taskid,int sessionID);

                // 一键完成任务成功	（s2c）
                //      taskid          任务ID
                //      awardCash		钱包：点卷
                //      awardGold		钱包：金币
                //      awardpatch		钱包：碎片
                //      awardRoleExp	用户经验
                //      awardGoodsList	物品奖励，可能为0个
                //      sessionID   服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_DirectFinishTaskOK(int taskid, PtCntUserTaskInfo usertask, int awardCash, int awardGold, int awardpatch, int awardRoleExp, PtCntUserGoodsList awardGoodsList, int sessionID);

                //-------------------------------------------------

                // 领取任务奖励失败 （s2c）
                //      errinfo     区分“做什么时发生的错误”与“发生了什么错误”
                //      taskid      任务ID
                //      sessionID   服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_TakeTaskAwardFail(PtKeyValueInfo errinfo,int taskid,int sessionID);

                // 领取任务奖励成功	（s2c）
                //      taskid      任务ID
                //      awardCash		钱包：点卷
                //      awardGold		钱包：金币
                //      awardpatch		钱包：碎片
                //      awardRoleExp	用户经验
                //      awardGoodsList	物品奖励，可能为0个
                //      sessionID   服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_TakeTaskAwardOK(int taskid,int awardCash, int awardGold, int awardpatch, int awardRoleExp, PtCntUserGoodsList awardGoodsList, int sessionID);


                // 记录指引位置失败 （s2c）
                //      errinfo         区分“做什么时发生的错误”与“发生了什么错误”
                //      sessionID       服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_RecNewGuidePosFail(PtKeyValueInfo errinfo,short newGuidePos,int sessionID);

                // 记录指引成功	（s2c）
                //      newGuidePos     新的指引ID
                //      sessionID       服务器自动生成的用于标识一个连接端的ID号码,客户端请忽略
                void On_LS2C_RecNewGuidePosOK(short newGuidePos, int sessionID);
            }
        }
    }
}
