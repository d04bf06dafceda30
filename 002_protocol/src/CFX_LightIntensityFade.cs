/*
 * Keeps the required Light off for delay seconds, then lerps its intensity from the value read in
 * Start to finalIntensity over duration seconds, optionally destroying the GameObject afterwards.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(Light))]
public class CFX_LightIntensityFade : MonoBehaviour
{
	public float delay;

	public float finalIntensity;

	public float duration = 1f;

	private float baseIntensity;

	public bool autodestruct;

	private float lifetime;

	private void Start()
	{
		baseIntensity = base.light.intensity;
		if (delay > 0f)
		{
			base.light.enabled = false;
		}
	}

	private void Update()
	{
		if (delay > 0f)
		{
			delay -= Time.deltaTime;
			if (delay <= 0f)
			{
				base.light.enabled = true;
			}
		}
		else if (lifetime / duration < 1f)
		{
			// With duration 2 and lifetime 1, t is 0.5, which gives the midpoint intensity.
			base.light.intensity = Mathf.Lerp(baseIntensity, finalIntensity, lifetime / duration);
			lifetime += Time.deltaTime;
		}
		else if (autodestruct)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
