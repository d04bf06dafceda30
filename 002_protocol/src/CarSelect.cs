/*
 * Loads kart prefabs, driver prefabs and wallpaper texture pairs from Resources and caches each
 * one under its numeric ID. Each getter creates its dictionary on first use and returns the cached
 * entry when it exists. Otherwise it builds a resource path from a config lookup and loads it.
 * When the load fails, it logs a warning and retries once with the matching default ID. Failed IDs
 * are never cached, so a missing asset is looked up again on every call.
 */
using UnityEngine;
using System.Collections.Generic;

public class CarSelect : MonoBehaviour
{
    public Dictionary<int, GameObject> Cars;

    public Dictionary<int, GameObject> Drivers;

    public Dictionary<int, Texture2D[]> WallPapers;

    public GameObject GetCar(int ID)
    {
		if (Cars==null)
        {
            Cars = new Dictionary<int, GameObject>();
        }
		if (Cars.ContainsKey(ID))
		{
			return Cars[ID];
		}		
		// The Resources path is the kart folder constant plus the prefab name from the kart
		// description for this ID.
		GameObject asset = Resources.Load(GameDefine.KART_PATH + KartConfig.GetKartDescribeInfo(ID).Prefab) as GameObject;
		if (asset == null)
		{
			Debuger.LogWarning(ID + "号车没有！");            
			// If the default kart itself is missing this returns null; otherwise the single
			// recursive call resolves the default, which caches under the default ID only.
			return ID == GameDefine.Default_Kart ? null : GetCar(GameDefine.Default_Kart);
		}
		// The layer change is applied to the loaded prefab asset itself before caching, so every
		// later instance starts on the PlayerCar layer.
		Helper.ChangeLayer(asset.transform,LayerMask.NameToLayer("PlayerCar"));
		Cars.Add(ID, asset);
		return asset;
    }

    public int CarCount
    {
        get
        {
            // Counts the configured kart descriptions, not the prefabs cached so far.
            return KartConfig.KartDescribeDic.Count;
        }
    }

    public GameObject GetDriver(int ID)
    {
        Debuger.Log("获取 " + ID + "号角色");
        if (Drivers==null )
        {
            Drivers = new Dictionary<int, GameObject>();
        }
        if (Drivers.ContainsKey(ID))
        {
            return Drivers[ID];
        }
		GameObject asset = Resources.Load(GameDefine.DRIVER_PATH + GoodsConfig.RaceRoleInfoDic[ID].RolePrefab) as GameObject;
        if (asset == null)
        {
            Debuger.LogWarning(ID + "号角色没有！");
            // Same fallback rule as karts: null when the default role fails, otherwise one retry
            // with the default role ID.
            return ID == GameDefine.Default_RacingRole ? null : GetDriver(GameDefine.Default_RacingRole);
        }
        Drivers.Add(ID, asset);        
        return asset;
    }

    public Texture2D[] GetWallPaper(int ID)
    {
        Debuger.Log("获取 " + ID + "号壁纸");
        if (WallPapers == null)
        {
            WallPapers = new Dictionary<int, Texture2D[]>();
        }
        if (WallPapers.ContainsKey(ID))
        {
            return WallPapers[ID];
        }
        // Index 0 holds the wall texture and index 1 the bottom texture; both must load or the
        // pair is rejected.
        Texture2D[] wallPaper = new Texture2D[2];
        wallPaper[0] =  Resources.Load(GameDefine.WALLPAPER_PATH + GoodsConfig.GetWallPaperInfo(ID).WallName) as Texture2D;
        wallPaper[1] = Resources.Load(GameDefine.WALLPAPER_PATH + GoodsConfig.GetWallPaperInfo(ID).BottomName) as Texture2D;

        if (wallPaper[0] == null || wallPaper[1] == null)
        {
            Debuger.LogWarning(ID + "壁纸读取错误！");
            return ID == GameDefine.Default_WallPaper ? null : GetWallPaper(GameDefine.Default_WallPaper);
        }
        WallPapers.Add(ID, wallPaper);
        return wallPaper;
    }
}
