/*
 * Drives the in-race HUD: the speed, lap, timer and countdown labels, the item (props) widgets,
 * the rank markers, the pause buttons and the end-of-race settlement panel. The instance is
 * reached through a static property that is cached on Awake. Opening the panel rebuilds one grade
 * row per car, keyed by rank, and SetCarResult later fills each row by looking it up through that
 * rank. OnStartInit records the pause buttons' original positions, and both pause layouts need
 * those positions before they run.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using dataprotocol;

public class InGameUIManager : BaseUIManager
{
	private static InGameUIManager minstance;

	#region Property
	/// <summary>
	/// Returns the cached instance. The scene is searched for the GameObject named
	/// "Anchor_InGameUIPanel" only while the field is null, for example when something reads this
	/// before OnAwakeInit has run.
	/// </summary>
	public static InGameUIManager instance {
		get {
			if(minstance == null)
			{
				minstance = GameObject.Find("Anchor_InGameUIPanel").GetComponent<InGameUIManager>();
			}
			return InGameUIManager.minstance;
		}
	}

	public UILabel Speednum;
	public UILabel AVGSpeedNum;
	public UILabel Lapnum;
	public UILabel MaxLapnum;
	public UILabel CountDownLable;
	public Animation CountDownTween;

	public GameObject WrongWay;
	public GameObject AVGSpeedGO;
	public GameObject TargetGO;
	public GameObject CurrentGO;
	public GameObject BestTimeGO;
	public GameObject LapCountGO;
	public GameObject RankDistanceGO;
	public GameObject PlayerUIRankNumGO;
	public GameObject LockTargetGO;

	public UILabel BestTimeLable;
	public UILabel CurTimeLable;
	public UILabel TargetTimeLable;
	public UILabel LockLable;

	public Transform PlayUIPanel;
	public GameObject GameControlPanle;	
	public GameObject GSensorControllPanel;
	public GameObject TouchControlPropsBtnGO;
	public GameObject PlayRightTop;
	public GameObject GamePausePanle;
	public GameObject GamePauseBtn;
	public UIPlayTween GamePausePlayTween;
	public UILabel RestartActionForceLable;
	public UILabel PauseMapLabel;
	public UISprite PauseMapSprite;

	public GameObject PropsPanel;
	public GameObject PropsBtn;
	public UISprite PropsIcon;
	public GameObject WarnPrompt;
	public UISprite WarnIcon;
	public UISprite GetPropsIcon;
	public UISprite WarningSprit;
	public UILabel CurPropsCount;

	public GameObject RaceSettlementPanel;
	public GameObject GradeItem;
	public UIPlayTween GradeListPlayTween;
	public UIPlayTween GradeStarPlayTween;
	public Transform GradeList;
	public Transform SettlementStar;
	public List<UILabel> Rewards;
	public List<UISprite> RewardsIcon;
	public LapTipsLogic CurLapTipsLogic;
	public UISlider No2Slider;
	public GameObject BossLifeGO;

	public CarUIRankBase AIRankUI;
	public CarUIRankBase PlayerRankUI;
	public Transform RaceCarsInfoUI;
	public GameObject GoldsPanle;
	public UILabel GoldsCount;
	public FirstRaceLogic FirstRace;
	public BossAimUILogic BossUILogic;
	public UISprite NextIcon;
	public UIToggle AutoDriveToggle;
	public GameObject AutoDriveTipsGO;
	public GameObject AutoDriveArrowTipsGO;

	public CarUIRankBase PlayerUIRank;
	public List<CarUIRankBase> AIUIRanklist;
	
	/// <summary>
	/// Holds the child widgets of one settlement row, so each row is searched by name once, in
	/// GradeInfoInit.
	/// </summary>
	public class GradeItmes{
		public Transform Item;
		public TweenPosition Tween;
		public UILabel PlayerName;
		public UILabel CostTime;
		public UILabel AvgSpeed;
		public UILabel RankNum;
		public UILabel Level;
		public UILabel UserID;
		public UISprite Back;
		public UISprite Back_1;
		public UISprite IsVIP;
		public UISprite IsMember;

		public UITexture Portrait;
	}
	/// <summary>
	/// Maps rank (1 to the car count of the last GradeInfoInit) to its row; the dictionary is
	/// replaced on every GradeInfoInit call.
	/// </summary>
	public Dictionary<int,GradeItmes> GradeUIDic;

	public List<Transform> PausePanleBtnTFs;
	/// <summary>
	/// Holds each pause button's starting localPosition, at the same index as PausePanleBtnTFs.
	/// </summary>
	private List<Vector3> PausePanleTweenFrom;
	#endregion

	#region InheritMethod
	protected override void OnAwakeInit()
	{
		// Set before base init so the instance getter finds this object without a scene search.
		InGameUIManager.minstance = this;
		base.OnAwakeInit ();
	}

	protected override void OnStartInit()
	{
		PausePanleInit();
		this.ChangeAutoDriveToggle( false );
		// The HUD starts hidden unless DataInit.CarTest is set.
		if( !DataInit.CarTest )
			this.HideUI();
	}
	
	protected override void OnOpen()
	{
		// Coming back from RoleInfoPanel skips the HUD reset below, so the race UI is not rebuilt
		// or cleared.
		if (this.mUIMain.LastPanelState == DataStyle.PanelState.RoleInfoPanel)
		{
			return;
		}
		ShowUI();
		this.PlayUIPanel.gameObject.SetActive (true);
		UIModuleManager.GetPlayerInfoUIManager().Close();
		// Rows must exist for every real car before any SetCarResult call indexes them by rank.
		GradeInfoInit(RaceMain.instance.CurRealCarCount);
		ShowGetPropsIcon(false, string.Empty);
		RefreshPropsUI(false);
	}
	
	protected override void OnClose()
	{
		this.PlayUIPanel.gameObject.SetActive (false);
		FirstRace.CloseAll();
		UIModuleManager.GetPlayerInfoUIManager().Open();
		BossUILogic.AllOver();
		ChangeAutoDriveToggle( false );
		HideUI();
	}
	#endregion
	#region BasicMethod
	public void ShowHidePropsPanel(bool isshow)
	{
		PropsPanel.gameObject.SetActive(isshow);
	}
	
	/// <summary>
	/// The count label shows only when count &gt; 1, e.g. 3 gives "x3". With count 1 or the default
	/// 0, the icon shows alone.
	/// </summary>
	public void RefreshPropsUI(bool isShow, string icon=null, int count=0)
	{
		PropsIcon.gameObject.SetActive(isShow);
		CurPropsCount.gameObject.SetActive(isShow);
		if(isShow)
		{
			PropsIcon.spriteName = icon;
			PropsIcon.MakePixelPerfect();
			if(count >1){
				CurPropsCount.text = "x" + count;
			}else{
				CurPropsCount.gameObject.SetActive(false);
			}
		}
	}
	
	public void ShowBlackOil(bool isshow)
	{
		CameraParticles.instance.BlackOilBomb.SetActive(isshow);
	}
	
	public void ShowGetPropsIcon(bool isshow, string name)
	{
		GetPropsIcon.gameObject.SetActive(isshow);
		if(isshow)
		{
			GetPropsIcon.spriteName = name;
			GetPropsIcon.MakePixelPerfect(); 
		}
	}
	
	public void ShowWarningPropsIcon(bool isshow)
	{
		WarningSprit.gameObject.SetActive(isshow);
	}
	
	public void ShowWarnPrompt(bool isshow, Props.PropsType type)
	{
		WarnPrompt.SetActive(isshow);
		if(isshow)
		{
			// The type must be a key in PropsConfig.PropsInfoDic; the warning icon comes from that
			// entry.
			WarnIcon.spriteName = PropsConfig.PropsInfoDic[type].Props_Icon;
		}
	}
	
	public void RefreshSpeedLable(string text)
	{
		Speednum.text = text;
	}
	
	public void RefreshAVGSpeedLable(string text)
	{
		AVGSpeedNum.text = text;
	}
	
	public void RefreshLapCount(string count,string max)
	{	
		Lapnum.text = count;
		// The two labels read together, e.g. "2" and "/3".
		MaxLapnum.text = "/" + max;
	}
	
	/// <summary>
	/// Count is the total number of cars. The player uses PlayerRankUI, so Count-1 AI markers are
	/// needed. AIRankUI is the template at index 0. With Count=4 the target is 3: a one-entry list
	/// grows to three clones, indices 0 to 2 are shown, and anything from index 3 left by an
	/// earlier, larger race is hidden.
	/// </summary>
	public void UIRankInit(int Count)
	{
		Debuger.Log("UIRankInit Count=" + Count);
		if(this.PlayerUIRank == null)
		{
			PlayerUIRank = PlayerRankUI;
		}
		PlayerUIRank.gameObject.SetActive(true);
		if(this.AIUIRanklist == null || this.AIUIRanklist.Count == 0)
		{
			AIUIRanklist = new List<CarUIRankBase>();
			AIUIRanklist.Add(AIRankUI);
		}
		//创建不够的时候创建
		int count = AIUIRanklist.Count;
		int target = Count - 1;
		for(int i=count;i<target;i++)
		{
			// Cloning entry 0 and giving it the same parent keeps the clones in the same layout
			// container.
			GameObject go = Instantiate(AIUIRanklist[0].gameObject) as GameObject;
			go.transform.parent = (AIUIRanklist[0].transform.parent);
			AIUIRanklist.Add(go.GetComponent<CarUIRankBase>());
		}
		
		//隐藏多余的AI
		count = AIUIRanklist.Count;
		target = Count - 1;
		//排名靠后的先隐藏
		for(int i= target;i<count;i++)
		{
			AIUIRanklist[i].gameObject.SetActive(false);
		}
		for(int i=0;i <target;i++)
		{
			AIUIRanklist[i].gameObject.SetActive(true);
		}
	}
	
	/// <summary>
	/// Hides every AI marker whose Rank matches; the player marker is never touched.
	/// </summary>
	public void RemoveLastRank(int rank)
	{
		int count = AIUIRanklist.Count;
		for(int i=0;i<count;i++){
			if(AIUIRanklist[i].Rank == rank){
				AIUIRanklist[i].gameObject.SetActive(false);
			}
		}
	}
	
	public void SetCountDown(string text)
	{
		CountDownLable.gradientTop = new Color(1, 1, 1 );
		CountDownLable.gradientBottom = new Color( 0.949f, 0.929f, 0.188f );
		CountDownLable.text = text;
	}
	
	/// <summary>
	/// Values of 5 or less get the orange-to-red gradient; higher values get the same
	/// white-to-yellow gradient as the string overload.
	/// </summary>
	public void SetCountDown(int num)
	{
		if (num <= 5)
		{
			CountDownLable.gradientTop = new Color(1, 0.675f, 0.384f);
			CountDownLable.gradientBottom = new Color(1, 0.051f, 0.11f);
		}
		else
		{
			CountDownLable.gradientTop = new Color(1, 1, 1);
			CountDownLable.gradientBottom = new Color(0.949f, 0.929f, 0.188f );
		}
		CountDownLable.text = num.ToString();
	}
	
	public void PlayCountDown()
	{
		CountDownTween.Play();
	}
	
	public void InitRunTimeLable()
	{
		 
		BestTimeLable.text = "00:00:00";
		CurTimeLable.text = "00:00:00";
	}
	
	public void SetRestartUsedActionForce(int cost)
	{
		RestartActionForceLable.text = "x" + cost;
	}
	
	public void SetBestTimeLable(float time)
	{
		BestTimeLable.text = Helper.FloatToSpeedTime(time);
	}
	
	public void SetCurTimeLable(float time)
	{
		CurTimeLable.text = Helper.FloatToSpeedTime(time);
	}
	
	public void SetCurTimeLable(string str)
	{
		CurTimeLable.text = str;
	}
	
	public void SetRaceTargetLable(string text)
	{
		TargetTimeLable.text = text;
	}
	
	public void ShowHideWrongWay(bool isShow)
	{
		WrongWay.SetActive(isShow);
	}
	
	/// <summary>
	/// The props button moves to y = -170 when the touch controls are shown and to y = 320 when
	/// they are hidden; x and z are kept.
	/// </summary>
	public void SHowHideGameTouchContorll(bool isShow)
	{
		GameControlPanle.SetActive(isShow);
		
		Vector3 tempv = PropsBtn.transform.localPosition;
		if(isShow)
		{
			PropsBtn.transform.localPosition = new Vector3(tempv.x,-170,tempv.z);
		}else
		{
			PropsBtn.transform.localPosition = new Vector3(tempv.x,320,tempv.z);
		}
	}
	
	public void SHowHideGSensorControll(bool isShow)
	{
		GSensorControllPanel.SetActive(isShow);
	}

	public void ChangeAutoDriveToggle( bool isshow )
	{
		AutoDriveToggle.value = isshow;
		AutoDriveTipsGO.gameObject.SetActive( isshow );
	}
	
	/// <summary>
	/// Non-Chinese languages fall back to the default next icon. Then the panel opens, the rewards
	/// are filled, the play HUD is hidden, both tweens play forward, and an interstitial ad is
	/// requested.
	/// </summary>
	public void OpenRaceSettlementPanel(CntUserRacingAwardInfo Info)
	{
		switch (GameData.LanguageType)
		{
		case DataStyle.ELanguage.China:
			NextIcon.spriteName = "next_icon_ch";
			break;
		case DataStyle.ELanguage.English:
			NextIcon.spriteName = "next_icon";
			break;
		default:
			NextIcon.spriteName = "next_icon";
			break;
		}
		NextIcon.MakePixelPerfect();
		OpenCloseRaceSettlementPanel(true);
		SetPlayerReward(Info);
		PlayUIPanel.gameObject.SetActive(false);
		GradeListPlayTween.Play(true);
		GradeStarPlayTween.Play(true);
		
		//结束比赛后的广告
		PluginAgency.Instance.ShowhowInterstitialAds ();
	}
	
	public void CloseRaceSettlementPanel()
	{
		OpenCloseRaceSettlementPanel(false);
	}

	public void OpenCloseRaceSettlementPanel(bool isopen)
	{
		// The current first-race tip is closed whether the panel is opening or closing.
		FirstRace.CloseTip(FirstRace.CurTip);

		RaceSettlementPanel.SetActive(isopen);
	}
	
	/// <summary>
	/// Clears GradeList and builds carcount rows. Row j sits at (-188, 20 - 80*(j-1)), so row 3 is
	/// at y = -140. Its tween lasts 0.1*(1+j) seconds, which staggers the rows: 0.2s for row 1 and
	/// 0.4s for row 3. A carcount of 0 leaves an empty dictionary.
	/// </summary>
	public void GradeInfoInit(int carcount)
	{	
		Helper.CleanChild(GradeList);
		GameObject _gb;
		GradeItmes _item;
		List<Transform> Tfs;
		Vector3 FromPos = new Vector3(-188, 20, 0);//第一个位置
		Vector3 GridPos = new Vector3(0, 80, 0);//名次格子之间的相隔
		
		GradeUIDic = new Dictionary<int, GradeItmes>();
		// i only holds carcount; j is the rank, running from 1 to carcount.
		for(int i = carcount, j = 1; j <= i; j++)
		{	
			_gb = Instantiate(GradeItem) as GameObject;
			Tfs = Helper.GetAllTransforms(_gb.transform, true);
			
			_item = new GradeItmes();
			_item.Item = _gb.transform;
			// Each child name must exist in the GradeItem prefab, because the found transform is
			// used at once.
			_item.Tween = Helper.FindChildTransform(Tfs, "GradeInfo").GetComponent<TweenPosition>();
			
			_item.PlayerName = Helper.FindChildTransform(Tfs, "PlayerName").GetComponent<UILabel>();
			_item.CostTime = Helper.FindChildTransform(Tfs, "CostTime").GetComponent<UILabel>();
			_item.AvgSpeed = Helper.FindChildTransform(Tfs, "AvgSpeed").GetComponent<UILabel>();
			_item.RankNum = Helper.FindChildTransform(Tfs, "RankNum").GetComponent<UILabel>();
			_item.Level = Helper.FindChildTransform(Tfs, "Level").GetComponent<UILabel>();
			_item.UserID = Helper.FindChildTransform(Tfs, "UserID").GetComponent<UILabel>();
			
			_item.Portrait = Helper.FindChildTransform(Tfs, "Portrait").GetComponent<UITexture>();
			_item.Back = Helper.FindChildTransform(Tfs, "Back").GetComponent<UISprite>();
			_item.Back_1 = Helper.FindChildTransform(Tfs, "Back_1").GetComponent<UISprite>();
			_item.IsVIP = Helper.FindChildTransform(Tfs, "IsVIP").GetComponent<UISprite>();
			_item.IsMember = Helper.FindChildTransform(Tfs,"IsMember").GetComponent<UISprite>();
			
			_item.Item.parent = GradeList;
			_item.Item.localPosition = FromPos - GridPos * (j-1);
			_item.Tween.duration = 0.1f * (1 + j);
			
			_item.RankNum.text = j.ToString();
			
			_gb.name = j.ToString();
			
			this.GradeUIDic.Add(j, _item);
		}
	}
	
	public void SetCarResult(CntUserMatchableInfo Info)
	{
		Debuger.Log("SetCarResult: Rank=" + Info.rank);
		// Info.rank must be a key from the last GradeInfoInit, so it must lie between 1 and the
		// car count.
		GradeItmes _item = this.GradeUIDic[Info.rank];

		_item.PlayerName.text = Info.RoleName;
		PortraitManager.Instance.LoadPortrait(_item.Portrait,Info.Icon);
		_item.Portrait.name = Info.UserID.ToString();
		
		_item.CostTime.text = Info.costTime;
		_item.AvgSpeed.text = Info.avgSpeed;
		_item.Level.text = Info.Level.ToString();
		_item.UserID.text = "(" + Info.UserID + ")";

		_item.IsMember.enabled = Helper.IsMember(Info.MemberExpireTime);
		_item.IsVIP.enabled = Info.IsVip > 0;
		
		// Only the local player's row gets the highlighted backgrounds. The other rows keep the
		// prefab sprites, because all rows are newly instantiated on each open.
		if (Info.UserID == GameData.instance.UserID)
		{
			_item.Back.spriteName = "player_back_4";
			_item.Back_1.spriteName = "blue_back";
		}
	}

	/// <summary>
	/// Special goods fill the reward slots in order, and goods beyond Rewards.Count are skipped.
	/// show counts the filled slots, and the rest are hidden. For example, 2 goods in 4 slots show
	/// slots 0 and 1 and hide slots 2 and 3. RewardsIcon needs at least as many entries as the
	/// slots that are filled.
	/// </summary>
	public void SetPlayerReward(CntUserRacingAwardInfo Info)
	{
		UIHelper.ShowStars(SettlementStar,Info.StartNum,DataStyle.ShowStarType.GradeStar);//显示星星个数
		int show = 0;
		for(int i = 0; i < Info.SpecialGoodsList.Count; i++)
		{
			CntUserGoodsInfo t = Info.SpecialGoodsList[i];
			if(i >= Rewards.Count)
				continue;
			GoodsInfo g = GoodsConfig.GetGoodsInfo(t.GoodsID);
			Rewards[i].transform.parent.gameObject.SetActive(true);
			Rewards[i].text = t.Num.ToString();
			RewardsIcon[i].spriteName = g.Icon;
			
			show += 1;
		}
		for(int i = show; i < Rewards.Count; i++)
		{
			Rewards[i].transform.parent.gameObject.SetActive(false);
		}
		
		//经验升级礼包
		if(Info.GoodsList.Count > 0)
		{
			// Level-up goods are shown separately in a message box.
			DataStyle.AwardInfo boxInfo = new DataStyle.AwardInfo(Info.GoodsList);
			UIHelper.OpenMessageBox(null, boxInfo, string.Empty);
		}
	}

	public void PausePanleInit()
	{
		// Must run before ShowNormalPausePanel or ShowWifiPausePanel, which read this list by
		// index.
		PausePanleTweenFrom = new List<Vector3>(PausePanleBtnTFs.Count);
		for(int i=0;i<PausePanleBtnTFs.Count;i++)
		{	
			PausePanleTweenFrom.Add(PausePanleBtnTFs[i].localPosition);
		}
	}

	public void ShowNormalPausePanel ()
	{
		for(int i=0;i<PausePanleBtnTFs.Count;i++)
		{	
			PausePanleBtnTFs[i].gameObject.SetActive(true);
			PausePanleBtnTFs[i].localPosition = PausePanleTweenFrom[i];
		}
	}

	/// <summary>
	/// Hides button 1 and moves each later button i up to the stored position of i-1, which closes
	/// the gap. With 4 buttons, button 2 takes slot 1 and button 3 takes slot 2.
	/// </summary>
	public void ShowWifiPausePanel ()
	{
		for(int i=0;i<PausePanleBtnTFs.Count;i++)
		{	
			if( i < 1 )
			{
				PausePanleBtnTFs[i].gameObject.SetActive(true);
				PausePanleBtnTFs[i].localPosition = PausePanleTweenFrom[i];
				continue;
			}else if( i == 1)
			{
				PausePanleBtnTFs[i].gameObject.SetActive(false);
				continue;
			}else if ( i > 1)
			{
				PausePanleBtnTFs[i].gameObject.SetActive(true);
				PausePanleBtnTFs[i].localPosition = PausePanleTweenFrom[i-1];
			}
		}
	}	

	public void SetPauseMapInfo(int mapid)
	{
		// The map's Name holds a numeric text id that is parsed and passed to
		// LanguageConfig.GetText. int.Parse throws on text that is not a number, and mapid must be
		// a key in MapInfoIdDict.
		PauseMapLabel.text = LanguageConfig.GetText(int.Parse(MapConfig.MapInfoIdDict[mapid].Name));
		PauseMapSprite.spriteName = MapConfig.MapInfoIdDict[mapid].Map_Icon;
		PauseMapSprite.MakePixelPerfect();
	}
	#endregion
}
