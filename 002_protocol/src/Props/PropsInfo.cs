/*
 * Declares the serializable prop configuration PropsInfo with its nested effect values in
 * PropsEffect. PropsInfoList is a serializable container for many entries. CurProps pairs one
 * prop's config with the scene objects and Animator created for it. PVP code reads Props_Icon for
 * its UI and Effect_PVPDamage for damage through PropsConfig.PropsInfoDic.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Props
{
    public class CurProps
    {
        public GameObject Prefab;

        public GameObject Particle;

        public Animator CurAnimator;

        public PropsInfo Info;
    }

    [System.Serializable]
    public class PropsInfoList
    {
       /// <summary>
       /// Initialized so that an empty config yields an empty list rather than null.
       /// </summary>
       public List<PropsInfo> PropsList= new List<PropsInfo>();
    }
    [System.Serializable]
    public class PropsInfo
    {
       public int Props_ItemID;

        public string Props_Name;

        public string Props_Icon;
        // 预设物体
        public string Props_Prefab;

        public string Props_TargetPrefab;

        public PropsType Props_Type;
	    //是增益还是减益道具
	    public PropsEffType Props_EffType;
	    // 触发组件类型
	    public PropsStyle Props_Style;

        public PropsState Props_State;
        // 是否会提示周围玩家
        public bool Props_NeedWarn;

        // 是否需要根据路点重置
        public bool Props_NeedReset;
        // 是否创建时马上释放
        public bool Props_DisImmediately;
        // 道具释放延时
        public float Props_ReleaseDelay;
        // 道具触发延时
        public float Props_TriggerDelay;
        
        // 高度
        public float Props_Hight;
        // 道具存活时间(0 - 无限时)       	    
        public float Props_ExistTime;
        // 攻击范围(主动类)(-1 - 全部道具)
        public float Props_AkDistance;

        // 受效果期间的速度
        public float Props_Speed;

        public PropsEffect Props_Effect;

        public List<PropsType> Props_Mask;

        public PropsTrack Props_TrackMode;

        /// <summary>
        /// Defaults to 1 when a config leaves it unset.
        /// </summary>
        public int GetCount = 1;
    }

    /// 道具效果描述
    [System.Serializable]
    public class PropsEffect
    {

        // 受到效果时离地高度
        public float Effect_Hight;
        // 受效果持续时间（-1 一直保持效果
        public float Effect_Duration;

        // 受效果加成(赛车普通速度的倍数)范围：（正负）
        public float Effect_SpeedRate;
        public float Effect_MaxSpeedRate;

        //PVP车被拼结束后保留的伤害
        public int Effect_PVPDamage;

        public float Effect_PwerRate;    //引擎功率
        public float Effect_No2Rate;
        public float Effect_Damage;
       
        public int Effect_AddLife;
        public int Effect_AddTime;
        public int Effect_AddGold;
        public float Effect_DestoryTime;

        /// <summary>
        /// These effect strings default to empty rather than null when unset.
        /// </summary>
        public string Effect_Ani = string.Empty;

        public string Effect_Prefab = string.Empty;
        public string Effect_Particle = string.Empty;
		

    }
}
