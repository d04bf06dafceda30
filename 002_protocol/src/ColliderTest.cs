using UnityEngine;

/// <summary>
/// Every frame, sphere-casts 1 unit forward with radius 0.5 and draws a cyan debug line to each hit
/// point.
/// </summary>
public class ColliderTest : MonoBehaviour {
    RaycastHit[] hitray;
	void Update () {
        hitray = Physics.SphereCastAll(transform.position, 0.5f, transform.forward, 1f);
        if (hitray.Length > 0)
        {
            foreach (RaycastHit h in hitray)
                Debug.DrawLine(transform.position, h.point, Color.cyan);
        }
	}
	
}
