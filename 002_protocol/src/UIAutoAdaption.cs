/*
 * Adjusts a UI element once, at Start, to the current UI width, using 1024 as the design width
 * (512 for half-width elements). Start reads the width from GameDefine.UIResolution and applies
 * AdaptionStyel, then each entry of ExtraAdaptions in list order. Each style changes one thing on
 * this object: its x position, a sprite, collider or panel clip width, a top anchor, a widget's
 * aspect, or a deferred scroll-view reset.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// UIAutoAdaption.
/// </summary>
public class UIAutoAdaption : MonoBehaviour
{
    /// <summary>
    /// Design-time x used only by SelfSet; it must be nonzero, since its sign is found by dividing
    /// it by its absolute value.
    /// </summary>
    public float Xpos;


    #region UI Style Select

    public enum UIAdStyel
    {
        Position,
        SpriteScale,
        BoxColliderScale,
        AlignBottom,
        DragPanelScale,
        PositionScale,
        WidgetScale,
        SelfSet,
        SpriteHalfScale,
        UIScrollViewResetPosition
    }
    #endregion

    /// <summary>
    /// The adaption styel.
    /// </summary>
    public UIAutoAdaption.UIAdStyel AdaptionStyel;

    public List<UIAutoAdaption.UIAdStyel> ExtraAdaptions; 

    private Transform SelfTF;

    /// <summary>
    /// Current UI width, read once in Start; every width-based style below measures against it.
    /// </summary>
    private float ScreanWith;

    private UISprite CurSprite;

    private BoxCollider CurBoxCollider;

    private UIPanel CurUIPanel;

    /// <summary>
    /// Start this instance.
    /// </summary>
    void Start()
    {
        this.SelfTF = this.transform;
        this.ScreanWith = GameDefine.UIResolution.x;

        DoAdaption(AdaptionStyel);

        if(ExtraAdaptions != null)
        {
            foreach(UIAutoAdaption.UIAdStyel styel in ExtraAdaptions)
            {
                DoAdaption(styel);
            }
        }
    }

    private void DoAdaption(UIAutoAdaption.UIAdStyel styel)
    {
        switch (styel)
        {
            case UIAutoAdaption.UIAdStyel.Position:
                {
                    Vector3 pos = SelfTF.localPosition;
                    // An x of 0 has no side to push toward; the return ends only this style, and
                    // Start still applies any remaining extras.
                    if (pos.x == 0)
                        return;
                    // Pushes x outward by half of the width beyond 1024, on the side it already
                    // sits: width 1280 and x -400 give (640-512)*-1 + -400 = -528.
                    pos.x = (this.ScreanWith / 2 - 512f) * (pos.x / Mathf.Abs(pos.x)) + pos.x;
                    SelfTF.localPosition = pos;
                }
                break;
            case UIAutoAdaption.UIAdStyel.SpriteScale:
                {
                    CurSprite = this.GetComponent<UISprite>();
                    int width = CurSprite.width;
                    // Keeps the margin the sprite had at the 1024 design width: width 900 gives ex
                    // 124, so on a 1280 screen the width becomes 1156.
                    int ex = 1024 - width;
                    width = (int)this.ScreanWith - ex;
                    CurSprite.width = width;
                }
                break;
            case UIAutoAdaption.UIAdStyel.SpriteHalfScale:
                {
                    CurSprite = this.GetComponent<UISprite>();
                    int width = CurSprite.width;
                    // Same rule for an element designed against half the width: width 400 gives ex
                    // 112, so on a 1280 screen it becomes 640-112 = 528.
                    int ex = 512 - width;
                    width = (int)this.ScreanWith / 2 - ex;
                    CurSprite.width = width;
                }
                break;
            case UIAutoAdaption.UIAdStyel.BoxColliderScale:
                {
                    CurSprite = this.GetComponent<UISprite>();
                    CurBoxCollider = this.GetComponent<BoxCollider>();
                    Vector3 size = CurBoxCollider.size;
                    // Same margin rule, applied to the collider's x size.
                    float ex = 1024f - size.x;
                    size.x = this.ScreanWith - ex;
                    CurBoxCollider.size = size;
                }
                break;
            case UIAutoAdaption.UIAdStyel.AlignBottom:
                {
                    CurSprite = this.GetComponent<UISprite>();
                    CurSprite.topAnchor.relative = GameDefine.UIScale;
                }
                break;
            case UIAutoAdaption.UIAdStyel.DragPanelScale:
                {
                    CurUIPanel = this.GetComponent<UIPanel>();
                    Vector4 clipregion = CurUIPanel.baseClipRegion;
                    // The clip region's z is its width; it gets the same margin rule, then the
                    // scroll view is reset so its content lines up with the new clip.
                    float ex = 1024f - clipregion.z;
                    clipregion.z = this.ScreanWith - ex;
                    CurUIPanel.baseClipRegion = clipregion;
                    this.GetComponent<UIScrollView>().ResetPosition();
                }
                break;
            case UIAutoAdaption.UIAdStyel.PositionScale:
                {
                    Vector3 pos = SelfTF.localPosition;
                    if (pos.x == 0)
                        return;
                    // Scales x proportionally instead of offsetting it: x 200 with a UIScale of
                    // 1.25 becomes 250.
                    pos.x = pos.x * GameDefine.UIScale;
                    SelfTF.localPosition = pos;
                }
                break;
            case UIAdStyel.WidgetScale:
                {
                    UIWidget widget = this.GetComponent<UIWidget>();
                    // Width is recomputed from the height so the aspect follows
                    // GameDefine.ScreenWidthHeightRatio; the height is left unchanged.
                    widget.SetDimensions((int)(widget.height * GameDefine.ScreenWidthHeightRatio), widget.height);
                }
                break;
            case UIAutoAdaption.UIAdStyel.SelfSet:
                {
                    Vector3 pos = SelfTF.localPosition;
                    // Same outward push as Position, but computed from Xpos rather than the
                    // current x.
                    pos.x = (this.ScreanWith / 2 - 512f) * (Xpos / Mathf.Abs(Xpos)) + Xpos;
                    SelfTF.localPosition = pos;
                }
                break;
            case UIAdStyel.UIScrollViewResetPosition:
                // Deferred to a coroutine rather than reset now.
                StartCoroutine(ResetUIScrollView());
                break;

        }
    }

    private IEnumerator ResetUIScrollView()
    {
        // Waits for the end of the frame before resetting; if there is no UIScrollView, nothing
        // happens.
        yield return new WaitForEndOfFrame();
        UIScrollView view = GetComponent<UIScrollView>();
        if(view !=null )
            view.ResetPosition();

    }
}
