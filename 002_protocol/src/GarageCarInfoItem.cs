/*
 * Holds the garage car detail widgets and has no logic. Identity labels come first. Then come two
 * stat groups that pair value labels with UISliders: speed, power rate and No2 power; and life,
 * defense and attack. Capacity, productivity and skill labels follow. NGUI slider values run from
 * 0 to 1.
 */
using UnityEngine;



public class GarageCarInfoItem : BaseUIItem
{

    public UISprite CarIcon;//车子图标
    public GameObject CarStarLevel;//星级
    public UILabel CurCarName;//车子名字

    public UILabel CurCarLevel;
    public UILabel CurDriveLevel;
    public UILabel CurCarStrength;
    public UILabel CurCarType;
    public UILabel CurCarState; //状态：进化/精灵：升级

    public UILabel CurCarMaxSpeed;
    public UILabel CurCarPowerRate;
    public UILabel CurCarNo2Power;
    public UISlider CarMaxSpeed;
    public UISlider CarPowerRate;
    public UISlider CarNo2Power;

    public UILabel CurCarLife;
    public UILabel CurCarDefense;
    public UILabel CurCarAttack;
    public UISlider CarLife;
    public UISlider CarDefense;
    public UISlider CarAttack;

    public UILabel CurCarCapacity;
    public UILabel CurCarProductivity;
    public UILabel CurCarSkill; //加注技能

}
