/*
 * Drives an on-screen reticle that follows a boss, shows its distance and a row of life pips, and
 * runs a timed lock-on. The state set by StartMove or StartLock chooses what LateUpdate does each
 * frame. In Move the reticle eases toward the boss's viewport position. In Lock it is pulled in
 * harder as a countdown runs, and LockOK fires once the countdown passes zero. Scale and distance
 * values set from outside are applied only about every 0.1 s.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DataStyle;
using Props;

public class BossAimUILogic : MonoBehaviour
{
    public GameObject SelfGO;

    public Transform AimRootTF;
    /// <summary>
    /// 瞄准时进度根节点 
    /// </summary>
    public GameObject AimLockGO;
    /// <summary>
    /// 瞄准时进度根节点 
    /// </summary>
    public Transform AimLockTF;
    public UISprite AimLockIn;
    public UISprite AimLockOut;

    public UISprite AimLockTip;
    public UILabel AmiLockLable;

    public Animation AimAnia;

    public UILabel DistanceLabel;

    public Transform TargetBoss;
    public bool isLocked;

    public enum AimUIState
    {
        None,
        Move,
        Lock
    }


    /// <summary>
    /// Number of life pips. Init clones pips up to this count, and UpdateLife maps a 0 to 1
    /// fraction onto it.
    /// </summary>
    public int LifeCount = 23;

    public List<Transform> LifeList;

    public AimUIState curUIState = AimUIState.None;
    private Camera mCamera;
    private Transform mCameraTF;


    /// <summary>
    /// Accumulator for the 0.1 s refresh in LateUpdate. Start seeds it with a random value below
    /// 0.1, so the first refresh lands at a random moment.
    /// </summary>
    float CurDeltaTime = 0;

    private float AimLocalScale = 1;

    public void Start()
    {
        mCamera = Camera.main;
        mCameraTF = mCamera.transform;
        CurDeltaTime = Random.value * 0.1f;
    }

    public void Init()
    {
        // Each new pip clones LifeList[i - 1] under the same parent, 15 units to its right, so
        // each clone builds on the one just added. For example, 20 pips with LifeCount 23 gives
        // three clones. When enough pips exist, the first LifeCount are reactivated instead.
        if (LifeList.Count < LifeCount)
        {
            for (int i = LifeList.Count; i < LifeCount; i++)
            {
                GameObject tempgo = (GameObject)Instantiate(LifeList[i - 1].gameObject);
                Transform temptf = tempgo.transform;
                temptf.parent = LifeList[i - 1].parent;
                temptf.localPosition = LifeList[i - 1].localPosition + new Vector3(15, 0, 0);
                LifeList.Add(temptf);
            }
        }
        else
        {
            for (int i = 0; i < LifeCount; i++)
            {
                LifeList[i].gameObject.SetActive(true);
            }
        }

        curUIState = AimUIState.None;
    }

    public void StartMove()
    {
        // The root is activated if needed, but the method stops when a parent still keeps it
        // inactive in the hierarchy.
        if (!SelfGO.activeSelf)
        {
            SelfGO.SetActive(true);
        }
        if (!SelfGO.activeInHierarchy)
        {
            return;
        }
        LockFaile();
        curUIState = AimUIState.Move;
    }

    void MoveUpdate()
    {
        if (TargetBoss == null)
        {
            return;
        }
        Vector3 temppos = Helper.WorldToCameraViewportPoint(mCamera, mCameraTF, TargetBoss.position);
        // Each frame covers 10% of the remaining gap, so the reticle eases toward the target
        // instead of jumping.
        AimRootTF.Translate((temppos - AimRootTF.localPosition) * 0.1f, Space.Self);
    }

    public void UpdateScale(float s)
    {
        // Clamped to the range 0.7 to 2.0, so 2.5 is stored as 2.0. The value is applied in
        // LateUpdate.
        s = Mathf.Clamp(s, 0.7f, 2.0f);
        AimLocalScale = s;
    }

    private float disance = 0;
    public void UpdateDistance(float dis)
    {
        disance = dis;
    }

    void LateUpdate()
    {
        switch (curUIState)
        {
            case AimUIState.Move:
                MoveUpdate();
                break;
            case AimUIState.Lock:
                LockUpdate();
                break;
        }

        CurDeltaTime += Time.deltaTime;
        if (CurDeltaTime < 0.1f)//0.1更新
        {
            return;
        }
        CurDeltaTime = 0;
        AimLockTF.localScale = Vector3.one * AimLocalScale;
        DistanceLabel.text = ((int)disance).ToString() + "m";
    }

    private static float WaitDeltaTime = 0.033f;
    public IEnumerator UpdateLife(float percent)
    {
        if (!SelfGO.activeSelf)
        {
            SelfGO.SetActive(true);
        }
        if (!SelfGO.activeInHierarchy)
        {
            yield break;
        }

        // With 23 pips, 0.5 gives a curcount of 11. Pips 0 to 10 stay on and 11 to 22 turn off,
        // walking down from the last pip with a 0.033 s wait per pip.
        int curcount = (int)(percent * LifeCount);
        for (int i = LifeCount - 1; i > -1; i--)
        {
            if (i < curcount)
            {
                LifeList[i].gameObject.SetActive(true);

            }
            else
            {
                LifeList[i].gameObject.SetActive(false);
            }
            yield return new WaitForSeconds(WaitDeltaTime);
        }
    }
    /// <summary>
    /// 瞄准时长
    /// </summary>
    private float curLocktime = 0, MaxLocktime = 0;
    public void StartLock(float time)
    {
        // Cancels any running UpdateLife animation before the lock begins.
        StopAllCoroutines();
        if (!SelfGO.activeSelf)
        {
            SelfGO.SetActive(true);
        }
        if (!SelfGO.activeInHierarchy)
        {
            return;
        }

        // Both values are kept so that LockUpdate can compute the remaining fraction.
        curLocktime = MaxLocktime = time;
        curUIState = AimUIState.Lock;
    }

    /// <summary>
    /// 瞄准
    /// </summary>
    private void LockUpdate()
    {
        if (TargetBoss == null)
        {
            return;
        }
        Vector3 temppos = Helper.WorldToCameraViewportPoint(mCamera, mCameraTF, TargetBoss.position);
        // The pull factor 1 - cur/max grows from 0 toward 1, so with a 3 s lock and 1 s left, two
        // thirds of the gap is closed this frame. The label rounds up, so 1.4 s shows 2. Once
        // curLocktime is below zero, LockOK has fired exactly once and the reticle snaps to the
        // boss every frame.
        if (curLocktime > 0)
        {
            curLocktime -= Time.deltaTime;
            if (curLocktime < 0)
            {
                LockOK();
            }
            else
            {
                AimRootTF.Translate((temppos - AimRootTF.localPosition) * (1 - curLocktime / MaxLocktime), Space.Self);
                AmiLockLable.text = (1 + (int)curLocktime).ToString();
            }
        }
        else
        {
            AimRootTF.localPosition = temppos;
        }
    }

    private void LockOK()
    {
        AmiLockLable.text = string.Empty;
        AimLockIn.spriteName = "aiminok";
        AimLockIn.MakePixelPerfect();
        AimLockOut.spriteName = "aimoutok";
        AimLockOut.MakePixelPerfect();
        DistanceLabel.color = Color.red;

        if (GameData.LanguageType == ELanguage.China)
        {
            AimLockTip.spriteName = "lock on c";
        }
        else
        {
            AimLockTip.spriteName = "lock on";
        }

        AimLockTip.MakePixelPerfect();
        isLocked = true;

        RaceModeManager.instance.FirstNotifyLockBossReleaseProps();
        // FlyOut_Z plays at double speed on lock and at normal speed when the lock resets.
        AimAnia["FlyOut_Z"].speed = 2;
        AimAnia.Play();
    }

    private void LockFaile()
    {
        AmiLockLable.text = string.Empty;
        AimLockIn.spriteName = "aimin";
        AimLockIn.MakePixelPerfect();
        AimLockOut.spriteName = "aimout";
        AimLockOut.MakePixelPerfect();
        DistanceLabel.color = Color.green;
        if (GameData.LanguageType == ELanguage.China)
        {
            AimLockTip.spriteName = "no lock c";
        }
        else
        {
            AimLockTip.spriteName = "no lock";
        }
        AimLockTip.MakePixelPerfect();
        isLocked = false;
        AimAnia["FlyOut_Z"].speed = 1;
        AimAnia.Play();
    }



    /// <summary>
    /// 结算
    /// </summary>
    public void OverLock()
    {
        // Cancels coroutines and returns to the unlocked Move state.
        StopAllCoroutines();
        StartMove();
    }

    public void AllOver()
    {
        StopAllCoroutines();
        SelfGO.SetActive(false);
    }
}
