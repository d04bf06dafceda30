/*
 * Destroys the GameObject once its ParticleSystem and child systems stop being alive.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(ParticleSystem))]
public class CFX_AutoDestructShuriken : MonoBehaviour
{
	void Update()
	{
		if (!particleSystem.IsAlive(true))
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
