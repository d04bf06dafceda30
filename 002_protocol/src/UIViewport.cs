using UnityEngine;

/// <summary>
/// Sets this camera's viewport rectangle to the screen area spanned by two transforms,
/// as seen through a source camera, and scales its orthographic size with the rectangle's height.
/// </summary>

[AddComponentMenu("NGUI/UI/Viewport Camera")]
[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
public class UIViewport : MonoBehaviour
{
    /// <summary>
    /// If you want the camera's rectangle to follow some other camera, specify it here.
    /// </summary>

    public Camera sourceCamera;

    /// <summary>
    /// If you want the camera's rectangle to match the distance between two transforms, specify them here.
    /// </summary>

    public Transform topLeft;
    public Transform bottomRight;

    /// <summary>
    /// Orthographic size of the camera when its rectangle covers the full screen height.
    /// </summary>

    public float fullSize = 1f;

    Camera mCam;

    void Start ()
    {
        // Start runs once, so a camera assigned to sourceCamera later is kept, but a null one is
        // replaced by the main camera only here.
        mCam = camera;
        if (sourceCamera == null) sourceCamera = Camera.main;
    }

    void LateUpdate ()
    {
        if (topLeft != null && bottomRight != null)
        {
            Vector3 vTL = sourceCamera.WorldToScreenPoint(topLeft.position);
            Vector3 vBR = sourceCamera.WorldToScreenPoint(bottomRight.position);

            // Screen points are converted to the 0..1 viewport range; y starts at the bottom edge,
            // so the rectangle's origin is bottomRight's y, not topLeft's.
            Rect rect = new Rect(vTL.x / Screen.width, vBR.y / Screen.height, (vBR.x - vTL.x) / Screen.width,
                (vTL.y - vBR.y) / Screen.height);
		
            // The orthographic size follows the rectangle's height; for example, fullSize 5 and a
            // rectangle covering half the screen height gives 2.5.
            float y = fullSize * rect.height;
            // Assigning only on change avoids rewriting camera state every frame while the
            // transforms stand still.
            if (rect != mCam.rect) mCam.rect = rect;
            if (mCam.orthographicSize != y) mCam.orthographicSize = y;
        }
    }
}
