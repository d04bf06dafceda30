/*
 * Holds the game's shared configuration as static members of one class: platform and version
 * selection, server endpoints, costs, limits, screen-derived UI values, resource paths and setting
 * keys. Most members are plain values, but several getters choose their result from the current
 * platform or from CurAddressType. The address and port getters also write the value they chose
 * into a private backing field. Values marked readonly or set by a field initializer are computed
 * once, when the type is first used, and do not follow later changes to the members they were
 * built from.
 */
using UnityEngine;
using System.Collections.Generic;
public class GameDefine
{
    /// <summary>
    /// Only used by VERSION when the app is not running on an Android or iPhone player, so setting
    /// it has no effect on those devices.
    /// </summary>
    public static	DataStyle.VERSION_TYPE		mVERSION			= DataStyle.VERSION_TYPE.ANDROID;
    /// <summary>
    /// On an Android or iPhone player the version comes from Application.platform. On any other
    /// platform, such as the editor, it falls back to mVERSION.
    /// </summary>
    public static	DataStyle.VERSION_TYPE		VERSION		    {
        get
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                return DataStyle.VERSION_TYPE.ANDROID;
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                return DataStyle.VERSION_TYPE.IOS;
            }
            else
            {
                
                return mVERSION;
            }
           
        }
    }
    /// <summary>
    /// Starts as None.
    /// </summary>
    public static DataStyle.ELanguage NEEDLANGUAGE = DataStyle.ELanguage.None;

    public static string GAME_VERSION = "1.0.14";
	public const string GOOGLE_PAY_VERIFY_URL 			= "http://203.0.113.10/RacTradeWeb/GoogleCallback.aspx";
	public const string GOOGLE_PAY_URL					= "http://203.0.113.10/RacTradeWeb/GoogleTrade.aspx";
	public const string ALI_PAY_URL					= "http://203.0.113.10/RacTradeWeb/AlipayTrade.aspx";
    public const string AIBEI_PAY_URL = "http://203.0.113.10/RacTradeWeb/AibeiTrade.aspx";

	public	const		string		GAME_FINDPW_ADDRESS			= "http://203.0.113.10/GameUserAbout/GamePassFetch.aspx";
	public	const		string		Game_LOGIN_SERVER_LIST		= "http://203.0.113.10/RacUtilityWeb/GetLoginAddrPort4MultiZone.aspx";
	public	const		float		Ping_Time					= 10f;
	public	static	bool	IS_GET_LAST_ADDRESS					= true;
	/// <summary>
	/// Selects which branch the GAME_NETWORK_ADDRESS, GAME_NETWORK_PORT and PORTRAIT_SERVER_URL
	/// getters take. The default OUTNET falls through to the stored backing values.
	/// </summary>
	public	static	DataStyle.AddressType		CurAddressType					= DataStyle.AddressType.OUTNET;
	/// <summary>
	/// Backing field for GAME_NETWORK_ADDRESS. Its initializer runs before GAME_P2P_ADDRESS's
	/// because static initializers run in textual order.
	/// </summary>
	private static	string		LastGameNetWorkAddress						= "203.0.113.10";
	private static	short		LastGameNetWorkPort							= 18100;
	private static	string		PortraitServerUrl							= "http://203.0.113.10/photo/1/";
	public static	string		GAME_NOTICE_ADDRESS							= "http://203.0.113.10/RacUtilityWeb/GetLoginBroad.aspx";
	public static	string		GAME_LOGIN_ADDR_PROT						= "http://203.0.113.10/SlgUtilityWeb/GetLoginAddrPort.aspx";
	public static	string		PrivateAgreenmentUrl						= "http://www.studio.example";
	public static	string		UserAgreenmentUrl							= "http://www.studio.example";
	public static	string		GAME_VERSION_UPDATE_URL_IOS					= "https://itunes.apple.com/app/kart-sweetie/id848000399?mt=8"; 
	public static	string		GAME_VERSION_UPDATE_URL_ANDROID				= "http://oss.aliyuncs.com/kart/kart.apk";

	public static	float		ReLoginTime									= 29f;		// 重连的时间(重连是间隔，服务器的断开时间为是30秒，，客户端异常.5秒左右)
	/// <summary>
	/// Reads the GAME_NETWORK_ADDRESS getter once, during type initialization. Later changes to the
	/// network address or to CurAddressType do not update this field.
	/// </summary>
	public static	string		GAME_P2P_ADDRESS							= GAME_NETWORK_ADDRESS;		
	public static	int			GAME_P2P_PORT								= 31314;
	public static	readonly 	string		ScreenshotName						= "screenshot.png"; 
	/// <summary>
	/// Built once at type initialization from Application.persistentDataPath, giving
	/// "&lt;persistentDataPath&gt;/screenshot.png".
	/// </summary>
	public static	readonly 	string		ScreenshotPath						= string.Format("{0}/{1}", Application.persistentDataPath, ScreenshotName);

	public	static	readonly	int			PortraitWidth						= 100;
	public	static	readonly	int			PortraitHeight						= 100;
	public	static	readonly	int			PortraitQuality						= 85;
	public	static	readonly 	string		SystemPortraitPrefix				= "@";
	/// <summary>
	/// The two placeholders are filled in by callers with string.Format, giving two folder levels
	/// under persistentDataPath before "ChatContent".
	/// </summary>
	public	static	readonly 	string		ChatRecordPath						= Application.persistentDataPath + "/{0}/{1}/ChatContent";

	/// <summary>
	/// Every branch returns the same "TempPortrait.jpg" path under persistentDataPath, so the
	/// result does not depend on VERSION.
	/// </summary>
	public static	string		TempPortraitFilePath							{
		get {
			if (VERSION == DataStyle.VERSION_TYPE.IOS)
			{
				return Application.persistentDataPath + "/TempPortrait.jpg";
			}
			else if (VERSION == DataStyle.VERSION_TYPE.ANDROID)
			{
			return Application.persistentDataPath + "/TempPortrait.jpg";
			}
			return Application.persistentDataPath + "/TempPortrait.jpg";
	}
	}
	/// <summary>
	/// In INNET1 or INNET2 mode the getter overwrites LastGameNetWorkAddress with a fixed
	/// in-network address before returning it. Any other mode returns the stored value unchanged.
	/// Because of this write, a value set through the setter while in an INNET mode is replaced on
	/// the next read. The in-network address also stays stored after switching back to OUTNET.
	/// </summary>
	public static	string		GAME_NETWORK_ADDRESS											{
		get { 
			switch( CurAddressType )
			{ 
			case DataStyle.AddressType.INNET1: LastGameNetWorkAddress = "192.168.1.101";		break;
			case DataStyle.AddressType.INNET2: LastGameNetWorkAddress = "192.168.1.101";	break;
			default: return LastGameNetWorkAddress;
			}
			return LastGameNetWorkAddress;
		}
		set {
			LastGameNetWorkAddress = value;
		}
	}

	/// <summary>
	/// Follows the same pattern as GAME_NETWORK_ADDRESS. INNET modes rewrite LastGameNetWorkPort to
	/// a fixed port on every read, and other modes return whatever was last stored or set.
	/// </summary>
	public static	short		GAME_NETWORK_PORT															{
		get { 
			switch( CurAddressType )
			{ 
			case DataStyle.AddressType.INNET1: LastGameNetWorkPort = 18100;		break;
			case DataStyle.AddressType.INNET2: LastGameNetWorkPort = 18100;	   break;
			default: 
				return LastGameNetWorkPort;
			}
			return LastGameNetWorkPort;
		}
		set{
			LastGameNetWorkPort = value;
		}
	}

	/// <summary>
	/// All three branches return the same port, so CurAddressType does not change the result.
	/// </summary>
	public static	short		POLICY_PORT																	{
		get {
			switch( CurAddressType )
			{ 
				case DataStyle.AddressType.INNET1: 	return 10843;
				case DataStyle.AddressType.INNET2: 	return 10843;
                default: return		10843;
			}
		}
	}
	/// <summary>
	/// Each of the three named address types rewrites PortraitServerUrl with its own base URL and
	/// returns it. Only an address type outside those three returns the stored value untouched.
	/// There is no setter, so the value is always one of the three literals.
	/// </summary>
	public static	string		PORTRAIT_SERVER_URL															{
		get {
			switch (CurAddressType) {
			case DataStyle.AddressType.INNET1: 		PortraitServerUrl = "http://192.168.1.101/RacUpDown/1/";									break;
			case DataStyle.AddressType.INNET2: 		PortraitServerUrl = "http://203.0.113.20:82/RacUpDown/1/";							    break;
			case DataStyle.AddressType.OUTNET: 		PortraitServerUrl = "http://203.0.113.10/photo/1/";									break;
			default:		return PortraitServerUrl;
			}
			return PortraitServerUrl;
		}
	}

	public	const		int			CHANG_COLOUR_COST							= 100;
	public	const		int			CHANG_NAME_COST								= 10;
	public	const		int			CAREERLEVEL_COST							= 5;
	public	const		int			TOURMENT_COST								= 2;
	public	const		int			DAILY_TOURMENT_COST							= 2;
	public	static		int			BUY_ACTIONFORCE								= 2;
	public	static		int			CHANG_CATCHLINE								= 100;
	public	static		float		MEMBER_DISCOUNT								= 0.8f;
	public	static		byte		Default_Gender								= 1;
	public	static		int			Default_Kart								= 1001;
	public	static		int			Default_RacingRole							= 2001;
	public	static		int			Default_WallPaper							= 35001;
	/// <summary>
	/// Derived from Default_Gender by negation. The byte is widened to int, so the default gender 1
	/// yields -1.
	/// </summary>
	public	static		int			Default_Portrait							{ get{return Default_Gender * -1;}	}
	public	static		int			NORMAL_FRIENDSLIMIT							= 30;
	public	static		int			FRIENDSLIMIT_ADD							= 30;
	public	static		int			OPERATE_TIMEOUT_1							= 15;
	public	static		int			OPERATE_TIMEOUT_2							= 20;
	public  static      DataStyle.CarControllType Default_ControllMode          =  DataStyle.CarControllType.PlayerGravity;
	/// <summary>
	/// Price grows linearly with GameData.instance.GoldBagLvl: level 1 gives 500000 and level 3
	/// gives (3-1)*100000+500000 = 700000. Level 0 would give 400000.
	/// </summary>
	public	static		int			UP_GOLDBAGPRICE								{
		get {
		return (GameData.instance.GoldBagLvl -1)*100000+500000;
		}
	}

	public	static		int			InviteCodeLimitLevel						= 10;
    public	static		float		SensitivityLimit							= 0.9f;
    public	static		float		GSensor_K									= 50f;
    public static       float       GSensor_AngleRange                          = 15f;
	public	static		float		ItemSlope									= 0.125f;
	public	static		int			ItemOffset									= 10;
	public	static		int			SendBroadInterval							= 1;
	public	static		int			MessageMaxCount								= 100;
	/// <summary>
	/// Computed once at initialization: 100 / 10 = 10 with integer division. Changing
	/// MessageMaxCount or ItemOffset afterwards does not recompute it.
	/// </summary>
	public	static		int			MessageMaxPage								= MessageMaxCount / ItemOffset;

	public	static		int			CHAT_CACHE_COUNT							= 20;
	public	static		int			CHAT_VIEW_COUNT								= 50;
	public	static		int			CHAT_CACHE_BUFFER							= 5;
	public	static		int			CHAT_BROAD_LENGTH							= 60;
	public	static		int			CHAT_PRIVATE_LENGTH							= 500;
	public	static		int			CHAT_EMAIL_LENGTH							= 100;
	
	public	static		int			CARNAME_LENGTH								= 12;
	public	static		int			NAME_LENGTH									= 12;
	public	static		int			SIGNATURE_LENGTH							= 30;
	public	static		int			ACCOUNT_LENGTH								= 30;
	public	static		int			SLOGAN_LENGTH								= 30;
	/// <summary>
	/// Each of these three is a format string whose placeholders are wrapped in a bracketed colour
	/// code and closed by "[-]". The two name formats take two arguments followed by a colon, and
	/// the text format takes one.
	/// </summary>
	public	static		string		CHAT_MYNAME_COLOR							= "[BF8350]{0} {1}[-]:";	
	public	static		string		CHAT_OTHERNAME_COLOR						= "[C95741]{0} {1}[-]:";	
	public	static		string		CHAT_TEXT_COLOR								= "[4B2800]{0}[-]";	

	public  static      int			LEVEL_STAR_LIMIT							= 3;


	/// <summary>
	/// Screen width divided by 4/3, then by screen height. This is the aspect ratio relative to
	/// 4:3, so a 1920x1080 screen gives 1440/1080 ≈ 1.333. It is read once at type initialization,
	/// so later resolution changes are not reflected.
	/// </summary>
	public	static		readonly	float		UIScale						= Screen.width / (4f/3)/ Screen.height;
	/// <summary>
	/// Keeps the height at 768 and scales the 1024 width by UIScale. For 1920x1080 this gives about
	/// 1365.3 x 768.
	/// </summary>
	public	static		readonly	Vector2		UIResolution				= new Vector2(1024 * UIScale, 768);
	public	static		readonly	Vector2		HardResolution				= new Vector2(Screen.width, Screen.height);
	/// <summary>
	/// 768f forces float division. For example, a 1080-pixel-high screen gives about 0.711.
	/// </summary>
	public	static		readonly	float		UIHardAspect				= 768f / Screen.height;
	/// <summary>
	/// Multiplying by 1.0f turns the int width into a float, so the division is not integer
	/// division.
	/// </summary>
	public	static		readonly	float		ScreenWidthHeightRatio		= (Screen.width * 1.0f) / Screen.height;
	/// <summary>
	/// Height relative to 640. For example, 1080 / 640 = 1.6875.
	/// </summary>
	public	static		readonly	float		ScreenSizeRatio				= Screen.height / 640f;
	/// <summary>
	/// Screen.dpi can report 0 when the platform cannot determine it, so any non-positive value is
	/// replaced by 169.
	/// </summary>
	public  static      readonly    float       CurScreenDpi                = Screen.dpi > 0 ? Screen.dpi : 169f;
	public	static		readonly	float		DefaultDpiFen1				= 0.00591f;
	public	static		readonly	bool		isAutoDrive					= true;
	public	static		readonly	float		CarFirstRaceTipOKStayTime	= 2;
	public	static		readonly	float		CarNormalCollectNo2Speed	= 0.017f;
	public	static		readonly	float		CarContraryResetTime		= 6f;
	public	static		readonly	float		CarStartContraryWarningTime	= 3f;
	public	static		readonly	float		CarMinSpeedResetTime		= 2f;
	public	static		readonly	float		CarResetMinSpeed			= 10f;
	public	static		readonly	float		CarResetMaxHeight			= 20f;
	public	static		readonly	float		CarShowSmokeMinSpeed		= 30f;

	public	static		readonly	float		CarStarMaxSpeedAddition					= 2.5f;
	public	static		readonly	float		CarStarPowerRatingAddition				= 5f;
	public	static		readonly	float		CarStarMaxNo2SpeedAddition				= 2.5f;
	public	static		readonly	float		CarStarNo2PowerRatingAddition			= 10f;
	public	static		readonly	float		CarStarMaxNo2CapacityAddition			= 5f;
	public	static		readonly	float		CarStarGetNo2SpeedAddition				= 0.01f;

	/// <summary>
	/// Holds eight entries whose x is one of 0, 0.25, 0.5 or 0.75 and whose y is 0 or 0.5. Together
	/// they cover every combination once, in the order listed rather than row by row.
	/// </summary>
	public  static      readonly    List<Vector2>	ExpreessionList = new List<Vector2>()
	{
		new Vector2(0f,0f),  new Vector2(0.25f,0f),
		new Vector2(0.25f,0.5f),  new Vector2(0f,0.5f),
		new Vector2(0.5f,0.5f),  new Vector2(0.75f,0.5f),
		new Vector2(0.5f,0f),  new Vector2(0.75f,0f),
	};


	public static string XML_PATH = "XML/";
	public static string MAP_PATH = "Prefab/Map_Track/Map/";
    public static string MAP_OBJECT_PATH = "Prefab/Map_Track/MapObject/";
    public static string MAP_PROPS_PATH = "Prefab/Map_Track/MapProps/";
    public static string MAP_SURVIVAL_PATH = "Prefab/Map_Track/MapSurvival/";
    public static string MAP_OBSTACLE_PATH = "Prefab/Map_Track/MapObstacle/";
    public static string MAP_PLUSSPEED_PATH = "Prefab/Map_Track/MapPlusSpeed/";
    public static string MAP_WAYPOINTS_PATH = "Prefab/Map_Track/MapWayPoints/";
	public static string MAP_RANDOMTRACK_PATH	= "Prefab/Map_Track/MapRandom/";
	public static string KART_PATH				= "Prefab/KartPrefab/";
	public static string DRIVER_PATH			= "Prefab/Character/Driver/";
	public static string DRIVER_DRESS_PATH			= "Prefab/Character/DriverDress/";
	public static string WALLPAPER_PATH			= "Texture/Cheku/";
	public static string PROPS_PATH				= "Prefab/PropsPrefab/";
	public static string CARRUN_PATH			= "Prefab/Character/CarRun" ;
	public static string Boss_PATH				= "Prefab/Character/Boss/" ;
	public static string COUNTDOWN_PATH 		= "GamePrefab/CountDown";
	public static string LAPTIPS_PATH 			= "Prefab/UIPrefab/Tip_Lap_Num";
		
    public static string SOUND_PATH = "Sound/";
    public static string OneTipsPath = "Prefab/UIPrefab/OneTipsNote";
	
	public static string UI_PREFAB = "Prefab/UIPrefab/";
    public static string UI_INSTANCE = "Prefab/UIPrefab/UIInstance/";
    public static string UI_INSTANCE_INGAME = "Prefab/UIPrefab/UIInstance_InGame/";
    public static string PVPPlatformPrefab = "Prefab/PVPPrefab/PVPPlatform";
	
	public static string UIChooseServerItem = "Prefab/UIPrefab/UIItem/UIServerChoiceItem";
	public static string UIAccountInfoItem = "Prefab/UIPrefab/UIItem/UIAccountInfoItem";
    public static string LastLoginType = "LastLoginType";
    public static string LastDeviceCode = "LastDeviceCode";
    public static string LastAccount = "LastAccount";
    public static string LastPassword = "LastPassword";
    public static string LastOpenMusic = "LastOpenMusic";
    public static string LastOpenSound = "OpenSound";
    public static string LastOperateMode = "OperateMode";
    public static string LastSensitivity = "Sensitivity";
    public static string LastHoleProps = "HoleProps";
    public static string LastLanguageType = "LastLanguageType";

	public static string AppStoreKeyList_Key			= "AppStoreKeyList";
	public static string AppStoreProductID_Key			= "AppStoreProductID";
	public static string AppStoreJson_Key				= "AppStoreJson";
	public static string AppStoreCode_Key				= "AppStoreCode";
	public static string AppStoreScore					= "AppStoreScore";
	public static string DefaultAccountInfo				= "HistoryAccount";
	public static string CurConutMainKeyStr				= "CurAccount";
	/// <summary>
	/// Read as a fixed string. Its characters are not interpreted anywhere in this class.
	/// </summary>
	public static string GameDefaultSetting				= "101111110000";

	public	static	int												RaceRule_Offset							= 101200;
	public	static	int												CarType_Offset							= 103000;
	//配置字段分隔符："键=值"，多项之间用";"
	public const char EQUALSPLIT = '=';
	public const char SEMISPLIT = ';';
	/// <summary>
	/// Scales the base amount by 1 + level/50 + star/2, then truncates toward zero when casting to
	/// int. For example, base 100, level 10 and star 2 give 100 * (1 + 0.2 + 1) = 220.
	/// </summary>
	public static int CarProductGoldsFormula(float baseGolds, float carLevel, float carStar)
	{
		return (int)(baseGolds * (1 + carLevel / 50 + carStar / 2));
	}

	// 记录的最大账号数
	public	const		int			MaxSaveAccountData							= 10;
	public	static	int													RECOVER_TIME						= 1800;		//一点行动力的恢复时间

	public static readonly int PVPCountDownTime = 300;
	public static readonly int PVPRobCostActionForce = 3;
	public static readonly int PVPPremierCostActionForce = 3;
	public static readonly int PVPRobMinLevel = 5;
    public static int TOURNAMENT_UNLOCK = 3;
    public static int DAILYRACE_UNLOCK = 3;
    public static int WIFIRACE_UNLOCK = 3;
    public static int ENDLESSRACE_UNLOCK = 99;

    public static readonly bool isNeedNewbieGuide = true;
    public static float WindowMoveDuration= 0.3f;


    // 时间界面来回标签停止的时间默认是5s
    public static float BoardShowTime = 5;
}
