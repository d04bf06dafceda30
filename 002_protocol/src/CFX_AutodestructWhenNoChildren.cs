/*
 * Destroys the GameObject on any frame where it has no child transforms.
 */
using System;
using UnityEngine;

public class CFX_AutodestructWhenNoChildren : MonoBehaviour
{
	void Update()
	{
		if (transform.childCount == 0)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
    }
}
