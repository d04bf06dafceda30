/*
 * Shows the gold-bag chest in the main scene and handles touches on it. Start caches singletons
 * and the starting positions of the timer and protection widgets, then starts InfoUpdate, which
 * runs once per second. GetData reads gold, maximum gold, time until collection and protection
 * end. It takes these from the local player's data, or from the visited user's info while
 * visiting, and resizes the gold pile. InfoUpdate then shows, hides or repositions the labels. A
 * touch opens the gold-bag upgrade only on the main panel and only when not visiting.
 */
using UnityEngine;
using System;
using System.Collections;


public class SelectChestLogic : SelectItem
{
	public UILabel GoldLabel;
	public GameObject TimeGO;
	public UILabel TimeLabel;
	public GameObject ProtectGO;
	public UILabel ProtectLabel;
	public GameObject UIGO;
	public Transform GoldsTF;
	public SelectCarPlatform CarPlatform;

	private MainUIManager mMainUIManager;
	private GameData mGameData;
	private GameMain mGameMain;
	/// <summary>
	/// Original local positions of the two widgets. When the timer hides, the protection widget
	/// moves into the timer's slot, and it moves back when the timer reappears.
	/// </summary>
	private Vector3 ProtectPos;
	private Vector3 TimePos;
	private UIMain mUIMain;
	private TimeSpan timespan;
	private TimeSpan protecttimespan;
	private int Gold = 0;
	private int MaxGold = 1;
	public override void OnTouch()
	{
		Debuger.Log ("ChestTouch");
		if( UIMain.instance.CurPanelState == DataStyle.PanelState.MainPanel
			&& GameMain.instance.CurGameState != DataStyle.GameState.Visiting_State)
		{
			MusicManager.instance.PlayEventSound(DataStyle.SoundType.Sound_click);
			mMainUIManager.GoldBagLvlUpBtn();			
		}
		else
		{
			return;
		}
	}
	
	public override void OnDoubleTouch()
	{
		//do nothing
	}

	// Use this for initialization
	void Start () 
	{
		mMainUIManager = UIMain.instance.UIManagerDic[DataStyle.PanelState.MainPanel].curInstance<MainUIManager>();
		mGameData = GameData.instance;
		mGameMain = GameMain.instance;
		mUIMain = UIMain.instance;
		ProtectPos = ProtectGO.transform.localPosition;
		TimePos = TimeGO.transform.localPosition;
		StartCoroutine(InfoUpdate());
	}

	IEnumerator InfoUpdate()
	{
		while(true)
		{
			yield return new WaitForSeconds(1f);
			// The whole chest UI is hidden unless the main panel is shown and the game is in the
			// operate or visiting state.
			if(mUIMain.CurPanelState == DataStyle.PanelState.MainPanel && GetData())
			{
				if(!UIGO.activeInHierarchy)
				{
					UIGO.SetActive(true);
				}
				GoldLabel.text = Gold.ToString() + "/" + MaxGold.ToString();
				if(timespan.TotalSeconds > 0)
				{
					if(!TimeGO.activeInHierarchy)
					{
						TimeGO.SetActive(true);
						ProtectGO.transform.localPosition = ProtectPos;
					}
					TimeLabel.text = Helper.IntSecondsToHMS((int)timespan.TotalSeconds);
				}
				else
				{
					if(TimeGO.activeInHierarchy)
					{
						TimeGO.SetActive(false);
						ProtectGO.transform.localPosition = TimePos;
					}
				}
				if(protecttimespan.TotalSeconds > 0)
				{
					if(!ProtectGO.activeInHierarchy)
					{
						ProtectGO.SetActive(true);
					}
					ProtectLabel.text = Helper.IntSecondsToHMS((int)protecttimespan.TotalSeconds);
				}
				else
				{
					if(ProtectGO.activeInHierarchy)
					{
						ProtectGO.SetActive(false);
					}
				}
				
			}
			else
			{
				if(UIGO.activeInHierarchy)
				{
					UIGO.SetActive(false);
				}
			}
		}
	}

	bool GetData()
	{
		if(mGameMain.CurGameState == DataStyle.GameState.Operate_State
			||mGameMain.CurGameState == DataStyle.GameState.Visiting_State)
		{
			if(mGameMain.CurGameState != DataStyle.GameState.Visiting_State)
			{
				timespan = mGameData.TakeGoldBagTime - GameTimeManager.instance.Local_Time;
				protecttimespan = mGameData.ProtectEndTime - GameTimeManager.instance.Local_Time;
				Gold = mGameData.GoldBag;
				MaxGold = mGameData.GoldBagMax;				
			}
			else
			{
				timespan = CarPlatform.VistingManager.CurUserRoleInfo.TakeGoldBagTime - GameTimeManager.instance.Local_Time;
				protecttimespan = CarPlatform.VistingManager.CurUserRoleInfo.ProtectEndTime - GameTimeManager.instance.Local_Time;
				Gold = CarPlatform.VistingManager.CurUserRoleInfo.GoldBag;
				MaxGold = CarPlatform.VistingManager.CurUserRoleInfo.GoldBagMax;
			}
			// Zero gold or zero maximum hides the pile, which also keeps the division below from
			// dividing by zero.
			if(Gold == 0 || MaxGold == 0)
			{
				GoldsTF.gameObject.SetActive(false);
			}
			else
			{
				GoldsTF.gameObject.SetActive(true);
				// The ratio is mapped from 0.001–1 onto 0–1, giving a y of -0.25 to 0.162 and a
				// scale of 0.8 to 1.0. For 50/100, t is about 0.4995, so y is about -0.044 and
				// scale about 0.9.
				float percent = (float)Gold/MaxGold;
				if(percent < 0.001f)
				{

					GoldsTF.localPosition = new Vector3(GoldsTF.localPosition.x, -0.25f, GoldsTF.localPosition.z);
					GoldsTF.localScale = Vector3.one * 0.8f;
				}
				else
				{

					GoldsTF.localPosition = new Vector3(GoldsTF.localPosition.x, -0.25f+0.412f*((percent-0.001f)/0.999f), GoldsTF.localPosition.z);
					GoldsTF.localScale = Vector3.one *0.8f + Vector3.one*0.2f*((percent-0.001f)/0.999f);
				}
			}
			return true;
		}
		else
		{
			return false;
		}
	}

	/// <summary>
	/// Runs only when a caller starts it as a coroutine. It always reads the local player's data
	/// and shows a negative remaining time as zero.
	/// </summary>
	public IEnumerator ShowTime()
	{
		while(true)
		{
			var ts = GameData.instance.TakeGoldBagTime - GameTimeManager.instance.Local_Time;
			GoldLabel.text = GameData.instance.GoldBag.ToString() + "/" + GameData.instance.GoldBagMax;
			if (ts.TotalSeconds >= 0) 
			{

				TimeLabel.text = Helper.IntSecondsToHMS((int)ts.TotalSeconds);
			}
			else
			{
				TimeLabel.text = Helper.IntSecondsToHMS(0);
			}
			yield return new WaitForSeconds(1.0f);
		}
	}
}
