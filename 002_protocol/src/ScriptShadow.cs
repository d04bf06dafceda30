using UnityEngine;

/// <summary>
/// The shadow under a kart: a four-corner mesh whose corners follow the ground hit below the four
/// wheels (UpdateShadowMesh). pos1..pos4 are the corners of the flat shadow, relative to it: front
/// left, front right, back left, back right, the order of the wheel rays in CarControllBase.
/// </summary>
public class ScriptShadow : MonoBehaviour
{
    public static Vector3 pos1 = new Vector3(-0.6f, 0f, 0.9f);
    public static Vector3 pos2 = new Vector3(0.6f, 0f, 0.9f);
    public static Vector3 pos3 = new Vector3(-0.6f, 0f, -0.9f);
    public static Vector3 pos4 = new Vector3(0.6f, 0f, -0.9f);

    private Mesh mMesh;

    /// <summary>
    /// The shadow's quad is the mesh of its MeshFilter, four vertices in the corner order above;
    /// only the vertices are moved.
    /// </summary>
    void Awake()
    {
        MeshFilter filter = GetComponent<MeshFilter>();
        if (filter == null)
        {
            filter = gameObject.AddComponent<MeshFilter>();
        }
        mMesh = filter.mesh;
        mMesh.vertices = new Vector3[] { pos1, pos2, pos3, pos4 };
        mMesh.RecalculateBounds();
    }

    /// <summary>
    /// The corners are ground points minus the shadow's position, along the world axes, so the
    /// shadow stops turning with the kart while they are shown.
    /// </summary>
    public void UpdateShadowMesh(Vector3 p1, Vector3 p2, Vector3 p3, Vector3 p4)
    {
        transform.rotation = Quaternion.identity;
        mMesh.vertices = new Vector3[] { p1, p2, p3, p4 };
        mMesh.RecalculateNormals();
        mMesh.RecalculateBounds();
    }

    /// <summary>
    /// Back to the flat shadow turning with the kart, as when no ground is followed.
    /// </summary>
    public void ResetShadowRatation()
    {
        transform.localRotation = Quaternion.identity;
        mMesh.vertices = new Vector3[] { pos1, pos2, pos3, pos4 };
        mMesh.RecalculateNormals();
        mMesh.RecalculateBounds();
    }
}
