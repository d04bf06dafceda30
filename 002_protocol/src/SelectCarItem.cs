/*
 * One parking slot on the showroom platform. It holds a car model and a floating CarItemUI, and it
 * decides what a tap or double tap does. ReleaseCar and ClearCar fill and empty the slot.
 * CheckCanCollect reads the car's shared info and shows one of three things: the collect icon, the
 * accelerated marker, or a short countdown. Taps only send NetBehavior requests; the platform's
 * callbacks later call CollectOk or AccelerateOk, which re-run CheckCanCollect. The isShowLock and
 * isShowTime flags stop the lock and countdown coroutines from stacking, and HideAllUI resets both
 * flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DataStyle;
using UnityEngine;

public class SelectCarItem : SelectItem
{
	/// <summary>
	/// Index in the platform's CarItem array, set by SelectCarPlatform.Awake. OnTouch copies it
	/// into CurSelectParkID, which is later sent to the server as the park ID.
	/// </summary>
	public int ID;

	/// <summary>
	/// ClearCar sets this to -1. CheckIfReleaseCar counts only values above zero as occupied slots.
	/// </summary>
	public int UserCarID;

	public GameObject Car;

	public GameObject CarShadow;

	public GameObject CarPark;

	public SelectCarPlatform CarPlatfrom;

	public bool isHaveCar;

	public Transform SelfTF;

	public Transform ChildTF;

	public CarItemUI curCarItemUI;

	public Animation ShakeAnima;

	/// <summary>
	/// Set by OnTouch only when a car is parked but not yet collectable; OnDoubleTouch then sends
	/// the collect request with the extra true argument.
	/// </summary>
	private bool CanDoubleTouch;

	/// <summary>
	/// Filled by CheckCanCollect. LateUpdate reads it, so it stays null until CheckCanCollect has
	/// run for the current car.
	/// </summary>
	private CarShareInfo CurCarInfo;

	private bool isAeAccelerated;

	private float mLastUpdate;

	private bool isShowLock;

	private bool isShowTime;

	private void Start()
	{
		SelfTF = base.transform;
		// The UI is created here at runtime, so ClearCar, ReleaseCar and HideAllUI all depend on
		// Start having run first.
		curCarItemUI = Helper.NewGameObject(GameDefine.UI_PREFAB + "CarItemUI").GetComponent<CarItemUI>();
		curCarItemUI.SelfTF.parent = SelfTF;
		curCarItemUI.SelfTF.localPosition = new Vector3(0f, 1.22f, 0.2f);
		curCarItemUI.SelfTF.localScale = Vector3.one * 0.006f;
	}

	public void ClearCar()
	{
		isHaveCar = false;
		if (Car != null)
		{
			UnityEngine.Object.Destroy(Car);
		}
		CarShadow.SetActive(false);
		CarPark.SetActive(true);
		UserCarID = -1;
		HideAllUI();
		// Aborts ShowLock and ShowTime mid-wait. HideAllUI has already reset their flags, so both
		// can start again later.
		StopAllCoroutines();
	}

	public void ReleaseCar(CarShareInfo carInfo)
	{
		UserCarID = carInfo.UserCarID;
		Car = RaceMain.instance.GetCar(carInfo.RacingCarItemID);
		// The third argument is the negation of the kart's IsBlack description flag.
		Helper.SetCarColour(Car, carInfo.Color, !KartConfig.GetKartDescribeInfo(carInfo.RacingCarItemID).IsBlack);
		Car.transform.parent = ChildTF;
		Car.transform.localPosition = Vector3.zero;
		Car.transform.localRotation = Quaternion.identity;
		isHaveCar = true;
		CarShadow.SetActive(true);
		CarPark.SetActive(false);
		HideAllUI();
		CheckCanCollect();
	}

	public override void OnTouch()
	{
		if (UIMain.instance.CurPanelState == PanelState.MainPanel)
		{
			if (GameMain.instance.CurGameState != GameState.Visiting_State)
			{
				// Records the tapped slot first, so a following platform ReleaseCar targets this
				// park.
				CarPlatfrom.CurSelectParkID = ID;
				Debuger.Log(base.name + ":OnTouch:" + ID);
				if (!isHaveCar)
				{
					// Empty slot: the car picker opens only while fewer cars are parked than
					// OpenedParkNum. Otherwise the lock icon shows, plus a level prompt when a
					// next-unlock level is known (non-zero).
					if (CarPlatfrom.CheckIfReleaseCar())
					{
						MusicManager.instance.PlayEventSound(SoundType.Sound_openwindow);
						UIModuleManager.GetRoleInfoUIManager().OpenCarsOperatePart();
					}
					else
					{
						if (GameData.instance.NextTimeUnlockParkNeedLevel != 0)
						{
							UIHelper.PopPromptMessage(100165, GameData.instance.NextTimeUnlockParkNeedLevel.ToString(), TextType.Warn);
						}
						MusicManager.instance.PlayEventSound(SoundType.Sound_click);
						StartCoroutine(ShowLock());
					}
					CanDoubleTouch = false;
				}
				else if (CheckCanCollect())
				{
					CanDoubleTouch = false;
					NetBehavior.instance.CollectMoneyFromShowCar(UserCarID);
				}
				else
				{
					// The car is still producing, so arm the double-tap speed-collect.
					CanDoubleTouch = true;
				}
			}
			else
			{
				Debuger.Log(base.name + ":VisitOnTouch:" + ID);
				CanDoubleTouch = false;
				// While visiting, collecting a ready car means accelerating a friend's car; for
				// non-friends every case ends in prompt 100222.
				if (isHaveCar)
				{
					if (CheckCanCollect())
					{
						if (GameData.instance.UserFriendsInfoDic.ContainsKey(CarPlatfrom.VistingManager.CurUserRoleInfo.UserID))
						{
							NetBehavior.instance.AccelerateFriendCarProduceGold(CarPlatfrom.VistingManager.CurUserRoleInfo.UserID, UserCarID);
						}
						else
						{
							UIHelper.PopPromptMessage(100222, TextType.Warn);
						}
					}
					else if (GameData.instance.UserFriendsInfoDic.ContainsKey(CarPlatfrom.VistingManager.CurUserRoleInfo.UserID))
					{
						// CheckCanCollect turns NoCollect on for an already accelerated visited
						// car, so this picks between that prompt and the still-producing prompt.
						if (curCarItemUI.NoCollect.activeInHierarchy)
						{
							UIHelper.PopPromptMessage(100223, TextType.Warn);
						}
						else
						{
							UIHelper.PopPromptMessage(100471, TextType.Warn);
						}
					}
					else
					{
						UIHelper.PopPromptMessage(100222, TextType.Warn);
					}
				}
			}
		}
		// Runs after every branch, including panels other than MainPanel, so a parked car always
		// shakes with sound when touched.
		if (isHaveCar)
		{
			ShakeAnima.Play();
			MusicManager.instance.PlayEventSound(SoundType.Sound_carshake);
		}
	}

	public override void OnDoubleTouch()
	{
		// Two paths lead to the speed-collect: the flag from the last single tap, or the newbie
		// guide when the car isn't ready. Both need item 99010 in the user's goods; without it
		// prompt 900026 shows.
		if (CanDoubleTouch)
		{
			Debuger.Log("DoubleTouch");
			if (!GameData.instance.UserGoodsInfoDic.ContainsKey(99010))
			{
				UIHelper.PopPromptMessage(900026, TextType.None);
			}
			else
			{
				NetBehavior.instance.CollectMoneyFromShowCar(UserCarID, true);
			}
		}
		else if (NewbieGuideManager.isNewbieGuideing && !CheckCanCollect())
		{
			Debuger.Log("DoubleTouch");
			if (!GameData.instance.UserGoodsInfoDic.ContainsKey(99010))
			{
				UIHelper.PopPromptMessage(900026, TextType.None);
			}
			else
			{
				NetBehavior.instance.CollectMoneyFromShowCar(UserCarID, true);
			}
		}
	}

	/// <summary>
	/// Returns true only when ProduceMoneyExpireTime is at or before GameTimeManager's local time.
	/// As side effects it sets CurCarInfo and switches the slot's UI.
	/// </summary>
	public bool CheckCanCollect()
	{
		lock (this)
		{
			if (!isHaveCar)
			{
				return false;
			}
			// Reset first, so a car missing from the dictionary leaves null and the method returns
			// false below.
			CurCarInfo = null;
			if (GameMain.instance.CurGameState != GameState.Visiting_State)
			{
				GameData.instance.UserHaveKartWithUserCarIDDic.TryGetValue(UserCarID, out CurCarInfo);
			}
			else
			{
				isAeAccelerated = false;
				if (CarPlatfrom.VistingManager.CurUserRoleInfo != null)
				{
					CarPlatfrom.VistingManager.CurUserRoleInfo.CarInfoDic.TryGetValue(UserCarID, out CurCarInfo);
				}
				if (CurCarInfo != null)
				{
					isAeAccelerated = CarPlatfrom.VistingManager.CurUserRoleInfo.CarInfoDic[UserCarID].IsAccelerated > 0;
				}
				// A visited car that is already accelerated (IsAccelerated > 0) shows NoCollect
				// and returns false even when its time is up.
				if (isAeAccelerated)
				{
					HideAllUI();
					curCarItemUI.NoCollect.SetActive(true);
					return false;
				}
			}
			if (CurCarInfo == null)
			{
				return false;
			}
			DateTime t = CurCarInfo.ProduceMoneyExpireTime;
			DateTime local_Time = GameTimeManager.instance.Local_Time;
			TimeSpan timeSpan = t - local_Time;
			if (timeSpan.TotalSeconds <= 0.0)
			{
				HideAllUI();
				curCarItemUI.CollectGO.SetActive(true);
				return true;
			}
			// Fraction of the production cycle still left. Example: 600 s remaining of a 30-minute
			// cycle gives 600/1800 ≈ 0.33, so the displayed gold is (1-0.33)·C_ProduceMoneyNum,
			// about two thirds. The clamp keeps it within 0..1 when the remaining time exceeds one
			// cycle.
			float num = (float)timeSpan.TotalSeconds / (CurCarInfo.C_ProduceMoneyNeedMinutes * 60);
			num = Mathf.Clamp01(num);
			// ShowTime returns at once if a countdown is already running, so repeated checks don't
			// start parallel timers.
			StartCoroutine(ShowTime(timeSpan, (int)((1f - num) * (float)CurCarInfo.C_ProduceMoneyNum), CurCarInfo.C_ProduceMoneyNum));
			return false;
		}
	}

	/// <summary>
	/// Re-evaluates on regaining focus, since local time has moved while the app was away.
	/// </summary>
	private void OnApplicationFocus(bool focusStatus)
	{
		if (focusStatus && isHaveCar)
		{
			CheckCanCollect();
		}
	}

	public void LateUpdate()
	{
		// Throttled to at most once per second of Time.time.
		if (Time.time - mLastUpdate >= 1f)
		{
			mLastUpdate = Time.time;
			// Handles own cars only, and only while no countdown is showing. ShowTime runs for at
			// most 5 ticks, so this is what switches on the collect icon once the expiry passes.
			if (GameMain.instance.CurGameState != GameState.Visiting_State && isHaveCar && !isShowTime && CurCarInfo != null)
			{
				DateTime t = CurCarInfo.ProduceMoneyExpireTime;
				DateTime local_Time = GameTimeManager.instance.Local_Time;
				TimeSpan timeSpan = t - local_Time;
				if (timeSpan.TotalSeconds <= 0.0 && !curCarItemUI.CollectGO.activeInHierarchy)
				{
					HideAllUI();
					curCarItemUI.CollectGO.SetActive(true);
				}
			}
		}
	}

	/// <summary>
	/// Platform callback after a confirmed collect; the car info is read again to pick the next
	/// icon.
	/// </summary>
	public void CollectOk(int CoolTime)
	{
		HideAllUI();
		CheckCanCollect();
	}

	public void AccelerateOk(int produceMoneyNum, int gold, int exp)
	{
		HideAllUI();
		if (GameMain.instance.CurGameState == GameState.Visiting_State)
		{
			float c_ProduceMoneyNum = CarPlatfrom.VistingManager.CurUserRoleInfo.CarInfoDic[UserCarID].C_ProduceMoneyNum;
			// Percentage drop in production. Example: old 100, new 80 gives -(80-100)/100·100 =
			// 20. It is shown with the gold in prompt 100466. The writes below mark the visited
			// car as accelerated, so the following CheckCanCollect shows NoCollect.
			int item = -(int)((float)(produceMoneyNum - c_ProduceMoneyNum) / c_ProduceMoneyNum * 100f);
			CarPlatfrom.VistingManager.CurUserRoleInfo.CarInfoDic[UserCarID].C_ProduceMoneyNum = produceMoneyNum;
			CarPlatfrom.VistingManager.CurUserRoleInfo.CarInfoDic[UserCarID].IsAccelerated = 1;
			int messageID = 100466;
			List<string> list = new List<string>();
			list.Add(item.ToString());
			list.Add(gold.ToString());
			UIHelper.PopPromptMessage(messageID, list, TextType.Succeed);
		}
		CheckCanCollect();
	}

	private void HideAllUI()
	{
		curCarItemUI.GoldGO.SetActive(false);
		curCarItemUI.NoCollect.SetActive(false);
		curCarItemUI.CollectGO.SetActive(false);
		isShowLock = false;
		curCarItemUI.LockGO.SetActive(false);
		isShowTime = false;
		curCarItemUI.TimeGO.SetActive(false);
	}

	/// <summary>
	/// Shows the lock icon for 5 seconds; the flag ignores taps while it is already showing.
	/// </summary>
	private IEnumerator ShowLock()
	{
		Debuger.Log("ShowLock");
		if (isShowLock)
		{
			yield break;
		}
		isShowLock = true;
		HideAllUI();
		curCarItemUI.LockGO.SetActive(true);
		yield return new WaitForSeconds(5f);
		curCarItemUI.LockGO.SetActive(false);
		isShowLock = false;
	}

	/// <summary>
	/// Shows the remaining time and gold for up to 5 one-second ticks, counting down its own copy
	/// of timeSpan. If it reaches zero it turns on CollectGO and stops early; the time and gold are
	/// hidden afterwards but CollectGO stays on.
	/// </summary>
	private IEnumerator ShowTime(TimeSpan timeSpan, int gold, int Maxgold)
	{
		if (isShowTime)
		{
			yield break;
		}
		isShowTime = true;
		HideAllUI();
		curCarItemUI.TimeGO.SetActive(true);
		curCarItemUI.GoldGO.SetActive(true);
		curCarItemUI.GoldLabel.text = gold + "/" + Maxgold;
		int time = 5;
		while (time > 0)
		{
			curCarItemUI.TimeLabel.text = Helper.IntSecondsToHMS((int)timeSpan.TotalSeconds);
			yield return new WaitForSeconds(1f);
			// Rebuilt from whole seconds, so the fraction is dropped: 90.7 s becomes 89 s after
			// the first tick.
			timeSpan = new TimeSpan(0, 0, (int)timeSpan.TotalSeconds - 1);
			if (timeSpan.TotalSeconds <= 0.0)
			{
				curCarItemUI.CollectGO.SetActive(true);
				break;
			}
			time--;
		}
		curCarItemUI.TimeGO.SetActive(false);
		curCarItemUI.GoldGO.SetActive(false);
		isShowTime = false;
	}

	/// <summary>
	/// Re-checks collectability after the given delay plus 0.2 s.
	/// </summary>
	private IEnumerator ShowCollect(float time)
	{
		yield return new WaitForSeconds(time + 0.2f);
		CheckCanCollect();
	}

	/// <summary>
	/// Seconds until this car's production expires, negative once it has passed; always 0 while
	/// visiting.
	/// </summary>
	public long GetCarProduceMoneyDeltaSeconds()
	{
		if (GameMain.instance.CurGameState != GameState.Visiting_State)
		{
			DateTime t = GameData.instance.UserHaveKartWithUserCarIDDic[UserCarID].ProduceMoneyExpireTime;
			DateTime local_Time = GameTimeManager.instance.Local_Time;
			TimeSpan timeSpan = t - local_Time;
			return (long)timeSpan.TotalSeconds;
		}
		return 0L;
	}
}
