/*
 * Holds references for one waiting-player row. Its setters update the stars, car icon and level
 * label, and skip redrawing stars or level when the value has not changed.
 */
using UnityEngine;

public class WiFiWaitingPlayerUIItem : BaseUIItem
{
    public UITexture Photo;

    public UILabel PlayerNameLable;
    public UILabel PlayerLevelLable;
    public UILabel DesLable;
    public UILabel WaitingLable;

    public UISprite CarIcon;
    public UILabel CarLevel;
    public Transform Stars;

    public GameObject VipGO;
    public GameObject MemberGO;

    /// <summary>
    /// Starts at -1, so the first star count other than -1 always draws.
    /// </summary>
    int LastStarCount = -1;
    /// <summary>
    /// Starts at 0, so a first setCarLevel(0) leaves the label untouched.
    /// </summary>
    int lastLevel;

    public void setStarCount(int count)
    {
        if (count != LastStarCount)
        {
            UIHelper.ShowStars(Stars, count, DataStyle.ShowStarType.CarStar);
            LastStarCount = count;
        }
    }

    public void setCarIcon(string icon)
    {
        CarIcon.spriteName = icon;
        // Resizes the sprite to the new image's native size after the swap.
        CarIcon.MakePixelPerfect();
    }

    public void setCarLevel(int level)
    {
        if (level != lastLevel)
        {
            lastLevel = level;
            CarLevel.text = "LV."+level;
        }
    }
}
