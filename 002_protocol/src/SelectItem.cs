/*
 * Empty touch handlers that selectable scene objects override.
 */
using UnityEngine;

public class SelectItem : MonoBehaviour {
	
	public virtual void OnTouch()
	{
		
	}
	
	public virtual void OnDoubleTouch()
	{
		
	}
}
