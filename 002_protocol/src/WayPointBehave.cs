/*
 * Scene marker for one track waypoint. Signed offsets along its local right axis give the left and
 * right edges, the centre-line point and the drift point. Init copies the object's name and
 * inspector values into a new DataStyle.WayPoint. Start snaps the marker toward the ground and
 * appends each NextWayPoint's CurWayPoint to its Next list, so which objects get linked depends on
 * Init having run beforehand. Each Init starts a fresh WayPoint with a new Next list, so links
 * added in an earlier Start are not carried into it.
 */
using UnityEngine;
using System.Collections.Generic;



public class WayPointBehave : MonoBehaviour {
	public float LinePos = 0;
	/// <summary>
	/// LeftSide is subtracted along the right axis, so a positive value lies to the left, while the
	/// other three offsets are added.
	/// </summary>
	public float LeftSide = 10;
	public float RightSide = 10;
	public float DriftSide = 0;
	public DataStyle.WayPointStyle Type = DataStyle.WayPointStyle.Normal;
	public List<WayPointBehave> NextWayPoint;
	public DataStyle.WayPoint CurWayPoint;
	public Transform SelfTF{
		get{
			return transform;
		}
	}


	public Vector3 LeftPos{
		get {
			return transform.position - transform.right*LeftSide;
		}
	}
	public Vector3 RightPos{
		get {
			return transform.position + transform.right*RightSide;
		}
	}

	public Vector3 CLinePos{
		get {
			return transform.position + transform.right*LinePos;
		}
	}

	public Vector3 DriftPos{
		get {
			return transform.position + transform.right*DriftSide;
		}
	}

	public void Start(){
		RaycastHit ray;
		// Casts 6 units straight down. On a hit the marker moves to sit 1 unit above the ground,
		// e.g. a hit at 4 moves it down 3, and with no hit it stays where it is.
		if(Physics.Raycast(SelfTF.position,-SelfTF.up,out ray,6.0f))
		{
			SelfTF.Translate(-SelfTF.up * (ray.distance-1),Space.World);
		}

		if (CurWayPoint.Next == null)
			CurWayPoint.Next = new List<DataStyle.WayPoint>();
		foreach(WayPointBehave wp in NextWayPoint)
		{
			CurWayPoint.Next.Add(wp.CurWayPoint);
		}
	}

	public void Init(){

		CurWayPoint = new DataStyle.WayPoint();
		// The name must start with an integer before an underscore, e.g. "12_corner" gives 12;
		// otherwise int.Parse throws.
		CurWayPoint.id = int.Parse(name.Split('_')[0]);
		CurWayPoint.WPTF = this.transform;
		CurWayPoint.WPtype = Type;
		CurWayPoint.LeftLength = LeftSide;
		CurWayPoint.RightLength = RightSide;
		CurWayPoint.LinePos= LinePos;
		CurWayPoint.DriftLength = DriftSide;
		if (CurWayPoint.Next == null)
			CurWayPoint.Next = new List<DataStyle.WayPoint>();

	}
	
	public DataStyle.WayPoint GetWayPointInfo(){
		Init();
		return CurWayPoint;
	}
	/// <summary>
	/// Draws an icon for the type and icons for both edges, with red edge lines. It also draws
	/// yellow centre-line links and green origin links to each non-null next waypoint, plus a drift
	/// icon when DriftSide is non-zero.
	/// </summary>
	void OnDrawGizmos(){
		switch (this.Type) {
			case DataStyle.WayPointStyle.Normal:
				Gizmos.DrawIcon(transform.position, "Normal.png");
				break;
			case DataStyle.WayPointStyle.EndDrift:
				Gizmos.DrawIcon(transform.position, "EndDrift.png");
				break;
			case DataStyle.WayPointStyle.StartDrift:
				Gizmos.DrawIcon(transform.position, "StartDrift.png");
				break;
			case DataStyle.WayPointStyle.StartFinish:
				Gizmos.DrawIcon(transform.position, "StartFinish.png");
				break;
			case DataStyle.WayPointStyle.StartNo2:
				Gizmos.DrawIcon(transform.position, "StartNo2.png");
				break;
			case DataStyle.WayPointStyle.EndDriftStartNo2:
				Gizmos.DrawIcon(transform.position, "EndDriftStartNo2.png");
				break;
			case DataStyle.WayPointStyle.Force:
				Gizmos.DrawIcon(transform.position, "Force.png");
				break;
			case DataStyle.WayPointStyle.DriftLeft:
				Gizmos.DrawIcon(transform.position, "DriftLeft.png");
				break;
			case DataStyle.WayPointStyle.DriftRight:
				Gizmos.DrawIcon(transform.position, "DriftRight.png");
				break;
		}

		Gizmos.DrawIcon(RightPos, "RightSide.png");
		Gizmos.DrawIcon(LeftPos, "LeftSide.png");
		Gizmos.color = Color.red;
		Gizmos.DrawLine(transform.position, LeftPos);
		Gizmos.DrawLine(transform.position, RightPos);
		
		if(NextWayPoint!=null && NextWayPoint.Count > 0)
		{
			foreach(WayPointBehave wp in NextWayPoint)
			{
				if(wp != null)
				{
					Gizmos.color = Color.yellow;
					Gizmos.DrawLine(CLinePos, wp.CLinePos);
					Gizmos.color = Color.green;
					Gizmos.DrawLine(SelfTF.position, wp.SelfTF.position);
				}
			}
		}
		if (DriftSide != 0) {
			Gizmos.DrawIcon(DriftPos, "drift.png");
		}
	}
}
