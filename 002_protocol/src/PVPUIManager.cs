/*
 * Runs the on-screen panel for a PVP match between an attacker and a defender. Awake registers the
 * static instance, and start looks up the player-info panel and hides the panel's parts. OpenSelf
 * must run first: it stores PVPMain, which OnOpen and OnClose both read. OnOpen hides player info,
 * fills both player slots from each side's first car, and resets the timer, attack markers and
 * speed pips. OnClose detaches the camera, destroys the match object and restores main-menu music,
 * while the public setters update single widgets during play.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using System;

public class PVPUIManager : BaseUIManager
{
    /// <summary>
    /// Set only in OnAwakeInit, so instance is null before this component wakes.
    /// </summary>
    private static PVPUIManager minstance;

    public static PVPUIManager instance
    {
        get
        {
            return minstance;
        }
    }

    private PVPMain mPVPMain;

    private PlayerInfoUIManager mPlayerInfoUIManager;

    public GameObject Root;

    public UILabel TimeLable;

    public UISprite MaskSprite;

    public GameObject QuickFinishedBtnGO;

    public GameObject A_Attacking;
    public GameObject D_Attacking;

    public PVPPlayerUIItem Attacker;
    public PVPPlayerUIItem Defender;

    public GameObject CenterLine;

    public List<GameObject> SpeedList;

    public UIPlayTween DamageTween;
    public UILabel DamageLabel;
    public Transform DamageTF;


	protected override void OnAwakeInit ()
    {
        minstance = this;
	}

    protected override void OnStartInit()
    {
        mPlayerInfoUIManager = mUIMain.UIManagerDic[DataStyle.PanelState.PlayerInfoPanel].curInstance<PlayerInfoUIManager>();

        Root.SetActive(false);
        ShowCenterLine(false);
        A_Attacking.SetActive(false);
        D_Attacking.SetActive(false);
    }

    protected override void OnOpen()
    {
        ShowUI();

        mPlayerInfoUIManager.Close();

        Root.SetActive(true);
        InitPlayerUIInfo();
        InitPlayerCarUIInfo();
        InitPlayerCarPropsInfo();
        SetCurTime(0,true);
        InitAttacking();
        SetSpeedUI(1f);

        MusicManager.instance.ChangeMusicState(DataStyle.MusicState.InPVP);
    }

    public void OpenSelf()
    {
        // Stored before the panel state changes, because OnOpen reads mPVPMain for player and car
        // data.
        mPVPMain = PVPMain.instance;
        mUIMain.ChangPanelState(SelfState, true);
    }

    protected override void OnClose()
    {
        // Unparent the camera first, so destroying the match object cannot take the camera with it
        // if it is a child.
        SmoonthCamera.instance.SelfTF.parent = null;
        Root.SetActive(false);
        Destroy(mPVPMain.SelfGO);

        ShowCenterLine(false);

        MusicManager.instance.ChangeMusicState(DataStyle.MusicState.InMainUI);

        SelectCarPlatform.instance.CameraLook.SetActive(true);
    }

    public void PVPOver()
    {
        mUIMain.BackLastPanel();
    }

    public void InitPlayerUIInfo()
    {
        Attacker.SetPlayerInfo(mPVPMain.AttackerInfo);
        Defender.SetPlayerInfo(mPVPMain.DefenderInfo);
    }

    public void InitPlayerCarUIInfo()
    {
        // Index 0 needs each car list to be non-empty; the list count is passed on as the side's
        // car total.
        Attacker.SetCurCarInfo(mPVPMain.AttackerCarList[0], 0, mPVPMain.AttackerCarList.Count);
        Defender.SetCurCarInfo(mPVPMain.DefenderCarList[0], 0, mPVPMain.DefenderCarList.Count);
    }

    public void InitPlayerCarPropsInfo()
    {
        Attacker.SetCurPropsIcon(null);
        Defender.SetCurPropsIcon(null);
    }

    public void InitAttacking()
    {
        A_Attacking.SetActive(false);
        D_Attacking.SetActive(false);
    }

    public void QuickFinishClick()
    {
        mPVPMain.QuickFinish();
    }

    public void SetCurTime(int seconds,bool format)
    {
        if(format)
        {
            // With format true, Helper turns the seconds into minutes-and-seconds text; otherwise
            // the raw number is shown.
            TimeLable.text = Helper.IntSecondsToMS(seconds);
        }
        else
        {
            TimeLable.text = seconds.ToString();
        }
    }

    //flase : defender
    public void SetAttackingSide(bool isAttacker)
    {
        A_Attacking.SetActive(isAttacker);
        D_Attacking.SetActive(!isAttacker);
    }

    public void ShowCenterLine(bool isshow)
    {
        CenterLine.SetActive(isshow);
    }

    public void SetSpeedUI(float speed)
    {
        // Buckets the speed into lit pips, e.g. 1.5 gives 1, 3 gives 2, 5 gives 3 and 8 gives 4;
        // OnOpen passes 1 for one pip.
        int count = 1;
        if (speed <= 2)
        {
            count = 1;
        }
        else if (speed <= 4)
        {
            count = 2;
        }
        else if (speed <= 6)
        {
            count = 3;
        }
        else
        {
            count = 4;
        }

        // Pips past SpeedList.Count are dropped, and SetActive is called only when a pip's state
        // must change.
        for (int i = 0; i < SpeedList.Count; i++)
        {
            if (i < count)
            {
                if (!SpeedList[i].activeSelf)
                {
                    SpeedList[i].SetActive(true);
                }
            }
            else
            {
                if (SpeedList[i].activeSelf)
                {
                    SpeedList[i].SetActive(false);
                }
            }
        }
    }

    public void ShowDamage(int damage,bool left)
    {
        if(left)
        {
            // The left fighter's damage appears at x = -370, the right's at x = 370, both at
            // height 20.
            DamageTF.localPosition = new Vector3(-370, 20, 0);
        }
        else
        {
            DamageTF.localPosition = new Vector3(370, 20, 0);
        }
        // The value is shown negated, so a damage of 120 reads "-120".
        damage = -damage;
        DamageLabel.text = damage.ToString();
        DamageTween.Play(true);
    }
}
