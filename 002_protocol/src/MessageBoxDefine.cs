//消息框按钮回调
public delegate void OnBoxFunc();
//消息框选择回调：返回 false 时消息框保持打开
public delegate bool OnBoxChooseFunc();

/// <summary>
/// One queued message box; MessageBoxUIManager.MessageBoxShow calls ShowMessageBoxNote when the box
/// is free.
/// </summary>
public interface IMessageBoxEventShow
{
    void ShowMessageBoxNote();
}

/// <summary>
/// Which buttons the box shows: none, cancel and confirm, or confirm only.
/// </summary>
public enum MessageBtnType
{
    eMBT_NoAll,
    eMBT_Choose,
    eMBT_Single,
}

/// <summary>
/// Which section of the message box panel a note fills in.
/// </summary>
public enum MessageBoxType
{
    eMBT_Normal,
    eMBT_GainGoods,
    eMBT_Input,
    eMBT_Sell,
    eMBT_Buy,
    eMBT_PVPRob,
    eMBT_PVPPremier,
}
