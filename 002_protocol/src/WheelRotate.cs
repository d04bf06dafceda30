/*
 * Rolls a wheel about its local X axis by the distance it travels along its parent's forward axis,
 * once per frame in LateUpdate.
 */
using UnityEngine;

public class WheelRotate : MonoBehaviour {
	
	Transform SelfTF;
	Vector3 LastPosition;
	Vector3 DeltaMove;
	float DeltaNormalMove;
	public float WheelRadius = 0.2f;
	float CurWheelRadius=0;
	void Start () {
		SelfTF = transform;
		CurWheelRadius = SelfTF.localScale.x*WheelRadius;
		// Stores degrees per unit of travel, 180/(π·scale·radius). For scale 1 and radius 0.2 this
		// is about 286.5°.
		CurWheelRadius *= 3.14159f;
		CurWheelRadius = 1.0f/CurWheelRadius;
		CurWheelRadius *= 180;
		LastPosition = SelfTF.position;
	}
	
	void LateUpdate(){
		WheelSpeedUpdate();
	}

	/// <summary>
	/// 根据速度计算车轮转的速度
	/// </summary>
	void WheelSpeedUpdate(){
		DeltaMove = SelfTF.position - LastPosition;
		// Cosine times length is the signed projection onto forward, so reversing gives a negative
		// distance and spins the wheel backward.
		DeltaNormalMove = Mathf.Cos(Vector3.Angle(DeltaMove,SelfTF.parent.forward) * Mathf.Deg2Rad) * DeltaMove.magnitude;
		RotateWheel(DeltaNormalMove);
		LastPosition = SelfTF.position;
	}
	
	void RotateWheel(float Length){
		if(Length == 0){
			return;
		}
		SelfTF.Rotate(new Vector3(Length*CurWheelRadius,0,0));
	}
	
}
