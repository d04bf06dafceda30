/*
 * Builds the UI in two stages. Awake instantiates every prefab under the UI_INSTANCE resource path
 * as a child of this object and logs the load and instantiate times. The static LoadInGameUI
 * coroutine later does the same for the in-game prefabs, once in-game data has loaded, and then
 * marks the login manager as done loading.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

public class UIManagerInit : MonoBehaviour {

    public static Transform mUIParentTransform;
    private static UIManagerInit sInstance;

    public static UIManagerInit instance
    {
        get
        {
            if (sInstance == null)
            {
                // Looked up by the object name Panel1. If no such object exists, Find returns null
                // and GetComponent throws.
                sInstance = GameObject.Find("Panel1").GetComponent<UIManagerInit>();
            }
            return sInstance;
        }
    }

    private void Awake() {
        // Kept static so that the static LoadInGameUI can parent its objects under this transform.
        mUIParentTransform = transform;

		TimeSpan t = new TimeSpan(System.DateTime.Now.Ticks);
        GameObject[] gos = Resources.LoadAll<GameObject>(GameDefine.UI_INSTANCE);
        TimeSpan t2 = new TimeSpan(System.DateTime.Now.Ticks);
		// Duration is the elapsed time of LoadAll alone, measured from DateTime ticks.
		TimeSpan ts2 = t2.Subtract(t).Duration();
		Debuger.Log("LoadUI loadall:" + ts2.TotalMilliseconds.ToString());
		
        for (int i = 0; i < gos.Length; i++)
        {
            GameObject go = (GameObject)GameObject.Instantiate(gos[i]);
            go.transform.parent = mUIParentTransform;
            go.transform.localPosition = Vector3.zero;
        }

        // Runs after instantiation, so only assets that the new objects no longer reference are
        // released.
        Resources.UnloadUnusedAssets();

        TimeSpan t3 = new TimeSpan(System.DateTime.Now.Ticks);
        TimeSpan ts3 = t3.Subtract(t2).Duration();
        Debuger.Log("LoadUI instantiate :" + ts3.TotalMilliseconds.ToString());
    }

    public static IEnumerator LoadInGameUI() {
        Debuger.Log("LoadInGameUI waiting...");

        while (true)
        {
            yield return new WaitForEndOfFrame();
            // Checks the flag once per frame until it is set, then continues.
            if (DataInit.InGameDataLoaded)
                break;
        }
        
        Debuger.Log("LoadInGameUI begin loading...");
        

        GameObject[] gos = Resources.LoadAll<GameObject>(GameDefine.UI_INSTANCE_INGAME);

        yield return new WaitForEndOfFrame();

        for (int i = 0; i < gos.Length; i++)
        {
            GameObject go = (GameObject)GameObject.Instantiate(gos[i]);
            go.transform.parent = mUIParentTransform;
            go.transform.localPosition = Vector3.zero;
        }

        Resources.UnloadUnusedAssets();

        // Cleared after use, so a second run would place its objects at the scene root.
        mUIParentTransform = null;
        UIModuleManager.GetLoginUIManager().mInGameDataLoading = false;
        UIModuleManager.GetLoginUIManager().mInGameDataLoaded = true;

        Debuger.Log("LoadInGameUI end.");
    }
}
