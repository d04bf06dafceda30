/*
 * A test behaviour that loads a base level info on Start and logs on click. It also holds a helper
 * that adds an animation event and coroutines that log on timers.
 */
using UnityEngine;
using System.Collections;

public class P2PTest : MonoBehaviour 
{
    private AnimationEvent mEvent;
    public AnimationClip Clip;

    public BaseLevelInfo Info;

    private bool condition = false;
    void Start()
    {
        Info =TuituConfig.GetBaseLeveInfo(1000, 1);
    }

	// Update is called once per frame
	void Update () 
    {
        if (Input.GetKeyDown(KeyCode.A))
        {

        }
	}

    void OnClick()
    {
        Debuger.Log("111111111111111");
    }

    void AddEvent()
    {
        mEvent = new AnimationEvent();
        // When the clip reaches 0.1 seconds, Unity looks up a method with this name on the
        // animated object.
        mEvent.functionName = "Skill_01";
        mEvent.time = 0.1f;
        Clip.AddEvent(mEvent);
    }

    public IEnumerator Skill_01()
    {
        Debuger.Log("技能事件1");
        // The three logs span 0.3 seconds, first 0.2 s apart and then 0.1 s apart.
        yield return new WaitForSeconds(0.2f);
        Debuger.Log("技能事件2");
        yield return new WaitForSeconds(0.1f);
        Debuger.Log("技能事件3");
    }

    public IEnumerator ForgeDelay()
    {
        // Logs every half second for as long as condition stays false.
        while (!condition)
        {
            Debuger.Log("正在合成··············");
            yield return new WaitForSeconds(0.5f);
        }
    }
}
