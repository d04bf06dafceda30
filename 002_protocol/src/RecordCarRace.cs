/*
 * Records one race for replay. A lazily created singleton holds the car's tuning values, the race
 * settings and a growing list of keyframes. Init must run before CarInfoInit, MapInfoInit or
 * AddKeyFrame, because those write into the objects and list it allocates. SaveAndFinish waits,
 * serialises everything to a single file and then destroys the recorder, so the next access to
 * instance builds a new one.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// 管理赛车行驶记录的录像机类  设计构想
/// </summary>
public class RecordCarRace : MonoBehaviour {

    static RecordCarRace minstance;
    public KartInfo RaceCar;
    public DataStyle.RaceInfo Map;
    public List<DataStyle.KeyFrame> KFrameList;

    /// <summary>
    /// Creates a GameObject on first access and parks it at 10000 on every axis. After Delete
    /// destroys it, Unity's null check makes the next access create a fresh recorder.
    /// </summary>
    public static RecordCarRace instance
    {
        get {
            if (minstance == null)
            {
                minstance = (new GameObject("RecordCarRace")).AddComponent<RecordCarRace>();
                minstance.transform.position = new Vector3(10000, 10000, 10000);
            }
            return minstance;
        }
    }

    //录像初始化
	public void Init () {
        this.RaceCar = new KartInfo();
        this.Map = new DataStyle.RaceInfo();
        this.KFrameList = new List<DataStyle.KeyFrame>();
    }

    //初始化汽车信息
    public void CarInfoInit(CarControllBase kart)
    {
        RaceCar.ID = kart.CarID;
        RaceCar.Mass = kart.Mass;
        RaceCar.PowerRating = kart.PowerRating;
        RaceCar.MaxSpeed = kart.MaxSpeed;
        RaceCar.MaxNo2Capacity = kart.MaxNo2Capacity;
        RaceCar.GetNo2Speed = kart.GetNo2Speed;
        RaceCar.CostNo2Speed = kart.CostNo2Speed;
        RaceCar.Gravity = kart.Gravity;
        RaceCar.SideMoveDrag = kart.SideMoveDrag;
        RaceCar.FowardMoveDrag = kart.FowardMoveDrag;
        RaceCar.TurnDragKey = kart.TurnDragKey;
        RaceCar.No2SideDragKey = kart.No2SideDragKey;
        RaceCar.RotaRadius = kart.RotaRadius;
        RaceCar.DriftRotaRadius = kart.DriftRotaRadius;
        RaceCar.DriftFrontKey = kart.DriftFrontKey;
        RaceCar.DriftSideKey = kart.DriftSideKey;
        RaceCar.MinSpeedDriftKey = kart.MinSpeedDriftKey;
    }

    //初始化地图信息
    public void MapInfoInit()
    {
        Map.MapID = RaceMain.instance.MapID;
        Map.AICarCount = RaceMain.instance.AICarCount;
        Map.PlayerCarID = RaceMain.instance.PlayerCarID;
        Map.LapCount = RaceMain.instance.LapCount;
        Map.TimeLimit = RaceMain.instance.RaceTimeLimit;
        Map.RaceTypeMode = RaceMain.instance.RaceTypeMode;
        Map.PlayerControllMode = RaceMain.instance.PlayerControllMode;
    }

    //添加关键帧
    public void AddKeyFrame(float time,int State,Vector3 curspeed,Vector3 postion, Vector3 rotation, float mTurnSpeed, float mMoveSpeed, bool isNo2Start)
    {
        KFrameList.Add(new DataStyle.KeyFrame(time, State, curspeed, postion, rotation, mTurnSpeed, mMoveSpeed,isNo2Start));
    }

    //添加轨迹动作
    public void AddAction(float time,DataStyle.DriveAction ac,float percent = 1)
    {

    }
    //保存录像数据
    public void SaveAndFinish()
    {
        StartCoroutine(DelaySave());
    }
    /// <summary>
    /// Waits one second before saving, then yields once more before destroying the recorder.
    /// </summary>
    private IEnumerator DelaySave()
    {
        yield return new WaitForSeconds(1.0f);
        Save();

        yield return 1;
        Delete();
    }

    public bool Save()
    {
        DataStyle.RecordPath record = new DataStyle.RecordPath(RaceCar, Map, KFrameList);
        Debuger.Log("RecordPath="+record.KFrames.Count);
        // FileMode.Create overwrites any earlier recording at the same path, so only the latest
        // race is kept.
        System.IO.FileStream fs = new System.IO.FileStream(DataInit.DataPath + "RaltaRo.Rec", System.IO.FileMode.Create);       
        fs = Helper.ToFileStream<DataStyle.RecordPath>(record, fs);
        fs.Close();
        fs.Dispose();
        return true;
    }


    public void UpLoad()
    {

    }
    public void Delete()
    {
        // Stops coroutines before destroying, including the running DelaySave, since Delete is its
        // last step.
        StopAllCoroutines();
        Destroy(gameObject);
    }


}
