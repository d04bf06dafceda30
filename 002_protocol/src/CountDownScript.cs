/*
 * Shows a four-step on-screen race countdown. It places the display at a given transform and then
 * turns on one number object per second, each with a sound. When the last step ends, the display
 * is parked back at the origin.
 */
using UnityEngine;
using System.Collections;

public class CountDownScript : MonoBehaviour {

    public GameObject[] CNum;

    private Transform mSelfTF;
    public Transform SelfTF
    {
        get { return mSelfTF; }
    }

	// Use this for initialization
	public void Start () {
        mSelfTF = transform;
	}
	
    /// <summary>
    /// CNum must hold at least four objects; this also cancels any countdown still running.
    /// </summary>
    public void CountDownInit()
    {
        StopAllCoroutines();
        for (int i = 0; i < 4; i++)
        {
            CNum[i].SetActive(false);
        }
    }

	/// <summary>
	/// 开始倒计时 
	/// </summary>
	/// <param name="trans">显示的Transform</param>
    public void StartCountDown(Transform trans)
    {
        // Relies on Start having cached mSelfTF; the SelfTF property returns that field.
        SelfTF.position = trans.position;
        SelfTF.eulerAngles = trans.eulerAngles;
         StartCoroutine(CountDownRun());
    }
	/// <summary>
	/// 强制结束此倒计时
	/// </summary>
    public void EndCountDown()
    {
        transform.position = Vector3.zero;
        StopAllCoroutines();
    }
	/// <summary>
	/// 倒计时
	/// </summary>
	/// <returns></returns>
    IEnumerator CountDownRun()
    {
        for (int i = 0; i < 4; i++)
        {
			// Steps 0 to 2 play the lap tip sound and step 3 plays the finishing variant; each
			// number stays visible for one second.
			if(i!=3)
			{
				MusicManager.instance.PlayEventSound(DataStyle.SoundType.Sound_laptip);
			}
			else 
			{
				MusicManager.instance.PlayEventSound(DataStyle.SoundType.Sound_laptip_over);
			}
            CNum[i].SetActive(true);
            yield return new WaitForSeconds(1.0f);
			MusicManager.instance.StopEventSound();
            CNum[i].SetActive(false);
        }
        EndCountDown();       
    }
}
