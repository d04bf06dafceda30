/*
 * Loads prop prefabs by name from Resources under GameDefine.PROPS_PATH and caches them, reached
 * through a lazily found singleton. The first request for a name loads and stores it, and later
 * requests return the stored object.
 */
using UnityEngine;
using System.Collections.Generic;

public class PropsSelect : MonoBehaviour {
    static PropsSelect sInstance;
    public static PropsSelect instance
    {
        get
        {
            if (sInstance == null)
            {
                // This runs only when the property is read before Start has set the instance; it
                // needs a scene object named exactly PropsSelect.
                sInstance = GameObject.Find("PropsSelect").GetComponent<PropsSelect>();
            }
            return sInstance;
        }   
    }

    public Dictionary<string, GameObject> PropsPrefabDic;

    void Start()
    {
        sInstance = this;
    }

    public GameObject GetPropsPrefab(string name)
    {
        if (PropsPrefabDic == null)
        {
            PropsPrefabDic = new Dictionary<string, GameObject>();
        }

        if (PropsPrefabDic.ContainsKey(name))
        {
            return PropsPrefabDic[name];
        }

        GameObject mObject = Resources.Load(GameDefine.PROPS_PATH + name) as GameObject;
        // A failed load is stored as null too, so later requests for that name return null without
        // loading again.
        PropsPrefabDic.Add(name, mObject);

        return mObject;
    }
}
