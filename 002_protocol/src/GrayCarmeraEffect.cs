/*
 * Drives the _GrayLevel and _WhiteLevel floats of curMaterial. SmoothToGray eases the gray level
 * toward a target clamped to 0..1 in a coroutine over about costTime seconds, and ToNormal sets it
 * back to 0.
 */
using UnityEngine;
using System.Collections;
[ExecuteInEditMode]
public class GrayCarmeraEffect : MonoBehaviour {
	public Shader mShader;
	public Material curMaterial;

	public float GrayLevel
	{
		get{return curMaterial.GetFloat("_GrayLevel");}
		set{curMaterial.SetFloat("_GrayLevel", value);}
	}

	public float WhiteLevel
	{
		get{return curMaterial.GetFloat("_WhiteLevel");}
		set{curMaterial.SetFloat("_WhiteLevel", value);}
	}

	public void SmoothToGray(float grayLevel,float costTime)
	{
		grayLevel = Mathf.Clamp01(grayLevel);
		StartCoroutine(graying(grayLevel,costTime));
	}

	IEnumerator graying(float grayLevel,float costTime)
	{
		float time = costTime;
		while(time >=0)
		{
			// Each frame closes a share of the remaining gap that grows toward 1 as time runs
			// down.
			GrayLevel += (grayLevel-GrayLevel)*(1 - time/costTime);
			time -= Time.deltaTime;
			yield return new WaitForEndOfFrame();
		}
	}

	public void ToNormal()
	{
		GrayLevel = 0;
	}
}
