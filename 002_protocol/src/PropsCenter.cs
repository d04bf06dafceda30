/*
 * Keeps static prop state for the whole app. This includes the fixed type lists for normal races,
 * PVP and boss fights, the list of types allowed in the current mode, and a registry of live
 * PropsManager instances keyed by an incrementing ID. ReleaseProps builds a manager from a cached
 * prefab, registers it to get its ID and puts it in the released state. Clear empties the
 * registry.
 */
using UnityEngine;
using System.Collections.Generic;
using Props;
using System;

#region Central Controller

public static class PropsCenter
{
	// 所有道具管理器
	public static Dictionary<int, PropsManager> MapPropsDic = new Dictionary<int, PropsManager>();
    // 所有道具类型
    public static List<PropsType> NormalPropsTypes = new List<PropsType>() 
    { 
        PropsType.ProtectiveCover, PropsType.Banana, PropsType.No2, PropsType.MultipleNo2, PropsType.UFO,  
        PropsType.Missile, PropsType.ICBM, PropsType.Bomb, PropsType.Lightning, PropsType.BlackOilBomb,PropsType.Boomerang 
    };

    /// <summary>
    /// DelayAttack picks from this list uniformly. The damage lookup indexes PropsInfoDic directly,
    /// so each entry needs a config entry.
    /// </summary>
    public static List<PropsType> PVPUsePropsTypes = new List<PropsType>() 
    { 
        PropsType.Banana, PropsType.Bomb, PropsType.Lightning, PropsType.ICBM ,PropsType.Missile
    };

    public static List<PropsType> FightBossUseTypes = new List<PropsType>() 
    { 
       PropsType.Missile, PropsType.ICBM 
    };

    public static List<PropsType> PropsTypes = new List<PropsType>();

    public static float creatDelay = 10.0f;
	// 每个道具带有ID标识, 用于防止拾取时重复拾取 
	public static int propsID = 0;
    // 背包中道具信息展示时间
    public static float PropsGetShowTime = 0.5f;

    private static GameObject PropsObj;

    /*初始化出现的道具配置表*/
    public static void MaskTypesInit(List<PropsType> maskList)
    {
        PropsTypes.Clear();
        // The result follows the dictionary's key order, and mask types without a config entry are
        // dropped.
        foreach (var type in PropsConfig.PropsInfoDic.Keys)
        {
            if (maskList.Contains(type))
            {
                PropsTypes.Add(type);
            }
        }
    }

    public static void UseTypesInit(List<PropsType> useList)
    {
        // Unlike MaskTypesInit, this copies useList as given, including duplicates and
        // unconfigured types.
        PropsTypes.Clear();
        foreach (var type in useList)
        {
            PropsTypes.Add(type);
        }
    }

	/* 清理所有道具 */
    public static void Clear()
    {
        MapPropsDic.Clear();
        // IDs restart from a random value below PropsTypes.Count; when PropsTypes is empty,
        // Random.Range(0, 0) gives 0.
        propsID = UnityEngine.Random.Range(0, PropsTypes.Count);
    }

	/* 将道具加入中心 */
    public static int AddProps(PropsManager pm)
    {
        // Dictionary.Add throws if the ID is already registered. The post-increment returns the ID
        // just used: with propsID 4 the manager is stored and returned as 4, and the next one gets
        // 5.
        MapPropsDic.Add(propsID, pm);
        return propsID++;
    }

    /// 施放道具时调用
    /// offset      ：路点偏移量
    /// maxoffset   ：最大路点偏移量
    public static void ReleaseProps(PropsInfo info,BaseControllCar controllcar, int offset = 0, int maxoffset = 3, float power = 1, float range = 1)
    {
        if (PropsObj == null)
        {
            // The template is loaded once and cached in PropsObj, and each release instantiates a
            // copy.
            PropsObj = Helper.LoadObject("PropsPrefab/PropsItem", false);
        }
        PropsManager PropsManager = (GameObject.Instantiate(PropsObj) as GameObject).GetComponent<PropsManager>();
        // 威力
        PropsManager.Power = power;
        //范围
        PropsManager.Range = range;
		// 生成道具管理器
		PropsManager.Init(PropsCenter.AddProps(PropsManager));

        PropsManager.OffsetWayPoint = offset;
        PropsManager.MaxOffset = maxoffset;
        // Activation runs only after power, range, ID and offsets are set, and RELEASED is set
        // last.
        PropsManager.BeActivation(info, controllcar);
        PropsManager.ChangState(PropsState.RELEASED);
    }
}
#endregion
