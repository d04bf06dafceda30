/*
 * Shows or hides ShieldObject each time ShieldUpdate is called. The object is hidden when
 * SObjectTF lies more than the main camera's field-of-view value, in degrees, off the camera's
 * forward axis, lies beyond the far clip plane, or sits behind a collider on the AICar or
 * PlayerCar layer. Otherwise it is shown. Start must run first because it caches the camera values
 * and the layer mask. ShieldOver stops the checks and leaves the object shown.
 */
using UnityEngine;

public class AutoShield : MonoBehaviour 
{
    [HideInInspector]
	public Transform MCamera;
	public GameObject ShieldObject;
	public Transform SObjectTF;
    private Transform SelfTF;
    private float cameraClip;
    private float cameraView;
    private float angle;
    private float dis;
    private bool isChecke;
    private int MaskLayer;
	// Use this for initialization
    #region start初始化
	void Start ()
    {
		if(MCamera == null)
        {
			MCamera = Camera.main.transform ;
		}
        cameraClip = Camera.main.farClipPlane;
        cameraView = Camera.main.fieldOfView;
        SelfTF = transform;
        isChecke = true;
        // One bit per named layer, so a ray hit on either layer counts as blocking the view.
        MaskLayer = (1 << LayerMask.NameToLayer("AICar")) | (1 << LayerMask.NameToLayer("PlayerCar"));
	}
    #endregion
    public void ShieldUpdate()
    {
        if (isChecke)
        {
            angle = Vector3.Angle(MCamera.forward, SObjectTF.position - MCamera.position);
            dis = Vector3.Distance(MCamera.position, SObjectTF.position);
            if (angle > cameraView || dis > cameraClip || CheckisShield(dis))
            {
                ShieldObject.SetActive(false);
            }
            else
            {
                ShieldObject.SetActive(true);
            }
        }
    }
    private bool CheckisShield(float dis)
    {
        // The ray aims 1 unit above the target's pivot but is cast only as far as the distance to
        // the pivot itself.
        Ray r = new Ray(MCamera.position, SObjectTF.position + Vector3.up * 1f - MCamera.position);
        return Physics.Raycast(r, dis, MaskLayer);
    }
    public void ShieldOver()
    {
        isChecke = false;
        ShieldObject.SetActive(true);
    }
    #region 注释线
    void OnDrawGizmos()
    {
        // SelfTF is assigned only in Start, so nothing is drawn before the component has started.
        if (SelfTF == null)
        {
            return;
        }
        Gizmos.color = Color.blue;
        Gizmos.DrawLine(SObjectTF.position + Vector3.up * 2f, MCamera.position);
    }
    #endregion
}
