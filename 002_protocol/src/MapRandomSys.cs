using System.Collections.Generic;
using UnityEngine;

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
