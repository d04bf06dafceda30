/*
 * Fills a loading panel with one card per racer: the local user's matchable info first, then the
 * entries of RaceDataManager.MatchableInfoDic, each written into the next RoleInfoUICarItem slot
 * of RaceCarList. Opening shows the panel, plays a sound, runs the enter tween and refreshes the
 * cards. Closing runs a 0.5-second leave tween and hides the panel when the tween ends.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using DataStyle;
using protocol;
using protocol.config;
using dataprotocol;
using logicprotocol;

/// <summary>
/// 加载中UI类
/// </summary>
public class RaceLoadingPanelManager : BaseUIManager
{
    public TweenPosition PanelTween;
    public TweenPosiHelper TweenHelper;
    public List<RoleInfoUICarItem> RaceCarList;
    private List<CntUserMatchableInfo> MatchableInfos;
    private GameData mGameData;
    private RaceDataManager mRaceDataManager;

    protected override void OnAwakeInit()
    {
    }

    protected override void OnStartInit()
    {
        mGameData = GameData.instance;
        mRaceDataManager = RaceDataManager.instance;

        // Created once here and emptied at the start of every refresh, so each opening rebuilds
        // the racer order from scratch.
        MatchableInfos = new List<CntUserMatchableInfo>();

        HideUI();
    }

    protected override void OnOpen()
    {
        this.ShowUI();
        MusicManager.instance.PlayEventSound(SoundType.Sound_openwindow);
        StartCoroutine(UIHelper.OnWindowOpen(new UIHelper.WindowEvent(TweenHelper.Enter), null, null));
        RefreshPlayerCarList();
    }

    protected override void OnClose()
    {
        this.ShowUI();
        MusicManager.instance.PlayEventSound(SoundType.Sound_closewindow);
        // The same 0.5 s goes to the leave tween and to OnWindowClose, which then calls HideUI.
        float fTime = 0.5f;
        TweenHelper.mTweenPosition.duration = fTime;
        StartCoroutine(UIHelper.OnWindowClose(new UIHelper.WindowEvent(TweenHelper.Leavel), null, new UIHelper.WindowEvent(HideUI), fTime));
    }

    private void RefreshPlayerCarList()
    {
        MatchableInfos.Clear();
        // The local user is added before the dictionary entries, so slot 0 always shows the
        // player's own car.
        MatchableInfos.Add(mRaceDataManager.GetMatchableInfo(mGameData.UserID));
        Helper.DicToList(mRaceDataManager.MatchableInfoDic, ref MatchableInfos, false);
        int ShowIndex = 0;
        KartDescribeInfo CarInfo;
        foreach (CntUserMatchableInfo MatchableInfo in MatchableInfos)
        {
            CarShareInfo CarShare = MatchableInfo.RacingCar;
            Debuger.Log(CarShare);
            CarInfo = KartConfig.GetKartDescribeInfo(CarShare.RacingCarItemID);
            // Racers beyond the number of slots are skipped. For example, 6 racers and 4 slots
            // leave the last 2 undrawn.
            if (ShowIndex >= RaceCarList.Count)
            {
                continue;
            }
            RoleInfoUICarItem RoleCar = RaceCarList[ShowIndex];
            RoleCar.CarInfo.SetActive(true);
            RoleCar.BackGround.enabled = false;
            RoleCar.Icon.spriteName = CarInfo.Icon;
            RoleCar.Icon.MakePixelPerfect();
            RoleCar.Name.text = MatchableInfo.RoleName;
            RoleCar.BtnLabel.text = MatchableInfo.Level.ToString();
            RoleCar.CarInfoLabel.text = CarShare.NickName;
            // The member badge depends on the expiry time. The VIP badge shows only when IsVip is
            // above 0.
            RoleCar.Sprite_1.enabled = Helper.IsMember(MatchableInfo.MemberExpireTime);
            RoleCar.Capacity.text = CarShare.Level.ToString();
            RoleCar.Sprite_2.enabled = MatchableInfo.IsVip > 0;
            UIHelper.ShowStars(RoleCar.Stars, CarShare.StarLevel, ShowStarType.CarStar);
            ShowIndex++;
        }
        // Slots left over hide their car info and show the empty background. For example, 3 racers
        // in 4 slots leave slot 3 empty.
        for (int i = ShowIndex; i < RaceCarList.Count; i++)
        {
            RoleInfoUICarItem RoleCar = RaceCarList[i];
            RoleCar.CarInfo.SetActive(false);
            RoleCar.BackGround.enabled = true;
        }
    }
}
