/*
 * Drives the client's login lifecycle and current game state from a scene object found by name.
 * NetInit starts the first login, which resets the state to unlogged and hands off to the loading
 * module; GetLoginData then builds the credentials from GameData and the device identifier.
 * Reconnection and logout both reset the UI, scene logic and network control before changing
 * state. The IsReLogin flag records a reconnect until NIReLoginOK or LogOutGame clears it.
 * VersionCodeCheck compares dotted version strings, and the Operate_State checks trigger a relogin
 * when nobody is operating.
 */
using UnityEngine;
using System;
using CSHotUpdateManager;

public class GameMain : MonoBehaviour,IGameMainLogicHandler
{		
	private static GameMain minstance;
	
	/// <summary>
	/// Lazily caches the GameMain component on the object named GameCenter, falling back to
	/// TestGameCenter; once cached, later calls skip the scene search.
	/// </summary>
	public static GameMain instance{ 
		get{ 
			if(minstance == null)
			{
                GameObject temp_obj = GameObject.Find("GameCenter");
                if (temp_obj == null)
                {
                    temp_obj = GameObject.Find("TestGameCenter");
                }
				minstance = temp_obj.GetComponent<GameMain>();
			}
			return minstance;
		}
	}
	
	
	public DataStyle.GameState CurGameState = DataStyle.GameState.UnLogin_State;
	
	public bool IsReLogin;//是否是断线重连
	
	public void NetInit()
	{
		Debuger.Log("NetInit:开始自动登录");
		LoginFirst();
	}
	
	public DataStyle.GameState GetCurGameState()
	{
		return CurGameState;
	}
	
	public void SetCurGameState(DataStyle.GameState state)
	{
		CurGameState = state;
	}

	
	private void GameInfo()
	{
		SetIOSInfo();
	}
	
	
	private void SetIOSInfo()
	{
		if(GameDefine.VERSION == DataStyle.VERSION_TYPE.IOS)
		{
			ApplyIOSInfo();
		}
	}

	public void ApplyIOSInfo()
	{
	}

    //////////////////对断线重连的游戏内包处理///////////////////////
    #region 对网络断线的处理
    public void NIReLogin()
    {
		NIReLogin(true);
    }

	
	
	/// <summary>
	/// The UI, scene logic and network control are reset and the WiFi logic stopped before the
	/// state moves to Login_State and auto login restarts. IsReLogin is set last and stays true
	/// until NIReLoginOK or LogOutGame clears it.
	/// </summary>
	public void NIReLogin(bool iscloseMessageBox)
	{
		Debuger.Log("NIReLogin重登陆");
		UIMain.instance.UIResumeForReLogin(iscloseMessageBox);
		ModuleManager.GetSceneMainLogicHandler().ResumeForRelogin();
		
		NetControl.instance.NetControlResumeForRelogin();
		MonoSingleton<NetWiFiLogic>.Instance.Stop();
		GameStateChange(DataStyle.GameState.Login_State);
		GameLoginForAuto();
		IsReLogin = true;
	}

	public void NIReLoginOK()
	{
		IsReLogin = false;	
	}
    #endregion

	/// <summary>
	/// Only the value 1 allows entry; 0 or any other byte returns false.
	/// </summary>
	public bool AllowUserEnterGame(byte isAllow)
	{
		if(isAllow==1)
		{	
			return true;
		}
		else
		{
			return false;
		}		
	}


	private void LoginInit()
	{
		switch (GameDefine.VERSION) {
		case DataStyle.VERSION_TYPE.EDITOR:
		case DataStyle.VERSION_TYPE.IOS:
		    LoginInit_IOS ();
			break;
		case DataStyle.VERSION_TYPE.ANDROID:
		    LoginInit_ANDROID ();
			break;
		}
	}

#region 自动登录

	private void LoginInit_IOS()
	{
		CurGameState = DataStyle.GameState.UnLogin_State;
	}

	private void LoginInit_ANDROID()
	{
		CurGameState = DataStyle.GameState.UnLogin_State;
	}
	
	public bool GetIsReLogin()
	{
		return IsReLogin;
	}
		
	/// <summary>
	/// Multi-touch on the UI camera is enabled only for InGame_State. A state with no case here
	/// keeps the current multi-touch setting but is still stored as CurGameState.
	/// </summary>
	public void GameStateChange(DataStyle.GameState state)
	{
		switch(state)
		{
		case DataStyle.GameState.UnLogin_State:
			UIReference.instance.mUICamera.allowMultiTouch = false;
			break;
		case DataStyle.GameState.Login_State:
			UIReference.instance.mUICamera.allowMultiTouch = false;
			break;
		case DataStyle.GameState.Operate_State:
			UIReference.instance.mUICamera.allowMultiTouch = false;
			break;
		case DataStyle.GameState.InGame_State:
			UIReference.instance.mUICamera.allowMultiTouch = true;
			break;
		}
		CurGameState = state;
		Debuger.Log(CurGameState);
	}
	
	private void LoginAutoDispose()
	{
		switch (GameDefine.VERSION) {
		case DataStyle.VERSION_TYPE.EDITOR:
		case DataStyle.VERSION_TYPE.IOS:
		    LoginAutoDispose_IOS ();
			break;
		case DataStyle.VERSION_TYPE.ANDROID:
		    LoginAutoDispose_ANDROID ();
			break;
		}
	}

	/// <summary>
	/// Resets the state to unlogged before asking the loading module to start login again.
	/// </summary>
	private void LoginAutoDispose_IOS()
	{
		LoginInit_IOS ();
		ModuleManager.GetLoadingLogicHandler ().StartLogin ();
	}

	private void LoginAutoDispose_ANDROID()
	{
		LoginInit_ANDROID ();
		ModuleManager.GetLoadingLogicHandler ().StartLogin ();
	}
	
	public void LoginFirst()
	{
		LoginInit();
		
		GameLoginForStart();
	}
	
	/// <summary>
	/// Restores the last login mode, and mode 2 also restores the saved account and password.
	/// StartLogin runs for every version type, including ones with no case here.
	/// </summary>
	public void GameLoginForStart()
	{
		switch (GameDefine.VERSION) {
		case DataStyle.VERSION_TYPE.EDITOR:
		case DataStyle.VERSION_TYPE.IOS:
		case DataStyle.VERSION_TYPE.ANDROID:
		    GameData.instance.LoginMode = GameData.instance.LastLoginMode;
            Debuger.Log(GameData.instance.LoginMode);
			if(GameData.instance.LoginMode==2)
			{
				GameData.instance.Account = GameData.instance.LastAccount;
				GameData.instance.PassWord = GameData.instance.LastPassword;
			}
			break;
		}
		ModuleManager.GetLoadingLogicHandler().StartLogin();
	}

	public void GameLoginForAuto()
	{
		LoginAutoDispose();
	}

	/// <summary>
	/// Login type 1 sends only the device identifier as the account. Any other type sends the
	/// stored account and password, the device identifier as MacCode, an empty PlatKey and
	/// LoginMode 0. Version types with no case return a LOGIN_DATA with no fields set.
	/// </summary>
	public DataStyle.LOGIN_DATA GetLoginData()
	{
		DataStyle.LOGIN_DATA data = new DataStyle.LOGIN_DATA();
		switch (GameDefine.VERSION) {
		case DataStyle.VERSION_TYPE.EDITOR:
		case DataStyle.VERSION_TYPE.IOS:
		case DataStyle.VERSION_TYPE.ANDROID:
		    data.LoginType = GameData.instance.LoginMode;
                    Debuger.Log("data.LoginType="+data.LoginType);
			if(data.LoginType==1)
			{
				if(Application.isEditor)
				{
					data.Account = GameSystemInfo.DeviceUnique;
				}
				else
				{
					data.Account = GameSystemInfo.DeviceUnique;	
				}
			}
			else
			{
				data.Account = GameData.instance.Account;
				data.Password = GameData.instance.PassWord;
				data.PlatKey = string.Empty;
				data.MacCode = GameSystemInfo.DeviceUnique;
				data.LoginMode = 0;
			}
			break;
		}
		return data;
	}

	//退出游戏
	public void LogOutGame()
	{
        MusicManager.instance.ResetMusicState();
		UIMain.instance.UIResumeForLogOut();
		ModuleManager.GetSceneMainLogicHandler().ResumeForRelogin();
		
		NetControl.instance.NetControlResumeForRelogin();
		GameStateChange(DataStyle.GameState.UnLogin_State);
		IsReLogin = false;
	}

#endregion
	
	
	
#region 游戏版本自动更新
	
	/// <summary>
	/// Returns true when the local GAME_VERSION is at least the given version, comparing the parts
	/// as integers from left to right. For example, local 1.2.3 against 1.3.0 ties on 1, then
	/// returns false because 2 &lt; 3, while equal versions fall through to true. Anything other
	/// than three parts returns false, int.Parse throws on a non-numeric part, and version types
	/// with no case return true.
	/// </summary>
	public bool VersionCodeCheck(string version_code)
	{
		switch (GameDefine.VERSION) {
		case DataStyle.VERSION_TYPE.EDITOR:
		case DataStyle.VERSION_TYPE.IOS:
		case DataStyle.VERSION_TYPE.ANDROID:
		    string[] curr = GameDefine.GAME_VERSION.Split('.');
			string[] serve = version_code.Split('.');
			
			if (curr.Length != 3 || serve.Length != 3) 
			{
				return false;
			}
			for(int i = 0; i < 3;i++)
			{

				if (int.Parse(curr[i]) > int.Parse(serve[i])) 
				{
					return true;
				}
				else if (int.Parse(curr[i]) == int.Parse(serve[i])) 
				{
					continue;
				}
				else if (int.Parse(curr[i]) < int.Parse(serve[i])) 
				{
					return false;
				}
			}
			return true;
		default:
			return true;
		}
	}
#endregion
	
	
#region IOS版本通过苹果商店更新游戏
	
	public void IOSGameVersionUpdate()
	{
	}
	
#endregion
	
	
#region Android版本下载安装APK更新游戏
	
	public void AndroidGameVersionUpdate()
	{
	}
	
#endregion
	
	
	
#region 移动设备的安全协议
	
	/// <summary>
	/// 防外挂,判断无人操作状态
	/// </summary>
	/// <param name="flag">If set to <c>true</c> flag.</param>
	public void NobodyHere(ref bool flag)
	{
		if(CurGameState == DataStyle.GameState.Operate_State)
		{
			flag = false;
		}
	}
	
	public void NobodyHereAction()
	{
		// Reconnects only when the player is in Operate_State; in other states the call does
		// nothing.
		if(CurGameState == DataStyle.GameState.Operate_State)
		{
			NIReLogin();
		}
	}

#endregion

}
