// Stand-in for the NGUI asset: the widgets (rect, widget, label, sprite, texture). Nothing is drawn.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    /// <summary>One side's anchor: the share of the target's size the side sits at.</summary>
    public class AnchorPoint
    {
        public float relative;
    }

    public AnchorPoint topAnchor = new AnchorPoint();
}

public class UIWidget : UIRect
{
    public enum Pivot
    {
        TopLeft,
        Top,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight,
    }

    public Color color = new Color(1f, 1f, 1f, 1f);
    public Pivot pivot = Pivot.Center;
    public int width = 100;
    public int height = 100;
    public int depth;

    public float alpha
    {
        get { return color.a; }
        set { color.a = value; }
    }

    public void SetDimensions(int w, int h)
    {
        width = w;
        height = h;
    }

    /// <summary>Where the pivot lies in the rect: (0,0) bottom-left to (1,1) top-right.</summary>
    internal static Vector2 GetPivotOffset(Pivot pv)
    {
        int i = (int)pv;
        return new Vector2((i % 3) * 0.5f, 1f - (i / 3) * 0.5f);
    }

    /// <summary>
    /// Bounds of the active widgets under content, in relativeTo's local space; false when there
    /// are none.
    /// </summary>
    internal static bool CalculateRelativeBounds(Transform relativeTo, Transform content, out Vector3 min, out Vector3 max)
    {
        min = new Vector3(float.MaxValue, float.MaxValue, 0f);
        max = new Vector3(float.MinValue, float.MinValue, 0f);
        UIWidget[] widgets = content.GetComponentsInChildren<UIWidget>();
        if (widgets.Length == 0)
            return false;

        Matrix4x4 toRelative = relativeTo.worldToLocalMatrix;
        foreach (UIWidget w in widgets)
        {
            Vector2 pv = GetPivotOffset(w.pivot);
            float x0 = -pv.x * w.width;
            float y0 = -pv.y * w.height;
            for (int c = 0; c < 4; c++)
            {
                Vector3 corner = new Vector3(x0 + (c % 2) * w.width, y0 + (c / 2) * w.height, 0f);
                Vector3 p = toRelative.MultiplyPoint3x4(w.transform.TransformPoint(corner));
                min.x = Mathf.Min(min.x, p.x);
                min.y = Mathf.Min(min.y, p.y);
                max.x = Mathf.Max(max.x, p.x);
                max.y = Mathf.Max(max.y, p.y);
            }
        }
        return true;
    }
}

public class UILabel : UIWidget
{
    [SerializeField] string mText = "";

    public Color effectColor = new Color(0f, 0f, 0f, 1f);
    public Color gradientTop = new Color(1f, 1f, 1f, 1f);
    public Color gradientBottom = new Color(0.7f, 0.7f, 0.7f, 1f);

    public string text
    {
        get { return mText; }
        set { mText = value ?? ""; }
    }
}

public class UISprite : UIWidget
{
    public string spriteName;

    /// <summary>There is no atlas to read a sprite's own size from, so the size stays as set.</summary>
    public void MakePixelPerfect()
    {
    }
}

public class UITexture : UIWidget
{
    public Texture mainTexture;
}
