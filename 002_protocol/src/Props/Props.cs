/*
 * Classifies race items by kind, category, lifecycle state, travel path and the cars they affect.
 * CarEvent is a delegate that takes the car it acts on and returns an IEnumerator, the shape
 * Unity's StartCoroutine accepts.
 */
using UnityEngine;
using System.Collections;
using System.Security.Cryptography;
using System.Collections.Generic;

namespace Props
{
    public delegate IEnumerator CarEvent(BaseControllCar Car);

    /// <summary>
    /// Item numbers run 0 to 20 with no gaps, so there are 21 kinds and Gold, the last, is 20.
    /// </summary>
    public enum PropsType
    {
        ProtectiveCover     = 0,        //保护罩  
        Banana              = 1,        //香蕉
        No2                 = 2,        //氮气
        MultipleNo2         = 3,        //多重氮气
        BlackOilBomb        = 4,        //黑油弹
        Missile             = 5,        //导弹
        Bomb                = 6,        //炸弹
        ICBM                = 7,        //洲际导弹
        UFO                 = 8,        //UFO
        Poison              = 9,        //毒药
        Lightning           = 10,       //闪电
        No2Prop             = 11,       //氮气杯
        LittleLifeProp      = 12,       //小加血
        BigLifeProp         = 13,       //大加血
        Snowball            = 14,       //雪球
        Angell              = 15,       //吉祥符
        Boomerang           = 16,       //回力镖
        Landmine            = 17,       //地雷
        RotaDCIM            = 18,       //自爆追踪导弹
        Mortar              = 19,       //迫击炮
        Gold                = 20        //金币
    }


    public enum PropsStyle
    {
        NORMAL = 0,
        ATTACK = 1,
        GAIN = 2,
    }

    /// <summary>
    /// States are numbered implicitly: NORMAL 0, RECEIVED 1, RELEASED 2, ACTIVATION 3,
    /// NORMALTORELEASED 4, RECEIVEDTOCREATENEW 5.
    /// </summary>
    public enum PropsState
    {
        NORMAL,
        RECEIVED,
        RELEASED,
        ACTIVATION,
        NORMALTORELEASED,
        RECEIVEDTOCREATENEW,
    }

    /// <summary>
    /// None is -1, so a default PropsTrack is 0, which is Parabola.
    /// </summary>
    public enum PropsTrack
    {
        None = -1,
        Parabola = 0,
        WayPoint = 1,
        Straight = 2,                   // 向前直线
        Direct = 3,         // 向玩家直线
        WayPointTime = 4,               // 按路点行走，但有时间限制
        RotaSelf = 5,                   // 自旋
        WayPointNoTrack = 6,            // 按路点行走，但没有轨迹
        ThreeState = 7,
    }

    public enum PropsEffType
    {
        USETOSELF = 0,
        USETOOTHERS = 1,
        USETOALL = 2,
        USETOTEAM = 3,
        USETOFIRST = 4,
        USETOFRONT = 5,
        USETOTRIGGER = 6
    }
}
