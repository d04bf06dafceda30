/*
 * Static access point that hands out each subsystem through its logic and event interfaces rather
 * than its concrete class. Most getters return a manager's static instance, so the logic and event
 * handlers of one module are the same object seen through two interfaces. The three UI getters
 * instead look up a panel in UIMain's UIManagerDic and ask that entry for its current instance of
 * the typed manager, so they rely on that panel being registered. Nothing is cached here; each
 * call reads the instance again.
 */
using UnityEngine;

public class ModuleManager  
{
    /// <summary>
    /// Every getter is static, so no instance is needed to use them.
    /// </summary>
    public ModuleManager() 
    {

    }

    #region 好友模块
    /// <summary>
    /// Both friends getters return FriendsManager.instance, so callers of either share one object.
    /// </summary>
    public static IFriendsEventHandler GetFriendsEventHandler()
    {
        return FriendsManager.instance;
    }

    public static IFriendsLogicHandler GetFriendsLogicHandler()
    {
        return FriendsManager.instance;
    }
    #endregion

    #region 交互模块
    /// <summary>
    /// Callers must use these method names exactly as spelled.
    /// </summary>
    public static IInteractionEventHandler GetInteractionEventHancler()
    {
        return InteractionManager.instance;
    }

    public static IInteractionLogicHandler GetInteractionLogicHancler()
    {
        return InteractionManager.instance;
    }
    #endregion

    #region 个人头像相框模块
    public static IPortraitLogicHandler GetPortraitLogicHandler()
    {
        // This manager exposes its singleton through Instance rather than instance.
        return PortraitManager.Instance;
    }

    public static IPortraitEventHandler GetPortraitEventHandler()
    {
        return PortraitManager.Instance;
    }
    #endregion

    #region 任务管理模块
    public static ITaskLogicHandler GetTaskLogicHandler()
    {
        return TaskManager.instance;
    }

    public static ITaskEventHandler GetTaskEventHandler()
    {
        return TaskManager.instance;
    }
    #endregion

    #region 活动管理模块
    /// <summary>
    /// Activities expose only a logic handler here.
    /// </summary>
    public static IActivityLogicHandler GetActivityLogicHandler()
    {
        return ActivityManager.instance;
    }
    #endregion

    #region 游戏主控模块
    public static IGameMainLogicHandler GetGameMainLogicHandler()
    {
        return GameMain.instance;
    }
    #endregion

    #region 场景信号管理模块

    public static ISceneMainLogicHandler GetSceneMainLogicHandler()
    {
        return ScenceMain.instance;
    }

    public static ISceneMainEventHandler GetSceneMainEventHandler()
    {
        return ScenceMain.instance;
    }
    #endregion

    #region 聊天管理模块

    public static IChatLogicHandler GetChatLogicHandler()
    {
        return ChatManager.instance;
    }

    public static IChatEventHandler GetChatEventHandler()
    {
        return ChatManager.instance;
    }

    #endregion
    
    #region 场景UI模块
    public static IMainUILogicHandler GetMainUILogicHandler()
    {
        // The dictionary indexer throws if no MainPanel entry is registered; curInstance is asked
        // for the manager typed as MainUIManager.
        MainUIManager mainUIManager = UIMain.instance.UIManagerDic
            [DataStyle.PanelState.MainPanel].curInstance<MainUIManager>();
        return mainUIManager;

    }
	
    public static IGarageUILogicHandler GetGarageUILogicHandler()
    {
        // Same lookup pattern, keyed by GaragePanel and typed as GarageUIManager.
        GarageUIManager garageUIManager = UIMain.instance.UIManagerDic
            [DataStyle.PanelState.GaragePanel].curInstance<GarageUIManager>();
        return garageUIManager;

    }

    #endregion
		
	#region 加载模块
    public static ILoadingLogicHandler GetLoadingLogicHandler()
    {
        return LoadingManager.instance;
    }

    public static ILoadingEventHandler GetLoadingEventHandler()
    {
        return LoadingManager.instance;        
    }
    #endregion

    #region 角色系统模块
    public static IRoleInfoEventHandler GetRoleInfoEventHandler()
    {
        return RoleInfoManager.instance;
    }

    public static IRoleInfoLogicHandler GetRoleInfoLogicHandler()
    {
        return RoleInfoManager.instance;
    }
    #endregion

    #region 游戏数据模块
    /// <summary>
    /// Race data exposes only an event handler here.
    /// </summary>
    public static IRaceDataEventHandler GetRaceDataEventHandler()
    {
        return RaceDataManager.instance;
    }
    #endregion

    #region 好感度互动模块
    public static IPlayerInfoUILogicHandler GetPlayerInfoUILogicHandler()
    {
        // Same panel lookup, keyed by PlayerInfoPanel.
        PlayerInfoUIManager playerInfoUIManager = UIMain.instance.UIManagerDic
            [DataStyle.PanelState.PlayerInfoPanel].curInstance<PlayerInfoUIManager>();
        return playerInfoUIManager;            
    }
    #endregion

    #region 赛车界面模块
    public static IRaceMainLogicHandler GetRaceMainLogicHandler()
    {
        // This is the same RaceMain instance the joysticks use to drive the player's car.
        return RaceMain.instance;

    }
	
	#endregion

}
