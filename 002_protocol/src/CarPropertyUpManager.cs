/*
 * Unity component whose Start and Update hooks are empty.
 */
using UnityEngine;

public class CarPropertyUpManager : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
}
