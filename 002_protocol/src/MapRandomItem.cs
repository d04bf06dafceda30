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
			text = text.Remove(text.Length - 1);
		}
		Debuger.Log(base.name + "=" + text);
	}

	private void ColliderUpdate()
	{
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
			dic.Add(list[0].id, list);
		}
	}
}

/// <summary>
/// The endless track (root of the RandomMap prefab). Its MapRandomItem pieces are laid end to end,
/// each piece's Head on the Tail of the one before, in child order; their waypoints make one lap.
/// When the player reaches the next piece, the piece just left gets a new random shape and is moved
/// to the far end, so the track never runs out.
/// </summary>
public class MapRandomSys : MonoBehaviour
{
    private List<MapRandomItem> mItems = new List<MapRandomItem>();
    //轨迹点ID所在的赛道块
    private Dictionary<int, int> mWayPointItem = new Dictionary<int, int>();
    //玩家所在的赛道块
    private int mCurItem;
    //最远端的赛道块
    private int mLastItem;

    /// <summary>
    /// Lays the pieces out again from the start: the first keeps the straight shape, the others get
    /// random ones.
    /// </summary>
    public void Init()
    {
        mItems.Clear();
        mItems.AddRange(GetComponentsInChildren<MapRandomItem>(true));
        for (int i = 0; i < mItems.Count; i++)
        {
            mItems[i].Init(i);
            if (i > 0)
            {
                mItems[i].SetShape(RandomShapeID());
                JoinToTail(mItems[i], mItems[i - 1]);
            }
        }
        mCurItem = 0;
        mLastItem = mItems.Count - 1;
    }

    public void WayPointsInit(out Dictionary<int, List<DataStyle.WayPoint>> dic)
    {
        dic = new Dictionary<int, List<DataStyle.WayPoint>>();
        mWayPointItem.Clear();
        for (int i = 0; i < mItems.Count; i++)
        {
            mItems[i].InitWayPoints(ref dic);
            foreach (WayPointBehave wp in mItems[i].wayPoints)
            {
                mWayPointItem[wp.CurWayPoint.id] = i;
            }
        }
    }

    /// <summary>
    /// Called for each waypoint the player reaches; only entering the next piece moves a piece.
    /// </summary>
    public void CheckNextTrack(int id)
    {
        int item;
        if (!mWayPointItem.TryGetValue(id, out item) || item != (mCurItem + 1) % mItems.Count)
        {
            return;
        }
        int left = mCurItem;
        mCurItem = item;
        mItems[left].SetShape(RandomShapeID());
        JoinToTail(mItems[left], mItems[mLastItem]);
        mLastItem = left;
    }

    /// <summary>
    /// Turns and moves the piece so that its Head lies on the other piece's Tail.
    /// </summary>
    private void JoinToTail(MapRandomItem item, MapRandomItem last)
    {
        Quaternion headRota = Quaternion.Inverse(item.SelfTF.rotation) * item.Head.rotation;
        item.SelfTF.rotation = last.Tail.rotation * Quaternion.Inverse(headRota);
        item.SelfTF.position += last.Tail.position - item.Head.position;
    }

    private int RandomShapeID()
    {
        List<int> ids = new List<int>(MapConfig.RandomTrackDict.Keys);
        return ids[Random.Range(0, ids.Count)];
    }
}
