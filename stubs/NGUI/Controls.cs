// Stand-in for the NGUI asset: the input controls (toggle, slider, input field).
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour
{
    /// <summary>The state the toggle takes when it starts.</summary>
    public bool startsActive;

    bool mIsActive;
    bool mStarted;

    public bool value
    {
        get { return mStarted ? mIsActive : startsActive; }
        set
        {
            if (!mStarted)
                startsActive = value;
            mIsActive = value;
        }
    }

    void Start()
    {
        if (!mStarted)
        {
            mStarted = true;
            mIsActive = startsActive;
        }
    }

    /// <summary>A click flips the toggle.</summary>
    void OnClick()
    {
        if (enabled)
            value = !value;
    }
}

public class UISlider : MonoBehaviour
{
    float mValue = 1f;

    public float value
    {
        get { return mValue; }
        set { mValue = Mathf.Clamp01(value); }
    }

    /// <summary>A drag moves the value by its x over the width of the slider's widget.</summary>
    void OnDrag(Vector2 delta)
    {
        value += delta.x / GetComponent<UIWidget>().width;
    }
}

public class UIInput : MonoBehaviour
{
    string mValue = "";

    /// <summary>The label that shows the typed text.</summary>
    public UILabel label;

    /// <summary>Most characters the field holds; 0 = no limit.</summary>
    public int characterLimit;

    /// <summary>Called when the value changes (the Inspector's On Change).</summary>
    public List<EventDelegate> onChange = new List<EventDelegate>();

    public string value
    {
        get { return mValue; }
        set
        {
            string text = value ?? "";
            if (characterLimit > 0 && text.Length > characterLimit)
                text = text.Substring(0, characterLimit);
            bool changed = text != mValue;
            mValue = text;
            if (label != null)
                label.text = text;
            if (changed)
                EventDelegate.Execute(onChange);
        }
    }
}
