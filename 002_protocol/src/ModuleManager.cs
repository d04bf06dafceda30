using UnityEngine;

/// <summary>
/// Static accessors that hand out each manager singleton as the interface other modules use, so
/// callers do not depend on the concrete types.
/// </summary>
public class ModuleManager  
{
    public ModuleManager() 
    {

    }

    #region 好友模块
    public static IFriendsEventHandler GetFriendsEventHandler()
    {
        // An explicit cast throws InvalidCastException if the instance lacks the interface. A null
        // instance casts to null.
        IFriendsEventHandler eventHandler = (IFriendsEventHandler)FriendsManager.instance;
        return eventHandler;
    }

    public static IFriendsLogicHandler GetFriendsLogicHandler()
    {
        IFriendsLogicHandler logicHandler = (IFriendsLogicHandler)FriendsManager.instance;
        return logicHandler;
    }
    #endregion

    #region 交互模块
    public static IInteractionEventHandler GetInteractionEventHancler()
    {
        IInteractionEventHandler eventHandler = (IInteractionEventHandler)InteractionManager.instance;
        return eventHandler;
    }

    public static IInteractionLogicHandler GetInteractionLogicHancler()
    {
        IInteractionLogicHandler logicHandler = (IInteractionLogicHandler)InteractionManager.instance;
        return logicHandler;
    }
    #endregion

    #region 个人头像相框模块
    public static IPortraitLogicHandler GetPortraitLogicHandler()
    {
        IPortraitLogicHandler logicHandler = (IPortraitLogicHandler)PortraitManager.Instance;
        return logicHandler;
    }

    public static IPortraitEventHandler GetPortraitEventHandler()
    {
        IPortraitEventHandler eventHandler = (IPortraitEventHandler)PortraitManager.Instance;
        return eventHandler;
    }
    #endregion

    #region 任务管理模块
    public static ITaskLogicHandler GetTaskLogicHandler()
    {
        ITaskLogicHandler logicHandler = (ITaskLogicHandler)TaskManager.instance;
        return logicHandler;
    }

    public static ITaskEventHandler GetTaskEventHandler()
    {
        ITaskEventHandler eventHandler = (ITaskEventHandler)TaskManager.instance;
        return eventHandler;
    }
    #endregion

    #region 活动管理模块
    public static IActivityLogicHandler GetActivityLogicHandler()
    {
        IActivityLogicHandler logicHandler = (IActivityLogicHandler)ActivityManager.instance;
        return logicHandler;
    }
    #endregion

    #region 游戏主控模块
    public static IGameMainLogicHandler GetGameMainLogicHandler()
    {
        IGameMainLogicHandler logicHandler = (IGameMainLogicHandler)GameMain.instance;
        return logicHandler;
    }
    #endregion

    #region 场景信号管理模块

    public static ISceneMainLogicHandler GetSceneMainLogicHandler()
    {
        // An implicit conversion, so the compiler checks that ScenceMain implements the interface.
        ISceneMainLogicHandler logicHandler = ScenceMain.instance;
        return logicHandler;
    }

    public static ISceneMainEventHandler GetSceneMainEventHandler()
    {
        ISceneMainEventHandler eventHandler = ScenceMain.instance;
        return eventHandler;
    }
    #endregion

    #region 聊天管理模块

    public static IChatLogicHandler GetChatLogicHandler()
    {
        IChatLogicHandler logicHandler = ChatManager.instance;
        return logicHandler;
    }

    public static IChatEventHandler GetChatEventHandler()
    {
        IChatEventHandler eventHandler = ChatManager.instance;
        return eventHandler;
    }

    #endregion
    
    #region 场景UI模块
    public static IMainUILogicHandler GetMainUILogicHandler()
    {
        // UI handlers come from the panel entry in UIManagerDic. The indexer throws
        // KeyNotFoundException if the panel is not registered.
        MainUIManager mainUIManager = UIMain.instance.UIManagerDic
            [DataStyle.PanelState.MainPanel].curInstance<MainUIManager>();
        IMainUILogicHandler logicHandler = mainUIManager;
        return logicHandler;

    }
	
    public static IGarageUILogicHandler GetGarageUILogicHandler()
    {
        GarageUIManager garageUIManager = UIMain.instance.UIManagerDic
            [DataStyle.PanelState.GaragePanel].curInstance<GarageUIManager>();
        IGarageUILogicHandler logicHandler = garageUIManager;
        return logicHandler;

    }

    #endregion
		
	#region 加载模块
    public static ILoadingLogicHandler GetLoadingLogicHandler()
    {
        ILoadingLogicHandler logicHandler = LoadingManager.instance;
        return logicHandler;
    }

    public static ILoadingEventHandler GetLoadingEventHandler()
    {
        ILoadingEventHandler eventHandler = LoadingManager.instance;
        return eventHandler;        
    }
    #endregion

    #region 角色系统模块
    public static IRoleInfoEventHandler GetRoleInfoEventHandler()
    {
        IRoleInfoEventHandler eventHandler = RoleInfoManager.instance;
        return eventHandler;
    }

    public static IRoleInfoLogicHandler GetRoleInfoLogicHandler()
    {
        // Casts explicitly, while the event handler above converts implicitly. Both take
        // RoleInfoManager.instance.
        IRoleInfoLogicHandler logicHandler = (IRoleInfoLogicHandler)RoleInfoManager.instance;
        return logicHandler;
    }
    #endregion

    #region 游戏数据模块
    public static IRaceDataEventHandler GetRaceDataEventHandler()
    {
        IRaceDataEventHandler eventHandler = RaceDataManager.instance;
        return eventHandler;
    }
    #endregion

    #region 好感度互动模块
    public static IPlayerInfoUILogicHandler GetPlayerInfoUILogicHandler()
    {
        PlayerInfoUIManager playerInfoUIManager = UIMain.instance.UIManagerDic
            [DataStyle.PanelState.PlayerInfoPanel].curInstance<PlayerInfoUIManager>();
        IPlayerInfoUILogicHandler logicHandler = playerInfoUIManager;
        return logicHandler;            
    }
    #endregion

    #region 赛车界面模块
    public static IRaceMainLogicHandler GetRaceMainLogicHandler()
    {
        IRaceMainLogicHandler logicHandler = RaceMain.instance;
        return logicHandler;

    }
	
	#endregion

}
