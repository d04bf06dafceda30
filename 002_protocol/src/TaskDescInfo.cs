using DataStyle;

public class TaskDescInfo
{
    public int TaskID;
    /// <summary>
    /// 任务类型
    /// </summary>
    public TaskType TaskType;
   
    /// <summary>
    /// 任务名字
    /// </summary>
    public int TaskNameID;
    
    /// <summary>
    /// 任务描述
    /// </summary>
    public int TaskDescID;
    
    /// <summary>
    /// 奖励
    /// </summary>
    public TaskAwardInfo GetAward
    {
        // Looked up again on every read; nothing is cached here.
        get { return TaskConfig.GetTaskAwardInfo(TaskID); }
    }
}
