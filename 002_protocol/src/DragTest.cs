/*
 * Checks, when a scroll drag ends, whether the panel's clip offset has crossed two inspector
 * thresholds on the scroll axis, and logs a message on the vertical axis.
 */
using UnityEngine;

public class DragTest : MonoBehaviour {

    private UIScrollView mScrollView;

    public float offset_1, offset_2;

    public bool finish;
	// Use this for initialization
	void Start () {
        mScrollView = GetComponent<UIScrollView>();
        // Plain assignment replaces any handler already set on onDragFinished.
        mScrollView.onDragFinished = OnDragFinished;
	}
	void LateUpdate()
	{
		if (finish)
		{
		}
	}
	void OnDragFinished() {
        // Flips on every finished drag, so it is true after an odd number of drags.
        finish = !finish;
        Debuger.Log(mScrollView.panel.clipOffset);
        switch (mScrollView.movement)
        {
            case UIScrollView.Movement.Horizontal:
                if (mScrollView.panel.clipOffset.x > offset_1)
                {
                }
                if (mScrollView.panel.clipOffset.x < offset_2)
                {
                }
                break;
            case UIScrollView.Movement.Vertical:
                // offset_1 is the upper bound and offset_2 the lower: with 100 and -100, a clip y
                // of 150 logs only the first message.
                if (mScrollView.panel.clipOffset.y > offset_1)
                {
                    Debuger.Log("刷新上一页");
                }
                if (mScrollView.panel.clipOffset.y < offset_2)
                {
                    Debuger.Log("刷新下一页");
                }
                break;
        }

	}
}
