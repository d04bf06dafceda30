/*
 * Keeps, for each of four wheels, the index that Skidmarks.AddSkidMark last returned and passes it
 * back on the next call, so successive marks for a wheel are linked. The -1 value, set at start
 * and by the End methods, makes the next AddSkidMark call receive -1 instead of the previous
 * index, which separates the new trail from the old one.
 */
using UnityEngine;

/// <summary>
/// 赛车漂移刹车痕迹控制
/// </summary>
public class SkidMarkControll : MonoBehaviour {

    public Skidmarks FRSkidMarks;
    public Skidmarks FLSkidMarks;
    public Skidmarks BRSkidMarks;
    public Skidmarks BLSkidMarks;

    private int FRlastSkid = -1;
    private int FLlastSkid = -1;
    private int BRlastSkid = -1;
    private int BLlastSkid = -1;
	void Start () {
		
	}
    /// <summary>
    /// Each wheel uses its own Skidmarks component and its own last index, so trails from different
    /// wheels never join.
    /// </summary>
    public void SHowSkidMark(Wheel wheel,Vector3 pos,Vector3 normal,float force)
    {     
        switch (wheel)
        {
            case Wheel.BackLeft:
                BLlastSkid = BLSkidMarks.AddSkidMark(pos, normal, force, BLlastSkid);
                break;
            case Wheel.BackRight:
                BRlastSkid = BRSkidMarks.AddSkidMark(pos, normal, force, BRlastSkid);
                break;
            case Wheel.FrontLeft:
                FLlastSkid = FLSkidMarks.AddSkidMark(pos, normal, force, FLlastSkid);
                break;
            case Wheel.FrontRight:
                FRlastSkid = FRSkidMarks.AddSkidMark(pos, normal, force, FRlastSkid);
                break;
        }
    }
    public void EndSkidMark(Wheel wheel)
    {
        switch (wheel)
        {
            case Wheel.BackLeft:
                BLlastSkid = -1;
                break;
            case Wheel.BackRight:
                BRlastSkid = -1;
                break;
            case Wheel.FrontLeft:
                FLlastSkid = -1;
                break;
            case Wheel.FrontRight:
                FRlastSkid = -1;
                break;
        }
    }
    /// <summary>
    /// Resets all four indices at once. The drift code uses this when the drift stops or is too
    /// tight.
    /// </summary>
    public void EndAllSkidMark()
    {
        FRlastSkid = -1;
        FLlastSkid = -1;
        BRlastSkid = -1;
        BLlastSkid = -1;
    }
}
