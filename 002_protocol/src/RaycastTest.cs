/*
 * Each physics step sweeps a capsule upward from this object, and the editor draws blue gizmo
 * lines from the object to every point hit.
 */
using UnityEngine;

public class RaycastTest : MonoBehaviour
{
    private Transform SelfTF;
    public RaycastHit[] Hits;
	void Start () 
    {
        SelfTF = this.transform;
	}

    void FixedUpdate()
    {
        // The capsule ends lie 0.5 units ahead and 0.5 units behind, with radius 1, cast along up
        // with no distance limit.
        Hits = Physics.CapsuleCastAll(SelfTF.position + SelfTF.forward * .5f, SelfTF.position - SelfTF.forward * .5f, 1, SelfTF.up);

    }

    void OnDrawGizmos()
    {
        // Hits stays null until the first FixedUpdate has run.
        if (null == Hits)
        {
            return;
        }
		Gizmos.color=Color.blue;
        for (int i = 0, size = Hits.Length; i < size; i++)
        {
            Gizmos.DrawLine(SelfTF.position, Hits[i].point);
        }
    }
}
