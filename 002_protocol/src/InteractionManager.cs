/*
 * Handles visits to other players' houses and the PvP requests made from them. `CurUserRoleInfo`
 * holds the visited player's role: `OnVisitFriendOK_Send1` creates it, `Send3` fills its cars, and
 * `SendOver` switches to `Visiting_State`, while a successful `GoHome` switches back to
 * `Operate_State`. The `Add...`/`Update...` methods change this cached role and refresh the player
 * info panel. `OnInit` needs the main panel's manager to exist already.
 */
using DataStyle;
using dataprotocol;
using protocol;
using System;
using System.Collections.Generic;
using UnityEngine;

public class InteractionManager : BaseGameManager<InteractionManager>, IInteractionEventHandler, IInteractionLogicHandler
{
	private UIMain mUIMain;

	private GameMain mGameMain;

	private NetInteraction mNetInteraction;

	private NetBehavior mNetBehavior;

	private MainUIManager mMainUIManager;

	private GameData mGameData;

	/// <summary>
	/// Null until the first `OnVisitFriendOK_Send1`, so every member that reads it requires a visit
	/// to have started.
	/// </summary>
	public CntUserRoleInfo CurUserRoleInfo;

	protected override void OnInit()
	{
		this.mUIMain = UIMain.instance;
		this.mGameMain = GameMain.instance;
		this.mNetInteraction = NetInteraction.instance;
		this.mNetBehavior = NetBehavior.instance;
		this.mGameData = GameData.instance;
		this.mMainUIManager = this.mUIMain.UIManagerDic[PanelState.MainPanel].curInstance<MainUIManager>();
	}

	public void VisitFriend(int visiteduserid, byte isreturnvisit, short forcommentid)
	{
		this.mNetInteraction.VisitFriend(visiteduserid, isreturnvisit, forcommentid);
	}

	public void GoHome()
	{
		this.mNetInteraction.GoHome();
	}

	public void PraiseHouse(int userid)
	{
		this.mNetBehavior.PraiseHouse(userid);
	}

	public void AddOtherCup(int addcup)
	{
		// Clamped so the total never drops below 0.
		this.CurUserRoleInfo.PremierCup = Mathf.Clamp(this.CurUserRoleInfo.PremierCup + addcup, 0, 2147483647);
		UIModuleManager.GetPlayerInfoUIManager().RefreshPlayerInfo(this.CurUserRoleInfo);
	}

	public void AddOtherGoldBag(int addGold)
	{
		this.CurUserRoleInfo.GoldBag = Mathf.Clamp(this.CurUserRoleInfo.GoldBag + addGold, 0, 2147483647);
		UIModuleManager.GetPlayerInfoUIManager().RefreshPlayerInfo(this.CurUserRoleInfo);
	}

	public void UpdateProtectEndTime(string time)
	{
		Debuger.Log(time);
		// A null or empty time leaves the protection end time unchanged.
		if (string.IsNullOrEmpty(time))
		{
			return;
		}
		DateTime protectEndTime = DateTime.Parse(time);
		this.CurUserRoleInfo.ProtectEndTime = protectEndTime;
		UIModuleManager.GetPlayerInfoUIManager().RefreshPlayerInfo(this.CurUserRoleInfo);
	}

	public int GetCurUserid()
	{
		return this.CurUserRoleInfo.UserID;
	}

	/// <summary>
	/// Requires at least one owned car with `ParkingID &gt;= 0` (the first such car is logged),
	/// then a free PvP attempt or enough `ActionForce`. With 0 free attempts, a cost of 5 and
	/// `ActionForce` 3, the lack box opens and the result is false.
	/// </summary>
	public bool PvPPremier(int userid)
	{
		List<CarShareInfo> list = new List<CarShareInfo>();
		Helper.DicToList<int, CarShareInfo>(this.mGameData.UserHaveCarWithCarIDDic, ref list, true);
		bool flag = false;
		foreach (CarShareInfo current in list)
		{
			if (current.ParkingID >= 0)
			{
				string text = LanguageConfig.GetText(KartConfig.GetKartDescribeInfo(current.RacingCarItemID).NameID);
				Debuger.Log(text);
				Debuger.Log(current.ParkingID);
				flag = true;
				break;
			}
		}
		if (!flag)
		{
			UIHelper.PopPromptMessage(100458, TextType.Warn);
			return false;
		}
		if (this.mGameData.TodayFreePvPTimes <= 0 && GameDefine.PVPPremierCostActionForce > this.mGameData.ActionForce)
		{
			UIModuleManager.GetRaceCenterUIManager().LackActionForceBox();
			return false;
		}
		NetRob.instance.AskPremier(userid);
		return true;
	}

	/// <summary>
	/// Checks run in order: a parked car, the target's protection expired, the player's level, the
	/// target's level, then free attempts or `ActionForce`; the first failure stops the request.
	/// </summary>
	public bool PvPRob(int userid)
	{
		List<CarShareInfo> list = new List<CarShareInfo>();
		Helper.DicToList<int, CarShareInfo>(this.mGameData.UserHaveCarWithCarIDDic, ref list, true);
		bool flag = false;
		foreach (CarShareInfo current in list)
		{
			if (current.ParkingID >= 0)
			{
				string text = LanguageConfig.GetText(KartConfig.GetKartDescribeInfo(current.RacingCarItemID).NameID);
				Debuger.Log(text);
				Debuger.Log(current.ParkingID);
				flag = true;
				break;
			}
		}
		if (!flag)
		{
			UIHelper.PopPromptMessage(100458, TextType.Warn);
			return false;
		}
		// Any remaining positive protection time on the visited player blocks the request.
		if ((this.CurUserRoleInfo.ProtectEndTime - GameTimeManager.instance.Local_Time).TotalSeconds > 0.0)
		{
			UIHelper.PopPromptMessage(100243, TextType.Warn);
			return false;
		}
		if (this.mGameData.PlayerLevel < GameDefine.PVPRobMinLevel)
		{
			UIHelper.PopPromptMessage(100245, GameDefine.PVPRobMinLevel.ToString(), TextType.Warn);
			return false;
		}
		if (this.CurUserRoleInfo.Level < GameDefine.PVPRobMinLevel)
		{
			UIHelper.PopPromptMessage(100244, GameDefine.PVPRobMinLevel.ToString(), TextType.Warn);
			return false;
		}
		if (this.mGameData.TodayFreePvPTimes <= 0 && GameDefine.PVPRobCostActionForce > this.mGameData.ActionForce)
		{
			UIModuleManager.GetRaceCenterUIManager().LackActionForceBox();
			return false;
		}
		NetRob.instance.AskRob(userid);
		return true;
	}

	/// <summary>
	/// The first visit reply; it must come before `Send3`, which writes into the object created
	/// here.
	/// </summary>
	public void OnVisitFriendOK_Send1(PtCntUserRoleInfo RoleInfo)
	{
		this.CurUserRoleInfo = DataConvert.PtCntUserRoleInfo2C(RoleInfo);
	}

	public void OnVisitFriendOK_Send2(PtCntUserCarEquipList carequiplist)
	{
	}

	public void OnVisitFriendOK_Send3(PtCntUserCarList carlist)
	{
		this.CurUserRoleInfo.CarInfoDic = DataConvert.PtCntUserCarInfoList2Share(ref carlist);
	}

	public void OnVisitFriendOK_SendOver()
	{
		this.mGameMain.GameStateChange(GameState.Visiting_State);
		this.mMainUIManager.OperateOK();
	}

	public void OnVisitFriendFail(string err)
	{
		this.mMainUIManager.OperateFail(err);
	}

	public void OnGoHomeOK()
	{
		this.mGameMain.GameStateChange(GameState.Operate_State);
		this.mMainUIManager.OperateOK();
	}

	public void OnGoHomeFail(string err)
	{
		this.mMainUIManager.OperateFail(err);
	}

	public void OnPraiseHouseOK(int praisedtimes, AwardInfo AInfo)
	{
		this.CurUserRoleInfo.HousePraisedTimes = praisedtimes;
		this.mUIMain.OnOperateOK<AwardInfo>(AInfo, 1);
	}

	public void OnPraiseHouseFail(string err)
	{
		this.mUIMain.OnOperateFail(err);
	}

	public void OnHaveVisitorIn(PtVisitUserInfo visitUser)
	{
		// Visitor notices are shown only while the player is at home in `Operate_State`.
		if (this.mGameMain.CurGameState != GameState.Operate_State)
		{
			return;
		}
		this.mUIMain.OnHaveVisitorIn(visitUser);
	}

	public void OnHaveVisitorLeave()
	{
	}
}
