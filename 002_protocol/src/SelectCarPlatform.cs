/*
 * Owns the row of SelectCarItem slots and passes server results to them. Player actions such as
 * ReleaseCar and CallInCar only send NetBehavior requests. The responses arrive through
 * OnOperateOK, OnCollectOk, the accelerate callbacks and RefreshParkingCar, which find the slot by
 * UserCarID and update it. Most of these then call DoNotify to reschedule a local notification for
 * the latest production expiry. The class also spawns coin bursts that fly to the chest, and swaps
 * the display car and driver models under CarRoot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DataStyle;
using UnityEngine;

public class SelectCarPlatform : MonoBehaviour
{
	private static SelectCarPlatform minstance;

	public float MinRadiu = 1f;

	public float MaxRadiu = 2f;

	public UIPanel WorldUIPanel;

	public InteractionManager VistingManager;

	public SelectCarTarget CurSelectCarTarget;

	public GameObject CameraLook;

	public GameObject CenterCarUIGO;

	public Transform CarRoot;

	public Animation ChangeCarAnimation;

	public GameObject CarMode;

	public GameObject DriverMode;

	public Renderer WallRender;

	public Renderer BottomRender;

	public GameObject[] CarPos;

	public SelectCarItem[] CarItem;

	public int CurSelectParkID;

	public Transform GoldsRoot;

	public Transform ChestTF;

	public GameObject GoldGo;

	private int curCarModelID;

	private int curDriverID;

	private List<GoldsAction> curGoldsAC = new List<GoldsAction>();

	/// <summary>
	/// Finds the object by name for callers that run before Awake; Awake then assigns this.
	/// </summary>
	public static SelectCarPlatform instance
	{
		get
		{
			if (minstance == null)
			{
				minstance = GameObject.Find("SelectCarPlatform").GetComponent<SelectCarPlatform>();
			}
			return minstance;
		}
	}

	/// <summary>
	/// Slot IDs follow array order, so CarItem's order fixes the park IDs sent to the server.
	/// </summary>
	public void Awake()
	{
		minstance = this;
		for (int i = 0; i < CarItem.Length; i++)
		{
			CarItem[i].ID = i;
		}
	}

	public void Start()
	{
		VistingManager = BaseGameManager<InteractionManager>.instance;
	}

	/// <summary>
	/// If the selected slot is taken, the car goes to the first empty slot in array order. The slot
	/// itself is filled later in OnReleaseCarOK. When the park limit is reached, prompt 100164
	/// shows and false is returned.
	/// </summary>
	public bool ReleaseCar(int userCarID)
	{
		if (CheckIfReleaseCar())
		{
			if (CarItem[CurSelectParkID].isHaveCar)
			{
				SelectCarItem[] carItem = CarItem;
				foreach (SelectCarItem selectCarItem in carItem)
				{
					if (!selectCarItem.isHaveCar)
					{
						NetBehavior.instance.ShowCar(userCarID, selectCarItem.ID);
						return true;
					}
				}
			}
			else
			{
				NetBehavior.instance.ShowCar(userCarID, CurSelectParkID);
				return true;
			}
		}
		UIHelper.PopPromptMessage(100164, TextType.Warn);
		return false;
	}

	/// <summary>
	/// Fills the slot from own garage data, so userCarID must be a key in
	/// UserHaveKartWithUserCarIDDic.
	/// </summary>
	private void OnReleaseCarOK(int userCarID, int parkID)
	{
		CarItem[parkID].ReleaseCar(GameData.instance.UserHaveKartWithUserCarIDDic[userCarID]);
		UIMain.instance.OnOperateOK();
		DoNotify();
	}

	public void CallInCar(int PosID)
	{
		NetBehavior.instance.UnShowCar(CarItem[PosID].UserCarID, PosID);
	}

	/// <summary>
	/// Clears only the first slot holding this car.
	/// </summary>
	private void OnCallInCar(int userCarID, int parkID)
	{
		SelectCarItem[] carItem = CarItem;
		foreach (SelectCarItem selectCarItem in carItem)
		{
			if (selectCarItem.UserCarID == userCarID)
			{
				selectCarItem.ClearCar();
				break;
			}
		}
		DoNotify();
		UIMain.instance.OnOperateOK();
	}

	/// <summary>
	/// One server callback covers both showing and unshowing a car; a negative parkID means the car
	/// was called back.
	/// </summary>
	public void OnOperateOK(int userCarID, int parkID)
	{
		if (parkID < 0)
		{
			OnCallInCar(userCarID, parkID);
		}
		else
		{
			OnReleaseCarOK(userCarID, parkID);
		}
	}

	public void OnOperateFail(string value)
	{
		Debuger.Log("Err: " + value);
	}

	/// <summary>
	/// Unlike OnCallInCar, every matching slot is updated and each one gets its own coin burst.
	/// </summary>
	public void OnCollectOk(int userCarID, int GoldNum, int coolTime)
	{
		SelectCarItem[] carItem = CarItem;
		foreach (SelectCarItem selectCarItem in carItem)
		{
			if (selectCarItem.UserCarID == userCarID)
			{
				selectCarItem.CollectOk(coolTime);
				StartCoroutine(ShowCollectedGolds(GoldNum, selectCarItem.SelfTF));
			}
		}
		DoNotify();
	}

	public void OnFail(string value)
	{
		Debuger.Log(value);
	}

	public void OnAccelerateFriendCarOK(int userCarID, int GoldNum, int exp, int produceMoneyNum)
	{
		SelectCarItem[] carItem = CarItem;
		foreach (SelectCarItem selectCarItem in carItem)
		{
			if (selectCarItem.UserCarID == userCarID)
			{
				selectCarItem.AccelerateOk(produceMoneyNum, GoldNum, exp);
				StartCoroutine(ShowCollectedGolds(GoldNum, selectCarItem.SelfTF, true));
			}
		}
		DoNotify();
	}

	/// <summary>
	/// Another player accelerated one of our cars. The slot is refreshed and a prompt names the
	/// visitor and the car; visiter must be a key in the friends dictionary.
	/// </summary>
	public void OnBeAccelerateCarOK(int visiter, int userCarID, int produceMoneyNum)
	{
		SelectCarItem[] carItem = CarItem;
		foreach (SelectCarItem selectCarItem in carItem)
		{
			if (selectCarItem.UserCarID == userCarID)
			{
				selectCarItem.CheckCanCollect();
			}
		}
		int messageID = 100171;
		List<string> list = new List<string>();
		list.Add(GameData.instance.UserFriendsInfoDic[visiter].RoleName);
		list.Add(GameData.instance.UserHaveKartWithUserCarIDDic[userCarID].NickName);
		UIHelper.PopPromptMessage(messageID, list, TextType.Succeed);
	}

	/// <summary>
	/// Rebuilds all slots from a full list. It destroys tracked coins, clears every slot, then
	/// parks each car whose IsShow is 1 at its ParkingID. A null list leaves all slots empty and
	/// skips the notification.
	/// </summary>
	public void RefreshParkingCar(List<CarShareInfo> Cars)
	{
		Debuger.Log("RefreshParkingCar");
		foreach (GoldsAction item in curGoldsAC)
		{
			if (item != null)
			{
				UnityEngine.Object.Destroy(item.gameObject);
			}
		}
		curGoldsAC.Clear();
		SelectCarItem[] carItem = CarItem;
		foreach (SelectCarItem selectCarItem in carItem)
		{
			selectCarItem.ClearCar();
		}
		if (Cars == null)
		{
			return;
		}
		foreach (CarShareInfo item2 in Cars)
		{
			if (item2.IsShow == 1)
			{
				Debuger.Log("Park:" + item2.ParkingID + " Car" + item2.UserCarID);
				// An out-of-range ParkingID returns at once, which skips any later cars in the
				// list, the chest activation and DoNotify.
				if (item2.ParkingID >= CarItem.Length || item2.ParkingID < 0)
				{
					return;
				}
				CarItem[item2.ParkingID].ReleaseCar(item2);
			}
		}
		if (!ChestTF.gameObject.activeInHierarchy)
		{
			ChestTF.gameObject.SetActive(true);
		}
		DoNotify();
	}

	/// <summary>
	/// Counts slots with UserCarID above zero against OpenedParkNum; for example, 3 parked with 4
	/// opened returns true.
	/// </summary>
	public bool CheckIfReleaseCar()
	{
		int num = 0;
		SelectCarItem[] carItem = CarItem;
		foreach (SelectCarItem selectCarItem in carItem)
		{
			if (selectCarItem.UserCarID > 0)
			{
				num++;
			}
		}
		if (num < GameData.instance.OpenedParkNum)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Spawns 20 coins, one per end of frame, each flying from the slot to a random ground point
	/// and then to the chest.
	/// </summary>
	public IEnumerator ShowCollectedGolds(int Golds, Transform from, bool isVisiting = false)
	{
		// The list is reset for each burst; RefreshParkingCar destroys only the coins listed here.
		curGoldsAC.Clear();
		int count = 20;
		MusicManager.instance.PlayEventSound(SoundType.Sound_gold);
		for (int i = 0; i < count; i++)
		{
			GameObject go = UnityEngine.Object.Instantiate(GoldGo) as GameObject;
			go.SetActive(true);
			// The point starts within MinRadiu, is scaled by (MaxRadiu - MinRadiu), then pushed
			// out by MinRadiu along its direction. With the defaults 1 and 2, it lands in a ring 1
			// to 2 units from the world origin in x and z.
			Vector2 vector = UnityEngine.Random.insideUnitCircle * MinRadiu;
			Vector3 to = new Vector3(vector.x, 0f, vector.y) * (MaxRadiu - MinRadiu);
			to = to.normalized * MinRadiu + to;
			to.y = GoldsRoot.position.y;
			GoldsAction GA = go.GetComponent<GoldsAction>();
			if (isVisiting)
			{
				// While visiting, the coins end 20 units above the chest instead of at it.
				GA.Init(from.position, to, ChestTF.position + Vector3.up * 20f);
			}
			else
			{
				GA.Init(from.position, to, ChestTF.position);
			}
			GA.SelfTF.parent = GoldsRoot;
			curGoldsAC.Add(GA);
			yield return new WaitForEndOfFrame();
		}
	}

	public void ShowCenterCarUI()
	{
		StartCoroutine(DelayHideCenterCarUI());
	}

	public void HideCenterCarUI()
	{
		CenterCarUIGO.SetActive(false);
	}

	private IEnumerator DelayHideCenterCarUI()
	{
		CenterCarUIGO.SetActive(true);
		yield return new WaitForSeconds(5f);
		CenterCarUIGO.SetActive(false);
	}

	/// <summary>
	/// Longest remaining production time among parked cars; 0 when no car expires later than now.
	/// </summary>
	private long CalculateMaxSeconds()
	{
		long num = 0L;
		SelectCarItem[] carItem = CarItem;
		foreach (SelectCarItem selectCarItem in carItem)
		{
			if (selectCarItem.isHaveCar)
			{
				long carProduceMoneyDeltaSeconds = selectCarItem.GetCarProduceMoneyDeltaSeconds();
				if (carProduceMoneyDeltaSeconds > num)
				{
					num = carProduceMoneyDeltaSeconds;
				}
			}
		}
		return num;
	}

	/// <summary>
	/// Own platform only: schedules notification text 800002 after the longest remaining time, so
	/// it fires once every parked car is ready.
	/// </summary>
	private void DoNotify()
	{
		if (GameMain.instance.CurGameState != GameState.Visiting_State)
		{
			long num = CalculateMaxSeconds();
			Debuger.Log("seconds is " + num);
			Notification.UpdateLocalNotification(num, LanguageConfig.GetText(800002), 0);
		}
	}

	/// <summary>
	/// Keeps the current model if the id is unchanged. Otherwise it replaces the model and re-seats
	/// the driver at the new kart's DriverHeight.
	/// </summary>
	public GameObject ChangeCarModel(int carid)
	{
		if (curCarModelID == carid)
		{
			return CarMode;
		}
		UnityEngine.Object.Destroy(CarMode);
		GameObject car = RaceMain.instance.GetCar(carid);
		car.transform.parent = CarRoot;
		car.transform.localPosition = Vector3.zero;
		car.transform.localRotation = Quaternion.identity;
		CarMode = car;
		curCarModelID = carid;
		DriverMode.transform.localRotation = Quaternion.identity;
		DriverMode.transform.localPosition = Vector3.up * KartConfig.KartDescribeDic[carid].DriverHeight;
		ChangeCarAnimation.Play();
		return car;
	}

	public GameObject ChangeDriverModel(int driverid)
	{
		if (curDriverID == driverid)
		{
			return DriverMode;
		}
		curDriverID = driverid;
		UnityEngine.Object.Destroy(DriverMode);
		DriverMode = RaceMain.instance.GetDriver(driverid);
		DriverMode.transform.parent = CarRoot;
		DriverMode.transform.localRotation = Quaternion.identity;
		// Uses curCarModelID's height, so a car id present in KartDescribeDic must already be set
		// through ChangeCarModel.
		DriverMode.transform.localPosition = Vector3.up * KartConfig.KartDescribeDic[curCarModelID].DriverHeight;
		return DriverMode;
	}
}
