// Stand-in for the Unity engine's physics (Physics, Collider and its kinds, RaycastHit,
// LayerMask): colliders hold their shape, and a ray hits the enabled colliders of active objects on the
// layers it asks for (boxes, spheres and capsules along their local y axis), the nearest first.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get; set; }
    }

    public partial struct LayerMask
    {
        static readonly string[] s_Names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Terrain" };

        /// <summary>The built-in layers and the project's ground layer (Terrain, 8) by name; a name no layer has gives -1.</summary>
        public static int NameToLayer(string layerName) => Array.IndexOf(s_Names, layerName) is int i && i >= 0 && layerName != "" ? i : -1;
    }

    public partial class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public partial class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }

    public partial class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
    }

    public partial class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
    }

    public static partial class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            RaycastHit[] hits = RaycastAll(ray, maxDistance, layerMask);
            hitInfo = hits.Length > 0 ? hits[0] : default;
            return hits.Length > 0;
        }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask) => Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask);

        /// <summary>Every hit within the distance, nearest first.</summary>
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask)
        {
            var hits = new List<RaycastHit>();
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
            {
                if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
                float t = -1; Vector3 normal = Vector3.zero;
                Transform tr = c.transform;
                if (c is BoxCollider box)
                    t = HitBox(ray, tr, box.center - box.size * 0.5f, box.center + box.size * 0.5f, out normal);
                else if (c is SphereCollider sphere)
                    t = HitCapsule(ray, tr.TransformPoint(sphere.center), tr.TransformPoint(sphere.center), sphere.radius * MaxAbs(tr.lossyScale), out normal);
                else if (c is CapsuleCollider capsule)
                {
                    Vector3 s = tr.lossyScale;
                    float radius = capsule.radius * Math.Max(Math.Abs(s.x), Math.Abs(s.z));
                    float half = Math.Max(capsule.height * Math.Abs(s.y) * 0.5f - radius, 0f);
                    Vector3 center = tr.TransformPoint(capsule.center), up = tr.up * half;
                    t = HitCapsule(ray, center - up, center + up, radius, out normal);
                }
                if (t >= 0 && t <= maxDistance)
                    hits.Add(new RaycastHit { point = ray.GetPoint(t), normal = normal, distance = t, collider = c });
            }
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits.ToArray();
        }

        static float MaxAbs(Vector3 v) => Math.Max(Math.Abs(v.x), Math.Max(Math.Abs(v.y), Math.Abs(v.z)));

        /// <summary>Slab test in the box's local space, where the ray's parameter stays that of world space.</summary>
        static float HitBox(Ray ray, Transform tr, Vector3 min, Vector3 max, out Vector3 normal)
        {
            Vector3 o = tr.InverseTransformPoint(ray.origin), d = tr.InverseTransformPoint(ray.origin + ray.direction) - o;
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            int axis = 0; float sign = 0;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-9f)
                {
                    if (o[i] < min[i] || o[i] > max[i]) { normal = Vector3.zero; return -1; }
                    continue;
                }
                float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
                float s = -1;
                if (t1 > t2) { float x = t1; t1 = t2; t2 = x; s = 1; }
                if (t1 > near) { near = t1; axis = i; sign = s; }
                far = Math.Min(far, t2);
            }
            Vector3 n = Vector3.zero; n[axis] = sign;
            normal = tr.TransformDirection(n);
            if (near > far || far < 0) return -1;
            return Math.Max(near, 0f);
        }

        /// <summary>A ray against the points within the radius of the segment a-b (a sphere when a equals b).</summary>
        static float HitCapsule(Ray ray, Vector3 a, Vector3 b, float radius, out Vector3 normal)
        {
            Vector3 o = ray.origin, d = ray.direction, ab = b - a;
            float best = -1;
            float len2 = Vector3.Dot(ab, ab);
            if (len2 > 1e-12f)
            {
                // The side: the distance to the axis line, taken across it.
                Vector3 ao = o - a;
                Vector3 dp = d - ab * (Vector3.Dot(d, ab) / len2), op = ao - ab * (Vector3.Dot(ao, ab) / len2);
                float t = SolveNearest(Vector3.Dot(dp, dp), 2 * Vector3.Dot(dp, op), Vector3.Dot(op, op) - radius * radius);
                if (t >= 0)
                {
                    float along = Vector3.Dot(o + d * t - a, ab) / len2;
                    if (along >= 0 && along <= 1) best = t;
                }
            }
            foreach (Vector3 end in new[] { a, b })
            {
                Vector3 oc = o - end;
                float t = SolveNearest(1, 2 * Vector3.Dot(d, oc), Vector3.Dot(oc, oc) - radius * radius);
                if (t >= 0 && (best < 0 || t < best)) best = t;
            }
            normal = Vector3.zero;
            if (best < 0) return -1;
            Vector3 p = o + d * best;
            float k = len2 > 1e-12f ? Mathf.Clamp(Vector3.Dot(p - a, ab) / len2, 0, 1) : 0;
            normal = (p - (a + ab * k)).normalized;
            return best;
        }

        /// <summary>The smallest root of a t^2 + b t + c that is not negative (0 when the ray starts inside), or -1.</summary>
        static float SolveNearest(float a, float b, float c)
        {
            if (c <= 0) return 0;
            if (a < 1e-12f) return -1;
            float disc = b * b - 4 * a * c;
            if (disc < 0) return -1;
            float t = (-b - (float)Math.Sqrt(disc)) / (2 * a);
            return t >= 0 ? t : -1;
        }
    }
}
