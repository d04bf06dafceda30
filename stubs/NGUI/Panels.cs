// Stand-in for the NGUI asset: panels, scroll views and grids. Clipping is kept as numbers only.
using UnityEngine;

public class UIPanel : UIRect
{
    public int depth;

    /// <summary>Clip region in local space: centre (x, y) and size (z, w); a size of 0 clips nothing.</summary>
    public Vector4 baseClipRegion;

    /// <summary>How far the clip region has moved from baseClipRegion (scrolling).</summary>
    public Vector2 clipOffset;

    /// <summary>
    /// Moves target so that its widgets lie inside the clip region; true if it moved.
    /// </summary>
    public bool ConstrainTargetToBounds(Transform target, bool immediate)
    {
        Vector3 min, max;
        if (!UIWidget.CalculateRelativeBounds(transform, target, out min, out max))
            return false;

        Vector3 delta = Vector3.zero;
        if (baseClipRegion.z > 0f)
            delta.x = ConstrainAxis(min.x, max.x, baseClipRegion.x + clipOffset.x, baseClipRegion.z);
        if (baseClipRegion.w > 0f)
            delta.y = ConstrainAxis(min.y, max.y, baseClipRegion.y + clipOffset.y, baseClipRegion.w);
        if (delta.x == 0f && delta.y == 0f)
            return false;

        target.position += transform.TransformPoint(delta) - transform.TransformPoint(Vector3.zero);
        return true;
    }

    /// <summary>Shift that brings [min, max] inside the clip; content wider than the clip keeps its start edge in.</summary>
    static float ConstrainAxis(float min, float max, float centre, float size)
    {
        float clipMin = centre - size * 0.5f;
        float clipMax = centre + size * 0.5f;
        if (min < clipMin || max - min > size)
            return clipMin - min;
        if (max > clipMax)
            return clipMax - max;
        return 0f;
    }

    /// <summary>Nothing is drawn, so there is nothing to rebuild.</summary>
    public void Refresh()
    {
    }
}

public class UIScrollView : MonoBehaviour
{
    public enum Movement
    {
        Horizontal,
        Vertical,
        Unrestricted,
        Custom,
    }

    public delegate void OnDragNotification();

    public Movement movement = Movement.Horizontal;

    /// <summary>The point of the content that ResetPosition lines up with the same point of the clip region.</summary>
    public UIWidget.Pivot contentPivot = UIWidget.Pivot.TopLeft;

    public OnDragNotification onDragFinished;

    bool mDragged;

    public UIPanel panel
    {
        get { return GetComponent<UIPanel>(); }
    }

    /// <summary>True when the content is wider than the clip region.</summary>
    public bool shouldMoveHorizontally
    {
        get
        {
            Vector3 min, max;
            UIPanel p = panel;
            if (p == null || p.baseClipRegion.z <= 0f || !UIWidget.CalculateRelativeBounds(transform, transform, out min, out max))
                return false;
            return max.x - min.x > p.baseClipRegion.z;
        }
    }

    /// <summary>Scrolls so that the content's contentPivot point meets the clip region's one.</summary>
    public void ResetPosition()
    {
        Vector3 min, max;
        UIPanel p = panel;
        if (p == null || !UIWidget.CalculateRelativeBounds(transform, transform, out min, out max))
            return;

        Vector2 pv = UIWidget.GetPivotOffset(contentPivot);
        Vector4 clip = p.baseClipRegion;
        Vector3 delta = Vector3.zero;
        if (movement != Movement.Vertical && clip.z > 0f)
            delta.x = (min.x + (max.x - min.x) * pv.x) - (clip.x + p.clipOffset.x - clip.z * 0.5f + clip.z * pv.x);
        if (movement != Movement.Horizontal && clip.w > 0f)
            delta.y = (min.y + (max.y - min.y) * pv.y) - (clip.y + p.clipOffset.y - clip.w * 0.5f + clip.w * pv.y);
        MoveRelative(-delta);
    }

    /// <summary>Moves the content by delta; the clip region stays where it is.</summary>
    void MoveRelative(Vector3 delta)
    {
        transform.localPosition += delta;
        UIPanel p = panel;
        if (p != null)
            p.clipOffset = new Vector2(p.clipOffset.x - delta.x, p.clipOffset.y - delta.y);
    }

    /// <summary>A drag on a UIDragScrollView: moves the content along the allowed axes.</summary>
    internal void Drag(Vector2 delta)
    {
        mDragged = true;
        MoveRelative(new Vector3(movement == Movement.Vertical ? 0f : delta.x, movement == Movement.Horizontal ? 0f : delta.y, 0f));
    }

    /// <summary>Press and release on a UIDragScrollView; a release after a drag ends the drag.</summary>
    internal void Press(bool pressed)
    {
        if (pressed || !mDragged)
            return;
        mDragged = false;
        if (onDragFinished != null)
            onDragFinished();
    }
}

public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;

    void OnPress(bool pressed)
    {
        if (scrollView != null)
            scrollView.Press(pressed);
    }

    void OnDrag(Vector2 delta)
    {
        if (scrollView != null)
            scrollView.Drag(delta);
    }
}

/// <summary>The game lays its rows out itself; the grid is only held as a reference.</summary>
public class UIGrid : MonoBehaviour
{
}
