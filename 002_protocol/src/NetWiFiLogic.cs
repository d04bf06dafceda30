/*
 * Runs one device's side of a local Wi-Fi race as a state machine. CreateInit and CreateOk set up
 * a host, and JoinInit and OnJoinGameOk set up a joining device; both paths end in a waiting
 * state. FixedUpdate calls StateUpdate, which pumps P2PManager.Update in every state except
 * Creating and Stop. While waiting, it also rebroadcasts through GameProtocal at most once per 0.1
 * s. StartGame or OnStartGame later moves to Run after a delay and hands off to the UI manager,
 * which CreateInit or JoinInit must have set beforehand.
 */
using UnityEngine;
using System.Collections;

public class NetWiFiLogic : MonoSingleton<NetWiFiLogic> {
	
	public enum EState
	{
		Creating,
		Joining,
		CreatedWaiting,
		JoinedWaiting,
		Run,
		Stop
	}

	public P2PRaceInfo CurRaceInfo;
	public P2PPlayerInfo CurPlayerInfo;

	private EState mState = EState.Stop;
	private WiFiUIManager mWiFiUIManager;

	/// <summary>
	/// Time of the last waiting-state broadcast, compared with Time.time so that at most one send
	/// happens per 0.1 s.
	/// </summary>
	private float lastTime;

	public EState State
	{
		get{return mState;}
	}
	
	public void CreateInit(WiFiUIManager uimanager)
	{
		ChangeState(EState.Creating);
		P2PManager.Instance.Init();
		mWiFiUIManager = uimanager;

	}
	
	public void CreateOk(P2PRaceInfo raceInfo)
	{
		Debuger.Log("WiFiCreateOK");
		CurRaceInfo = raceInfo;
		PlayerManager.Instance.Init();
		CurPlayerInfo = PlayerManager.Instance.SelfPlayerInfo;
		ChangeState(EState.CreatedWaiting);
		// Backdating by a second makes the first CreatedWaiting update broadcast at once: at
		// Time.time 5.0, lastTime is 4.0, and 5.02 - 4.0 exceeds 0.1.
		lastTime = Time.time-1;
		
		RaceMain.instance.MapAndRaceModePreproccess(CurRaceInfo.MapID, CurRaceInfo.RaceMode);
		
	}
	
	public void JoinInit(WiFiUIManager uimanager)
	{
		ChangeState(EState.Joining);
		P2PManager.Instance.Init();
		mWiFiUIManager = uimanager;
		PlayerManager.Instance.Init();
	}
	
	public void GetOneHost(P2PRaceInfo raceinfo)
	{
		mWiFiUIManager.AddOneHostInfo(raceinfo);
	}

	/// <summary>
	/// The ordinal sort by name, then by endpoint text, gives a fixed order, and each ID is the
	/// sorted position: Bob and Amy become Amy 0 and Bob 1. The IDs are written onto the same
	/// objects that PlayerManager holds. The self entry gets its ID through an endpoint match.
	/// </summary>
	public System.Collections.Generic.List<P2PPlayerInfo> GetPlayers()
	{
		System.Collections.Generic.List<P2PPlayerInfo> playList = new System.Collections.Generic.List<P2PPlayerInfo>();
		playList.AddRange(PlayerManager.Instance.PlayerInfoList);
		playList.Sort((x,y)=>{ int c = string.CompareOrdinal(x.Name, y.Name); return c != 0 ? c : string.CompareOrdinal(x.Ep.ToString(), y.Ep.ToString()); });

		int num = playList.Count;
		for(int i = 0; i < num; i++)
		{
			playList[i].ID = i;
			if(playList[i].Ep.Equals(PlayerManager.Instance.SelfPlayerInfo.Ep))
			{
				PlayerManager.Instance.SelfPlayerInfo.ID = i;
			}
		}
		return playList;
	}
	
	public void Stop()
	{
		ChangeState(EState.Stop);	
		PlayerManager.Instance.Clear();
		P2PManager.Instance.StopListen();
	}
	
	void FixedUpdate()
	{
		StateUpdate();
	}
	
	private void StateUpdate()
	{
		switch(State)
		{
		case EState.Creating:
			break;
		case EState.Joining:
			P2PManager.Instance.Update();
			break;
		case EState.CreatedWaiting:
			P2PManager.Instance.Update();
			if(Time.time - lastTime >= 0.1f)
			{
				GameProtocal.Instance.BroadAllDeviceToJoin(CurRaceInfo);
				GameProtocal.Instance.BroadcastPlayers();
				lastTime = Time.time;
			}
			break;
		case EState.JoinedWaiting:
			P2PManager.Instance.Update();
			if(Time.time - lastTime >= 0.1f)
			{
				GameProtocal.Instance.BroadcastPlayersOK(PlayerManager.Instance.SelfPlayerInfo, CurRaceInfo);
				lastTime = Time.time;
			}
			break;
		case EState.Run:
			P2PManager.Instance.Update();
			P2PManager.Instance.Update();
			break;
		}
	}
	
	public void ChangeState(EState state)
	{
		mState = state;
	}

	public void OnJoinGameOk(P2PRaceInfo raceinfo)
	{
		ChangeState(EState.JoinedWaiting);
		CurRaceInfo = raceinfo;		
		mWiFiUIManager.JoinClickOK(raceinfo);
		
		RaceMain.instance.MapAndRaceModePreproccess(raceinfo.MapID, raceinfo.RaceMode);
		
	}
	
	/// <summary>
	/// Returns at once; the coroutine holds UIMain.isUIWaiting for 1.2 s, then waits 0.3 s more
	/// before Run, 1.5 s in all.
	/// </summary>
	public void OnStartGame(string host)
	{
		StartCoroutine(delayOnStartGame(host));
	}
	
	IEnumerator delayOnStartGame(string host)
	{
		UIMain.isUIWaiting = true;
		yield return new WaitForSeconds(1.2f);
		UIMain.isUIWaiting = false;
		yield return new WaitForSeconds(0.3f);
		ChangeState(EState.Run);
		mWiFiUIManager.OnStartWiFiGame(host);
	}
	
	public void OnCommitScore(int id, int rank,string time,string avgspeed)
	{
		RaceMain.instance.OnCommitWiFiPlayerScore(id,rank,time,avgspeed);
	}
	
	public void JoinGame(string ip,int port)
	{
		GameProtocal.Instance.JoinGame(ip,port,PlayerManager.Instance.SelfPlayerInfo);
	}
	
	/// <summary>
	/// This is an iterator, so nothing happens until it is run with StartCoroutine. The start
	/// message goes out before the 1.3 s plus 0.3 s wait.
	/// </summary>
	public IEnumerator StartGame()
	{
		GameProtocal.Instance.StartGame();
		UIMain.isUIWaiting = true;
		yield return new WaitForSeconds(1.3f);
		UIMain.isUIWaiting = false;
		yield return new WaitForSeconds(0.3f);
		ChangeState(EState.Run);
		mWiFiUIManager.OnStartWiFiGame(CurRaceInfo.HostName);
	}
	
	public void CommitScore(int id, int rank,string time,string avgspeed)
	{	
		GameProtocal.Instance.BroadSelfRaceScore(id,rank,time,avgspeed);
	}
    
}
