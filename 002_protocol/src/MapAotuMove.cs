/*
 * Each frame eases local position toward the device tilt, inverted and scaled by 40.
 */
using UnityEngine;

public class MapAotuMove : MonoBehaviour {

	private Transform SelfTF;
	private Vector2 target = Vector2.zero;

	void Start(){
		SelfTF = transform;
	}

	void Update () {
		target.x = Input.acceleration.x;
		target.y = Input.acceleration.y;
		SelfTF.localPosition = Vector3.Lerp(SelfTF.localPosition,- target * 40, 30*Time.deltaTime);
	}
}
