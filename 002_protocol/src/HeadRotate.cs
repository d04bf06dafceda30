using UnityEngine;

/// <summary>
/// Holds head and pivot transform references; its Start and Update do nothing.
/// </summary>
public class HeadRotate : MonoBehaviour {

    public Transform Head;
    public Transform RotaPoint;

	void Start  () {
	
	}
	
	void Update () {
        
	}

}
