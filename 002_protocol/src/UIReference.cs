/*
 * Holds inspector references to shared UI objects. The instance property finds the GameObject
 * named "Anchor" on first access and caches its UIReference for later calls.
 */
using UnityEngine;

public class UIReference : MonoBehaviour
{
    public UICamera mUICamera;
    public Camera GuiCamera;
    public Transform mTextParent;

    public GameObject ScreenMaskForWait;
    public GameObject ScreenMaskForLogin;

    public UIPlayTween BoardPlayTween;
    public UILabel BoardText;

    public GameObject HaveVisitMessage;
    public UILabel VisitText;
    public GameObject VisitMessageBtn_1;
    public GameObject VisitMessageBtn_2;

    public Transform Panel_1;
    public Transform Panel_2;

    static UIReference sInstance;

    public static UIReference instance
    {
        get
        {
            if (sInstance == null)
                sInstance = GameObject.Find("Anchor").GetComponent<UIReference>();

            return sInstance;
        }
    }    

    public void Start()
    {
        // Taken from the parent's Camera, replacing any inspector value.
        GuiCamera = this.transform.parent.GetComponent<Camera>();
    }
}
