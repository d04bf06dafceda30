/*
 * Acts as the scene-level hub of the main menu. UI code calls its request methods, which check
 * local GameData and config tables and then either show a prompt and return false, or forward a
 * request to one of the Net* singletons and return true. Server replies come back through the
 * matching OK and Fail methods, which update GameData and the preview platform and then call
 * UIMain.OnOperateOK or OnOperateFail. Init must run after the other singletons exist, because it
 * caches them into the fields most methods use. During login, DataRequest fires a batch of
 * start-up requests and DataRequestOK counts them down to drive the loading screen.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using protocol;
using DataStyle;
using dataprotocol;
// Older names of the activity row type, still used by the activity methods below.
using ActivityInfo = dataprotocol.CntActivityInfo;
using OtherActivityGiftInfo = dataprotocol.CntActivityInfo;
using DailyLoginAwardInfo = dataprotocol.CntActivityInfo;

/// <summary>
/// A Unity component found through a scene lookup; other code reaches it through the static
/// instance property.
/// </summary>
public class ScenceMain : MonoBehaviour, ISceneMainEventHandler, ISceneMainLogicHandler
{
	#region 静态引用

	/// <summary>
	/// Cached component, set by Awake or filled lazily by the instance getter.
	/// </summary>
	private static ScenceMain sInstance = null;
	public static ScenceMain instance
	{
		get
		{
			// Looks for an object named GameCenter, then one named TestGameCenter. It returns null
			// when neither exists or the object found lacks this component. A successful lookup is
			// cached, so later calls skip the scene search.
			if (sInstance == null)
			{
				GameObject tGameCenter = GameObject.Find("GameCenter");
				if (tGameCenter == null)
				{
					tGameCenter = GameObject.Find("TestGameCenter");
				}
				if (tGameCenter == null || tGameCenter.GetComponent<ScenceMain>() == null)
				{
					return null;
				}
				sInstance = tGameCenter.GetComponent<ScenceMain>();
			}
			return sInstance;
		}
	}

	/// <summary>
	/// Awake overwrites the cache, so the component that wakes last becomes the instance, even if
	/// the getter already cached another one.
	/// </summary>
	public void Awake()
	{
		sInstance = this;
	}

    #endregion

    #region 属性

    /// <summary>
    /// Exposes the same lists that GetTextLogicList and GetSpriteAutoList return; UpdateText and
    /// UpdateSprite walk them on a language change.
    /// </summary>
    public List<TextLogicScript> TextLogicList { get { return m_TextLogicList; } }

    public List<UISpriteAutoChange> SpriteAutoList { get { return m_SpriteAutoList; } }

    #endregion

    #region 数据
    /// <summary>
    /// Cached singletons filled by Init; each stays null until Init runs.
    /// </summary>
    private GameData mGameData;
	private UIMain mUIMain;
	private GameMain mGameMain;
	private RaceMain mRaceMain;
	private MusicManager mMusicManager;
	private RaceDataManager mRaceDataManager;
	private NoticeManager mNoticeManager;
	private GameTimeManager mGameTimeManager;
	private ChatManager mChatManager;
	private LoadingManager mLoadingManager;
	private ParticleSelect mParticleSelect;

	/// <summary>
	/// Parent transform whose children ClearProps destroys.
	/// </summary>
	public Transform PropsList;
	
	/// <summary>
	/// IDs of what the garage platform currently shows. They change while the player previews
	/// items, so they can differ from the equipped IDs held in GameData until a change request
	/// succeeds.
	/// </summary>
	public int CurCarModelID;
	public int CurWallPaperID;
	public int CurHatModelID;

	private NetBehavior mNetBehavior;
    private NetMall mNetMall;
    private NetRace mNetRace;
    private NetFriend mNetFriend;
    private NetGameLog mNetGameLog;
    private NetSearch mNetSearch;
    private NetBroad mNetBroad;
    private NetMail mNetMail;
    private NetRank mNetRank;

	
	/// <summary>
	/// Starts at 2001, and ChangeDriverModel skips a request for the ID already held here, so
	/// asking for 2001 first does not rebuild the driver.
	/// </summary>
	public int CurDriverModelID = 2001;
	/// <summary>
	/// Candidate cars the garage browses. Each GetNeedCarList overload replaces the whole list, and
	/// CurCarIndex points into it.
	/// </summary>
	public List<CarShareInfo> CurCarShareInfos = new List<CarShareInfo>();
	/// <summary>
	/// Whether the last GetCurCarIndex call found CurCarModelID in CurCarShareInfos;
	/// ChangToBestFitCar reads it after filtering.
	/// </summary>
	private bool incarsharInfos = false;
	public int CurCarIndex = 0;

	/// <summary>
	/// Holds a reference to a car's equipment dictionary inside GameData, so edits made through it
	/// change that car's data.
	/// </summary>
	private Dictionary<EnumEquipPart, PtCntUserCarEquipInfo> CarEquipDic;

	/// <summary>
	/// Maps hole ID to goods ID for the hole props picked in the garage. A goods ID may sit under
	/// one hole only, which EquipHoleProps enforces.
	/// </summary>
	private Dictionary<int, int> HolePropsIDDic = new Dictionary<int, int>();
	/// <summary>
	/// Running totals of the cash and gold prices of the props in HolePropsIDDic. EquipHoleProps
	/// and DeleteHoleProps keep them in step, and EquipHoleValuesInit resets them.
	/// </summary>
	private float HolePropsCashCost = 0;
	private float HolePropsGoldCost = 0;
    /// <summary>
    /// Set by DataRequest to the number of start-up requests fired.
    /// </summary>
    public int datacount = 0;
	/// <summary>
	/// Set back to true by RestartGame, DailyDrawOK and ConvertEquipOK.
	/// </summary>
	public bool operateAnswered = true;
    #endregion

    #region 初始化

    /// <summary>
    /// Caches the singletons first, because PlayerSetingInit uses mMusicManager.
    /// DriverOnPlatformInit(null) then attaches the driver components to SelectCarPlatform's
    /// default driver object, so the platform must already exist.
    /// </summary>
    public void Init()
	{
		
		mGameData = GameData.instance;
		mUIMain = UIMain.instance;
		mGameMain = GameMain.instance;
		mRaceMain = RaceMain.instance;
		mMusicManager = MusicManager.instance;
		mRaceDataManager = RaceDataManager.instance;
		mNoticeManager = BaseGameManager<NoticeManager>.instance;
		mGameTimeManager = GameTimeManager.instance;
		mChatManager = BaseGameManager<ChatManager>.instance;
		mLoadingManager = BaseGameManager<LoadingManager>.instance;
		mParticleSelect = ParticleSelect.instance;

		mNetBehavior = NetBehavior.instance;
		mNetMall = NetMall.instance;
		mNetRace = NetRace.instance;
		mNetFriend = NetFriend.instance;
		mNetGameLog = NetGameLog.instance;
		mNetSearch = NetSearch.instance;
		mNetBroad = NetBroad.instance;
		mNetMail = NetMail.instance;
		mNetRank = NetRank.instance;

		PlayerSetingInit();
		DriverOnPlatformInit(null);
		
	}

    #endregion

    #region 请求数据

	private delegate void DataRquestEvent();
	/// <summary>
	/// Pending start-up requests keyed by type. An entry is removed when DataRequestOK reports its
	/// reply, so whatever remains has not answered yet.
	/// </summary>
	private Dictionary<DataRequestType, DataRquestEvent> RquestDataDic;

	/// <summary>
	/// Builds the table anew on each call, so a second login starts again with a full set.
	/// </summary>
	public void DataRequest()
	{
		RquestDataDic = new Dictionary<DataRequestType, DataRquestEvent>();
		// Holds seventeen entries. Dictionary.Add throws on a repeated key, so each
		// DataRequestType may appear only once.
		RquestDataDic.Add(DataRequestType.RequestDailyDrawCoolSeconds,new DataRquestEvent(RequestDailyDrawCoolSeconds));
		RquestDataDic.Add(DataRequestType.GetActivityList,new DataRquestEvent(BaseGameManager<ActivityManager>.instance.GetActivityList));
		RquestDataDic.Add(DataRequestType.RequestChampionshipsState,new DataRquestEvent(RequestChampionshipsState));
		RquestDataDic.Add(DataRequestType.GetTaskList,new DataRquestEvent(BaseGameManager<TaskManager>.instance.GetTaskList));
		RquestDataDic.Add(DataRequestType.GetOnlineTimeAwardState,new DataRquestEvent(GetOnlineTimeAwardState));
		RquestDataDic.Add(DataRequestType.GetMyFriendList,new DataRquestEvent(GetMyFriendList));
		RquestDataDic.Add(DataRequestType.GetFriendApplyLogList,new DataRquestEvent(GetFriendApplyLogList));
		RquestDataDic.Add(DataRequestType.GetEventLogList,new DataRquestEvent(GetEventLogList));
		RquestDataDic.Add(DataRequestType.GetExpenseLogList,new DataRquestEvent(GetExpenseLogList));
		RquestDataDic.Add(DataRequestType.GetUserBroadList,new DataRquestEvent(GetUserBroadList));
		RquestDataDic.Add(DataRequestType.GetOnlineNonfriendsList,new DataRquestEvent(GetOnlineNonfriendsList));
		RquestDataDic.Add(DataRequestType.GetUserLevelRank,new DataRquestEvent(GetUserLevelRank));
		RquestDataDic.Add(DataRequestType.GetUserPraisedRank,new DataRquestEvent(GetUserPraisedRank));
		RquestDataDic.Add(DataRequestType.GetUserCupRank,new DataRquestEvent(GetUserCupRank));
		RquestDataDic.Add(DataRequestType.OpenGoodsMall,new DataRquestEvent(OpenGoodsMall));
		RquestDataDic.Add(DataRequestType.OpenCarMall,new DataRquestEvent(OpenCarMall));
		RquestDataDic.Add(DataRequestType.GetMyMailList,new DataRquestEvent(GetMyMailList));

        // Every delegate fires at once without waiting for replies; datacount keeps the starting
        // total.
        Dictionary<DataRequestType, DataRquestEvent>.Enumerator mDataRequestEnumerator = RquestDataDic.GetEnumerator();
        datacount = RquestDataDic.Count;
        while (mDataRequestEnumerator.MoveNext())
		{
			    mDataRequestEnumerator.Current.Value();
		}
	}

	/// <summary>
	/// These thin wrappers fix the arguments of each start-up request so that each one fits the
	/// parameterless DataRquestEvent delegate; the broadcast list uses the current chat language.
	/// </summary>
	void RequestDailyDrawCoolSeconds()
	{
		mNetMall.RequestDailyDrawCoolSeconds();
	}
	void RequestChampionshipsState()
	{
		mNetRace.RequestChampionshipsState();
	}	
	void RequestMyChampionshipsAwardList()
	{
		mNetRace.RequestMyChampionshipsAwardList();
	}	
	void GetOnlineTimeAwardState()
	{
		mNetBehavior.GetOnlineTimeAwardState();
	}
	void GetMyFriendList()
	{
		mNetFriend.GetMyFriendList();
	}	
	void GetFriendApplyLogList()
	{
		mNetGameLog.GetMyGameLogList(EnumGameLogType.EGLT_FriendApply, 1);
	}
	void GetEventLogList()
	{
		mNetGameLog.GetMyGameLogList(EnumGameLogType.EGLT_Event, 1);
	}	
	void GetExpenseLogList()
	{
		mNetGameLog.GetMyGameLogList(EnumGameLogType.EGLT_Expense, 1);
	}	
	void GetUserBroadList()
	{
		mNetBroad.GetUserBroadList(ChatManager.GetBroadLanguage().ToString(), 0, 1);
	}
	void GetMyMailList()
	{
		mNetMail.GetMyMailList(1);
	}	
	void GetOnlineNonfriendsList()
	{
		mNetSearch.GetOnlineNonfriendsList(0, 0);
	}	
	void GetUserLevelRank()
	{
		mNetRank.GetUserRank(EnumUserRankType.EURT_UserLevel, 1);
	}	
	void GetUserPraisedRank()
	{
		mNetRank.GetUserRank(EnumUserRankType.EURT_PraisedNum, 1);
	}	
	void GetUserCupRank()
	{
		mNetRank.GetUserRank(EnumUserRankType.EURT_PremierCupNum, 1);
	}
	void OpenGoodsMall()
	{
		mNetMall.OpenGoodsMall(0, string.Empty);
	}	
	void OpenCarMall()
	{
		mNetMall.OpenCarMall();
	}
	/// <summary>
	/// Every GetTaskList reply calls OnOperateOK, even outside login, because this runs before the
	/// login filter below.
	/// </summary>
	public void DataRequestOK(DataRequestType DataType)
	{
		if (DataType == DataRequestType.GetTaskList)
        {
			mUIMain.OnOperateOK();
		}
		// Replies outside Login_State, or for types already removed or never queued, leave the
		// countdown untouched. A duplicate reply is therefore harmless.
		if (mGameMain.CurGameState != GameState.Login_State || !RquestDataDic.ContainsKey(DataType))
		{
            return;
        }

        RquestDataDic.Remove(DataType);
        // Reports how many requests are still pending, so with seventeen queued the loader sees
        // 16, 15 and so on down to 0.
        mLoadingManager.OnOneDataRequestOK(RquestDataDic.Count);
        Debuger.Log(RquestDataDic.Count + "|" + DataType);

        // With seventeen requests this fires after the thirteenth distinct reply. The count only
        // falls and passes through 4 once, so the repair coroutine starts once per DataRequest
        // batch.
        if (RquestDataDic.Count == 4)
        {
            StartCoroutine(DataRequestRepair());
        }

        // Loading completes when the last pending type is removed.
        if (RquestDataDic.Count <= 0 && mGameMain.CurGameState == GameState.Login_State)
		{                  
			mLoadingManager.OnGameDataRequestOK();
		}
	}

	/// <summary>
	/// Waits three seconds and does nothing if every reply arrived meanwhile. Otherwise it logs and
	/// resends each request still pending, then reports the load finished at once instead of
	/// waiting for those resent replies.
	/// </summary>
	IEnumerator DataRequestRepair()
	{
		yield return new WaitForSeconds(3);
		if (RquestDataDic.Count <= 0)
		{
			yield break;
		}
		Debuger.Log("DataRequestRepair");
		Dictionary<DataRequestType, DataRquestEvent>.Enumerator mEnumerator = RquestDataDic.GetEnumerator();
		while (mEnumerator.MoveNext())
		{
			Debuger.Log(mEnumerator.Current.Key);
			mEnumerator.Current.Value();
		}
		mLoadingManager.OnGameDataRequestOK();
	}
	#endregion

    #region 主要流程



    /// <summary>
    /// Forwards to NoticeManager; the warning line only marks the call in the log.
    /// </summary>
    public void GetNoticeText()
	{
		Debuger.LogWarning("-------------------------------------------------------------------------------------------------");
		mNoticeManager.GetNoticeText();
	}

	#endregion

	#region 场景态设置

	/// <summary>
	/// Destroy takes effect only at the end of the frame, so the child count and indices stay
	/// stable while this loop runs and every child is reached.
	/// </summary>
	public void ClearProps()
	{
		int tCount = PropsList.childCount;
		for (int i = 0; i < tCount; i++)
		{
			Destroy(PropsList.GetChild(i).gameObject);
		}
	}
	#endregion

	#region 数据接口

	/// <summary>
	/// Registration lists for localized text and sprite components; UpdateText and UpdateSprite
	/// skip null entries.
	/// </summary>
	List<UISpriteAutoChange> m_SpriteAutoList = new List<UISpriteAutoChange>();
    List<TextLogicScript> m_TextLogicList = new List<TextLogicScript>();


    public List<UISpriteAutoChange> GetSpriteAutoList() { return m_SpriteAutoList; }

    public List<TextLogicScript> GetTextLogicList() { return m_TextLogicList; }


    public int GetCurCarModelID() 
	{
		return CurCarModelID;
	}
	/// <summary>
	/// Each overload replaces CurCarShareInfos with a filtered list from GameData and then finds
	/// the displayed car in it again. A switch value other than AllCars or HaveCars keeps the old
	/// list.
	/// </summary>
	public void GetNeedCarList(NeedCarType type)
	{
		switch (type)
		{
			case NeedCarType.AllCars:
				CurCarShareInfos = mGameData.GetAllCars();
				break;
			case NeedCarType.HaveCars:
				CurCarShareInfos = mGameData.GetHaveCars();
				break;
		}
		GetCurCarIndex(CurCarModelID);
	}
	public void GetNeedCarList(DriveLevel driveLevel, CarLevelNeed Need)
	{
		CurCarShareInfos = mGameData.GetAssignLevelCars(driveLevel, Need);
		Debuger.Log(driveLevel + "CurCarShareInfos数量:" + CurCarShareInfos.Count); 
		GetCurCarIndex(CurCarModelID);
	}
	public void GetNeedCarList(CarType carType)
	{
		CurCarShareInfos = mGameData.GetAssignTypeCars(carType);
		GetCurCarIndex(CurCarModelID);
	}
	public void GetNeedCarList(DriveLevel driveLevel, CarType carType)
	{
		Debuger.Log(driveLevel + "|" + carType);
		CurCarShareInfos = mGameData.GetTypeLevelCars(carType, driveLevel);
		GetCurCarIndex(CurCarModelID);
	}


	/// <summary>
	/// Scans for the car whose RacingCarItemID equals TargetCarID; on a hit it sets CurCarIndex and
	/// flags success. On a miss it falls back to index 0 and shows that car, which requires at
	/// least one car in the list. Example: in [A, B, C] with C's ID the index becomes 2; with an ID
	/// not in the list it becomes 0 and car A loads.
	/// </summary>
	private void GetCurCarIndex(int TargetCarID)
	{
		for (int i = 0; i < CurCarShareInfos.Count; i++)
		{
			if(CurCarShareInfos[i].RacingCarItemID == TargetCarID)
			{
				CurCarIndex = i;
				Debuger.Log("CurCarIndex=" + CurCarIndex);
				incarsharInfos = true;
				return;
			}
		}
		incarsharInfos = false;
		CurCarIndex = 0;
		ChangCarModel(CurCarShareInfos[0].RacingCarItemID);
	}
	/// <summary>
	/// Filters the car list by the current race mode's requirement and switches to the first listed
	/// car when the displayed one does not qualify. Returns true only when it switched; other race
	/// modes keep the previous list and flag.
	/// </summary>
	public bool ChangToBestFitCar()
	{
		switch (mRaceDataManager.CurRaceMode)
		{
			case RaceModeType.CareerMode:
				LittleLevelInfo mLittleLevelInfo = mRaceDataManager.CurLittleLevelInfo;
				GetNeedCarList(DriveLevel.Null, mLittleLevelInfo.NeedCarType);
				break;
			case RaceModeType.DriverExam:
				DriveLicenseInfo mDriveLicenseInfo = mRaceDataManager.CurDriveLicenseInfo;
				// The licence ID is cast straight to DriveLevel, so the two enumerations must
				// share numbering; Greater is passed as the level filter.
				GetNeedCarList((DriveLevel)mDriveLicenseInfo.DriveLicenseID, CarLevelNeed.Greater);
				break;
			case RaceModeType.Tournament:
				TournamentInfo mTournamentInfo = mRaceDataManager.CurTournamentInfo;
				GetNeedCarList(DriveLevel.Null, mTournamentInfo.NeedCarType);
				break;
		}

		// GetCurCarIndex already switched to element 0 on a miss, so this reloads that same car
		// and adds the true result.
		if (!incarsharInfos)
		{
			CurCarIndex = 0;
			CarShareInfo mCarShareInfo = CurCarShareInfos[CurCarIndex];
			ChangCarModel(mCarShareInfo.RacingCarItemID);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Runs when loading ends. On a first login it restores chat, car, wallpaper, driver, hat and
	/// parked cars from GameData; on a relogin the scene keeps what it already shows. In both cases
	/// the UI is told which case applied, NIReLoginOK is called, and the plugin layer receives the
	/// game and zone IDs from PlayerPrefs along with the user ID and account.
	/// </summary>
	public void OverLoading()
	{		
		mGameData.OnOverLoading();

        if (!mGameMain.IsReLogin)
        {
			mChatManager.SetLocalChatData();
			// ChangeDriverHat runs after ChangeDriverModel because the hat is added to the dress
			// system that ChangeDriverModel may replace. ChangCarModel needs the driver expression
			// that Init created.
			ChangCarModel(mGameData.PlayerCarID);
			ChangWallPaper(mGameData.WallPaperID);
			ChangeDriverModel(mGameData.PlayerRoleID);
			ChangeDriverHat(mGameData.PlayerHatID);
            RefreshParkingCar();
        }

		mUIMain.OnOverLoading(!mGameMain.IsReLogin);

        mGameMain.NIReLoginOK();
		PluginAgency.Instance.UpdateDataWhenUserEnterGameOK(PlayerPrefs.GetString("PluginGameID"), PlayerPrefs.GetString("PluginZoneID"), GameData.instance.UserID.ToString(), GameData.instance.Account);
	}

	public void SetServerPort(string add, short port)
	{
		NetControl.SetServerPort(add, port);
	}

	public void LogOutGame()
	{		
		mGameMain.LogOutGame();
	}

	#endregion

	#region 设置

	#region 声音

	/// <summary>
	/// Switches music to the main-menu state; Init calls it, and EndGame does the same on return
	/// from a race.
	/// </summary>
	public void PlayerSetingInit()
	{
		mMusicManager.ChangeMusicState(MusicState.InMainUI);
	}

	/// <summary>
	/// Each toggle returns early when already in the requested state. Otherwise it stores 1 for on
	/// or 2 for off under its PlayerPrefs key.
	/// </summary>
	public void OpenMusic()
	{
		if(GameData.IsMusicON)
		{
			return;
		}
		mMusicManager.Set_MusicON();
		PlayerPrefs.SetInt(GameDefine.LastOpenMusic, 1);
	}
	public void CloseMusic()
	{
		if(!GameData.IsMusicON)
		{
			return;
		}
		mMusicManager.Set_MusicOFF();
		PlayerPrefs.SetInt(GameDefine.LastOpenMusic, 2);
	}
	public void OpenSound()
	{
		if(GameData.IsSoundON)
		{
			return;
		}
		mMusicManager.Set_SoundON();
		PlayerPrefs.SetInt(GameDefine.LastOpenSound, 1);
	}
	public void CloseSound()
	{
		if(!GameData.IsSoundON)
		{
			return;
		}
		mMusicManager.Set_SoundOFF();
		PlayerPrefs.SetInt(GameDefine.LastOpenSound, 2);
	}
	#endregion
	#region 语言

	/// <summary>
	/// Choosing the current language does nothing. Otherwise the choice is stored in PlayerPrefs as
	/// its integer value, and all registered text and sprites reload.
	/// </summary>
	public void SetLanguageType(ELanguage type)
	{
		if (GameData.LanguageType == type)
		{
			return;
		}
		GameData.LanguageType = type;
		PlayerPrefs.SetInt(GameDefine.LastLanguageType, (int)type);

		LanguageSwitch();
	}

	/// <summary>
	/// Each script is refreshed once and then disabled. Null entries, including destroyed Unity
	/// objects, are skipped but not removed.
	/// </summary>
	public void UpdateText()
	{
		for (int i = 0; i < m_TextLogicList.Count; i++)
		{
			TextLogicScript script = m_TextLogicList[i];
			if (script != null)
			{
				script.UpdateText();
				script.enabled = false;
			}
		}
	}
	

	public void UpdateSprite()
	{
		for (int i = 0; i < m_SpriteAutoList.Count; i ++)
		{
			UISpriteAutoChange sprite = m_SpriteAutoList[i];
			if (sprite != null)
			{
				sprite.UpdateSprite();
				sprite.enabled = false;
			}
		}
	}

	/// <summary>
	/// The XML for the new language must load before the text and sprite refreshes read from it.
	/// </summary>
	public void LanguageSwitch()
	{
		LanguageConfig.LoadXML(GameData.LanguageType);

		UpdateText();

		UpdateSprite();
	}
	#endregion
	#region 控制
	/// <summary>
	/// Applies an operate mode received as the protocol enum. Platforms whose RuntimePlatform value
	/// is lower than IPhonePlayer return at once. Unknown and GSensor map to gravity control and
	/// PressKey to touch; other values keep the gravity default. It passes false, so no
	/// SetGameOperareMode request is sent.
	/// </summary>
	public void ChangeOperateMode(EnumGameOperType type)
	{
		if (Application.platform < RuntimePlatform.IPhonePlayer)
		{
			return;
		}
		CarControllType controlType = CarControllType.PlayerGravity;
		switch (type)
		{
			case EnumGameOperType.EGOT_Unknown:
			case EnumGameOperType.EGOT_GSensor:
				controlType = CarControllType.PlayerGravity;
				break;
			case EnumGameOperType.EGOT_PressKey:
				controlType = CarControllType.PlayerTouch;
				break;
		}

		ChangeOperateMode(controlType,false);
	}

	/// <summary>
	/// Returns without saving or notifying when the mode is unchanged. Otherwise it stores the mode
	/// in GameData and PlayerPrefs and, when needNotify is true, sends it through NetBehavior.
	/// </summary>
	public void ChangeOperateMode(CarControllType Type,bool needNotify = true)
    {
		if (GameData.PlayerControllMode == Type)
        {
			return;
		}
		GameData.PlayerControllMode = Type;
		PlayerPrefs.SetInt(GameDefine.LastOperateMode, (int)Type);
		Debuger.Log("PlayerControllMode:" + Type.ToString());

		if(needNotify)
		{
			mNetBehavior.SetGameOperareMode(Type);
		}
	}

	/// <summary>
	/// Unlike the mode change, sensitivity is saved even when it equals the stored value, and it is
	/// not sent through NetBehavior.
	/// </summary>
	public void ChangOperatSensitivity(float num)
    {
		GameData.GSensor_Sensitivity = num;
		PlayerPrefs.SetFloat(GameDefine.LastSensitivity, num);
		Debuger.Log("Sensitivity:" + num);
		
	}
	#endregion
	#endregion

	#region 绑定账号
	/// <summary>
	/// Validates locally before sending. A malformed email shows prompt 100218; a password equal to
	/// localized text 100139, or one failing CheckRightPassword, shows prompt 100219. True means
	/// only that the bind request went out; BindGameAccountOK or BindGameAccountFail reports the
	/// result.
	/// </summary>
	public bool AccountBuind(string account, string password)
	{
		if (!Helper.CheckRightEmial(account))
		{
			UIHelper.PopPromptMessage(100218, TextType.None);
			return false;
		}

		if (password.Equals(LanguageConfig.GetText(100139)))
		{
			UIHelper.PopPromptMessage(100219, TextType.None);
			return false;
		}
		if (!Helper.CheckRightPassword(password))
		{
			UIHelper.PopPromptMessage(100219, TextType.None);
			return false;
		}

		mNetBehavior.BindGameAccount(account, password);
		Debuger.Log("开始绑定·····");
		return true;
	}
	/// <summary>
	/// Stores the credentials carried by the reply and marks the account bound, which
	/// ChangePassword requires.
	/// </summary>
	public void BindGameAccountOK(string account, string password)
	{
		mGameData.Account = account;
		mGameData.PassWord = password;
		mGameData.HaveAccountBuind = true;
		mUIMain.OnOperateOK();
	}
	public void BindGameAccountFail(string err)
	{
		mUIMain.OnOperateFail(err);
	}


	#endregion
	#region 修改密码
	/// <summary>
	/// Refuses without a prompt when no account is bound; the password checks match AccountBuind.
	/// This request goes through NetControl.netbase instead of NetBehavior.
	/// </summary>
	public bool ChangePassword(string password)
	{
		if (!mGameData.HaveAccountBuind)
		{
			return false;
		}
		if (password.Equals(LanguageConfig.GetText(100139)))
		{
			UIHelper.PopPromptMessage(100219, TextType.None);
			return false;
		}
		if (!Helper.CheckRightPassword(password))
		{
			UIHelper.PopPromptMessage(100219, TextType.None);
			return false;
		}
		NetControl.netbase.UserChangePass(password);
		return true;
	}


	public void ChangePasswordOK(string password)
	{
		mGameData.PassWord = password;
		mUIMain.OnOperateOK();
	}
	public void ChangePasswordFail(string err)
	{
		mUIMain.OnOperateFail(err);
	}
	#endregion
	#region 车库系统

	#region 司机在平台上数据

	/// <summary>
	/// Attaches expression, animation and dress components either to the platform's default driver
	/// object (when go is null) or to the given model. It then sets the animator for
	/// CurDriverModelID and links the animation controller into the expression system. Each call
	/// adds new components, and the Cur* fields then point at the newest ones.
	/// </summary>
	void DriverOnPlatformInit(GameObject go = null)
	{	
		if (go == null)
		{
			CurDriverExpression = SelectCarPlatform.instance.DriverMode.AddComponent<DriverExpressionSystem>();
			CurDriverAnimationController = SelectCarPlatform.instance.DriverMode.AddComponent<DriverAnimationController>();
			CurDriverDessSystem = SelectCarPlatform.instance.DriverMode.AddComponent<DriverDressSystem>();
		}
		else
		{
			CurDriverExpression = go.AddComponent<DriverExpressionSystem>();
			CurDriverAnimationController = go.AddComponent<DriverAnimationController>();
			CurDriverDessSystem = go.AddComponent<DriverDressSystem>();
		}

		// SetAnimator reads CurDriverModelID, which is why ChangeDriverModel assigns the ID before
		// calling this.
		CurDriverExpression.ChangeScence(DriverScenceState.OnPlatform);
		CurDriverAnimationController.SetAnimator(CurDriverModelID);
		CurDriverExpression.DriverAnimation = CurDriverAnimationController;
	}
	#endregion
	#region 独立换车

	public GameObject CurCarModel;
	public GameObject CurDriverModel;
	public DriverExpressionSystem CurDriverExpression;
	public DriverDressSystem CurDriverDessSystem;
	private DriverAnimationController CurDriverAnimationController;

	/// <summary>
	/// Rejects the car already in use (100034) and cars the player does not own (100032). It then
	/// sends the owned car's UserCarID, not the model ID.
	/// </summary>
	public bool CarChangeAlone(int carid)
	{
		if (carid == mGameData.PlayerCarID)
		{
			UIHelper.PopPromptMessage(100034, TextType.None);
			return false;
		}
		if (mGameData.TotalCarInfoDic[carid].State == CarState.Unhave)
		{
			UIHelper.PopPromptMessage(100032, TextType.None);
			return false;
		}
		mNetBehavior.CarChangeAlone(mGameData.TotalCarInfoDic[carid].UserCarID);
		return true;
	}
	/// <summary>
	/// Reloads the model from PlayerCarID, so GameData must hold the new car by the time this reply
	/// handler runs. In the race center it also requests racing again; the garage needs nothing
	/// more.
	/// </summary>
	public void CarChangeAloneOK()
	{
		ChangCarModel(mGameData.PlayerCarID);

		switch (mUIMain.CurPanelState)
		{
			case PanelState.GaragePanel:
				break;
			case PanelState.RaceCenterPanel:
				mRaceDataManager.RequestRacing();
				break;
		}
	}

	public void CarChangeAloneFail(string err)
	{
	}
	#endregion
	#region 换车(从服务器更改当前爱车颜色)
	/// <summary>
	/// Loads the model, then picks the colour: while visiting, from the visited user's current car
	/// in InteractionManager; otherwise from the player's own record for carid, which must exist in
	/// TotalCarInfoDic. The last SetCarColour argument is the negated IsBlack flag from the kart
	/// config. OnChangeCar needs CurDriverExpression, so Init must have run.
	/// </summary>
	public void ChangCarModel(int carid)
	{
		CurCarModelID = carid;
		CurCarModel = SelectCarPlatform.instance.ChangeCarModel(carid);

		int tCarColorID;
		switch (mGameMain.CurGameState)
		{
			case GameState.Visiting_State:
				CntUserRoleInfo tCntUserRoleInfo = BaseGameManager<InteractionManager>.instance.CurUserRoleInfo;
				tCarColorID = tCntUserRoleInfo.CarInfoDic[tCntUserRoleInfo.CurrUserCarID].Color;
				break;
			default:
				tCarColorID = mGameData.TotalCarInfoDic[carid].Color;
				break;
		}
		KartDescribeInfo mKartDescribeInfo = KartConfig.GetKartDescribeInfo(carid);
		Helper.SetCarColour(CurCarModel, tCarColorID, !mKartDescribeInfo.IsBlack);

		CurDriverExpression.OnChangeCar();
	}

	/// <summary>
	/// Skips the ID already shown; otherwise it swaps the model and rebuilds the driver components
	/// on it. The hat is not re-applied here, which is why ViewRole calls ChangeDriverHat right
	/// after.
	/// </summary>
	public void ChangeDriverModel(int driverid)
	{
		if(CurDriverModelID == driverid)
		{
			return;
		}
		CurDriverModelID = driverid;
		CurDriverModel = SelectCarPlatform.instance.ChangeDriverModel(driverid);

		DriverOnPlatformInit(CurDriverModel);

		CurDriverExpression.OnChangeCar();

	}

	/// <summary>
	/// Skips the ID already shown. GetWallPaper must return at least two textures: index 0 goes to
	/// the wall renderer and index 1 to the bottom renderer.
	/// </summary>
	public void ChangWallPaper(int wallpaperid)
	{
		if (CurWallPaperID == wallpaperid)
		{
			return;
		}
		CurWallPaperID = wallpaperid;
	
		Texture2D[] wallpapers = RaceMain.instance.GetWallPaper(wallpaperid);

		SelectCarPlatform.instance.WallRender.material.mainTexture = wallpapers[0];
		SelectCarPlatform.instance.BottomRender.material.mainTexture = wallpapers[1];
	}

	/// <summary>
	/// Unlike the other change methods there is no same-ID check, so each call adds the dress
	/// again.
	/// </summary>
	public void ChangeDriverHat(int dressID)
	{
		CurHatModelID = dressID;
		CurDriverDessSystem.AddOneDress(dressID);
	}

	/// <summary>
	/// Rebuilds the parked cars from the owned-car dictionary on each call.
	/// </summary>
	public void RefreshParkingCar()
	{
		List<CarShareInfo> tCarShareInfos = new List<CarShareInfo>();
		Helper.DicToList(mGameData.UserHaveCarWithCarIDDic, ref tCarShareInfos, true);
		SelectCarPlatform.instance.RefreshParkingCar(tCarShareInfos);
	}
	#endregion
	#region 查看
	/// <summary>
	/// Steps through CurCarShareInfos with wrap-around and returns the shown car's ID. Example with
	/// 5 cars: Next from index 4 gives 5, past the last index, so it wraps to 0; Last from 0 gives
	/// -1 and wraps to 4. Any other ViewType reloads the current car. An empty list makes the final
	/// indexing throw.
	/// </summary>
	public int ViewKart(ViewType type)
	{
		switch (type)
		{
			case ViewType.Next:
				++CurCarIndex;
				if (CurCarIndex > CurCarShareInfos.Count - 1)
				{
					CurCarIndex = 0;
				}
				break;
			case ViewType.Last:
				--CurCarIndex;
				if (CurCarIndex < 0)
				{
					CurCarIndex = CurCarShareInfos.Count - 1;
				}
				break;
		}
		ChangCarModel(CurCarShareInfos[CurCarIndex].RacingCarItemID);
		return CurCarShareInfos[CurCarIndex].RacingCarItemID;
	}
	/// <summary>
	/// Wraps between GoodsConfig.MinWallPaperID and MaxWallPaperID inclusive. Every ID in that
	/// range is previewed whether owned or not; RequstChangWallPaper checks ownership later.
	/// </summary>
	public void ViewWallPaper(ViewType type)
	{
		int tCurWallPaperID = CurWallPaperID;
		switch(type)
		{
			case ViewType.Next:
				tCurWallPaperID++;
				if (tCurWallPaperID > GoodsConfig.MaxWallPaperID)
				{
					tCurWallPaperID = GoodsConfig.MinWallPaperID;
				}
				break;
			case ViewType.Last:
				tCurWallPaperID--;
				if (tCurWallPaperID < GoodsConfig.MinWallPaperID)
				{
					tCurWallPaperID = GoodsConfig.MaxWallPaperID;
				}
				break;
		}
		ChangWallPaper(tCurWallPaperID);
	}

	/// <summary>
	/// Wraps between MinRoleID and MaxRoleID, then re-applies the current hat to the dress system
	/// that the new driver model received.
	/// </summary>
	public void ViewRole(ViewType type)
	{
		int tDriveID = CurDriverModelID;
		switch(type)
		{
			case ViewType.Next:
				tDriveID++;
				if (tDriveID > GoodsConfig.MaxRoleID)
				{
					tDriveID = GoodsConfig.MinRoleID;
				}
				break;
			case ViewType.Last:
				tDriveID--;
				if (tDriveID < GoodsConfig.MinRoleID)
				{
					tDriveID = GoodsConfig.MaxRoleID;
				}
				break;
		}
		ChangeDriverModel(tDriveID);
		ChangeDriverHat(CurHatModelID);
	}

	/// <summary>
	/// Wraps between MinHatID and MaxHatID; the previewed hat is sent only by RequstChangHat.
	/// </summary>
	public void ViewHat(ViewType type)
	{
		int tHatModelID = CurHatModelID;
		switch(type)
		{
			case ViewType.Next:
				tHatModelID++;
				if (tHatModelID > GoodsConfig.MaxHatID)
				{
					tHatModelID = GoodsConfig.MinHatID;
				}
				break;
			case ViewType.Last:
				tHatModelID--;
				if (tHatModelID < GoodsConfig.MinHatID)
				{
					tHatModelID = GoodsConfig.MaxHatID;
				}
				break;
		}
		ChangeDriverHat(tHatModelID);
	}
	#endregion
	#region 车库升级
	/// <summary>
	/// Reads the car record and both config rows before any check, so carid must exist in
	/// TotalCarInfoDic and the upgrade row must exist for the current level. The checks run in
	/// order: owned, below MaxLevel, enough gold, enough patches, each with its own prompt.
	/// </summary>
	public bool RequestUpLevelRacingCar(int carid)
	{
		CarShareInfo Info = mGameData.TotalCarInfoDic[carid];
		KartDescribeInfo mKartDescribeInfo = KartConfig.GetKartDescribeInfo(carid);
		KartUpLevelInfo mKartUpLevelInfo = KartConfig.GetKartUpLevelInfo(carid, Info.Level);
		if (Info.State == CarState.Unhave)
		{
			UIHelper.PopPromptMessage(100032, TextType.None);
			return false;
		}
		if (Info.Level >= mKartDescribeInfo.MaxLevel)
		{
			UIHelper.PopPromptMessage(100029, TextType.None);
			return false;
		}
		// Gold is tested before patches, so a player short of both sees only prompt 100031.
		if (!Helper.ConsumePlayerGold(mKartUpLevelInfo.UpLevelNeedGold))
		{
			UIHelper.PopPromptMessage(100031, TextType.None);
			return false;
		}
		if (!Helper.ConsumePlayerPatch(mKartUpLevelInfo.UpLevelNeedPatch))
		{
			UIHelper.PopPromptMessage(100028, TextType.None);
			return false;
		}
		Debuger.Log(string.Format("{0}：车星级为：{1}等级为：{2}", carid, Info.StarLevel, Info.Level));
		mNetBehavior.RequestUpLevelRacingCar(Info.UserCarID);
		return true;
	}

	/// <summary>
	/// Plays the level-up particle on the displayed model, so CurCarModel must still be set.
	/// </summary>
	public void RequestUpLevelRacingCarOK()
	{
		mParticleSelect.PlayPraticle(CurCarModel.transform, "kart_lvup");
		mUIMain.OnOperateOK();
	}

	public void RequestUpLevelRacingCarFail(string err)
	{
		mUIMain.OnOperateFail(err);
	}
	#endregion
	#region  合成车

	/// <summary>
	/// Refuses a car already owned (100033) or one whose config is not marked IsSell (100225);
	/// otherwise it needs ExChangeNum patches. The request sends the model ID, since the player has
	/// no UserCarID for this car yet.
	/// </summary>
	public bool RequestComposeRacingCar(int carid)
	{
		CarShareInfo Info = mGameData.TotalCarInfoDic[carid];
		KartDescribeInfo mKartDescribeInfo = KartConfig.GetKartDescribeInfo(carid);
		if (Info.State == CarState.Have)
		{
			UIHelper.PopPromptMessage(100033, TextType.None);
			return false;
		}
		if (!mKartDescribeInfo.IsSell)
		{
			UIHelper.PopPromptMessage(100225, TextType.None);
			return false;
		}
		if (!Helper.ConsumePlayerPatch(mKartDescribeInfo.ExChangeNum))
		{
			UIHelper.PopPromptMessage(100028, TextType.None);
			return false;
		}
		mNetBehavior.RequestComposeRacingCar(carid);
		return true;
	}

	public void RequestComposeRacingCarOK()
	{
		mUIMain.OnOperateOK();
	}

	public void RequestComposeRacingCarFail(string err)
	{
		mUIMain.OnOperateFail(err);
	}

	#endregion

	#region 兑换车
	/// <summary>
	/// Adds the price of each missing unit to excUsedcash: an item needing 5 with 3 held at
	/// GoodsPrice 20 adds 2 × 20 = 40, and a fully held item adds nothing. With a shortfall and
	/// CanUseCash, an affordable exchange waits for a confirm box whose accept action calls
	/// GoodsExchangeByCash. A shortfall without CanUseCash fails with no prompt. With no shortfall
	/// the request goes out at once with cash 0.
	/// </summary>
	public bool GoodsExchange(int targetgoodsid)
	{
		// Kept in fields because the confirm-box callback takes no arguments and reads them later.
		// A second call before confirmation replaces them.
		excUsedcash = 0;
		curtargetgoodsid = targetgoodsid;

		GoodsExchangeInfo mGoodsExchangeInfo = GoodsExchangeConfig.GetGoodsExchangeInfo(targetgoodsid);

		for (int i = 0; i < mGoodsExchangeInfo.ExchangeNeed.Count; i++)
		{
			CntUserExchangeGoodsInfo mCntUserExchangeGoodsInfo = mGameData.GetUserExchangGoodsInfo(mGoodsExchangeInfo.ExchangeNeed[i].key);

			GoodsInfo mGoodsInfo = GoodsConfig.GetGoodsInfo(mGoodsExchangeInfo.ExchangeNeed[i].key);

			if (mCntUserExchangeGoodsInfo.Num < mGoodsExchangeInfo.ExchangeNeed[i].value)
			{
				excUsedcash += mGoodsInfo.GoodsPrice * (mGoodsExchangeInfo.ExchangeNeed[i].value - mCntUserExchangeGoodsInfo.Num);
			}
		}

		if (mGoodsExchangeInfo.CanUseCash)
		{
			if (excUsedcash > 0)
			{
				if (Helper.ConsumePlayerCash(excUsedcash))
				{
					// Returns true before anything is sent; mUIMain.OnOperateCancel runs if the
					// box is declined.
					UIHelper.OpenMessageBox(100195, mUIMain.OnOperateCancel, GoodsExchangeByCash, MessageBtnType.eMBT_Choose, false);
					return true;
				}
				else
				{
					return false;
				}
			}
		}
		else
		{
			if (excUsedcash > 0)
			{
				return false;
			}
		}	
		mNetMall.GoodsExchange(targetgoodsid, mGoodsExchangeInfo.ExchangeWay, excUsedcash);
		return true;
	}

	private int excUsedcash = 0;
	private int curtargetgoodsid;
	/// <summary>
	/// Re-reads the exchange row for the stored goods ID to get ExchangeWay, and sends the cash
	/// total from the last GoodsExchange call.
	/// </summary>
	private void GoodsExchangeByCash()
	{
		GoodsExchangeInfo mGoodsExchangeInfo = GoodsExchangeConfig.GetGoodsExchangeInfo(curtargetgoodsid);
		mNetMall.GoodsExchange(curtargetgoodsid, mGoodsExchangeInfo.ExchangeWay, excUsedcash);
	}

	public void GoodsExchangeOK(AwardInfo AInfo)
	{
		UIHelper.OpenMessageBox((OnBoxFunc)null, AInfo);
		mUIMain.OnOperateOK();
	}

	public void GoodsExchangeFail(string err)
	{
		mUIMain.OnOperateFail(err);
	}
	#endregion
	#region 车卡升级

	/// <summary>
	/// Checks ownership and MaxStar before looking up the star row, which is keyed by the current
	/// star level. The upgrade needs at least one card with goods ID StarCardID. The missing-card
	/// prompt formats text 100113 with the card name, which is itself text NameID formatted with
	/// the kart name.
	/// </summary>
	public bool RequestCarUpStarLevel(int carid)
	{
		CarShareInfo Info = mGameData.TotalCarInfoDic[carid];
		KartDescribeInfo mKartDescribeInfo = KartConfig.GetKartDescribeInfo(carid);
		if (Info.State == CarState.Unhave)
		{
			UIHelper.PopPromptMessage(100032, TextType.None);
			return false;
		}
		if (Info.StarLevel >= mKartDescribeInfo.MaxStar)
		{
			UIHelper.PopPromptMessage(100114, TextType.None);
			return false;
		}
		KartUpStarlInfo mKartStarInfo = KartConfig.GetKartUpStarlInfo(carid, Info.StarLevel);

		CntUserGoodsInfo mCntUserGoodsInfo = mGameData.GetUserGoodsInfo(mKartStarInfo.StarCardID);

		StarCardInfo mStarCardInfo = GoodsConfig.GetStarCardInfo(mKartStarInfo.StarCardID);

		string tStarCarTypeName = LanguageConfig.GetText(mStarCardInfo.NameID);

		tStarCarTypeName = string.Format(tStarCarTypeName, LanguageConfig.GetText(mStarCardInfo.KartName));

		Debuger.Log(string.Format("需要{0}1张，目前拥有{1}张", tStarCarTypeName, mCntUserGoodsInfo.Num));
		if (mCntUserGoodsInfo.Num <= 0)
		{
			tStarCarTypeName = string.Format(LanguageConfig.GetText(100113), tStarCarTypeName);
			UIHelper.PopPromptMessage(tStarCarTypeName , TextType.None);
			return false;
		}
		mNetBehavior.RacingCarUpStarLevel(Info.UserCarID);
		return true;
	}

    //升级成功
	public void CarUpStarLevelOK()
	{
		mUIMain.OnOperateOK();
	}

	public void CarUpStarLevelFail(string err)
	{
		mUIMain.OnOperateFail(err);
	}
    #endregion
    #region 车卡换色
    //随机车卡变色
    public bool RandomRacingCarColor()
	{
		// Works on the displayed car, not the equipped one. Holding goods 99002 sends flag 0.
		// Otherwise the mall price of 99002 is checked in cash or gold by its MoneyType, and flag
		// 1 is sent. The mall row is read before the ownership check, so 99002 must be a key of
		// MallGoodsInfoDic.
		int tCarCurrID = CurCarModelID;
		CarShareInfo mCarShareInfo = mGameData.TotalCarInfoDic[tCarCurrID];

		CntGoodsMallInfo mCntGoodsMallInfo = mGameData.MallGoodsInfoDic[99002];
		if (mCarShareInfo.State == CarState.Unhave)
		{
			UIHelper.PopPromptMessage(100032, TextType.None);
			return false;
		}
		if (mGameData.UserGoodsInfoDic.ContainsKey(99002))
		{
			mNetBehavior.RandomRacingCarColor(mCarShareInfo.UserCarID, 0);
			return true;
		}
		if (mCntGoodsMallInfo.MoneyType == EnumMoneyType.EMT_Cash)
		{
			if (!Helper.ConsumePlayerCash(mCntGoodsMallInfo.CurrPrice))
			{
				UIHelper.OpenLackCashMessageBox();
				return false;
			}
		}
		else
		{
			if (!Helper.ConsumePlayerGold(mCntGoodsMallInfo.CurrPrice))
			{
				UIHelper.PopPromptMessage(100031, TextType.None);
				return false;
			}
		}
		mNetBehavior.RandomRacingCarColor(mCarShareInfo.UserCarID, 1);
		return true;
	}

	/// <summary>
	/// Reads the colour from the GameData record of CurCarModelID's car, so the new colour shows
	/// only if that record already holds it.
	/// </summary>
	public void OnRandomRacingCarColorOK()
	{
		int tCarCurrID = CurCarModelID;
		CarShareInfo Info = mGameData.TotalCarInfoDic[tCarCurrID];
		KartDescribeInfo mKartDescribeInfo = KartConfig.GetKartDescribeInfo(tCarCurrID);
		Helper.SetCarColour(CurCarModel, Info.Color, !mKartDescribeInfo.IsBlack);
		mUIMain.OnOperateOK();
	}

	public void OnRandomRacingCarColorFail(string err)
	{
		mUIMain.OnOperateFail(err);
	}
	//车卡换不同颜色
	public bool ChangeRacingCarColor(int colourid)
	{
		// Choosing the colour the car already has returns false without a prompt. A cash shortfall
		// opens the lack-cash box; a gold shortfall just returns false. A MoneyType other than
		// cash or gold skips the price check.
		int tCarCurrID = CurCarModelID;
		CarShareInfo mCarShareInfo = mGameData.TotalCarInfoDic[tCarCurrID];

		CarColor mCarColorInfo = ColorConfig.GetCarColorInfo(colourid);
		if (mCarShareInfo.State == CarState.Unhave)
		{
			UIHelper.PopPromptMessage(100032, TextType.None);
			return false;
		}
		if (mCarShareInfo.Color == colourid)
		{
			return false;
		}
		switch (mCarColorInfo.MoneyType)
		{
			case EnumMoneyType.EMT_Cash:
				if (!Helper.ConsumePlayerCash(mCarColorInfo.ColorPrice))
				{
					UIHelper.OpenLackCashMessageBox();
					return false;
				}
				break;
			case EnumMoneyType.EMT_Gold:
				if (!Helper.ConsumePlayerGold(mCarColorInfo.ColorPrice))
				{
					return false;
				}
				break;

		}
		mNetBehavior.ChangeRacingCarColor(mCarShareInfo.UserCarID, colourid);
		return true;
	}

	public void OnChangeRacingCarColorOK()
	{
		int tCarCurrID = CurCarModelID;
		CarShareInfo Info = mGameData.TotalCarInfoDic[tCarCurrID]; 
		
		KartDescribeInfo mKartDescribeInfo = KartConfig.GetKartDescribeInfo(tCarCurrID);
		Helper.SetCarColour(CurCarModel, Info.Color, !mKartDescribeInfo.IsBlack);
		mUIMain.OnOperateOK();
	}

	public void OnChangeRacingCarColorFail(string err)
	{
		mUIMain.OnOperateFail(err);
	}

	/// <summary>
	/// Rejects empty names and names equal to text 100255 (prompt 100274), names whose
	/// GetStringCharLength reaches CARNAME_LENGTH (prompt 100265), and players without goods 99003
	/// (prompt 100260). Example: with a limit of 12, a length of 12 is already refused.
	/// </summary>
	public bool ChangeCarName(string NewNickName)
	{
		int tCarCurrID = CurCarModelID;
		CarShareInfo mCarShareInfo = mGameData.TotalCarInfoDic[tCarCurrID];

		if (mCarShareInfo.State == CarState.Unhave)
		{
			UIHelper.PopPromptMessage(100032, TextType.None);
			return false;
		}
		if (string.IsNullOrEmpty(NewNickName) || NewNickName.Equals(LanguageConfig.GetText(100255)))
		{
			UIHelper.PopPromptMessage(100274, TextType.None);
			return false;
		}
		if (Helper.GetStringCharLength(NewNickName) >= GameDefine.CARNAME_LENGTH)
		{
			UIHelper.PopPromptMessage(100265, TextType.None);
			return false;
		}
		if (!mGameData.UserGoodsInfoDic.ContainsKey(99003))
		{
			UIHelper.PopPromptMessage(100260, TextType.None);
			return false;
		}
		mNetBehavior.ChangeRacingCarNickName(mCarShareInfo.UserCarID, NewNickName);
		return true;
	}

	/// <summary>
	/// Finds the car by UserCarID rather than by model ID, so the rename lands on the right car
	/// even if the garage now shows another.
	/// </summary>
	public void OnChangeCarNameOK(int usercarid, string NewNickName)
	{
		CarShareInfo Info = mGameData.UserHaveKartWithUserCarIDDic[usercarid];
		Info.NickName = NewNickName;
		mUIMain.OnOperateOK();
	}

	public void OnChangeCarNameFail(string err)
	{
		mUIMain.OnOperateFail(err);
	}

	#endregion
	#region 零件系统

	#region 拆卸

	public void RequestUnlockHoleRacingCarOK()
	{
		mUIMain.OnOperateOK();
	}
	public void RequestUnlockHoleRacingCarFail(string err)
	{
		mUIMain.OnOperateFail(err);
	}

	/// <summary>
	/// Clears both cost totals and the hole map, so prices from an earlier selection do not carry
	/// over.
	/// </summary>
	public void EquipHoleValuesInit()
	{
		HolePropsCashCost = 0;
		HolePropsGoldCost = 0;
		HolePropsIDDic.Clear();
	}

	/// <summary>
	/// Daily racing leaves the saved list alone. Otherwise GameData.HolePropsID is rebuilt from the
	/// hole map's values, and the same IDs go to PlayerPrefs, each followed by a bar; goods 3001
	/// and 3002 give "3001|3002|".
	/// </summary>
	private void SaveEquipHolePropsToLocal()
	{
		if (mRaceDataManager.CurRaceMode == RaceModeType.DailyRacing)
		{
			return;
		}
		System.Text.StringBuilder mStringBuilder = new System.Text.StringBuilder();
		GameData.HolePropsID.Clear();
		foreach (int key in HolePropsIDDic.Values)
		{
			mStringBuilder.Append(key + "|");
			GameData.HolePropsID.Add(key);
		}
		PlayerPrefs.SetString(GameDefine.LastHoleProps, mStringBuilder.ToString());
	}

	/// <summary>
	/// Restores saved props into holes 1, 2 and so on in list order, skipping any hole beyond the
	/// car's HoleNum. Example: three saved IDs on a car with two holes fill holes 1 and 2 and drop
	/// the third. Each prop goes through EquipHoleProps, so its duplicate check and cost totals
	/// apply.
	/// </summary>
	public void EquipHolePropsFromLocal()
	{
		CarShareInfo CurCarShareInfo = mGameData.TotalCarInfoDic[CurCarModelID];
		
		for (int i = 1; i <= GameData.HolePropsID.Count; i++)
		{
			if (i > CurCarShareInfo.HoleNum)
			{
				continue;
			}
			EquipHoleProps(i, GameData.HolePropsID[i - 1]);
		}

	}

	/// <summary>
	/// Keeps the cost totals in step with the map. A goods ID already in any hole, this one
	/// included, is refused with prompt 100069. Replacing subtracts the old item's price from its
	/// currency total and adds the new item's price to its own: a cash item at 10 swapped for a
	/// gold item at 50 gives cash −10 and gold +50. The garage UI then receives the new totals.
	/// </summary>
	public void EquipHoleProps(int HoleID, int GoodsID)
	{
		if (HolePropsIDDic.ContainsValue(GoodsID))
		{
			UIHelper.PopPromptMessage(100069, TextType.None);
			return;
		}

		CntGoodsMallInfo GoodsMallInfo = mGameData.MallGoodsInfoDic[GoodsID];
		if (HolePropsIDDic.ContainsKey(HoleID))
		{
			CntGoodsMallInfo BeEquipMallInfo = mGameData.MallGoodsInfoDic[HolePropsIDDic[HoleID]];

			switch (BeEquipMallInfo.MoneyType)
			{
				case EnumMoneyType.EMT_Cash:
					HolePropsCashCost -= BeEquipMallInfo.CurrPrice;
					break;
				case EnumMoneyType.EMT_Gold:
					HolePropsGoldCost -= BeEquipMallInfo.CurrPrice;
					break;
			}

			switch (GoodsMallInfo.MoneyType)
			{
				case EnumMoneyType.EMT_Cash:
					HolePropsCashCost += GoodsMallInfo.CurrPrice;
					break;
				case EnumMoneyType.EMT_Gold:
					HolePropsGoldCost += GoodsMallInfo.CurrPrice;
					break;
			}
			HolePropsIDDic[HoleID] = GoodsID;
		}
		else
		{
			HolePropsIDDic.Add(HoleID, GoodsID);
			switch (GoodsMallInfo.MoneyType)
			{
				case EnumMoneyType.EMT_Cash:
					HolePropsCashCost += mGameData.MallGoodsInfoDic[GoodsID].CurrPrice;
					break;
				case EnumMoneyType.EMT_Gold:
					HolePropsGoldCost += mGameData.MallGoodsInfoDic[GoodsID].CurrPrice;
					break;
			}
		}

		UIModuleManager.GetGarageUIManager().EquipHoleProps(HoleID, GoodsID, HolePropsCashCost, HolePropsGoldCost);

	}

	/// <summary>
	/// Unknown hole IDs are ignored. Otherwise the removed item's price comes off its currency
	/// total before the map entry is dropped, and the UI receives the updated totals.
	/// </summary>
	public void DeleteHoleProps(int HoleID)
	{
		if (!HolePropsIDDic.ContainsKey(HoleID))
		{
			return;
		}
		CntGoodsMallInfo GoodsMallInfo = mGameData.MallGoodsInfoDic[HolePropsIDDic[HoleID]];
		switch (GoodsMallInfo.MoneyType)
		{
			case EnumMoneyType.EMT_Cash:
				HolePropsCashCost -= GoodsMallInfo.CurrPrice;
				break;
			case EnumMoneyType.EMT_Gold:
				HolePropsGoldCost -= GoodsMallInfo.CurrPrice;
				break;
		}
		Debuger.Log(string.Format("插槽:{0}移除了道具:{1}花费钻石:{2}金币:{3}", HoleID, GoodsMallInfo.GoodsID, HolePropsCashCost, HolePropsGoldCost));

		HolePropsIDDic.Remove(HoleID);
		UIModuleManager.GetGarageUIManager().DeleteHoleProps(HoleID, HolePropsCashCost, HolePropsGoldCost);
	}


	#endregion
	#region 组装车辆装备

	/// <summary>
	/// Once hole props are bought and consumed, the race request goes out.
	/// </summary>
	public void BuyAndConsumedHolePropOK()
	{
		mRaceDataManager.RequestRacing();
	}

	public void BuyAndConsumedHolePropFail(string err)
	{
	}
	/// <summary>
	/// Looks up the item by unique ID in UserEquipDic and fits it to the displayed car; both must
	/// exist as keys.
	/// </summary>
	public void CarAssembleEquip(string equipmentitemuniqueid)
	{
		CntUserGoodsInfo CntUserGoods = mGameData.UserEquipDic[equipmentitemuniqueid];
		CarShareInfo CarInfo = mGameData.TotalCarInfoDic[CurCarModelID];
		mNetBehavior.CarAssembleEquip(CarInfo.UserCarID, CntUserGoods.GoodsID, equipmentitemuniqueid);
	}

	/// <summary>
	/// Writes the reply into the displayed car's equipment dictionary, replacing any item already
	/// in that part. It is applied to the car of CurCarModelID, so the garage must still show the
	/// car the request was sent for.
	/// </summary>
	public void OnCarAssembleEquipOK(PtCntUserCarEquipInfo carequip)
	{
		CarEquipDic = mGameData.TotalCarInfoDic[CurCarModelID].CarEquipDic;
		Debuger.Log(CarEquipDic.Count);
		if (CarEquipDic.ContainsKey(carequip.C_EquipPart))
		{
			CarEquipDic[carequip.C_EquipPart] = carequip;
		}
		else
		{
			CarEquipDic.Add(carequip.C_EquipPart, carequip);
		}
		mUIMain.OnOperateOK();
		Debuger.Log(CarEquipDic.Count);
	}

	public void OnCarAssembleEquipFail(string err)
	{
		mUIMain.OnOperateFail(err);
	}
	#endregion
	#region 拆卸车辆装备
	/// <summary>
	/// Reads the item fitted at Part, so the displayed car must have one there.
	/// </summary>
	public void CarRemoveEquip(EnumEquipPart Part)
	{
		PtCntUserCarEquipInfo EquipInfo = mGameData.TotalCarInfoDic[CurCarModelID].CarEquipDic[Part];
		CarShareInfo CarInfo = mGameData.TotalCarInfoDic[CurCarModelID];
		mNetBehavior.CarRemoveEquip(CarInfo.UserCarID, EquipInfo.EquipmentItemID, EquipInfo.UniqueID);
	}

	/// <summary>
	/// Finds the car by UserCarID and the part from the equipment config; a part that is already
	/// empty is left as is.
	/// </summary>
	public void OnCarRemoveEquipOK(int usercarid, int equipmentitemid)
	{
		CarEquipDic = mGameData.UserHaveKartWithUserCarIDDic[usercarid].CarEquipDic;
		EquipPartsInfo EquipInfo = GoodsConfig.GetEquipPartsInfo(equipmentitemid);
		if (CarEquipDic.ContainsKey(EquipInfo.EquipPart))
		{
			CarEquipDic.Remove(EquipInfo.EquipPart);
		}
		mUIMain.OnOperateOK();
	}

	public void OnCarRemoveEquipFail(string err)
	{
		mUIMain.OnOperateFail(err);
	}
	#endregion

	#region 回收物品

	public void RecoveryGoods(int goodsid,string uniqueid,int num)
	{
		mNetMall.RecoveryGoods(goodsid, uniqueid, num);
	}

	public void RecoveryGoodsOK()
	{
		mUIMain.OnOperateOK();
	}
	public void RecoveryGoodsFail(string err)
	{
		mUIMain.OnOperateFail(err);
	}
	#endregion


	/// <summary>
	/// Uses only goods marked CanUse that the player holds. Chests, car chests and member cards
	/// each have their own request. Under Others only goods 99008 and 99005 have a request, and any
	/// other ID or class returns false. The unique ID of the held stack is sent in each case.
	/// </summary>
	public bool UseGoods(int goodsid)
	{
		GoodsInfo mInfo = GoodsConfig.GetGoodsInfo(goodsid);
		if (!mInfo.CanUse)
		{
			return false;
		}
		if (!mGameData.UserGoodsInfoDic.ContainsKey(goodsid))
		{
			return false;
		}
		CntUserGoodsInfo UserGoodsInfo = mGameData.UserGoodsInfoDic[goodsid];
		switch (mInfo.GoodsClass)
		{
			case EnumGoodsClass.EGC_Chest:
				mNetMall.OpenChest(goodsid, UserGoodsInfo.UniqueID);
				break;
			case EnumGoodsClass.EGC_CarChest:
				mNetMall.OpenCarChest(goodsid, UserGoodsInfo.UniqueID);
				break;
			case EnumGoodsClass.EGC_MemberCard:
				mNetMall.ActiveMember(goodsid, UserGoodsInfo.UniqueID);
				break;
			case EnumGoodsClass.EGC_Others:
				switch (mInfo.GoodsID)
				{
					case 99008:
						mNetBehavior.UseItemEnergy(goodsid, UserGoodsInfo.UniqueID);
						break;
					case 99005:
						mNetMall.UseRobProtectCard(goodsid, UserGoodsInfo.UniqueID);
						break;
					default:
						return false;
				}

				break;
			default:
				return false;
		}
		return true;
	}

	/// <summary>
	/// A use reply without an award just completes the operation; with one, the award box opens
	/// first.
	/// </summary>
	public void OnUseGoodsOK(AwardInfo Info=null)
	{
		if (Info != null)
		{
			UIHelper.OpenMessageBox((OnBoxFunc)null, Info);
		}
		mUIMain.OnOperateOK();
	}

	public void OnUseGoodsFail(string err)
	{
		mUIMain.OnOperateFail(err);
	}
    #endregion
    #region 更改头像发型等

    /// <summary>
    /// Requests the previewed role, not a passed-in value. Nothing is sent when it equals the
    /// equipped role or is missing from UserRoleList. The role's goods record must be in
    /// UserGoodsInfoDic to supply its unique ID.
    /// </summary>
    public bool RequstChangRole()
	{
		int tDressID = CurDriverModelID;
        if (tDressID == mGameData.PlayerRoleID)
		{
			return false;
		}
		if (!mGameData.UserRoleList.Contains(tDressID))
		{
			return false;
		}
		CntUserGoodsInfo tDressInfo = mGameData.UserGoodsInfoDic[tDressID];
		mNetBehavior.RacingRoleChange(tDressID, tDressInfo.UniqueID);

		return true;
	}
    
	/// <summary>
	/// Same pattern as the role request, with the previewed hat checked against PlayerHatID and
	/// UserDressList and sent as the head apparel.
	/// </summary>
	public bool RequstChangHat()
	{
		int tDressID = CurHatModelID;
		if (tDressID == mGameData.PlayerHatID)
		{
			return false;
		}
		if (!mGameData.UserDressList.Contains(tDressID))
		{
			return false;
		}
        CntUserGoodsInfo tDressInfo = mGameData.UserGoodsInfoDic[tDressID];

		mNetBehavior.RacingAppareChange(EnumApparel.EA_Head, tDressID, tDressInfo.UniqueID);
		return true;
	}

	public void OnRequstChangDecorateOK()
	{
		mUIMain.OnOperateOK();
	}

	public void OnRequstChangDecorateFail(string err)
	{
		mUIMain.OnOperateFail(err);
	}

	/// <summary>
	/// Same pattern for the previewed wallpaper, checked against WallPaperID and UserWallPaperList.
	/// </summary>
	public bool RequstChangWallPaper()
	{
		int tWall = CurWallPaperID;
		if (tWall == mGameData.WallPaperID)
		{
			return false;
		}
		if (!mGameData.UserWallPaperList.Contains(tWall))
		{
			return false;
		}
		CntUserGoodsInfo tWallInfo = mGameData.UserGoodsInfoDic[tWall];
		mNetBehavior.ChangeHouseWallPaper(tWall, tWallInfo.UniqueID);
		return true;
	}

	public void OnRequstChangWallPaperOK()
	{
		mUIMain.OnOperateOK();
	}

	public void OnRequstChangWallPaperFail(string err)
	{
		mUIMain.OnOperateFail(err);
	}

	#endregion
	#region 购买车辆/道具

	/// <summary>
	/// Payment goes entirely through the plugin layer, and its result is returned as is.
	/// </summary>
	public bool GoPay(DiamondInfo info)
	{
		return PluginAgency.Instance.GoPay(info);
	}

	/// <summary>
	/// Checks in order: already owned (100033), not for sale (100225), then the price in the mall
	/// row's currency. A cash shortfall opens the lack-cash box; any non-cash currency is tested as
	/// gold.
	/// </summary>
	public bool BuyCar(int carid)
	{
		CntGoodsMallInfo mCntGoodsMallInfo = mGameData.MallGoodsInfoDic[carid];
		KartDescribeInfo mKartDescribeInfo = KartConfig.GetKartDescribeInfo(carid);

		if (mGameData.TotalCarInfoDic[carid].State == CarState.Have)
		{
			UIHelper.PopPromptMessage(100033, TextType.None);
			return false;
		}
		if (!mKartDescribeInfo.IsSell)
		{
			UIHelper.PopPromptMessage(100225, TextType.None);
			return false;
		}
		if (mCntGoodsMallInfo.MoneyType == EnumMoneyType.EMT_Cash)
		{
			if (!Helper.ConsumePlayerCash(mCntGoodsMallInfo.CurrPrice))
			{
				UIHelper.OpenLackCashMessageBox();
				return false;
			}
		}
		else
		{
			if (!Helper.ConsumePlayerGold(mCntGoodsMallInfo.CurrPrice))
			{
				UIHelper.PopPromptMessage(100031, TextType.None);
				return false;
			}
		}
		mNetMall.BuyCar(carid, string.Empty, mCntGoodsMallInfo.MoneyType);
		return true;
	}
	/// <summary>
	/// Adds the returned car to GameData before the UI refreshes.
	/// </summary>
	public void OnBuyCarOK(CarShareInfo Info)
	{
		mGameData.AddOneCarInfoToDic(Info);
		mUIMain.OnOperateOK();
	}
	public void OnBuyCarFail(string errr)
	{
		mUIMain.OnOperateFail(errr);
	}
	/// <summary>
	/// The total price is CurrPrice × num, so 3 units at 50 cost 150. Goods 91001 in the chest view
	/// class has extra rules: the player must be a member, its cool time must have passed, and only
	/// one may be bought at a time.
	/// </summary>
	public bool BuyGoods(int goodsid, int num)
	{
		CntGoodsMallInfo mCntGoodsMallInfo = mGameData.MallGoodsInfoDic[goodsid];

		// The count is checked after the mall lookup, so goodsid must exist even when num is 0.
		if (num <= 0)
		{
			return false;
		}

		switch (mCntGoodsMallInfo.ViewClass)
		{
			case EnumGoodsClass.EGC_Chest:

				if (goodsid == 91001)
				{
					if (!mGameData.IsMember)
					{
						UIHelper.PopPromptMessage(100267, TextType.None);
						return false;
					}
					else if (mGameData.MemberPackageCoolTime.CompareTo(mGameTimeManager.Local_Time) > 0)
					{
							// Shows the remaining cool time, MemberPackageCoolTime minus local
							// time in whole seconds, inserted into text 100263.
							UIHelper.PopPromptMessage(Helper.ConvertReplaceString(LanguageConfig.GetText(100263), Helper.IntSecondsToSingleDHString((int)(mGameData.MemberPackageCoolTime - mGameTimeManager.Local_Time).TotalSeconds)), TextType.None);
						return false;
					}
					else if (num > 1)
					{
						UIHelper.PopPromptMessage(100264, TextType.None);
						return false;
					}
				}
				break;
		}


		if (mCntGoodsMallInfo.MoneyType == EnumMoneyType.EMT_Cash)
		{
			if (!Helper.ConsumePlayerCash(mCntGoodsMallInfo.CurrPrice * num))
			{
				UIHelper.OpenLackCashMessageBox();
				return false;
			}
		}
		else
		{
			if (!Helper.ConsumePlayerGold(mCntGoodsMallInfo.CurrPrice * num))
			{
				UIHelper.PopPromptMessage(100031, TextType.None);
				return false;
			}
		}

		mNetMall.BuyGoods(0, goodsid, num, mCntGoodsMallInfo.MoneyType);
		return true;
	}
	public void BuyGoodsOK()
	{
		mUIMain.OnOperateOK();
	}
	public void BuyGoodsFail(string err)
	{
		mUIMain.OnOperateFail(err);
	}
	#endregion

	#endregion

	#region 比赛系统

	#region 比赛流程
	/// <summary>
	/// Builds a RaceInfo from the current level data for modes that have levels, and from fixed
	/// values for endless, first and practice races. Every mode except DailyRacing then takes the
	/// displayed car and driver and the car's level and star. All modes take the hat, the control
	/// mode and the race mode.
	/// </summary>
	public RaceInfo GetCurRaceInfo(RaceModeType Type)
	{
		RaceInfo tInfo;
		switch (Type)
		{
			case RaceModeType.DriverExam:
				tInfo = Helper.LevelInfoToRaceInfo(mRaceDataManager.CurDriveLicenseInfo);
				break;
			case RaceModeType.Tournament:
				tInfo = Helper.LevelInfoToRaceInfo(mRaceDataManager.CurTournamentInfo);
				break;
			case RaceModeType.CareerMode:
				tInfo = Helper.LevelInfoToRaceInfo(mRaceDataManager.CurLittleLevelInfo);
				break;
			case RaceModeType.DailyRacing:
				tInfo = Helper.LevelInfoToRaceInfo(mRaceDataManager.CurDailyRacingInfo);
				break;
			case RaceModeType.DailyTournament:
				tInfo = Helper.LevelInfoToRaceInfo(mRaceDataManager.CurDailyTournamentInfo);
				break;
			case RaceModeType.EndlessRacing:
				tInfo = new RaceInfo();
				tInfo.RaceTypeMode = DataStyle.CarRaceType.EndLess;
				tInfo.AddTime = 20;
				tInfo.BossID = 0;
				tInfo.StarMode = RaceStarType.LastTime;
				tInfo.LastTime = 10f;
				break;
			case RaceModeType.FirstRace:
				tInfo = new RaceInfo();
				tInfo.RaceTypeMode = CarRaceType.FirstRace;
				tInfo.AddTime = 20;
				tInfo.BossID = 0;
				tInfo.StarMode = RaceStarType.Rank;
				tInfo.RankLimit = 1;
				tInfo.MapID = 0;
				tInfo.LapCount = 999;
				break;
			case RaceModeType.PracticeRacing1:
			case RaceModeType.PracticeRacing2:
			case RaceModeType.PracticeRacing3:
				tInfo = new RaceInfo();
				// Casts RaceModeType straight to CarRaceType, so the three practice values must
				// share numbers across both enums.
				tInfo.RaceTypeMode = (DataStyle.CarRaceType)Type;
				tInfo.NeedCarType = CarType.None;
				tInfo.AddTime = 20;
				tInfo.BossID = 0;
				tInfo.StarMode = RaceStarType.Rank;
				tInfo.RankLimit = 1;
				tInfo.MapID = 0;
				tInfo.LapCount = 999;
				break;
			default:
				tInfo = new RaceInfo();
				break;
		}
		// DailyRacing keeps the car fields produced by LevelInfoToRaceInfo.
		if (Type != RaceModeType.DailyRacing)
		{
			tInfo.PlayerCarID = CurCarModelID;
			tInfo.PlayerCharID = CurDriverModelID;
			tInfo.PlayerCarLevel = mGameData.TotalCarInfoDic[CurCarModelID].Level;
			tInfo.PlayerCarStar = mGameData.TotalCarInfoDic[CurCarModelID].StarLevel;
		}

		tInfo.PlayerControllMode = GameData.PlayerControllMode;
		// The condition covers every RaceModeType value from PracticeRacing1 upward in enum order.
		if (Type >= RaceModeType.PracticeRacing1 && tInfo.PlayerControllMode != CarControllType.PlayerGravity)	//练习测试模式下判断是否为GSensor
		{
			tInfo.PlayerControllMode = CarControllType.PlayerGravity;
		}
		tInfo.PlayerHatID = CurHatModelID;
		tInfo.RaceMode = Type;

		// Only the AvgSpeed star mode ranks by average speed; every other mode ranks by place.
		tInfo.RankType = tInfo.StarMode == RaceStarType.AvgSpeed ? EnumMapResultRankType.EMRRT_AvgSpeed : EnumMapResultRankType.EMRRT_Rank;
		return tInfo;
	}
    public List<P2PPlayerInfo> GetWiFiPlayerInfo()
    {
       return MonoSingleton<NetWiFiLogic>.Instance.GetPlayers();
    }
	/// <summary>
	/// Also stores the built info in GameData, so other code can read the same object.
	/// </summary>
	public RaceInfo GetRaceInfo()
	{
		mGameData.mRaceInfo = GetCurRaceInfo(mRaceDataManager.CurRaceMode);
		return mGameData.mRaceInfo;
	}

	/// <summary>
	/// The state changes to InGame before the race coroutine starts, and the driver stops looking
	/// around only after the race has been started.
	/// </summary>
	public void StartGame()
	{		
		CurDriverExpression.OnWillStartRace();
		mGameMain.GameStateChange(GameState.InGame_State);
		StartCoroutine(mRaceMain.StartCareerGame(GetRaceInfo()));
		CurDriverExpression.StopLookAt();
	}

    public void OnRaceStart()
    {
        StartCoroutine(delayRaceStart());
    }

	/// <summary>
	/// Waits for the end of the frame before switching to the in-game panel.
	/// </summary>
	IEnumerator delayRaceStart()
	{
		yield return new WaitForEndOfFrame();
		mUIMain.ChangPanelState(PanelState.InGamePanel, true);
	}

    public void StartWiFiGame()
    {
        CurDriverExpression.OnWillStartRace();
        mGameMain.GameStateChange(GameState.InGame_State);
        mRaceMain.StartNetGame(Singleton<PlayerManager>.Instance.SelfPlayerInfo, GetWiFiPlayerInfo(), MonoSingleton<NetWiFiLogic>.Instance.CurRaceInfo);
        CurDriverExpression.StopLookAt();
    }
    public void OnWiFiRaceStart()
    {
        mUIMain.ChangPanelState(PanelState.InGamePanel, true);
    }
    /// <summary>
    /// Sets the mode first, because StartGame builds its RaceInfo from CurRaceMode.
    /// </summary>
    public void StartFirstRace()
    {
        mRaceDataManager.CurRaceMode = RaceModeType.FirstRace;
        StartGame();
    }



    /// <summary>
    /// Puts back the equipped car if a different one was displayed for the race, returns the music
    /// to the menu state and restarts the driver's look-around.
    /// </summary>
    public void EndGame()
	{
		mRaceMain.EndGame();
		if (CurCarModelID != mGameData.PlayerCarID)
		{
			ChangCarModel(mGameData.PlayerCarID);
		}
		mMusicManager.ChangeMusicState(MusicState.InMainUI);

		CurDriverExpression.StartLookAt(2);
	}

	public void RestartGame()
	{
		operateAnswered = true;
		mRaceMain.RestartGame();
	}

	#endregion
	
	#region 领取活动奖励
	/// <summary>
	/// Refreshes only the draw cool time and the online-time award state, a subset of the start-up
	/// requests.
	/// </summary>
	public void RequestActivitiesInfo()
	{
		mNetMall.RequestDailyDrawCoolSeconds();
		mNetBehavior.GetOnlineTimeAwardState();
	}

	/// <summary>
	/// Level-up rewards are removed from ActivityGiftInfoDic, and recharge and global presents from
	/// ActivityInfoDic; other types are only logged. The award box opens in each case.
	/// </summary>
	public void OnTakeActivityAwardOK(EnumActivityType mType, int activityid, AwardInfo Info)
	{
		switch (mType)
		{
			case EnumActivityType.EAT_LevelUp:
				mGameData.ActivityGiftInfoDic.Remove(activityid);
				break;
			case EnumActivityType.EAT_DayPresent4Charge:
			case EnumActivityType.EAT_GlobalPresent:
				mGameData.ActivityInfoDic.Remove(activityid);
				break;
			default:
				Debuger.Log(mType);
				break;
		}
        UIHelper.OpenMessageBox((OnBoxFunc)null, Info);
		mUIMain.OnOperateOK();
	}
	public void OnTakeActivityAwardFail(string err)
	{
		mUIMain.OnOperateFail(err);
	}
	#endregion

	#region 签到活动


	/// <summary>
	/// Uses the integer value of EAT_SignIn as the dictionary key and signs in only from the
	/// CanSignIn state.
	/// </summary>
	public bool SignIn()
	{
		int activityid = (int)EnumActivityType.EAT_SignIn;
		if (mGameData.OtherActivityInfoDic[activityid].State != ActivityState.CanSignIn)
		{
			return false;
		}
		mNetMall.SignIn();
		return true;
	}


	/// <summary>
	/// Marks the player signed in and increases CurParam, clamped to the range 0 to NeedParam.
	/// Example: NeedParam 7 and CurParam 6 give 7, which opens the award box; a further sign-in
	/// gives 8, which clamps back to 7, and the box opens again.
	/// </summary>
	public void OnSignInOK(AwardInfo Info)
	{
		int activityid = (int)EnumActivityType.EAT_SignIn;
		mGameData.OtherActivityInfoDic[activityid].State = ActivityState.HaveSignIn;
		mGameData.OtherActivityInfoDic[activityid].CurParam++;
		int curNum = mGameData.OtherActivityInfoDic[activityid].CurParam;
		int maxNum = mGameData.OtherActivityInfoDic[activityid].NeedParam;

		curNum = Mathf.Clamp(curNum, 0, maxNum);

		mGameData.OtherActivityInfoDic[activityid].CurParam = curNum;

		if (curNum >= maxNum)
		{
			UIHelper.OpenMessageBox((OnBoxFunc)null, Info);
		}
		mUIMain.OnOperateOK();
	}

	public void OnSignInFail(string err)
	{
		mUIMain.OnOperateFail(err);
	}

	#endregion

	#region 充值送活动

	/// <summary>
	/// Sends only entries in the CanGetAward state; id must be a key of ActivityInfoDic.
	/// </summary>
	public bool TakeDayPresent4ChargeAward(int id)
    {
		ActivityInfo mActivityInfo = mGameData.ActivityInfoDic[id];
		if (mActivityInfo.State != ActivityState.CanGetAward)
		{
			return false;
		}
		mNetMall.TakeDayPresent4ChargeAward(id);

		return true;
	}

	/// <summary>
	/// Marks the entry CantGetAward, whereas the login and invite rewards become HaveGetAward.
	/// </summary>
	public void OnTakeDayPresent4ChargeAwardInOK(int id, AwardInfo AInfo)
	{
		mGameData.ActivityInfoDic[id].State = ActivityState.CantGetAward;
        UIHelper.OpenMessageBox((OnBoxFunc)null, AInfo);
		mUIMain.OnOperateOK();
	}

	public void OnTakeDayPresent4ChargeAwardFail(string err)
	{
		mUIMain.OnOperateFail(err);
	}
	#endregion

	#region 连续登陆
	/// <summary>
	/// Looks up the reward by continuous-login count inside the EAT_ContinuousLogin group; both
	/// keys must exist.
	/// </summary>
	public bool GetContinuousLoginAward(int continuousloginnum)
	{
		OtherActivityGiftInfo mOtherActivityGiftInfo =	mGameData.OtherActivityGiftInfoDic[EnumActivityType.EAT_ContinuousLogin][continuousloginnum];
		if(mOtherActivityGiftInfo.State != ActivityState.CanGetAward)
		{
			return false;
		}
		mNetBehavior.GetContinuousLoginAward(continuousloginnum);
		return true;
	}

	public void OnGetContinuousLoginAwardOK(int continuousloginnum, AwardInfo Info)
	{
		mGameData.OtherActivityGiftInfoDic[EnumActivityType.EAT_ContinuousLogin][continuousloginnum].State = ActivityState.HaveGetAward;

		UIHelper.OpenMessageBox((OnBoxFunc)null, Info);
		mUIMain.OnOperateOK();
	}


	public void OnGetContinuousLoginAwardFail(string err)
	{
		mUIMain.OnOperateFail(err);
	}
	#endregion
	#region 邀请码活动
	/// <summary>
	/// Looks up the reward by invite-code use count inside the EAT_InviteCodeUsedAward group and
	/// sends it only from CanGetAward.
	/// </summary>
	public bool ReceiveInviteAward(int invitecodeusednum)
	{
		OtherActivityGiftInfo mOtherActivityGiftInfo = mGameData.OtherActivityGiftInfoDic[EnumActivityType.EAT_InviteCodeUsedAward][invitecodeusednum];
		if (mOtherActivityGiftInfo.State != ActivityState.CanGetAward)
        {
			return false;
		}
		mNetBehavior.ReceiveInviteAward(invitecodeusednum);
		return true;
	}

	public void OnReceiveInviteAwardOK(int invitecodeusednum, AwardInfo Info)
	{
		mGameData.OtherActivityGiftInfoDic[EnumActivityType.EAT_InviteCodeUsedAward][invitecodeusednum].State = ActivityState.HaveGetAward;
        UIHelper.OpenMessageBox((OnBoxFunc)null, Info);
		mUIMain.OnOperateOK();
	}


	public void OnReceiveInviteAwardFail(string err)
	{
		mUIMain.OnOperateFail(err);
	}

	#endregion

	#region 每日连续登陆
	/// <summary>
	/// Uses the entry with key 6 of DailyLoginAwardInfoDic for both the check and the reply.
	/// </summary>
	public bool GetContinuousLoginDailyAward()
	{
		DailyLoginAwardInfo mDailyLoginAwardInfo = mGameData.DailyLoginAwardInfoDic[6];
		if (mDailyLoginAwardInfo.State != ActivityState.CanGetAward)
        {
			return false;
		}
		mNetBehavior.GetContinuousLoginDailyAward();
		return true;
	}

	public void OnGetContinuousLoginDailyAwardOK(AwardInfo Info)
	{
		mGameData.DailyLoginAwardInfoDic[6].State = ActivityState.CantGetAward;
        UIHelper.OpenMessageBox((OnBoxFunc)null, Info);
		mUIMain.OnOperateOK();
	}


	public void OnGetContinuousLoginDailyAwardFail(string err)
	{
		mUIMain.OnOperateFail(err);
	}
    #endregion
    #region 在线时长奖励活动
	public void RefreshOnlineTimeRewardInfo()
	{
	}

	/// <summary>
	/// Uses the activity entry with key 8. It refuses while that entry's RefreshEndTime is still
	/// later than local time, or when CurParam is zero or below.
	/// </summary>
	public bool GetOnlineTimeReward()
	{
		CntActivityInfo activityinfo = mGameData.OtherActivityInfoDic[8];
		if (activityinfo.RefreshEndTime.CompareTo(mGameTimeManager.Local_Time) > 0)
		{
			return false;
		}
		if (activityinfo.CurParam <= 0)
		{
			return false;
		}
		mNetBehavior.GetOnlineTimeReward();
		return true;
	}
	/// <summary>
	/// Zeroes the cooldown on the stored reward info so it reads as ready now; nothing is sent.
	/// </summary>
	public void CanGetOnlineTimeReward()
	{
		if (mGameData.UserOnlineTimeRewardInfo == null)
		{
			return ;
		}
		mGameData.UserOnlineTimeRewardInfo.LeftCoolSeconds = 0;
		mGameData.UserOnlineTimeRewardInfo.RefreshEndTime = mGameTimeManager.Local_Time;
	}
	/// <summary>
	/// Shows the award, then passes the online-time state from the reply to GameData.
	/// </summary>
	public void GetOnlineTimeRewardOK(AwardInfo AInfo, CntOnlineTimeRewardInfo Info)
	{
		UIHelper.OpenMessageBox((OnBoxFunc)null, AInfo);
		mGameData.Receive_MyUserOnlineTimeRewardInfo(Info);
		mUIMain.OnOperateOK();
	}
	public void GetOnlineTimeRewardFail(string err)
	{
		mUIMain.OnOperateFail(err);
	}



	#endregion

	#region 抽奖(Gacha，日常抽奖转盘)
	/// <summary>
	/// Unknown draw IDs return false. A Free draw sends flag 0; any other state needs NeedCash and
	/// sends flag 1, opening the lack-cash box when the player is short.
	/// </summary>
	public bool DailyDraw(int dailydrawID)
	{
		CntUserDailyDrawInfo mUserDailyDrawInfo;
		if (mGameData.UserDailyDrawInfoDic.TryGetValue(dailydrawID, out mUserDailyDrawInfo))
		{
			DailyDrawInfo mDailyDrawInfo = OtherConfig.GetPtDailyDrawInfo(dailydrawID);
			Debuger.Log(dailydrawID);
			if (mUserDailyDrawInfo.State == DailyDrawState.Free)
			{
				mNetMall.DailyDraw(dailydrawID, 0);
				return true;
			}
			else
			{
				if (!Helper.ConsumePlayerCash(mDailyDrawInfo.NeedCash))
				{
					UIHelper.OpenLackCashMessageBox();
					return false;
				}
				mNetMall.DailyDraw(dailydrawID, 1);
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Cool minutes become seconds: 30 gives 1800 and a refresh end 1800 seconds after local time.
	/// This happens only when the record's State reads Free after the fields above are updated.
	/// LeftFreeTimes is cast to byte before storing.
	/// </summary>
	public void DailyDrawOK(int dailydrawID, int leftTimes, int coolminutes, int undrawedEquipCount, AwardInfo AInfo)
	{
		operateAnswered = true;

		CntUserDailyDrawInfo mUserDailyDrawInfo = mGameData.UserDailyDrawInfoDic[dailydrawID];
		mUserDailyDrawInfo.LeftFreeTimes = (byte)leftTimes;
		mUserDailyDrawInfo.undrawedEquipCount = undrawedEquipCount;
		if (mUserDailyDrawInfo.State == DailyDrawState.Free)
		{
			mUserDailyDrawInfo.LeftCoolSeconds = coolminutes * 60;
			mUserDailyDrawInfo.RefreshEndTime = GameTimeManager.instance.Local_Time.AddSeconds(coolminutes * 60);
			Debuger.Log(string.Format("抽奖ID:{0}剩余冷却时间:{1}剩余次数:{2}当前状态:{3}", mUserDailyDrawInfo.DailyDrawID, mUserDailyDrawInfo.LeftCoolSeconds, mUserDailyDrawInfo.LeftFreeTimes, mUserDailyDrawInfo.State));
		}
		mUIMain.OnOperateOK(AInfo, 1);
	}
	public void DailyDrawFail(string err)
	{
        mUIMain.OnOperateFail(err);
	}

	/// <summary>
	/// Conversion needs undrawedEquipCount of at least MustObtainCardNum; with 10 required, 9
	/// returns false and 10 sends the request.
	/// </summary>
	public bool ConvertEquip(int dailydrawID)
	{
		CntUserDailyDrawInfo mUserDailyDrawInfo = mGameData.UserDailyDrawInfoDic[dailydrawID];
		DailyDrawInfo mDailyDrawInfo = OtherConfig.GetPtDailyDrawInfo(dailydrawID);
		Debuger.Log(dailydrawID);
		if (mUserDailyDrawInfo.undrawedEquipCount < mDailyDrawInfo.MustObtainCardNum)
		{
			return false;
		}
		else
		{
			mNetMall.ConvertEquip(dailydrawID);
			return true;
		}
	}

	//装备转换结果
	public void ConvertEquipOK(int dailydrawID,int undrawedEquipCount, AwardInfo AInfo)
	{
		operateAnswered = true;

		CntUserDailyDrawInfo mUserDailyDrawInfo = mGameData.UserDailyDrawInfoDic[dailydrawID];
		mUserDailyDrawInfo.undrawedEquipCount = undrawedEquipCount;
		mUIMain.OnOperateOK(AInfo, 1);
	}

	public void ConvertEquipFail(string err)
	{
		mUIMain.OnOperateFail(err);
	}
	#endregion

	#region 竞速赛场次
	public void AcceptChampionshipsAward(int ChampionshipsID)
	{
		mNetRace.AcceptChampionshipsAward(ChampionshipsID);
	}
	/// <summary>
	/// Removes the claimed championship from GameData's race awards before the box opens.
	/// </summary>
	public void AcceptChampionshipsAwardOK(int ChampionshipsID, AwardInfo Info)
	{
		mGameData.DeleteOneRaceAwardInfo(EnumAcceptRaceAwardType.EARAT_Championships, ChampionshipsID);
		UIHelper.OpenMessageBox((OnBoxFunc)null, Info);
		mUIMain.OnOperateOK();
	}
	public void AcceptChampionshipsAwardFail(string err)
	{
		mUIMain.OnOperateFail(err);
	}


	/// <summary>
	/// Takes no ID; the reply names the championship that AcceptDailyChampionshipsAwardOK removes.
	/// </summary>
	public void AcceptDailyChampionshipsAward()
	{
		mNetRace.UserAcceptDailyChampionshipsAward();
	}
	public void AcceptDailyChampionshipsAwardOK(int ChampionshipsID, AwardInfo Info)
	{
		mGameData.DeleteOneRaceAwardInfo(EnumAcceptRaceAwardType.EARAT_DailyChampionships, ChampionshipsID);
		UIHelper.OpenMessageBox((OnBoxFunc)null, Info);
		mUIMain.OnOperateOK();
	}
	public void AcceptDailyChampionshipsAwardFail(string err)
	{
		mUIMain.OnOperateFail(err);
	}
	#endregion

	#region 激活卡

	/// <summary>
	/// Refuses empty codes and text 100491 itself, and shows that same text as the prompt.
	/// </summary>
	public bool ExchangeActiveCard(string cardcode)
	{
		if (string.IsNullOrEmpty(cardcode) || cardcode.Equals(LanguageConfig.GetText(100491)))
		{
			UIHelper.PopPromptMessage(100491, TextType.None);
			return false;
		}
		mNetMall.ExchangeActiveCard(cardcode);

		return true;
	}

	public void OnExchangeActiveCardOK(AwardInfo Info)
	{
        UIHelper.OpenMessageBox((OnBoxFunc)null, Info);
		mUIMain.OnOperateOK();
	}
	public void OnExchangeActiveCardFail(string err)
	{
		mUIMain.OnOperateFail(err);
	}
	#endregion
	#endregion

	#region 社交系统

	#region 好友系统

	/// <summary>
	/// Stores every log in GameData. Only friend-apply logs trigger further work, telling
	/// FriendsManager about the new apply.
	/// </summary>
	public void HasAddOneGameLog(PtCntUserGameLogInfo gamelog)
	{
		mGameData.AddOneGameLogInfo(gamelog);

		switch (gamelog.LogType)
		{
			case EnumGameLogType.EGLT_Unknown:
				break;
			case EnumGameLogType.EGLT_CommentMe:
				break;
			case EnumGameLogType.EGLT_Event:
				break;
			case EnumGameLogType.EGLT_SelfRec:
				break;
			case EnumGameLogType.EGLT_Expense:
				break;
			case EnumGameLogType.EGLT_FriendApply:
				BaseGameManager<FriendsManager>.instance.OnHaveOneApply();
				break;
			default:
				break;
		}
	}

	#endregion


	#endregion

	/// <summary>
	/// Gold is checked before the max-level test, so a player at the top level who lacks gold sees
	/// no prompt. The top level is detected when NextGoldBagMax equals GoldBagMax.
	/// </summary>
	public bool GoldBagLvlUp()
	{
		if (!Helper.ConsumePlayerGold(GameDefine.UP_GOLDBAGPRICE))
		{
			return false;
		}
		if (mGameData.NextGoldBagMax == mGameData.GoldBagMax)
		{
			UIHelper.PopPromptMessage(100261, TextType.None);
			return false;
		}

		mNetBehavior.GoldBagLvlUp();
		return true;
	}

	/// <summary>
	/// Copies the new level and both capacities from the reply; the int overload below narrows its
	/// level and calls this one.
	/// </summary>
	public void OnGoldBagLvlUpOK(byte goldBagLvl, int c_GoldBagMax, int c_NextLevelBagMax)
	{
		mGameData.GoldBagLvl = goldBagLvl;
		mGameData.GoldBagMax = c_GoldBagMax;
		mGameData.NextGoldBagMax = c_NextLevelBagMax;
		mUIMain.OnOperateOK();
	}
	/// <summary>
	/// The reply handler passes the level as an int; it is a byte on the wire.
	/// </summary>
	public void OnGoldBagLvlUpOK(int goldBagLvl, int c_GoldBagMax, int c_NextLevelBagMax)
	{
		OnGoldBagLvlUpOK((byte)goldBagLvl, c_GoldBagMax, c_NextLevelBagMax);
	}
	public void OnGoldBagLvlUpFail(string err)
	{
		mUIMain.OnOperateFail(err);
	}

	/// <summary>
	/// Refuses during a race and when the race manager's canRequest delegate returns false.
	/// </summary>
	public bool RequestRacing()
	{
		if (mGameMain.CurGameState == GameState.InGame_State)
		{
			return false;
		}
		if (!mRaceDataManager.canRequest())
		{
			return false;
		}

		mRaceDataManager.RequestRacing();

		return true;
	}

	/// <summary>
	/// Passes IsComplete before time, the reverse of this method's own parameter order.
	/// </summary>
	public void UserCommitScore(int time, bool IsComplete, int AvgSpeed, int Rank, int LeftTime,int lifePercent,int RacingDistance,int MaxSpeed,int N2OTimes,int ShiftTimes, int PropUseNums)
	{		
		mRaceDataManager.UserCommitScore(IsComplete, time, AvgSpeed, Rank, LeftTime,  lifePercent,  RacingDistance,  MaxSpeed,  N2OTimes,  ShiftTimes,  PropUseNums);
	}

	public void ForceQuitRace()
	{
		mRaceDataManager.ForceQuitRace();
	}

	/// <summary>
	/// Unlike RequestRacing, a null canRequest delegate is accepted here and the restart goes
	/// ahead.
	/// </summary>
	public bool RequestRestartRacing()
	{
		if (mRaceDataManager.canRequest != null && !mRaceDataManager.canRequest())
		{
			return false;
		}
		Debuger.Log("WillRequestRestart...");
		mRaceDataManager.RequestRestartRacing();
		return true;
	}

    /// <summary>
    /// Sets the time scale back to 1 so play runs at normal speed after relogin.
    /// </summary>
    public void ResumeForRelogin()
    {
        Time.timeScale = 1;
    }

    /// <summary>
    /// Sends 1 with the device token and language identifier to enable pushes;
    /// CancelRemoteNotification sends 0 with empty strings.
    /// </summary>
    public void SetDeviceToken(string token)
    {
        NetBehavior.instance.SetIosNotifyPush(1, token, GameData.GetLanguageTypeIdentifier());
    }
    public void CancelRemoteNotification()
    {
        NetBehavior.instance.SetIosNotifyPush(0,string.Empty,string.Empty);
    }
}
