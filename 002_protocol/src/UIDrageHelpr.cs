/*
 * Moves its own object sideways in step with a scroll view's position and reports drags that
 * finish beyond either of two clip-offset thresholds through two callbacks.
 */
using UnityEngine;

public class UIDrageHelpr : MonoBehaviour {

    public delegate void OnDragFinished();
    //物体自身
    private Transform SelfTrans;
    
    //坐标分量
    private Vector3 SelfPosition;

    //target
    public Transform Target;
    //UIScrollView
    private UIScrollView mScrollView;
    //offset
    private float offset;
    //偏移阀值
    public float offset_1 = 100;
    public float offset_2 = -650;
    /// <summary>
    /// DragFinished执行
    /// </summary>
    public OnDragFinished onDragFinished_1;
    public OnDragFinished onDragFinished_2;

    public bool needUpdate = true;
	// Use this for initialization
	void Start () {
        SelfTrans = transform;
        if (Target == null) {
            // With Target left empty, GetChild(0) requires this object to have at least one child.
            Target = transform.GetChild(0);
        }
        mScrollView = Target.GetComponent<UIScrollView>();
        // This assignment replaces any handler already set on the scroll view.
        mScrollView.onDragFinished = OnMyDragFinished;
	}
	
	// Update is called once per frame
    void Update() {
        if (!needUpdate)
            return;
        //跟随target，纬度朝下,跟随y
        SelfPosition = Target.localPosition;
        // The target's local y becomes this object's x, scaled by ItemSlope. For example, y 200
        // with slope 0.5 gives x 100, while y is zeroed and z is copied unchanged.
        SelfPosition.x = SelfPosition.y * GameDefine.ItemSlope;
        SelfPosition.y = 0;
        SelfTrans.localPosition = SelfPosition;
    }

    void OnMyDragFinished() {
        // For movement types other than Horizontal or Vertical, offset keeps its value from the
        // previous drag.
        switch (mScrollView.movement) {
            case UIScrollView.Movement.Horizontal:
                offset = mScrollView.panel.clipOffset.x;
                break;
            case UIScrollView.Movement.Vertical:
                offset = mScrollView.panel.clipOffset.y;
                break;
        }
        // With the defaults, only offsets above 100 or below -650 fire a callback. Anything
        // between them fires nothing, and both cannot fire at once.
        if (onDragFinished_1 != null && offset > offset_1) {
            onDragFinished_1();
        }
        if (onDragFinished_2 != null && offset < offset_2) {
            onDragFinished_2();
        }
    }
}
