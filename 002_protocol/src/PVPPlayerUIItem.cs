/*
 * Fills one PVP player's panel. SetPlayerInfo writes the name, level, portrait and VIP/member
 * badges. SetCurCarInfo writes the current car's life, attack and defence, then calls SetStep.
 * SetStep marks one sprite per car slot, and SetCurPropsIcon shows or hides the held prop.
 */
using UnityEngine;
using System.Collections.Generic;
using DataStyle;

/// <summary>
/// PVP玩家
/// </summary>
public class PVPPlayerUIItem : MonoBehaviour
{
    #region Varibale
    public UITexture Photo;
    public UILabel NameLable;
    public UILabel LevelLable;
    public UILabel LifeLabel;
    public UISlider LifeSlider;
    public GameObject VipGO;
    public GameObject MemberGO;
    public List<UISprite> AttackStepSpriteList;
    public UILabel AttackNumLabel;
    public UILabel DefendNumLabel;
    public UISprite PropsSprite;
    #endregion

    #region Function
    public void SetPlayerInfo(PVPRoleInfo info)
    {
        NameLable.text = info.UserName;
        LevelLable.text = info.Level.ToString();
        PortraitManager.Instance.LoadPortrait(Photo, info.PhotoName);
        VipGO.SetActive(info.isVip);
        MemberGO.SetActive(info.isMember);
    }

    public void SetCurCarInfo(PVPCarInfo info,int curStep, int maxCar)
    {
        LifeLabel.text = info.CurLife + "/" + info.MaxLife;
        // The 1.0f factor keeps the ratio in floating point if the life fields are integers, so 30
        // of 120 sets 0.25 instead of 0.
        LifeSlider.value = 1.0f * info.CurLife / info.MaxLife;

        AttackNumLabel.text = info.AttackNum.ToString();
        DefendNumLabel.text = info.DefendNum.ToString();

        SetStep(curStep, maxCar);
    }

    public void SetStep(int curStep, int maxCar)
    {
        // Take curStep 1, maxCar 3 and four sprites: index 0 gets delete_icon, 1 gets yellowPoint,
        // 2 gets bluePoint, and 3 is hidden. The first branch ignores maxCar, so every index below
        // curStep shows delete_icon.
        int index = 0;
        foreach(var item in AttackStepSpriteList)
        {
            item.enabled = true;
            if(index < curStep)
            {
                item.spriteName = "delete_icon";
            }
            else if(index == curStep && index < maxCar)//第一辆车跑过，第二辆车正在跑
            {
                item.spriteName = "yellowPoint";
            }
            else if(index < maxCar)//第一辆车跑过，第二辆车没有开始跑
            {
                item.spriteName = "bluePoint";
            }
            else
            {
                item.enabled = false;
            }

            index++;
        }
    }

    public void  SetCurPropsIcon(string icon = null)
    {
        // Only null hides the sprite; an empty string still enables it.
        if (icon == null)
        {
            PropsSprite.enabled = false;
        }
        else
        {
            PropsSprite.enabled = true;
            PropsSprite.spriteName = icon;
            // MakePixelPerfect resets the widget to the new sprite's native size.
            PropsSprite.MakePixelPerfect();
        }
    }

    #endregion
}
