/*
 * Holds references to a car's wheels, body, effects, overhead UI and collision probe points. At
 * start it turns off collision detection on the collider's rigidbody. SayWord shows a line of
 * speech both above the car and as an in-race prompt. In the editor, the probe points are drawn as
 * gizmo lines.
 */
using UnityEngine; 
using System.Collections.Generic;

public class CarConfig : MonoBehaviour {

	public Transform CameraLook;
	public GameObject SelfCamera;

	public Transform FrontRWheels;	//车轮
	public Transform FrontLWheels;
	public Transform CarBody;		//车身
	public GameObject CarCollider;
	public GameObject RayCast;
	public Transform BackRWheels;
	public Transform BackLWheels;
	public Transform Driver;
	public Animation BeAttackedAnim;
	public AnimationClip CarBodyShakeClip;
	public DriverAnimationController DriverAnim;

	public GameObject DriftSomke;
	public GameObject Somke;
	public GameObject No2Fire;
	public GameObject SpeedLine;
	public GameObject DriftBule;
	public GameObject DriftRed;
	public Transform Shadow;

	public AutoShield ModelShield;
	public CarSoundSys CarAudioCenter;

	public Transform Info;
	public GameObject PlayerRoleInfo;
	public UISlider No2Slider;
	public UISlider LifeSlider;
	public UILabel LifeLable;
	public UITexture PlayerPhoto;
	public UILabel PlayerName;
	public GameObject VipGO;
	public GameObject MemberGO;
	public UILabel LevelLabel;

	//碰撞检测点
	public float RFrontLength = 2.07f;
	public float RBackLength = 2.07f;
	public float RSideLength = 1.45f;
	public float RDownLength = 1.2f;
	public float RDownCLength = 1f;
	
	public Transform FL;
	public Transform FC;
	public Transform FR;
	public Transform BL;
	public Transform BC;
	public Transform BR;
	public Transform LC;
	public Transform DC;
	public Transform RC;
	public List<Transform> CarPosList;
	public List<Transform> CarBlueRed;
	public List<GameObject> listAICarBlueRedChildren;

	public Animation WordAnima;
	public UILabel WordLabel;

	// Use this for initialization
	public void Start () {
		// With detectCollisions off, the physics engine reports no contacts for this rigidbody.
		CarCollider.rigidbody.detectCollisions = false;
	}

	public void SayWord(string tex,string name)
	{
		WordLabel.text = tex;
		// The prompt reads "name: text", and the label holds only the text.
		UIHelper.PopPromptMessage(name + ": " + tex, DataStyle.TextType.InRaceWarn);
		WordAnima.Play();
	}

	void OnDrawGizmos()
	{
		Gizmos.color = Color.cyan;
		// Each line runs from the center probe DC past a corner by 20% of their gap. For example,
		// a corner 2 units away gives a 2.4-unit line.
		Gizmos.DrawLine(DC.position, FL.position + (FL.position - DC.position) * 0.2f);
		Gizmos.DrawLine(DC.position, FR.position + (FR.position - DC.position) * 0.2f);
		Gizmos.DrawLine(DC.position, BL.position + (BL.position - DC.position) * 0.2f);
		Gizmos.DrawLine(DC.position, BR.position + (BR.position - DC.position) * 0.2f);
		
		// Down rays follow -DC.up, so they tilt with the car. The center ray is RDownCLength long
		// and the corner rays RDownLength.
		Gizmos.DrawLine(DC.position, -DC.up * RDownCLength + DC.position);
		Gizmos.DrawLine(FL.position, -DC.up * RDownLength + FL.position);
		Gizmos.DrawLine(FR.position, -DC.up * RDownLength + FR.position);
		Gizmos.DrawLine(BL.position, -DC.up * RDownLength + BL.position);
		Gizmos.DrawLine(BR.position, -DC.up * RDownLength + BR.position);
	}
}
