// Stands in for the Unity engine's physics, plainly: gravity, velocity, forces, sleeping, box and sphere
// colliders, rays, and a falling sphere that stops on the collider below it (no friction, bounce or sideways contact).
using System.Linq;

namespace UnityEngine
{
    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public float distance;
        public Collider collider;
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public class Collision
    {
        public Collider collider;
        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
    }

    public class Collider : Component
    {
        [SerializeField] internal bool m_Enabled = true;
        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }

        /// <summary>The distance along the ray to this collider's surface, or -1; a ray that starts inside misses.</summary>
        internal virtual float Cast(Ray ray, float max) { return -1; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;

        internal override float Cast(Ray ray, float max)
        {
            var t = transform;
            var o = t.InverseTransformPoint(ray.origin) - center;
            var d = t.InverseTransformPoint(ray.origin + ray.direction) - center - o;
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, hs = { size.x / 2, size.y / 2, size.z / 2 };
            for (int i = 0; i < 3; i++)
            {
                if (System.Math.Abs(ds[i]) < 1e-9)
                {
                    if (os[i] < -hs[i] || os[i] > hs[i]) return -1;
                    continue;
                }
                float a = (-hs[i] - os[i]) / ds[i], b = (hs[i] - os[i]) / ds[i];
                near = Mathf.Max(near, Mathf.Min(a, b));
                far = Mathf.Min(far, Mathf.Max(a, b));
            }
            if (near > far || near < 0 || near > max) return -1;
            return near;
        }
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
        public Vector3 center = Vector3.zero;

        internal override float Cast(Ray ray, float max)
        {
            var c = transform.TransformPoint(center);
            // Only the x axis of the world scale sizes the sphere here, whereas Unity scales a
            // sphere collider's radius by the largest of the three axes.
            var r = radius * transform.lossyScale.x;
            var oc = ray.origin - c;
            if (oc.magnitude <= r) return -1;
            var b = Vector3.Dot(oc, ray.direction);
            var disc = b * b - (Vector3.Dot(oc, oc) - r * r);
            if (disc < 0) return -1;
            var t = -b - Mathf.Sqrt(disc);
            return t < 0 || t > max ? -1 : t;
        }
    }

    public class Rigidbody : Component
    {
        public float mass = 1;
        [SerializeField] private bool m_IsKinematic;
        private Vector3 m_Velocity;
        private Vector3 m_Force;
        private bool m_Sleeping;
        private Collider m_Contact;

        public Vector3 velocity
        {
            get { return m_Velocity; }
            set { m_Velocity = value; }
        }

        public bool isKinematic
        {
            get { return m_IsKinematic; }
            set { m_IsKinematic = value; }
        }

        /// <summary>Applied over the next physics step.</summary>
        public void AddForce(Vector3 force)
        {
            m_Sleeping = false;
            m_Force += force;
        }

        public void Sleep()
        {
            m_Sleeping = true;
            m_Velocity = Vector3.zero;
            m_Force = Vector3.zero;
        }

        public void WakeUp() { m_Sleeping = false; }
        public bool IsSleeping() { return m_Sleeping; }

        internal void Step(float dt)
        {
            if (m_IsKinematic || m_Sleeping || !gameObject.activeInHierarchy) return;
            m_Velocity += Physics.gravity * dt;
            m_Velocity += m_Force / mass * dt;
            m_Force = Vector3.zero;
            var pos = transform.position;
            var sphere = GetComponent<SphereCollider>();
            Collider contact = null;
            if (sphere != null && m_Velocity.y <= 0)
            {
                var r = sphere.radius * transform.lossyScale.x;
                var centre = transform.TransformPoint(sphere.center);
                var fall = -m_Velocity.y * dt;
                if (Physics.Cast(new Ray(centre, Vector3.down), r + fall + 1e-4f, out var hit))
                {
                    contact = hit.collider;
                    pos.y += r - hit.distance;
                    m_Velocity = new Vector3(m_Velocity.x, 0, m_Velocity.z);
                }
            }
            transform.position = pos + m_Velocity * dt;
            var previous = m_Contact;
            m_Contact = contact;
            // Only the moving body's own object gets OnCollisionEnter here; Unity also sends it to
            // the object whose collider was hit.
            if (contact != null && contact != previous)
            {
                var collision = new Collision { collider = contact };
                foreach (var c in gameObject.m_Components.ToList()) Messages.Send(c, "OnCollisionEnter", collision);
            }
        }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);

        /// <summary>
        /// No layer mask is taken or checked, so every enabled collider can be hit, while Unity's
        /// default mask leaves out the Ignore Raycast layer.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            return Cast(ray, maxDistance, out hitInfo);
        }

        /// <summary>The nearest active, enabled collider on the ray.</summary>
        internal static bool Cast(Ray ray, float max, out RaycastHit hit)
        {
            hit = new RaycastHit();
            float best = float.PositiveInfinity;
            foreach (var go in Scene.Live())
            {
                foreach (var c in go.m_Components)
                {
                    if (!(c is Collider col) || !col.enabled || !go.activeInHierarchy) continue;
                    var d = col.Cast(ray, max);
                    if (d >= 0 && d < best)
                    {
                        best = d;
                        hit.collider = col;
                    }
                }
            }
            if (hit.collider == null) return false;
            hit.distance = best;
            hit.point = ray.origin + ray.direction * best;
            return true;
        }

        internal static void Step(float dt)
        {
            foreach (var go in Scene.Live())
            {
                var body = go.GetComponent<Rigidbody>();
                if (body != null && !body.m_Destroyed) body.Step(dt);
            }
        }
    }
}
