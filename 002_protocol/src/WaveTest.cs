/*
 * Animates a mesh as waves by offsetting each vertex's y from its starting position every frame.
 * Each physics step then hands the changed mesh to the MeshCollider. Start captures the base
 * vertices and a working copy, and Update rewrites only y, so x and z keep their base values.
 */
using UnityEngine;

public class WaveTest : MonoBehaviour 
{
	public float Scale=0.5f;
	public float Speed=1.0f;
	public bool UseOriginal=false;

	private Vector3[] baseHeight;
	private Vector3[] curHeight;	
	private int verticesCount = 0;
	private MeshCollider MCollider;
	private Mesh Mmesh;
	
	public void Start () 
    {
		// MeshFilter.mesh returns this object's own mesh instance, so editing it leaves the shared
		// asset alone.
		Mmesh = GetComponent<MeshFilter> ().mesh;
		
		baseHeight = Mmesh.vertices;
		verticesCount = baseHeight.Length;
		curHeight = new Vector3[verticesCount];
		
		for (int i=0; i <verticesCount; i++) 
        {
			curHeight [i] = baseHeight [i];
		}

		MCollider = GetComponent<MeshCollider> ();
	}
	
	public void Update () 
    {
		
		for (int i = 0; i < verticesCount; i++) 
        {
			if (UseOriginal) 
            {
                // This branch uses one sine phased by x+y+z, swinging ±Scale. The other branch
                // sums two sines for up to ±2×Scale, which is ±1 with Scale 0.5.
                curHeight[i].y = Mathf.Sin(Time.time * Speed + baseHeight[i].x + baseHeight[i].y + baseHeight[i].z) * Scale + baseHeight[i].y;
			} 
            else
            {
                curHeight[i].y = Mathf.Sin(Time.time * Speed + baseHeight[i].x + baseHeight[i].y) * Scale
                    + Mathf.Sin(Time.time * Speed + baseHeight[i].z + baseHeight[i].y) * Scale + baseHeight[i].y;
			}
        
		}
		Mmesh.vertices = curHeight;
		// Normals and bounds are recomputed to follow the moved vertices for lighting and culling.
		Mmesh.RecalculateNormals ();
		Mmesh.RecalculateBounds ();
	}


	public void FixedUpdate () 
    {
		MCollider.convex=false;
        MCollider.sharedMesh = Mmesh;
		MCollider.sharedMesh.RecalculateBounds ();
		MCollider.sharedMesh.RecalculateNormals ();
	}
}
