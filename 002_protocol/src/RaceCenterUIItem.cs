/*
 * Widgets for one race-center level entry: a button and the difficulty stars and current-info
 * transforms. Labels cover the name, required power, mode, best grade, remaining time and count,
 * state, number and progress. It also holds lock, map and star sprites and a new-level marker.
 */
using System;
using UnityEngine;

public class RaceCenterUIItem : BaseUIItem
{
    public RaceCenterUIBtn Button_1;

    public Transform Stars;   //赛事难度星级
    public Transform CurInfo; //当前赛事信息

    public UILabel LevelName;
    public UILabel NeedPower;
    public UISprite IsLock;
    public UILabel RaceMode;
    public UILabel BestGradeName;
    public UILabel BestGradeNum;
    public UILabel RemainTime;
    public UILabel RemainNum;
    public UILabel State;
    public UILabel LevelNumber;
    public UILabel Progress;
    public UIDragScrollView DragView;
    public UISprite BackGround;
    public UISprite Map_Icon;
    public GameObject NewLevel;
    public UISprite Star;
}
