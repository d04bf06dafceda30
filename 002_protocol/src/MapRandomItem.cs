/*
 * Shapes a skinned track piece from config and keeps its MeshCollider matching. Init places the
 * piece, creates the collider mesh and applies shape 0. SetShape applies bone rotations, then
 * bakes the posed mesh into the collider. InitWayPoints exports this piece's waypoints into a
 * shared dictionary.
 */
using System.Collections.Generic;
using UnityEngine;

public class MapRandomItem : MonoBehaviour
{
	public SkinnedMeshRenderer mRenderer;

	public MeshCollider mCollider;

	public Mesh CurColliderMesh;

	public Transform SelfTF;

	public Transform Head;

	public Transform Tail;

	public List<Transform> trackBones;

	public List<WayPointBehave> wayPoints;

	public void Init(int i = 0)
	{
		this.SelfTF = base.transform;
		// Each index i is placed 1000 units lower, e.g. i = 2 puts the piece at y = -2000.
		this.SelfTF.position = new Vector3(0f, (float)(-(float)i * 1000), 0f);
		this.SelfTF.rotation = Quaternion.identity;
		this.CurColliderMesh = new Mesh();
		this.CurColliderMesh.name = base.name + "randomMesh";
		this.SetShape(0);
	}

	public void SetShape(int id)
	{
		RandomTrackInfo randomTrackInfo = MapConfig.RandomTrackDict[id];
		int num = 0;
		foreach (Vector3 current in randomTrackInfo.BoneRotas)
		{
			// Rotations are matched to bones by position, so trackBones needs at least as many
			// entries as BoneRotas.
			this.trackBones[num].localEulerAngles = current;
			num++;
		}
		this.ColliderUpdate();
	}

	public void LogShape()
	{
		string text = string.Empty;
		foreach (Transform current in this.trackBones)
		{
			text = string.Concat(new object[]
			{
				text,
				current.localEulerAngles.x,
				",",
				current.localEulerAngles.y,
				",",
				current.localEulerAngles.z,
				"|"
			});
		}
		if (text.Length > 0)
		{
			// Drops the trailing "|" left by the loop.
			text = text.Remove(text.Length - 1);
		}
		Debuger.Log(base.name + "=" + text);
	}

	private void ColliderUpdate()
	{
		// BakeMesh captures the current skinned pose, so the collider follows the rotations
		// SetShape just applied.
		this.mRenderer.BakeMesh(this.CurColliderMesh);
		this.mCollider.sharedMesh = this.CurColliderMesh;
		this.mCollider.convex = false;
	}

	public void InitWayPoints(ref Dictionary<int, List<DataStyle.WayPoint>> dic)
	{
		foreach (WayPointBehave current in this.wayPoints)
		{
			List<DataStyle.WayPoint> list = new List<DataStyle.WayPoint>();
			list.Add(current.GetWayPointInfo());
			// Each waypoint becomes a one-element list keyed by its id; an id already in dic makes
			// Add throw.
			dic.Add(list[0].id, list);
		}
	}
}
