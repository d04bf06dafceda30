/*
 * Holds the NGUI widgets for one activity entry and has no logic. These are the labels, an action
 * button, reward count and icon lists, a claim button, a drag-scroll hook and the background.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class ActivityUIItem : BaseUIItem
{
    public UILabel Name;
    public UILabel Describe;
    public UILabel Progress;
    public UILabel Label_1;
    public UILabel BtnLabel;

    public ActivityUIBtn Button_1;

    public List<UILabel> RewardsNum;
    public List<UISprite> RewardsIcon;
    public GameObject GetAwardBtn;
    public UIDragScrollView DragView;
    public UISprite BackGround;
}
