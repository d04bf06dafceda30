// Stand-in for the NGUI asset: tweens and UIPlayTween. A tween runs in Update on Time.deltaTime.
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    /// <summary>Called when the tween reaches its end in the direction it plays.</summary>
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    public float delay;
    public float duration = 1f;
    public int tweenGroup;

    bool mStarted;
    float mDelayLeft;
    float mFactor;
    int mDirection = 1;

    /// <summary>An enabled tween plays; it disables itself when it finishes.</summary>
    protected void Update()
    {
        float delta = Time.deltaTime;
        if (!mStarted)
        {
            mStarted = true;
            mDelayLeft = delay;
        }
        if (mDelayLeft > 0f)
        {
            mDelayLeft -= delta;
            if (mDelayLeft > 0f)
                return;
            delta = -mDelayLeft;
            mDelayLeft = 0f;
        }

        mFactor += duration > 0f ? mDirection * delta / duration : mDirection;
        bool finished = mDirection > 0 ? mFactor >= 1f : mFactor <= 0f;
        mFactor = Mathf.Clamp01(mFactor);
        OnUpdate(mFactor);

        if (finished)
        {
            enabled = false;
            EventDelegate.Execute(onFinished);
        }
    }

    /// <summary>Applies the value at factor (0 = from, 1 = to).</summary>
    protected abstract void OnUpdate(float factor);

    public void Play(bool forward)
    {
        mDirection = forward ? 1 : -1;
        enabled = true;
    }

    public void PlayForward()
    {
        Play(true);
    }

    public void PlayReverse()
    {
        Play(false);
    }

    /// <summary>Back to the start of the current direction; the delay applies again.</summary>
    public void ResetToBeginning()
    {
        mStarted = false;
        mFactor = mDirection > 0 ? 0f : 1f;
        OnUpdate(mFactor);
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    /// <summary>The local position.</summary>
    public Vector3 value
    {
        get { return transform.localPosition; }
        set { transform.localPosition = value; }
    }

    protected override void OnUpdate(float factor)
    {
        value = from * (1f - factor) + to * factor;
    }
}

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void OnUpdate(float factor)
    {
        UIWidget widget = GetComponent<UIWidget>();
        if (widget != null)
            widget.alpha = from * (1f - factor) + to * factor;
    }
}

public class TweenWidth : UITweener
{
    public int from = 100;
    public int to = 100;

    protected override void OnUpdate(float factor)
    {
        UIWidget widget = GetComponent<UIWidget>();
        if (widget != null)
            widget.width = (int)Math.Round(from * (1f - factor) + to * factor);
    }
}

public class TweenHeight : UITweener
{
    public int from = 100;
    public int to = 100;

    protected override void OnUpdate(float factor)
    {
        UIWidget widget = GetComponent<UIWidget>();
        if (widget != null)
            widget.height = (int)Math.Round(from * (1f - factor) + to * factor);
    }
}

/// <summary>Plays the tweens of a target object together and reports when all have finished.</summary>
public class UIPlayTween : MonoBehaviour
{
    /// <summary>The object whose tweens play; null = this object.</summary>
    public GameObject tweenTarget;

    /// <summary>Only tweens of this group play.</summary>
    public int tweenGroup;

    /// <summary>Also play the tweens on the target's active children.</summary>
    public bool includeChildren;

    /// <summary>Called once every played tween has finished (at once when there is none).</summary>
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    int mActive;

    public void Play(bool forward)
    {
        GameObject go = tweenTarget == null ? gameObject : tweenTarget;
        UITweener[] tweens = includeChildren ? go.GetComponentsInChildren<UITweener>() : go.GetComponents<UITweener>();

        mActive = 0;
        foreach (UITweener tw in tweens)
        {
            if (tw.tweenGroup != tweenGroup)
                continue;
            mActive++;
            EventDelegate.Add(tw.onFinished, new EventDelegate(this, "OnTweenFinished"), true);
            tw.Play(forward);
        }
        if (mActive == 0)
            EventDelegate.Execute(onFinished);
    }

    void OnTweenFinished()
    {
        if (mActive > 0 && --mActive == 0)
            EventDelegate.Execute(onFinished);
    }
}
