// Stand-in for Unity's 2D physics queries: BoxCollider2D/CircleCollider2D and Physics2D.Raycast (engine not available here).
using System;
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public Vector2 offset { get; set; }

        // World bounds from the object's position + offset and its scaled size (rotation ignored).
        public virtual Bounds bounds { get { return new Bounds(Center, Vector3.zero); } }
        internal Vector3 Center
        {
            get
            {
                Vector3 p = transform.position, s = transform.lossyScale;
                return new Vector3(p.x + offset.x * s.x, p.y + offset.y * s.y, p.z);
            }
        }
        public virtual bool OverlapPoint(Vector2 point) { return false; }
        // Distance along the ray to where it enters this collider, or -1.
        internal virtual float Enter(Vector2 origin, Vector2 dir) { return -1f; }
    }

    public sealed class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
        public override Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return new Bounds(Center, new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), 0f));
            }
        }
        public override bool OverlapPoint(Vector2 p)
        {
            Bounds b = bounds;
            return p.x >= b.min.x && p.x <= b.max.x && p.y >= b.min.y && p.y <= b.max.y;
        }
        internal override float Enter(Vector2 o, Vector2 d)
        {
            Bounds b = bounds;
            float tmin = 0f, tmax = float.MaxValue;
            for (int i = 0; i < 2; i++)
            {
                float lo = i == 0 ? b.min.x : b.min.y, hi = i == 0 ? b.max.x : b.max.y, oi = o[i], di = d[i];
                if (Math.Abs(di) < 1e-9f) { if (oi < lo || oi > hi) return -1f; continue; }
                float t1 = (lo - oi) / di, t2 = (hi - oi) / di;
                tmin = Math.Max(tmin, Math.Min(t1, t2));
                tmax = Math.Min(tmax, Math.Max(t1, t2));
            }
            return tmin <= tmax ? tmin : -1f;
        }
    }

    public sealed class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;
        float WorldRadius { get { Vector3 s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y)); } }
        public override Bounds bounds { get { float r = WorldRadius; return new Bounds(Center, new Vector3(2 * r, 2 * r, 0f)); } }
        public override bool OverlapPoint(Vector2 p) { return ((Vector2)Center - p).sqrMagnitude <= WorldRadius * WorldRadius; }
        internal override float Enter(Vector2 o, Vector2 d)
        {
            if (OverlapPoint(o)) return 0f;
            Vector2 m = o - (Vector2)Center;
            float b = Vector2.Dot(m, d), c = m.sqrMagnitude - WorldRadius * WorldRadius, disc = b * b - c;
            if (disc < 0f) return -1f;
            float t = -b - (float)Math.Sqrt(disc);
            return t >= 0f ? t : -1f;
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; set; }
        public Vector2 point { get; set; }
        public Vector2 normal { get; set; }
        public float distance { get; set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
        public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
    }

    public static class Physics2D
    {
        static Collider2D[] Candidates()
        {
            // Colliders are filtered only by an active object and an enabled collider, and layers
            // play no part; in Unity the default mask for Physics2D.Raycast skips the Ignore
            // Raycast layer.
            return PlayerLoop.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Collider2D>()).Where(c => c.enabled).ToArray();
        }

        // With a zero direction: the front-most collider containing the point (smallest z; the one made last on a tie).
        // Otherwise: the first collider the ray enters within distance.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) { return Raycast(origin, direction, float.PositiveInfinity); }
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
        {
            Collider2D best = null;
            float bestT = 0f;
            Vector2 dir = direction.normalized;
            foreach (Collider2D c in Candidates())
            {
                float t = direction.sqrMagnitude < 1e-12f ? (c.OverlapPoint(origin) ? 0f : -1f) : c.Enter(origin, dir);
                if (t < 0f || t > distance) continue;
                if (best == null || t < bestT - 1e-6f || (Math.Abs(t - bestT) <= 1e-6f && Before(c, best))) { best = c; bestT = t; }
            }
            if (best == null) return new RaycastHit2D();
            // The normal here is always the reverse of the ray direction, whereas Unity reports
            // the surface normal at the hit point for a ray that starts outside the collider.
            return new RaycastHit2D { collider = best, point = origin + dir * bestT, distance = bestT, normal = -dir };
        }

        static bool Before(Collider2D a, Collider2D b)
        {
            float za = a.transform.position.z, zb = b.transform.position.z;
            return za < zb - 1e-6f || (Math.Abs(za - zb) <= 1e-6f && a.serial > b.serial);
        }
    }
}
