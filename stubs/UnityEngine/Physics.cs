// Stand-in for the Unity engine: colliders and Physics ray casts.
// Colliders are boxes turned with their objects, or spheres; rays are cast against the colliders
// that exist. No bodies are simulated.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        [SerializeField] internal bool m_Enabled = true;
        // Every collider made, for the ray casts; destroyed ones are dropped as they are met.
        internal static readonly List<Collider> s_All = new List<Collider>();

        public Collider()
        {
            s_All.Add(this);
        }

        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        // The box in the collider's own space (rays are cast against it turned with the object);
        // false when the collider has none.
        internal virtual bool Box(out Bounds bounds)
        {
            bounds = new Bounds();
            return false;
        }

        internal virtual bool Sphere(out Vector3 center, out float radius)
        {
            center = Vector3.zero;
            radius = 0f;
            return false;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;

        internal override bool Box(out Bounds bounds)
        {
            bounds = new Bounds(center, size);
            return true;
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;

        internal override bool Sphere(out Vector3 worldCenter, out float worldRadius)
        {
            Vector3 s = transform.lossyScale;
            worldCenter = transform.TransformPoint(center);
            worldRadius = radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z)));
            return true;
        }
    }

    // The mesh's bounds as a box.
    public class MeshCollider : Collider
    {
        public Mesh sharedMesh;
        public bool convex;

        internal override bool Box(out Bounds bounds)
        {
            bounds = new Bounds();
            if (sharedMesh == null || sharedMesh.vertices.Length == 0) return false;
            // Unity tests a ray against the mesh's triangles, or against their convex hull when
            // convex is set; here the ray meets only the mesh's bounds box, and convex is never
            // read.
            bounds = sharedMesh.bounds;
            return true;
        }
    }

    public class Rigidbody : Component
    {
        public bool detectCollisions = true;
    }

    public struct RaycastHit
    {
        internal Collider m_Collider;
        public Vector3 point;
        public Vector3 normal;
        public float distance;

        public Collider collider { get { return m_Collider; } }
    }

    public struct LayerMask
    {
        // The layers the game names; 0-7 are Unity's built-in layers.
        static readonly string[] s_Names =
        {
            "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "",
            "NGUI", "Map", "World", "PlayerCar", "AICar", "NetCar", "ShadowCar", "CarCollider"
        };

        public static int NameToLayer(string layerName)
        {
            if (string.IsNullOrEmpty(layerName)) return -1;
            return Array.IndexOf(s_Names, layerName);
        }

    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
        {
            return Raycast(origin, direction, out hitInfo, distance, DefaultRaycastLayers);
        }

        // The nearest hit, ignoring colliders the ray starts inside, as Unity does.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
        {
            List<RaycastHit> hits = Cast(new Ray(origin, direction), 0f, distance, layerMask);
            hitInfo = hits.Count > 0 ? hits[0] : new RaycastHit();
            return hits.Count > 0;
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            return Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers);
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
        {
            return Raycast(ray.origin, ray.direction, out hitInfo, distance, layerMask);
        }

        public static bool Raycast(Ray ray, float distance, int layerMask)
        {
            RaycastHit hit;
            return Raycast(ray.origin, ray.direction, out hit, distance, layerMask);
        }

        // Sweeps a sphere: every collider within radius of the ray, nearest first.
        public static RaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction, float distance)
        {
            // Colliders that the sphere already overlaps where the sweep starts are left out here,
            // while Unity lists them with distance 0 and point zero. A hit's point is where the
            // sphere's center stops on the collider grown by radius, not Unity's contact point on
            // the collider's surface. Unity also gives the hits in no set order.
            return Cast(new Ray(origin, direction), radius, distance, DefaultRaycastLayers).ToArray();
        }

        // Sweeps a capsule, taken as a sphere of the radius swept from the capsule's middle.
        public static RaycastHit[] CapsuleCastAll(Vector3 point1, Vector3 point2, float radius, Vector3 direction)
        {
            float half = (point1 - point2).magnitude * 0.5f;
            // The swept sphere reaches past a capsule's sides: for ends (0,0,0) and (0,2,0) with
            // radius 0.5, a sphere of radius 1.5 is swept from (0,1,0), so it meets colliders up
            // to 1.5 off the axis where Unity's capsule reaches 0.5. Distances run from that
            // middle point, and start overlaps are dropped as in SphereCastAll.
            return Cast(new Ray((point1 + point2) * 0.5f, direction), radius + half, float.PositiveInfinity, DefaultRaycastLayers).ToArray();
        }

        static List<RaycastHit> Cast(Ray ray, float radius, float maxDistance, int layerMask)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            Collider.s_All.RemoveAll(c => c.m_Destroyed);
            foreach (Collider col in Collider.s_All)
            {
                GameObject go = col.gameObject;
                if (go.m_Destroyed || ((1 << go.layer) & layerMask) == 0 || !col.m_Enabled || !go.activeInHierarchy) continue;
                RaycastHit hit;
                if (Hit(col, ray, radius, out hit) && hit.distance <= maxDistance) hits.Add(hit);
            }
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits;
        }

        static bool Hit(Collider col, Ray ray, float radius, out RaycastHit hit)
        {
            hit = new RaycastHit();
            hit.m_Collider = col;
            Bounds box;
            Vector3 center;
            float r;
            if (col.Box(out box))
            {
                box.extents += new Vector3(radius, radius, radius);
                Matrix4x4 toLocal = col.transform.worldToLocalMatrix;
                Ray local = new Ray(toLocal.MultiplyPoint3x4(ray.origin), toLocal.MultiplyPoint3x4(ray.origin + ray.direction) - toLocal.MultiplyPoint3x4(ray.origin));
                if (Inside(box, local.origin)) return false;
                float t;
                if (!box.IntersectRay(local, out t)) return false;
                hit.point = col.transform.TransformPoint(local.GetPoint(t));
                hit.distance = (hit.point - ray.origin).magnitude;
                hit.normal = col.transform.TransformDirection(BoxNormal(box, local.GetPoint(t)));
                return true;
            }
            if (col.Sphere(out center, out r))
            {
                r += radius;
                Vector3 oc = ray.origin - center;
                float c = Vector3.Dot(oc, oc) - r * r;
                if (c <= 0f) return false;
                float b = Vector3.Dot(oc, ray.direction);
                float disc = b * b - c;
                if (b > 0f || disc < 0f) return false;
                float t = -b - Mathf.Sqrt(disc);
                hit.distance = t;
                hit.point = ray.GetPoint(t);
                hit.normal = (hit.point - center).normalized;
                return true;
            }
            return false;
        }

        static bool Inside(Bounds box, Vector3 p)
        {
            Vector3 lo = box.min, hi = box.max;
            return p.x >= lo.x && p.x <= hi.x && p.y >= lo.y && p.y <= hi.y && p.z >= lo.z && p.z <= hi.z;
        }

        // The normal of the box face the point lies on.
        static Vector3 BoxNormal(Bounds box, Vector3 p)
        {
            Vector3 d = p - box.center;
            Vector3 e = box.extents;
            float bestRatio = -1f;
            Vector3 normal = Vector3.up;
            for (int i = 0; i < 3; i++)
            {
                float ratio = e[i] > 0f ? Mathf.Abs(d[i]) / e[i] : 1f;
                if (ratio > bestRatio)
                {
                    bestRatio = ratio;
                    normal = Vector3.zero;
                    normal[i] = d[i] >= 0f ? 1f : -1f;
                }
            }
            return normal;
        }
    }
}
