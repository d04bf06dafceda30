/*
 * Points the object's MeshCollider at its SkinnedMeshRenderer's unposed shared mesh as a
 * non-convex collider. It recalculates bounds and normals on that shared mesh at Start, so both
 * components must be on the same object.
 */
using UnityEngine;

public class MapColliderUpdate : MonoBehaviour
{
	public SkinnedMeshRenderer mRenderer;

	public MeshCollider mCollider;

	private void Start()
	{
		this.mRenderer = base.GetComponent<SkinnedMeshRenderer>();
		this.mCollider = base.GetComponent<MeshCollider>();
		this.mCollider.convex = false;
		this.mCollider.sharedMesh = this.mRenderer.sharedMesh;
		// These recalculations modify the shared mesh asset itself, so every user of that mesh
		// sees the changes.
		this.mCollider.sharedMesh.RecalculateBounds();
		this.mCollider.sharedMesh.RecalculateNormals();
	}

	private void FixedUpdate()
	{
	}
}
