/*
 * Drives four AudioSources on a car: engine, drift, nitro and one-shot event sounds. Init must run
 * first, because it assigns default clips and SelfGO, which every play method reads. The engine,
 * drift and nitro methods remember the last requested sound type, swap the clip only when that
 * type changes, and restart playback when the same type is requested after it stopped. Passing
 * None stops that source. Engine and drift requests also share one 0.1 s timestamp. StopAll sets
 * canPlay false, which blocks every play method until PlayAll is called.
 */
using UnityEngine;

public class CarSoundSys : MonoBehaviour
{
    #region CarAudioSource

    public AudioSource CarEngineSound;    //车引擎声音
    public AudioSource CarDriftSound;     //车漂移声音
    public AudioSource CarNo2Sound;       //氮气声音
	public AudioSource EventSound;	  //表演音效

    #endregion

    #region Audioinformation

    public GameObject SelfGO;
    /// <summary>
    /// Time of the last accepted engine or drift request; both methods read and write it, so a call
    /// to either within 0.1 s of the last accepted one returns early.
    /// </summary>
    private float lastSoundTime;
    public bool canPlay = true;

	//引擎声音状态
	public DataStyle.SoundType curEngineSound = DataStyle.SoundType.None;
	//漂移声音状态
	private DataStyle.SoundType curDriftSound = DataStyle.SoundType.None;
	//氮气声音状态
	private DataStyle.SoundType curNo2Sound = DataStyle.SoundType.None;

    // Use this for initialization
    public void Init()
    {
        CarEngineSound.clip = MusicManager.GetSound(DataStyle.SoundType.Sound_idle);
        CarDriftSound.clip = MusicManager.GetSound(DataStyle.SoundType.Sound_drifting);
        CarNo2Sound.clip = MusicManager.GetSound(DataStyle.SoundType.Sound_air_injection);
        EventSound.clip = MusicManager.GetSound(DataStyle.SoundType.Sound_collision);
        SelfGO = gameObject;
    }
    //设置速度感应声音
    public void SetCarSoundPitch(float p)
    {
        CarEngineSound.pitch = p;
        CarDriftSound.pitch = p;
        CarEngineSound.pitch = p;
    }
    
    //播放引擎声音
	public void PlayEngineSound(DataStyle.SoundType sound)
	{
        // Requests for an inactive car are ignored, including None, so an inactive car's sources
        // are not stopped here.
        if (!SelfGO.activeInHierarchy)
            return;

		//无声音状态 停止声音
		if (sound == DataStyle.SoundType.None)
		{
			CarEngineSound.Stop();
			return;
		}

        // Throttle: with lastSoundTime at 5.00, a call at 5.06 returns, while a call at 5.10
        // proceeds and sets the timestamp to 5.10.
        if (Time.time - lastSoundTime < 0.1f)
            return;
        lastSoundTime = Time.time;

        //在允许播放的情况下 如果声音与原来不同 或者声音处在停止状态  播放声音
		if (canPlay && GameData.IsSoundON)
        {
			if(curEngineSound!=sound)
			{
				// A new clip starts at pitch 1; SetCarSoundPitch can change it again later.
				CarEngineSound.pitch = 1;
		        CarEngineSound.clip = MusicManager.GetSound(sound);
		        CarEngineSound.Play();
				curEngineSound = sound;
			}
			else if (!CarEngineSound.isPlaying)
			{
		        CarEngineSound.Play();
			}
        }
    }
	
	//播放漂移声音
	public void PlayDriftSound(DataStyle.SoundType sound)
	{
		if (!SelfGO.activeInHierarchy)
            return;

		//无声音状态 停止声音
		if (sound == DataStyle.SoundType.None)
		{
			CarDriftSound.Stop();
			return;
		}


        if (Time.time - lastSoundTime < 0.1f)
            return;
        lastSoundTime = Time.time;
		
		if (canPlay && GameData.IsSoundON)
        {
			if(curDriftSound!=sound)
			{
				CarDriftSound.pitch = 1;
		        CarDriftSound.clip = MusicManager.GetSound(sound);
		        CarDriftSound.Play();
				curDriftSound = sound;
			}
			else if (!CarDriftSound.isPlaying)
			{
		        CarDriftSound.Play();
			}
        }
    }
	
	//播放氮气声音
	public void PlayNo2Sound(DataStyle.SoundType sound)
	{
        if (!SelfGO.activeInHierarchy)
            return;
		//无声音状态 停止声音
		if (sound == DataStyle.SoundType.None)
		{
			CarNo2Sound.Stop();
			return;
		}
		
		// Unlike engine and drift, nitro requests are not throttled.
		if (canPlay && GameData.IsSoundON)
        {
			if(curNo2Sound!=sound)
			{
				CarNo2Sound.pitch = 1;
		        CarNo2Sound.clip = MusicManager.GetSound(sound);
		        CarNo2Sound.Play();
				curNo2Sound = sound;
			}
			else if (!CarNo2Sound.isPlaying)
			{
		        CarNo2Sound.Play();
			}
        }
    }
	
	//播放表演声音
    public void PlayEventSound(DataStyle.SoundType sound)
    {
        if (!SelfGO.activeInHierarchy)
            return;

        if (canPlay && GameData.IsSoundON)
        {
			// Compares the current clip's name with the enum name, so the clip is reloaded from
			// MusicManager only when the names differ; either way the sound restarts from the
			// beginning.
			if (EventSound.clip.name.Equals(sound.ToString()))
            {
                EventSound.Play();
            }
            else
            {
                EventSound.clip = MusicManager.GetSound(sound);
                EventSound.Play();
            }
        }
    }
    #endregion

    public void StopAll()
    {
        CarEngineSound.Stop();
        CarNo2Sound.Stop();
        CarDriftSound.Stop();
        EventSound.Stop();
        canPlay = false;
    }

    public void PlayAll()
    {
        // Only the engine source restarts; drift, nitro and event sounds wait for their next play
        // request.
        CarEngineSound.Play();
        canPlay = true;
    }
}
