/*
 * Plays one TweenPosition between two configured position pairs: an enter slide, a leave slide
 * that hides the object when it ends, and a reversed version of each. Each public method first
 * reactivates the GameObject and then starts a coroutine that rewrites the tween's from, to and
 * delay before restarting it. All four paths therefore share the one tween and the delay cached in
 * Awake.
 */
using UnityEngine;
using System.Collections;

public class TweenPosiHelper : MonoBehaviour
{
    public Vector3 EnterFrom;
    public Vector3 EnterTo;

    public Vector3 LeaveFrom;
    public Vector3 LeaveTo;

    public TweenPosition mTweenPosition;

    /// <summary>
    /// Delay taken from the tween as set in the inspector and captured once, because OnLeave sets
    /// the tween's delay to 0 and the other paths restore it from this field.
    /// </summary>
    private float delay;

    private void Awake()
    {
        this.delay = this.mTweenPosition.delay;
    }

    public void Enter()
    {
        // Unity cannot start a coroutine on an inactive GameObject, so activation has to come
        // before StartCoroutine.
        if(!this.gameObject.activeSelf)
        {
            this.gameObject.SetActive(true); 
        }
        this.StartCoroutine(this.OnEnter());
    }

    private IEnumerator OnEnter()
    {
        Debuger.Log("OnEnter");
        this.mTweenPosition.from                                    = this.EnterFrom;
        this.mTweenPosition.to                                      = this.EnterTo;
        this.mTweenPosition.delay                                   = this.delay;
        // The new range is written at once, but the start position is applied and the tween
        // restarted only after the end of the current frame.
        yield return new WaitForEndOfFrame();
        // Snapping the value to the start point keeps the object from showing wherever the
        // previous tween left it.
        this.mTweenPosition.value                                   = this.EnterFrom;
        this.mTweenPosition.ResetToBeginning();
        this.mTweenPosition.PlayForward();
    }

    public void Leavel()
    {
        if (!this.gameObject.activeSelf)
        {
            this.gameObject.SetActive(true); 
        }
        this.StartCoroutine(this.OnLeave()); 
    }

    private IEnumerator OnLeave()
    {
        Debuger.Log("OnLeave");
        this.mTweenPosition.from                                    = this.LeaveFrom;
        this.mTweenPosition.to                                      = this.LeaveTo;
        // Leaving starts with no delay, which is why the wait before hiding below covers only the
        // duration.
        this.mTweenPosition.delay                                   = 0;
        this.mTweenPosition.value                                   = this.LeaveFrom;
        this.mTweenPosition.ResetToBeginning();
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        this.mTweenPosition.PlayForward();
        // For example, with a duration of 0.3 the object is hidden 0.3 s after the tween starts
        // playing.
        yield return new WaitForSeconds(this.mTweenPosition.duration);
        this.gameObject.SetActive(false); 
    }

    public void EReverse()
    {
        if (!this.gameObject.activeSelf)
        {
            this.gameObject.SetActive(true);
        }
        this.StartCoroutine(this.OnEReverse());
    }

    private IEnumerator OnEReverse()
    {
        this.mTweenPosition.from                                    = this.EnterTo;
        this.mTweenPosition.to                                      = this.EnterFrom;
        this.mTweenPosition.delay                                   = this.delay;
        yield return new WaitForEndOfFrame();
        this.transform.localPosition                                = this.EnterTo;
        this.mTweenPosition.ResetToBeginning();
        this.mTweenPosition.PlayForward();
        // Waits the restored delay plus the duration, so the slide finishes before the object
        // is hidden.
        yield return new WaitForSeconds(this.mTweenPosition.delay + this.mTweenPosition.duration);
        this.gameObject.SetActive(false);
    }

    public void LReverse()
    {
        if (!this.gameObject.activeSelf)
        {
            this.gameObject.SetActive(true);
        }
        this.StartCoroutine(this.OnLReverse());
    }

    private IEnumerator OnLReverse()
    {
        this.mTweenPosition.from                                    = this.LeaveTo;
        this.mTweenPosition.to                                      = this.LeaveFrom;
        this.mTweenPosition.delay                                   = this.delay;
        yield return new WaitForEndOfFrame();
        // Unlike OnEReverse, this path leaves the object active at LeaveFrom when it finishes.
        this.transform.localPosition                                = this.LeaveTo;
        this.mTweenPosition.ResetToBeginning();
        this.mTweenPosition.PlayForward();
    }
}
