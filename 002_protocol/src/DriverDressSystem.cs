/*
 * Attaches dress prefabs to named transforms of the driver model. Start caches every transform
 * under the driver once. Each requested ID gets its own coroutine, which waits until the end of
 * the frame, finds the transform named by the config's Parent, destroys what already hangs under
 * it and creates the prefab there with the configured offsets. ID 0 instead destroys every dress
 * added so far.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DriverDressSystem : MonoBehaviour 
{
	public Transform DriverTF;
	public List<Transform> TFDriverList;
	
	
	public List<GameObject> AddedDressGO;
	
	void Start()
	{
		AddedDressGO = new List<GameObject>();
        DriverTF = transform;
        TFDriverList = Helper.GetAllTransforms(DriverTF, true);
	}
	
	
	public void AddOneDress(int dressid)
	{
		StartCoroutine(addOneDress(dressid));
	}
	
	public void AddAllDress(List<int> Desses)
	{
		foreach (int id in Desses) {
			StartCoroutine(addOneDress(id));
		}
	}
	
	IEnumerator addOneDress(int dessID)
	{
		yield return new WaitForEndOfFrame();
		
		if(dessID == 0)
		{
			foreach (GameObject go in AddedDressGO) 
			{
				UnityEngine.Object.Destroy(go);
			}
			AddedDressGO.Clear();
			yield break;
		}
		
		// The dictionary indexer throws for an ID that has no dress entry.
		DriverDressInfo info = GoodsConfig.DriverDressInfoDic[dessID];
		foreach (Transform tf in TFDriverList)
        {
			if(tf.name == info.Parent)
			{
				if(tf.childCount>0)
				{
                    Transform[] children = tf.GetComponentsInChildren<Transform>();
					foreach (Transform c in children) 
					{
						// GetComponentsInChildren includes tf itself, and the name check keeps it
						// from being destroyed.
						if(c.name!=tf.name)UnityEngine.Object.Destroy(c.gameObject);
					}
					// Destroy is deferred, so waiting a frame lets the old children go before the
					// new dress is attached.
					yield return new WaitForEndOfFrame();
				}
				
				Transform gtf = Helper.NewGameObject(GameDefine.DRIVER_DRESS_PATH+info.Prefab).
                    GetComponent<Transform>();
				gtf.parent        = tf;
				gtf.localPosition = info.Position;
				gtf.localEulerAngles  = info.Angel;
				gtf.localScale    = info.Scale;
				gtf.gameObject.layer = tf.gameObject.layer;
				AddedDressGO.Add(gtf.gameObject);
                // Only the first transform with a matching name receives the dress.
                break;
			}
        }
		
		
	}
}
