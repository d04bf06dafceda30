/*
 * Keeps the task dictionary in GameData in step with task events from the server. After each
 * change it re-sorts the tasks and refreshes the task UI. It also forwards task list and award
 * requests to NetTask. An award can be claimed only for a task already marked Finished. A
 * successful claim removes the task and shows its reward.
 */
using dataprotocol;
using protocol;



public class TaskManager : BaseGameManager<TaskManager>, ITaskEventHandler, ITaskLogicHandler
{
    private UIMain mUIMain;
    private GameData mGameData;
    private NetTask mNetTask;

    protected override void OnInit()
    {
        mUIMain = UIMain.instance;
        mGameData = GameData.instance;
        mNetTask = NetTask.instance;
    }

    public void HasOneTaskFinished(int taskid)
    {
        // An unknown id, or a task list that is not loaded yet, is ignored.
        if (mGameData.UserTaskInfoDic == null || !mGameData.UserTaskInfoDic.ContainsKey(taskid))
        {
            return;
        }

        var taski = mGameData.UserTaskInfoDic[taskid];
        // The entry from the dictionary is updated in place, and the sort then reorders it.
        taski.State = DataStyle.TaskState.Finished;
        mGameData.TaskInfoSort();
        UIModuleManager.GetTaskUIManager().RefreshTaskItems();
    }

    public void HasOneTaskAppear(PtCntUserTaskInfo TInfo)
    {
        // New tasks are dropped until the dictionary exists.
        if (mGameData.UserTaskInfoDic == null)
        {
            return;
        }
        var taski = DataConvert.PtCntUserTaskInfo2C(TInfo);

        mGameData.AddOneTaskToDic(taski);
        mGameData.TaskInfoSort();
        UIModuleManager.GetTaskUIManager().RefreshTaskItems();
    }

    public void TakeTaskAwardok(int taskid, DataStyle.AwardInfo AInfo)
    {
        // The task is removed before the reward box opens.
        mGameData.DeleteOneTaskFromDic(taskid);
        UIHelper.OpenMessageBox(null, AInfo, string.Empty);
        mUIMain.OnOperateOK();
    }

    public void TakeTaskAwardFail(string err)
    {
        mUIMain.OnOperateFail(err);
    }
    
    #region 接口实现======================================================

    public void GetTaskList()
    {
        mNetTask.GetTaskList(0);
    }

    public bool TakeTaskAward(int taskid)
    {
        // The indexer throws for an unknown id. Only Finished tasks are sent to the server.
        if (mGameData.UserTaskInfoDic[taskid].State != DataStyle.TaskState.Finished)
        {
            return false;
        }
        mNetTask.TakeTaskAward(taskid);
        return true;
    }
    #endregion=========================================================
}
