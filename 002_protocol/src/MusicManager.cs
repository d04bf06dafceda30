/*
 * Plays background music and short event sounds through two AudioSources. Clips are looked up by
 * the name of a SoundType value in a static dictionary that LoadSound fills from a Resources
 * folder. GetSound reads that dictionary without a null check, so LoadSound has to run before
 * Start or any play call. The music and sound switches live in GameData. ChangeMusicState both
 * plays a track and records the state, which lets switching music back on resume the right track.
 * World sounds get a temporary positioned object of their own.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MusicManager : MonoBehaviour
{

    /// <summary>
    /// Set by Awake. When Awake has not run yet, the getter finds an object named "MusicManager"
    /// and takes its component.
    /// </summary>
    private static MusicManager minstance;
    public static MusicManager instance
    {
        get
        {
            if (minstance == null)
            {
                minstance = GameObject.Find("MusicManager").GetComponent<MusicManager>();
            }
            return minstance;
        }
    }

    public AudioSource BackgroudSound;
    public AudioSource EventSound;

    private static Dictionary<string, AudioClip> SoundDic;
    private DataStyle.MusicState mCurMusicState = DataStyle.MusicState.None;
    public DataStyle.MusicState CurMusicState { get { return mCurMusicState; } }

    public void Awake()
    {
        minstance = this;
        if (BackgroudSound == null)
        {
            // When not assigned in the inspector, the first AudioSource found on this object or
            // its children becomes the background source and the second becomes the event source.
            // Fewer than two sources makes the index throw.
            AudioSource[] temp = this.GetComponentsInChildren<AudioSource>();
            BackgroudSound = temp[0];
        }
        if (EventSound == null)
        {
            AudioSource[] temp = this.GetComponentsInChildren<AudioSource>();
            EventSound = temp[1];
        }

    }
    public void Start()
    {
        BackgroudSound.clip = GetSound(DataStyle.SoundType.Music_main);
        EventSound.clip = GetSound(DataStyle.SoundType.Sound_click);
    }
    public static void LoadSound(string path)
    {
        Debuger.Log("LoadSound:");
        // Each call replaces the whole dictionary, so clips from an earlier path are dropped. Add
        // throws if two clips share a name.
        SoundDic = new Dictionary<string, AudioClip>();
        AudioClip[] clips = Resources.LoadAll<AudioClip>(path);
        foreach (AudioClip sound in clips)
        {
            SoundDic.Add(sound.name, sound);
        }
    }
    public static AudioClip GetSound(DataStyle.SoundType sound)
    {
        // None returns an empty AudioClip instead of doing a lookup.
        if (sound == DataStyle.SoundType.None)
        {
            return new AudioClip();
        }
        // The key is the enum member's name. For example, SoundType.Music_main looks up the clip
        // named "Music_main".
        string soundname = sound.ToString();
        if (SoundDic.ContainsKey(soundname))
        {
            return SoundDic[soundname];
        }
        Debuger.Log("Can't Find sound: " + soundname + " !!!");
        return new AudioClip();
    }


    //===================================
    public void Set_MusicON()
    {
        GameData.IsMusicON = true;
        // Replays the track of the last recorded state, so music resumes where the player is.
        ChangeMusicState(mCurMusicState);
    }
    public void Set_MusicOFF()
    {
        GameData.IsMusicON = false;
        StopBackgroud();
    }
    public void Set_SoundON()
    {
        GameData.IsSoundON = true;
    }
    public void Set_SoundOFF()
    {
        GameData.IsSoundON = false;
        StopEventSound();
    }
    public void ResetMusicState()
    {
        ChangeMusicState(DataStyle.MusicState.InMainUI);
    }
    public void ChangeMusicState(DataStyle.MusicState state)
    {
        switch (state)
        {
            case DataStyle.MusicState.InMainUI: PlayBackgroud(DataStyle.SoundType.Music_main); break;
            case DataStyle.MusicState.InGame: PlayBackgroud(DataStyle.SoundType.Music_ingame); break;
            case DataStyle.MusicState.InPVP: PlayBackgroud(DataStyle.SoundType.Music_Pvp); break;
            case DataStyle.MusicState.None: StopBackgroud(); break;
        }
        // Recorded even while music is off, so Set_MusicON can play the matching track later.
        mCurMusicState = state;
    }
	//背景音乐======================================================================
    public void PlayBackgroud(DataStyle.SoundType soundname)
    {
        if (soundname == DataStyle.SoundType.None) return;
        // With music off, the clip is not swapped and nothing plays.
        if (GameData.IsMusicON == true)
        {
            BackgroudSound.clip = GetSound(soundname);
            BackgroudSound.Play();
        }
    }
    public void StopBackgroud()
    {
        BackgroudSound.Stop();
    }
    public void PlayBackgroud()
    {
        BackgroudSound.Play();
    }

    //事件音效===========================================================
    public void PlayEventSound(DataStyle.SoundType soundname)
    {
        if (soundname == DataStyle.SoundType.None) return;
        if (GameData.IsSoundON == true)
        {
            // Fetches a new clip only when the current clip's name differs from the requested
            // type. Clip names match the dictionary keys, so a repeated sound reuses the loaded
            // clip. This needs EventSound.clip to be set, as Start does.
            if (EventSound.clip.name.Equals(soundname.ToString()) == false)
            {
                EventSound.clip = GetSound(soundname);
            }
            EventSound.Play();
        }
    }

    //背景音淡入效果
    IEnumerator MinitBackgroudV()
    {
        // Fades from zero back up to the starting volume at 0.7 per second. For example, a
        // starting volume of 0.7 takes about one second to return.
        float volume = BackgroudSound.volume;
        BackgroudSound.volume = 0;
        while (BackgroudSound.volume < volume)
        {
            yield return new WaitForEndOfFrame();
            BackgroudSound.volume += 0.7f * Time.deltaTime;
        }
        yield break;
    }

    public void StopEventSound()
    {
        EventSound.Stop();
    }

    public void PlayerWorldSound(Vector3 posion, DataStyle.SoundType type)
    {
        if (type != DataStyle.SoundType.None)
        {
            // Each call gets its own object, so overlapping world sounds do not cut each other
            // off.
            GameObject obj = new GameObject("Audio_" + type.ToString());
            obj.transform.position = posion;

            AudioSource audio = obj.AddComponent<AudioSource>();
            audio.clip = GetSound(type);
            audio.playOnAwake = true;
            audio.Play();
            // The object is removed after three seconds, which ends any longer clip at that point.
            Destroy(obj, 3);
        }
    }
}
