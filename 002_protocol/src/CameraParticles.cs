/*
 * Gives global access to the camera's effect objects, which HideAllParticles switches off
 * together.
 */
using UnityEngine;

public class CameraParticles : MonoBehaviour {

	public GameObject SpeedLine;
	public GameObject BlackOilBomb;
	public GameObject WorldBlack;

	static CameraParticles minstance;

	public static CameraParticles instance
	{
		get
		{
			// Falls back to searching the CameraFollow object when read before Awake has run.
			if(minstance == null)
			{
				minstance = GameObject.Find("CameraFollow").GetComponent<CameraParticles>();
			}
			return minstance;
		}	
	}

	public void Awake()
	{
		minstance = this;
	}

	public void HideAllParticles()
	{
		SpeedLine.SetActive(false);
		BlackOilBomb.SetActive(false);
		WorldBlack.SetActive(false);
	}
}
