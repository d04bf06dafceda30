/*
 * Drives the client connection every frame and decides when to send the player back to login. On
 * the first frame, Update creates and initializes the shared Netbase, then pumps it while
 * connected. It restarts the agent connection 3 seconds after Netbase raises SleepToConnectFlag.
 * It also shows an interrupt prompt once a check started by StartCheckInterrupt passes 10 seconds.
 * The SureToReLogin flag lets only the first of the interrupt, duplicate-login, GM and
 * data-exception paths prompt, until NetControlResumeForRelogin clears it. Coroutines fetch the
 * game server address and the server list, and post a password-recovery request, over HTTP.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Globalization;

/// <summary>
/// 网络连接器
/// </summary>
public class NetControl : MonoBehaviour {

	/// <summary>
	/// True once a relogin prompt has been shown; it blocks further prompts, interrupt checks and
	/// agent reconnects until NetControlResumeForRelogin resets it.
	/// </summary>
	private bool SureToReLogin;
	private bool CheckInterrupt;
	private float InterruptStartTime;
	/// <summary>
	/// Time of the previous frame's end, compared with the current time to detect long stalls
	/// between frames.
	/// </summary>
	private float realtimeSinceStartup;

	/// <summary>
	/// Sent as CntType when fetching the server address; set per build in GetLastAddressInit, and
	/// left empty for the editor, which skips the fetch.
	/// </summary>
	private string GAME_LAST_ADDRESS_TYPE=string.Empty;
	/// <summary>
	/// Result of the latest server-list fetch. It starts as HaveGot, so FindPW works before any
	/// fetch has run.
	/// </summary>
	public byte GetNewServerIP=(byte)DataStyle.ServerListStyle.HaveGot;

	private static NetControl sInstance;
	/// <summary>
	/// Awake normally sets the instance. The lookup by the "GameCenter" object, then
	/// "TestGameCenter", only runs if the property is read before that.
	/// </summary>
	public static NetControl instance
	{
		get
		{
			if (sInstance == null)
			{
				GameObject centerobj = GameObject.Find("GameCenter");
				if (centerobj == null)
				{
					centerobj = GameObject.Find("TestGameCenter");
				}
				sInstance = centerobj.GetComponent<NetControl>();
			}
			return sInstance;
		}
	}

    private static Netbase m_netbase;
    /// <summary>
    /// Created lazily so the net classes can read it at any time; Init and Update use the m_netbase
    /// field directly instead.
    /// </summary>
    public static Netbase netbase
    {
        get
        {
            if (m_netbase == null)
            {
                m_netbase = new Netbase();
            }
            return m_netbase;
        }
    }

	public void Awake()
	{
		sInstance=this;
	}

	//初始化登录前参数
	public void Init()
	{
		// Reached from Update on the first frame when no Netbase exists. It initializes the
		// connection and starts the server-address lookup, and Update then skips pumping until the
		// next frame.
		if(m_netbase==null)
		{
			m_netbase=new Netbase();
		}

		m_netbase.InitInstance();

		GetLastAddressInit();
	}

	/// <summary>
	/// 如果要跨场景需要修改是标志为
	/// 如果自动重登陆，自动恢复系统默认参数
	/// </summary>
	public  void NetControlResumeForRelogin()
	{
		// Clears both guards so relogin prompts and interrupt checks can fire again, then has
		// Netbase reset its own state.
		SureToReLogin=false;
		CheckInterrupt=false;
		
		m_netbase.ReNetbase();
	}

	// Update is called once per frame
    void Update()
	{
        if (m_netbase == null)
        {
            Init();
            return;
        }

		if (m_netbase.IsNetConnect)
        {
			m_netbase.NetBaseUpdate();
			// Must run before realtimeSinceStartup is updated below, because it measures the gap
			// since the previous frame; it only runs while connected.
			CheckCloseReLogin();
		}
		
		CheckSleepToReConnectAgent();
		
		CheckNetworkInterrupt();

		// Stored at the end of the frame, so the next frame's check sees the full time between the
		// two frames.
		realtimeSinceStartup=Time.realtimeSinceStartup;

	}

	/// <summary>
	/// 检查是否需要等候一段时间再连接验证服务器
	/// </summary>
	void CheckSleepToReConnectAgent()
	{
		// The flag is consumed so only one wait coroutine starts per request; it is left set while
		// a relogin prompt is pending.
		if(m_netbase.SleepToConnectFlag&&!SureToReLogin)
		{
			m_netbase.SleepToConnectFlag=false;
			StartCoroutine("WaitForReConnectAgent");

		}
	}
	/// <summary>
	/// 当跨场景的时候可以先停下当前等待进行重连的协程
	/// </summary>
	public void StopToReConnectAgent()
	{
		// Marks the connection as down so Update stops pumping it. The coroutine is stopped by
		// name because it was started by name.
		m_netbase.IsNetConnect=false;
		StopCoroutine("WaitForReConnectAgent");
	}
	IEnumerator WaitForReConnectAgent()
	{
		yield return new WaitForSeconds(3f);
		
		netbase.SleepToConnectAgent();
	}


	/// <summary>
	/// 刷新连接失效的开始时间
	/// </summary>
	public void StartCheckInterrupt()
	{
		// While a prompt is pending this does nothing; otherwise each call restarts the 10-second
		// window from the current time.
		if(SureToReLogin)
		{
			return;
		}
		else
		{
			CheckInterrupt=true;
			InterruptStartTime=Time.realtimeSinceStartup;
		}
	}
	void CheckNetworkInterrupt()
	{
		// For example, a check started at 100.0 s fires on the first frame after 110.0 s, unless
		// ResumeCheckNI clears it first.
		if(CheckInterrupt&&((Time.realtimeSinceStartup-InterruptStartTime)>10f))
		{
			NetworkInterruptForReStart();
		}
	}
	void NetworkInterruptForReStart()
	{
		// Cleared first so one timed-out check produces at most one prompt.
		CheckInterrupt=false;
		StopToReConnectAgent();
		
		if(SureToReLogin)
		{
			return;
		}
		else
		{

			SureToReLogin=true;
			//显示连接无响应
			UIHelper.PromptReLogin(DataStyle.PromptReLoginType.NI_NetworkInterrupt);
		}
	}
	
	public void ResumeCheckNI()
	{
		Debuger.Log("恢复");
		CheckInterrupt=false;

	}

	public void NetworkInterruptForStartLogin()
	{
		// The flag is consumed so this runs once per login attempt. In the login state, the
		// loading screen also gets a login-failure text; this path is not blocked by
		// SureToReLogin.
		if(netbase.LoginToConnectFlag)
		{
			netbase.LoginToConnectFlag=false;

			if(ModuleManager.GetGameMainLogicHandler().GetCurGameState()==DataStyle.GameState.Login_State)
			{
				UIHelper.PromptReLogin(DataStyle.PromptReLoginType.NI_NetworkInterrupt);
				
				ModuleManager.GetLoadingEventHandler().OneReceive_LoginFail(LanguageConfig.GetText(LanguageConfig.Indexs.Index_100026));
			}
			else
			{
				UIHelper.PromptReLogin(DataStyle.PromptReLoginType.NI_NetworkInterrupt);
			}
			
		}

	}
	/// <summary>
	/// 同服务器意外退出返回处理
	/// </summary>
	/// <param name="reason">Reason.</param>
	public void WillDisconnect(protocol.EnumLogoutReason reason)
	{
		// Only duplicate login and GM operation are handled; any other reason falls through
		// without action.
		switch (reason)
		{
		case protocol.EnumLogoutReason.ELR_DuplicateLogin:
			{
				NI_DuplicateLogin();
			}
			break;
		case protocol.EnumLogoutReason.ELR_GmOper:
			{
				NI_GmOper();
			}
			break;
		}
	}
	void NI_DuplicateLogin()
	{
		if(SureToReLogin)
		{
			return;
		}
		else
		{
			SureToReLogin=true;
			//弹出提示信息到登录界面
			//挤下线
			UIHelper.PromptReLogin(DataStyle.PromptReLoginType.NI_DuplicateLogin);
		}
	}

	/// <summary>
	/// 后注->服务器意外断线的接收处理
	/// </summary>
	public void NI_GmOper()
	{
		if(SureToReLogin)
		{
			return;
		}
		else
		{
			SureToReLogin=true;
			//弹出提示信息到登录界面
			//后台管理员对服务器进行更新
			UIHelper.PromptReLogin(DataStyle.PromptReLoginType.NI_GmOpen);
		}
	}
	/// <summary>
	/// 后注-> 数据异常返回登陆界面
	/// </summary>
	public void  DataExceptionForReStart()
	{
		if(SureToReLogin)
		{
			return;
		}
		
		SureToReLogin=true;
		//显示数据异常
		UIHelper.PromptReLogin(DataStyle.PromptReLoginType.NI_DataException);
		
	}

	void CheckCloseReLogin()
	{
		CheckCloseReLoginForEditor();
 
	}
	void CheckCloseReLoginForEditor()
	{
		// Triggers NIReLogin when more than GameDefine.ReLoginTime seconds of real time passed
		// between two frames. It runs every connected frame while the gap stays above the limit.
		if(Time.realtimeSinceStartup-realtimeSinceStartup>GameDefine.ReLoginTime)
		{
			ModuleManager.GetGameMainLogicHandler().NIReLogin();
		}
	}
	private bool CloseScreenForIOSFlag;
	private double CloseScreenTime;
	/// <summary>
	/// iOS 调用的挂起压后台方法
	/// </summary>
	/// <param name="time">Time.</param>
	public void CloseScreenForIOS(string time)
	{
		// Parsed with the invariant culture so a '.' decimal point reads the same on every device
		// locale; the time is stored for OpenScreenForIOS.
		CloseScreenForIOSFlag=true;
		CloseScreenTime=double.Parse(time, CultureInfo.InvariantCulture);
	}
	
	public void OpenScreenForIOS(string time)
	{
		if(CloseScreenForIOSFlag)
		{
			// Cleared in every game state, so a background pause outside Operate_State is simply
			// forgotten.
			CloseScreenForIOSFlag=false;
			if(ModuleManager.GetGameMainLogicHandler().GetCurGameState()==DataStyle.GameState.Operate_State)
			{

				double ReOpenScreenTime=double.Parse(time, CultureInfo.InvariantCulture);
				
				// For example, closed at 100.5 and reopened at 400.5 gives 300; a relogin happens
				// if that is above GameDefine.ReLoginTime.
				double timesp=ReOpenScreenTime-CloseScreenTime;
				if(timesp>GameDefine.ReLoginTime)
				{
					ModuleManager.GetGameMainLogicHandler().NIReLogin();
				}
			}
		}
	}
	
	/// <summary>
	/// Android 调用的挂起压后台方法
	/// </summary>
	/// <param name="time">Time.</param>
	public  void OpenScreenForAndroid(string time)
	{
		if(ModuleManager.GetGameMainLogicHandler().GetCurGameState()==DataStyle.GameState.Operate_State)
		{
			
			// Unlike the iOS path, this uses the elapsed value passed in directly. It is compared
			// with ReLoginTime multiplied by 100, and long.Parse uses the current culture.
			long sp=long.Parse(time);
			
			if(sp>GameDefine.ReLoginTime*100f)
			{
				ModuleManager.GetGameMainLogicHandler().NIReLogin();
			}
		}

	}

	void GetLastAddressInit()
	{
		// The editor marks the address as already known, so no fetch starts. iOS and Android set
		// the post type; other versions keep the empty type and fetch only if the flag is false.
		switch (GameDefine.VERSION) {
		case DataStyle.VERSION_TYPE.EDITOR:
				GameDefine.IS_GET_LAST_ADDRESS=true;
				break;
		case DataStyle.VERSION_TYPE.IOS:
				GAME_LAST_ADDRESS_TYPE="Rac";
				break;
		case DataStyle.VERSION_TYPE.ANDROID:
				GAME_LAST_ADDRESS_TYPE="Rac";
				break;
		}
		
		if (!GameDefine.IS_GET_LAST_ADDRESS)
		{
			StartCoroutine(GetLastServerInfo());
		}
	}
	
	IEnumerator GetLastServerInfo()
	{
		WWWForm form=new WWWForm();
		form.AddField("CntType", GAME_LAST_ADDRESS_TYPE);
		form.AddField("CntVersion",GameDefine.GAME_VERSION);
		
		WWW www = new WWW(GameDefine.GAME_LOGIN_ADDR_PROT,form);
		
		yield return www; 
		
		if(www.error==null)
		{
			//www.text 获取ip地址字符串 

			string ipurl=WWW.UnEscapeURL(www.text);
			//3.3.3.3:3333
			string[] ipsplit= ipurl.Split(':');

			GameDefine.GAME_NETWORK_ADDRESS=ipsplit[0];
			GameDefine.GAME_NETWORK_PORT= Convert.ToInt16(ipsplit[1]);
			GameDefine.IS_GET_LAST_ADDRESS=true;

            Debuger.Log("GAME_NETWORK_ADDRESS:" + GameDefine.GAME_NETWORK_ADDRESS + "GAME_NETWORK_PORT:" + GameDefine.GAME_NETWORK_PORT);
        }
		else
		{
			Debuger.Log(www.error);
			// On error the coroutine starts itself again straight away, so the fetch repeats until
			// a request succeeds.
			StartCoroutine(GetLastServerInfo());
		}
	}

	public void GetServerList()
	{
		StartCoroutine(GetCurServerList("http://203.0.113.4/RacUtilityWeb/GetLoginAddrPort4MultiZone.aspx"));
	}
	IEnumerator GetCurServerList( string LoginServerList )
	{
		WWWForm form=new WWWForm();
		form.AddField("CntType", GetSeverType);
		form.AddField("CntVersion",GameDefine.GAME_VERSION);
		
		WWW www = new WWW(LoginServerList,form);
		
		yield return www; 
		
		if(www.error==null)
		{
			// A reply of "0" marks a wrong server name or version; no list is parsed in that case.
			if(www.text=="0")
			{
				GetNewServerIP=(byte)DataStyle.ServerListStyle.ErrorServerNameOrVersion;
				//版本异常 请更新版本
			}
			else
			{
				//有服务器列表 解析服务器列表
				netbase.GetServerListOK(WWW.UnEscapeURL(www.text));
				// Set after GetServerListOK has parsed the list, so FindPW stays blocked if
				// parsing throws.
				GetNewServerIP=(byte)DataStyle.ServerListStyle.HaveGot;
			}
		}
		else
		{
			// Network errors set LinkFail and pass the error text to Netbase.
			GetNewServerIP=(byte)DataStyle.ServerListStyle.LinkFail;
			netbase.GetServerListFail(www.error);
		}
	}

	public static void SetServerPort(string add,short port)
	{
		GameDefine.GAME_NETWORK_ADDRESS=add;
		GameDefine.GAME_NETWORK_PORT=port;
	}
	string GetSeverType
    {
		get
		{
			// Maps the running platform to the post type. In the Windows editor,
			// GameDefine.VERSION decides, with the Android value as the fallback for other
			// versions; every other platform also gets the Android value.
			switch(Application.platform)
			{
			case RuntimePlatform.Android:
				return "RacAndroid";
			case RuntimePlatform.IPhonePlayer:
				return "RacIOS";
			case RuntimePlatform.WindowsEditor:
				switch (GameDefine.VERSION) {
				case DataStyle.VERSION_TYPE.ANDROID:
						return "RacAndroid";
				case DataStyle.VERSION_TYPE.IOS:
						return "RacIOS";
				}
				break;
			default:
				return "RacAndroid";
			}
			return "RacAndroid";
		}
	}
	public void FindPW(string account)
	{
		// Only allowed when the latest server-list fetch ended as HaveGot; otherwise a network
		// warning is shown.
		if (instance.GetNewServerIP==(byte)DataStyle.ServerListStyle.HaveGot) {
				StartCoroutine (GetCurPassword (account));
		} else {
			UIHelper.PopPromptMessage("请检查网络",DataStyle.TextType.Warn);
		}
	}
	IEnumerator GetCurPassword( string acc)
	{
		WWWForm form=new WWWForm();
		form.AddField("SvrIP", "Rac");
		// The account is sent in the "SvrPort" field.
		form.AddField("SvrPort",acc);
		
		WWW www = new WWW("http://203.0.113.4/GameUserAbout/GamePassFetch.aspx",form);
		
		yield return www; 
		
		if(www.error==null && www.text!=null && www.text.Length>0 && www.text.Length>0)
		{
			// A reply of "1" means the password was sent. Any other non-empty reply is passed to
			// the web error parser; network errors and empty replies show nothing.
			if(www.text =="1")
			{
				UIHelper.PopPromptMessage("密码已经发发送至你的邮箱.",DataStyle.TextType.Succeed);
			}
			else
			{
				LanguageConfig.GetWebErrParseText(WWW.UnEscapeURL(www.text));
			}
		}
	}
}
