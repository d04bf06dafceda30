/*
 * Replays a recorded race onto a car. The lazy instance lives on its own GameObject placed at
 * (10000,10000,10000). Read loads a RecordPath from a file in the data folder and stores its kart,
 * map and keyframes. Play then steps through the keyframes, applying each one's speeds, state,
 * nitro flag and rotation, and waiting each frame's Time between steps. Read must run before Play,
 * since the keyframes come only from Read.
 */
using DataStyle;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class PlayCarRace : MonoBehaviour
{
	private static PlayCarRace minstance;
    public KartInfo RaceCar;
    public RaceInfo Map;
    public List<KeyFrame> KFrameList;

    public static PlayCarRace instance
	{
		get
		{
			// Unity treats a destroyed object as equal to null, so after Delete the next access
			// builds a fresh instance.
			if(minstance ==null)
			{
				minstance = new GameObject("PlayCarRace").AddComponent<PlayCarRace>();
				minstance.transform.position = new Vector3(10000,10000,10000);
			}
			return minstance;
		}
	}
	
    public void  Play(CarControllBase car)
    {
        CarTrans = car.transform;
        StartCoroutine(UpdateKFrame(car));
    }
    IEnumerator UpdateKFrame(CarControllBase car)
    {
        foreach (var frame in KFrameList)
        {
            Debuger.Log("UpdateKFrame:"+frame.Time);
            car.SetSpeed(frame.CurSpeed.GetValue());
            car.SeTurnSpeed(frame.TurnSpeed);
            car.SetMoveSpeed(frame.MoveSpeed);
            car.ChangeCarState(frame.State);
            car.isNo2Start = frame.isNo2Start;
            // Each frame's Time is passed to the car as its offset value and is also used below as
            // the wait before the next frame.
            car.SetOffsetValue(frame.Time);
            Quaternion qua = new Quaternion();
            qua.eulerAngles = frame.Rotation.GetValue();
            CarTrans.eulerAngles = frame.Rotation.GetValue();
            Vector3 direction = frame.Postion.GetValue() - CarTrans.position;
            // A squared distance under 15, roughly 3.87 units, hands the target to the car's
            // smoothing offset; farther targets are snapped to directly.
            if (direction.sqrMagnitude < 15)
            {
                car.SetWiFiOffset(frame.Postion.GetValue(), qua);
            }
            else
            {
                CarTrans.position = frame.Postion.GetValue();
            }
            yield return new WaitForSeconds(frame.Time);
        }
    }
    public Transform CarTrans;

    public RecordPath Read()
    {
        FileStream stream = new FileStream(DataInit.DataPath + "RaltaRo.Rec", FileMode.Open);

        var save = Helper.FileStreamTo<RecordPath>(stream);
        Debuger.Log("RecordPath2=" + save.KFrames.Count);
        // The stream is closed only after deserialising succeeds; if FileStreamTo throws, it is
        // left open.
        stream.Close();
        stream.Dispose();
        RaceCar = save.RaceCar;
        Map = save.Map;
        KFrameList = save.KFrames;
        return save;
    }

    public RecordPath DownLoad()
    {
        // Returns an empty RecordPath and does not touch the stored race data.
        return new RecordPath();
    }
    public void Delete()
    {
        this.StopAllCoroutines();
        DestroyImmediate(this.gameObject);
    }

}
