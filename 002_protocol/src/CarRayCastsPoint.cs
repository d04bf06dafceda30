/*
 * Draws a small green cube gizmo at Point, falling back to this object's transform.
 */
using UnityEngine;

public class CarRayCastsPoint : MonoBehaviour
{	
	public Transform Point;   // 不需要指定 默认为物体本身
	

	public void OnDrawGizmos()
	{
		if(Point==null) Point = transform;
		
		Gizmos.color = Color.green;
		Gizmos.DrawCube(Point.position, Vector3.one * 0.05f);
	}

}
