/*
 * Receives task-protocol messages and sends task, award and new-guide progress requests. Task list
 * replies are stored in GameData and reported to the scene handler, and a failed list fetch sends
 * the request again at once. Award replies from a direct finish and from taking an award are both
 * packed into an AwardInfo with cash, experience, patch, gold and goods. Both go to the same
 * TakeTaskAwardok handler. The new-guide position is kept in GameData, and RecNewGuidePos sends
 * only when the position moves forward.
 */
using System;
using System.Collections.Generic;
using dataprotocol;
using DataStyle;

public class NetTask : protocol.TaskProto.ClientRequest.IReceiveRequest
{
    private static NetTask sInstance = null;

    private Netbase netbase = null;
    private GameData mGameData = null;

    private NetTask()
    {
        netbase = NetControl.netbase;
        mGameData = GameData.instance;
    }

    public static NetTask instance
    {
        get { if (sInstance == null) { sInstance = new NetTask(); } return sInstance; }
    }

    #region IReceiveRequest 成员



    public void On_LS2C_HasOneTaskFinished(protocol.PtCntUserTaskInfo usertask, int sessionID)
    {
        // Only the task ID is forwarded, while HasOneTaskAppear receives the whole task record.
        Debuger.Log("任务完成！" + usertask.TaskID);
        ModuleManager.GetTaskEventHandler().HasOneTaskFinished(usertask.TaskID);
    }

    public void On_LS2C_HasOneTaskAppear(protocol.PtCntUserTaskInfo usertask, int sessionID)
    {
        Debuger.Log("有新任务开启！" + usertask.TaskID);
        ModuleManager.GetTaskEventHandler().HasOneTaskAppear(usertask);
    }
    public void On_LS2C_GetTaskListFail(protocol.PtKeyValueInfo errinfo, byte tasktype, int sessionID)
    {
        Debuger.Log("获取任务列表失败,将重试！" + errinfo.Value);
        // Retries at once with task type 0, whatever tasktype the failure carried. Each failure
        // reply sends one more request.
        GetTaskList(0);
    }

    public void On_LS2C_GetTaskListOK(byte tasktype, protocol.PtCntUserTaskList taskList, int sessionID)
    {
        Debuger.Log("获取任务列表成功！" + taskList.Count);
        // The list is stored before the scene handler is told, so code reacting to DataRequestOK
        // sees the new tasks.
        mGameData.Receive_MyUserTaskInfo(ref taskList);
		ModuleManager.GetSceneMainEventHandler().DataRequestOK(DataStyle.DataRequestType.GetTaskList);
    }
    public void On_LS2C_DirectFinishTaskFail(protocol.PtKeyValueInfo errinfo, int taskid, int sessionID)
    {
    }
    public void On_LS2C_DirectFinishTaskOK(int taskid, protocol.PtCntUserTaskInfo usertask, int awardCash, int awardGold, int awardpatch, int awardRoleExp, protocol.PtCntUserGoodsList awardGoodsList, int sessionID)
    {
        // The converted goods go into the constructor first, then the four currency amounts are
        // added. On_LS2C_TakeTaskAwardOK builds the same content in the opposite order.
        AwardInfo awardInfo = new AwardInfo((dataprotocol.DataConvert.PtCntUserGoodsInfoList2C(ref awardGoodsList)));
        awardInfo.AddSpecialGoods(SpecialGoods.Cash, awardCash);
        awardInfo.AddSpecialGoods(SpecialGoods.EXP, awardRoleExp);
        awardInfo.AddSpecialGoods(SpecialGoods.Patch, awardpatch);
        awardInfo.AddSpecialGoods(SpecialGoods.Gold, awardGold);
        // Reports through the same success handler as a normal award take, with the same taskid
        // and AwardInfo shape.
        ModuleManager.GetTaskEventHandler().TakeTaskAwardok(taskid, awardInfo);//领取任务奖励成功
    }

    public void On_LS2C_TakeTaskAwardFail(protocol.PtKeyValueInfo errinfo, int taskid, int sessionID)
    {
        Debuger.Log("On_LS2C_TakeTaskAwardFail" + errinfo.Value);
        // The server's error value is passed to the handler unchanged.
        ModuleManager.GetTaskEventHandler().TakeTaskAwardFail(errinfo.Value);
    }

    public void On_LS2C_TakeTaskAwardOK(int taskid, int awardCash, int awardGold, int awardpatch, int awardRoleExp, protocol.PtCntUserGoodsList awardGoodsList, int sessionID)
    {
        Debuger.Log("On_LS2C_TakeTaskAwardOK" + taskid);

        AwardInfo awardInfo = new AwardInfo();
        awardInfo.AddSpecialGoods(SpecialGoods.Cash, awardCash);
        awardInfo.AddSpecialGoods(SpecialGoods.EXP, awardRoleExp);
        awardInfo.AddSpecialGoods(SpecialGoods.Patch, awardpatch);
        awardInfo.AddSpecialGoods(SpecialGoods.Gold, awardGold);
        // Goods are appended to GoodList after the currencies have been added.
        awardInfo.GoodList.AddRange(dataprotocol.DataConvert.PtCntUserGoodsInfoList2C(ref awardGoodsList));
        ModuleManager.GetTaskEventHandler().TakeTaskAwardok(taskid, awardInfo);//领取任务奖励成功
    }

    public void On_LS2C_RecNewGuidePosFail(protocol.PtKeyValueInfo errinfo, short newGuidePos, int sessionID)
    {
        Debuger.Log("On_LS2C_RecNewGuidePosFail" + errinfo.Value);
    }

    public void On_LS2C_RecNewGuidePosOK(short newGuidePos, int sessionID)
    {
        Debuger.Log("On_LS2C_RecNewGuidePosOK");
        // The server's confirmation overwrites the local value, which RecNewGuidePos already set
        // before sending.
        mGameData.NewGuidePos=newGuidePos;
    }
    #endregion

    #region 发送服务器请求

    /// <summary>
    /// 发送获取服务器端任务列表请求
    /// </summary>
    public void GetTaskList(byte tasktype)
    {
        byte[] sendbytes = protocol.TaskProto.ClientCallback.SendCallback.C2LS_GetTaskList(tasktype);
        netbase.SendMsg(netbase.m_asSid, sendbytes);
    }

    public void CheckTaskFinishable()
    {
        byte[] sendbytes = protocol.TaskProto.ClientCallback.SendCallback.C2LS_CheckTaskFinishable();
        netbase.SendMsg(netbase.m_asSid, sendbytes);
    }
   
    public void DirectFinishTask(int taskid)
    {
        byte[] sendbytes = protocol.TaskProto.ClientCallback.SendCallback.C2LS_DirectFinishTask(taskid);
        netbase.SendMsg(netbase.m_asSid, sendbytes);
    }

    public void TakeTaskAward(int taskid)
    {
        byte[] sendbytes = protocol.TaskProto.ClientCallback.SendCallback.C2LS_TakeTaskAward(taskid);
        netbase.SendMsg(netbase.m_asSid, sendbytes);
    }
    public void RecNewGuidePos(short newGuidePos)
    {
        // Progress only moves forward, and a position not above the stored one returns without a
        // request. With 5 stored, a call with 5 or 3 returns; a call with 7 stores 7 locally and
        // then sends it.
        if (newGuidePos > mGameData.NewGuidePos)//新手引导进度
        {
            mGameData.NewGuidePos = newGuidePos;
        }
        else
        {
            return;
        }
        byte[] sendbytes = protocol.TaskProto.ClientCallback.SendCallback.C2LS_RecNewGuidePos(newGuidePos);
        netbase.SendMsg(netbase.m_asSid, sendbytes);
    }
    #endregion 发送服务器请求
}
