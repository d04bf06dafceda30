/*
 * Shows the second-lap or last-lap banner, plays its animation and lap sound, and hides the banner
 * again after three seconds. Init hides both banners when the component starts.
 */
using UnityEngine;
using System.Collections;

public class LapTipsLogic : MonoBehaviour
{
    public GameObject SecondGO;
    public GameObject LastGO;
	
	public Animation SecondAnimation;
    public Animation LastLapAnimation;
    void Start()
    {
        Init();
    }

    public void Init()
    {
        SecondGO.SetActive(false);
        LastGO.SetActive(false);
    }

    public void ShowLast()
    {
        LastGO.SetActive(true);
        LastLapAnimation.Play();
        StartCoroutine(SetDisActive(3, LastGO));
		MusicManager.instance.PlayEventSound(DataStyle.SoundType.Sound_laptip);
    }
	 
    public void ShowSecond()
    {
        SecondGO.SetActive(true);
        SecondAnimation.Play();
        StartCoroutine(SetDisActive(3, SecondGO));
		MusicManager.instance.PlayEventSound(DataStyle.SoundType.Sound_laptip);
    }

    /// <summary>
    /// Hides the given object after the delay unless the coroutine is stopped first; repeated calls
    /// each schedule their own hide.
    /// </summary>
    IEnumerator SetDisActive(float time, GameObject go)
    {
        yield return new WaitForSeconds(time);
        go.SetActive(false);
    }
}
