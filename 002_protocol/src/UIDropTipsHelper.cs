/*
 * Shows a floating tip with one row per level entry. Each row's text is built from the entry's key
 * and value, and its button text depends on whether that level is open. The ShowDropTips coroutine
 * fills the rows and starts a four-second timer. Update keeps the tip above its target while the
 * timer runs and hides it when it expires, and HideDropTips ends it at once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using DataStyle;
using dataprotocol;

/// <summary>
/// PV奖励提示
/// </summary>
public class UIDropTipsHelper : MonoBehaviour
{
    //GameObject自身
    public Transform SelfTF;
    //自身物体，不需要传
    public GameObject SelfGO;
    //背景
    public UISprite Back;
    //尾巴
    public Transform Tail;
    //更新列表
    public List<DropGoodsUIItem> DropInfoUIList;

    private float showTime;
    //目标
    private Transform mTarget;
    //提示
    public UILabel Label;
    void Start()
    {
        //自身物体
        if (SelfTF == null)
        {
            SelfTF = transform;
        }
        //自身物体
        if (SelfGO == null)
        {
            SelfGO = gameObject;
        }
    }

    void Update()
    {
        //有效时才会作用
        if (showTime > 0)
        {
            showTime -= Time.deltaTime;

            // mTarget is assigned together with showTime in ShowDropTips, so it is set whenever
            // this branch runs. The tip floats at the background height minus 5 above the target.
            SelfTF.position = new Vector3(mTarget.position.x, mTarget.position.y + Back.height - 5, mTarget.position.z);
		}
        else if (SelfGO.activeSelf)
        {
            SelfGO.SetActive(false);
        }

    }

    public IEnumerator ShowDropTips(List<KeyValue> LevelInfos, Transform Target)
    {
        yield return new WaitForEndOfFrame();
        showTime = 4;
        SelfGO.SetActive(true);
        mTarget = Target;

        int levelcount = LevelInfos.Count;
        // With no entries the fallback Label is shown, and the box is sized as if it had 2 rows.
        if (levelcount <= 0)
        {
            Label.enabled = true;
            levelcount = 2;
        }
        else
        {
            Label.enabled = false;
        }
        // Height is rows*25+50 and the tail sits at 10-rows*25. For example, 3 entries give height
        // 125 and tail y -65, and an empty list gives 100 and -40.
        Back.SetDimensions(250, levelcount * 25 + 50);//2行 100/2=50
        Tail.localPosition = new Vector3(0, 10 - levelcount * 25, 0);
        for (int i = 0; i < DropInfoUIList.Count; i++)
        {
            DropGoodsUIItem gi = DropInfoUIList[i];
            // Slots beyond the entry count are hidden, and entries beyond the slot count are not
            // shown.
            if (i < LevelInfos.Count)
            {
                gi.SelfGO.SetActive(true);
                StringBuilder myInfo = new StringBuilder();
                KeyValue mKeyValue = LevelInfos[i];
                LittleLevelInfo LInfo = TuituConfig.GetLittleLevelInfo(mKeyValue.key, 1, mKeyValue.value);
                CntUserLevelModeScoreInfo CLInfo = GameData.instance.GetCntLittleLevelInfo(LInfo.BaseID, 1, LInfo.ID);

                myInfo.Append(LanguageConfig.GetText(100388));
                // For example, key 1002 and value 4 display as 3-5 after the prefix text, since
                // 1003%1000 is 3 and 4+1 is 5.
                myInfo.Append((mKeyValue.key + 1) % 1000);
                myInfo.Append('-');
                myInfo.Append(mKeyValue.value + 1);

                gi.InfoLabel.text = myInfo.ToString();

                myInfo = new StringBuilder();
                myInfo.Append(mKeyValue.key);
                myInfo.Append('|');
                myInfo.Append(mKeyValue.value);
                if (CLInfo.IsOpen)//已开启
                {
                    gi.BtnLabel.text = LanguageConfig.GetText(100211);
                }
                else
                {
                    gi.BtnLabel.text = LanguageConfig.GetText(100212);
                }

                // The button label's object name carries the raw key|value pair, for example
                // 1002|4.
                gi.BtnLabel.name = myInfo.ToString();
            }
            else
            {
                gi.SelfGO.SetActive(false);
            }

        }
    }

    public void HideDropTips()
    {
        // Zeroing the timer also stops Update from following the target.
        showTime = 0;
        SelfGO.SetActive(false);

    }
}
