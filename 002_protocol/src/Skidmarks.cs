using UnityEngine;

/// <summary>
/// The skid marks of one wheel, drawn as strips in one mesh. Each mark is a cross-section of a strip
/// at a wheel's ground point; a mark joined to an earlier one (lastIndex) closes a quad between the
/// two. The newest maxMarks marks are kept, older slots are reused. The object is expected at the
/// world origin without rotation, since the marks are given in world positions.
/// </summary>
public class Skidmarks : MonoBehaviour
{
    public int maxMarks = 256;
    public float markWidth = 0.3f;
    //痕迹离地面的高度，避免与路面重叠
    public float groundOffset = 0.02f;
    //同一条痕迹上两个截面的最小距离
    public float minDistance = 0.1f;

    class MarkSection
    {
        public Vector3 Pos;
        public Vector3 Normal;
        public Vector3 Posl;
        public Vector3 Posr;
        public float Intensity;
        public int LastIndex = -1;
    }

    private MarkSection[] mMarks;
    private int mMarkCount = 0;
    private bool mUpdated = false;
    private Mesh mMesh;

    void Awake()
    {
        mMarks = new MarkSection[maxMarks];
        for (int i = 0; i < maxMarks; i++)
        {
            mMarks[i] = new MarkSection();
        }
        MeshFilter filter = GetComponent<MeshFilter>();
        if (filter == null)
        {
            filter = gameObject.AddComponent<MeshFilter>();
        }
        mMesh = new Mesh();
        mMesh.name = name + "Skidmarks";
        filter.mesh = mMesh;
    }

    /// <summary>
    /// Adds a mark at pos and returns its index, to be passed as lastIndex for the next mark of
    /// the same strip; lastIndex -1 starts a new strip. A mark closer than minDistance to the last
    /// one is not added and the last index is returned; an intensity of 0 or less adds nothing
    /// and ends the strip.
    /// </summary>
    public int AddSkidMark(Vector3 pos, Vector3 normal, float intensity, int lastIndex)
    {
        if (intensity <= 0f)
        {
            return -1;
        }
        if (intensity > 1f)
        {
            intensity = 1f;
        }
        pos += normal * groundOffset;
        if (lastIndex != -1 && (pos - mMarks[lastIndex].Pos).sqrMagnitude < minDistance * minDistance)
        {
            return lastIndex;
        }

        int index = mMarkCount % maxMarks;
        MarkSection cur = mMarks[index];
        cur.Pos = pos;
        cur.Normal = normal;
        cur.Intensity = intensity;
        cur.LastIndex = lastIndex;
        cur.Posl = cur.Posr = pos;
        if (lastIndex != -1)
        {
            MarkSection last = mMarks[lastIndex];
            Vector3 side = Vector3.Cross(cur.Pos - last.Pos, normal).normalized * (markWidth * 0.5f);
            cur.Posl = cur.Pos + side;
            cur.Posr = cur.Pos - side;
            // The first mark of a strip gets its width from the direction of the second.
            if (last.LastIndex == -1)
            {
                last.Posl = last.Pos + side;
                last.Posr = last.Pos - side;
            }
        }
        mMarkCount++;
        mUpdated = true;
        return index;
    }

    /// <summary>
    /// Rebuilds the mesh once per frame after marks were added: one quad per joined mark.
    /// </summary>
    void LateUpdate()
    {
        if (!mUpdated)
        {
            return;
        }
        mUpdated = false;

        Vector3[] vertices = new Vector3[maxMarks * 4];
        int[] triangles = new int[maxMarks * 6];
        for (int i = 0; i < maxMarks && i < mMarkCount; i++)
        {
            MarkSection cur = mMarks[i];
            if (cur.LastIndex == -1)
            {
                continue;
            }
            MarkSection last = mMarks[cur.LastIndex];
            vertices[i * 4 + 0] = last.Posl;
            vertices[i * 4 + 1] = last.Posr;
            vertices[i * 4 + 2] = cur.Posl;
            vertices[i * 4 + 3] = cur.Posr;

            triangles[i * 6 + 0] = i * 4 + 0;
            triangles[i * 6 + 1] = i * 4 + 2;
            triangles[i * 6 + 2] = i * 4 + 1;
            triangles[i * 6 + 3] = i * 4 + 2;
            triangles[i * 6 + 4] = i * 4 + 3;
            triangles[i * 6 + 5] = i * 4 + 1;
        }
        mMesh.vertices = vertices;
        mMesh.triangles = triangles;
        mMesh.RecalculateBounds();
    }
}
