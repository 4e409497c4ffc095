// Stand-in for Unity's physics (the engine isn't available here): colliders are axis-aligned world boxes;
// Raycast/Linecast/OverlapSphere test them, and each fixed step FixedStep() sends trigger and collision
// enter/exit messages for overlapping pairs. Rigidbody forces are recorded into velocity, not simulated.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum RigidbodyConstraints
    {
        None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32,
        FreezeRotationZ = 64, FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
    }

    public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }

    public partial class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody>();
        /// <summary>Local box (center, size) the world bounds are built from.</summary>
        protected virtual Bounds LocalBox => new Bounds(Vector3.zero, Vector3.one);
        /// <summary>World axis-aligned bounds of the local box's eight transformed corners.</summary>
        public Bounds bounds
        {
            get
            {
                Bounds l = LocalBox; Vector3 e = l.extents, lo = default, hi = default;
                for (int i = 0; i < 8; i++)
                {
                    Vector3 p = transform.TransformPoint(l.center + new Vector3((i & 1) == 0 ? -e.x : e.x, (i & 2) == 0 ? -e.y : e.y, (i & 4) == 0 ? -e.z : e.z));
                    if (i == 0) lo = hi = p;
                    else
                    {
                        lo = new Vector3(Math.Min(lo.x, p.x), Math.Min(lo.y, p.y), Math.Min(lo.z, p.z));
                        hi = new Vector3(Math.Max(hi.x, p.x), Math.Max(hi.y, p.y), Math.Max(hi.z, p.z));
                    }
                }
                return new Bounds((lo + hi) * 0.5f, hi - lo);
            }
        }
        internal bool Live => this && enabled && gameObject.activeInHierarchy;
        /// <summary>Unity's rule: a pair only reports contacts when one side moves (Rigidbody or CharacterController).</summary>
        internal bool Moves => attachedRigidbody != null || GetType().Name == "CharacterController";
    }

    public partial class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero, size = Vector3.one;
        protected override Bounds LocalBox => new Bounds(center, size);
    }

    public partial class SphereCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;
        protected override Bounds LocalBox => new Bounds(center, Vector3.one * (2 * radius));
    }

    public partial class CapsuleCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f, height = 2f;
        /// <summary>Axis of the capsule: 0 = X, 1 = Y, 2 = Z.</summary>
        public int direction = 1;
        protected override Bounds LocalBox
        {
            get { Vector3 s = Vector3.one * (2 * radius); s[direction] = Math.Max(height, 2 * radius); return new Bounds(center, s); }
        }
    }

    /// <summary>No mesh data here: the collider is the object's unit box (its scale gives the size).</summary>
    public partial class MeshCollider : Collider
    {
        public bool convex;
    }

    public partial class Collision
    {
        public Collision(Collider other) { collider = other; }
        public Collider collider { get; }
        public GameObject gameObject => collider ? collider.gameObject : null;
        public Transform transform => collider ? collider.transform : null;
        public Rigidbody rigidbody => collider ? collider.attachedRigidbody : null;
    }

    public partial class Rigidbody : Component
    {
        public bool isKinematic, useGravity = true;
        public float mass = 1f;
        public RigidbodyConstraints constraints;
        public Vector3 velocity, angularVelocity;
        public Vector3 position { get => transform.position; set => transform.position = value; }
        public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }
        public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) => AddForce(new Vector3(x, y, z), mode);
        /// <summary>Changes velocity as one physics step of the force would (kinematic bodies ignore forces).</summary>
        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            if (isKinematic) return;
            float m = Math.Max(mass, 1e-7f), dt = Time.fixedDeltaTime;
            velocity += mode switch { ForceMode.Force => force * (dt / m), ForceMode.Acceleration => force * dt, ForceMode.Impulse => force / m, _ => force };
        }
        /// <summary>Force along the line from the (lowered by upwardsModifier) centre, fading to zero at radius.</summary>
        public void AddExplosionForce(float force, Vector3 explosionPosition, float radius, float upwardsModifier = 0f, ForceMode mode = ForceMode.Force)
        {
            Vector3 d = position - (explosionPosition - Vector3.up * upwardsModifier);
            float dist = Vector3.Distance(position, explosionPosition);
            if (radius > 0 && dist > radius) return;
            float k = radius > 0 ? 1 - dist / radius : 1;
            AddForce((d.sqrMagnitude > 0 ? d.normalized : Vector3.up) * (force * k), mode);
        }
    }

    public static partial class Physics
    {
        public const int IgnoreRaycastLayer = 1 << 2, DefaultRaycastLayers = ~IgnoreRaycastLayer, AllLayers = ~0;
        public static bool queriesHitTriggers = true;

        static IEnumerable<Collider> Live(int mask)
            => ((Collider[])Object.FindObjectsOfType(typeof(Collider))).Where(c => c.Live && (mask & (1 << c.gameObject.layer)) != 0);

        public static bool Raycast(Ray ray, out RaycastHit hit) => Raycast(ray, out hit, float.PositiveInfinity);
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask = DefaultRaycastLayers)
        {
            hit = default; bool found = false;
            foreach (Collider c in Live(layerMask))
            {
                if (c.isTrigger && !queriesHitTriggers) continue;
                Bounds b = c.bounds;
                // As in Unity, a ray starting inside a collider does not hit it.
                if (b.Contains(ray.origin) || !b.IntersectRay(ray, out float d) || d > maxDistance || (found && d >= hit.distance)) continue;
                Vector3 p = ray.GetPoint(d), n = Vector3.zero, lo = b.min, hi = b.max; float best = float.MaxValue;
                for (int i = 0; i < 3; i++)
                {
                    if (Math.Abs(p[i] - lo[i]) < best) { best = Math.Abs(p[i] - lo[i]); n = Vector3.zero; n[i] = -1; }
                    if (Math.Abs(p[i] - hi[i]) < best) { best = Math.Abs(p[i] - hi[i]); n = Vector3.zero; n[i] = 1; }
                }
                hit = new RaycastHit { collider = c, point = p, distance = d, normal = n }; found = true;
            }
            return found;
        }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
            => Raycast(new Ray(origin, direction), out hit, maxDistance, layerMask);
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
            => Raycast(new Ray(origin, direction), out _, maxDistance, layerMask);
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hit, int layerMask = DefaultRaycastLayers)
            => Raycast(new Ray(start, end - start), out hit, Vector3.Distance(start, end), layerMask);

        /// <summary>Colliders whose bounds come within radius of position, nearest first.</summary>
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers)
            => Live(layerMask).Select(c => (c, d: Vector3.Distance(c.bounds.ClosestPoint(position), position)))
                .Where(t => t.d <= radius && (queriesHitTriggers || !t.c.isTrigger)).OrderBy(t => t.d).Select(t => t.c).ToArray();

        sealed class PairEq : IEqualityComparer<(Collider, Collider)>
        {
            public bool Equals((Collider, Collider) p, (Collider, Collider) q)
                => ReferenceEquals(p.Item1, q.Item1) && ReferenceEquals(p.Item2, q.Item2) || ReferenceEquals(p.Item1, q.Item2) && ReferenceEquals(p.Item2, q.Item1);
            public int GetHashCode((Collider, Collider) p)
                => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(p.Item1) ^ System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(p.Item2);
        }
        // Pairs in contact at the last step; the value says whether it was a trigger contact.
        static Dictionary<(Collider, Collider), bool> contacts = new Dictionary<(Collider, Collider), bool>(new PairEq());

        /// <summary>One physics step: sends OnTrigger/OnCollision Enter and Exit for pairs whose bounds began or stopped overlapping.</summary>
        internal static void FixedStep()
        {
            Collider[] all = Live(AllLayers).ToArray();
            Bounds[] bs = all.Select(c => c.bounds).ToArray();
            bool[] moves = all.Select(c => c.Moves).ToArray();
            var now = new Dictionary<(Collider, Collider), bool>(new PairEq());
            for (int i = 0; i < all.Length; i++)
                for (int j = i + 1; j < all.Length; j++)
                {
                    Collider a = all[i], b = all[j];
                    if (!(moves[i] || moves[j]) || !bs[i].Intersects(bs[j])) continue;
                    Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
                    if (ra != null && ReferenceEquals(ra, rb)) continue;
                    bool trigger = a.isTrigger || b.isTrigger;
                    // Solid contacts need a non-kinematic body on one side.
                    if (!trigger && !(ra != null && !ra.isKinematic || rb != null && !rb.isKinematic)) continue;
                    now[(a, b)] = trigger;
                }
            var events = new List<(Collider, Collider, string)>();
            foreach (var p in now)
                if (!contacts.ContainsKey(p.Key)) events.Add((p.Key.Item1, p.Key.Item2, p.Value ? "OnTriggerEnter" : "OnCollisionEnter"));
            // As in Unity, a collider that was disabled, deactivated or destroyed gets no exit message.
            foreach (var p in contacts)
                if (!now.ContainsKey(p.Key) && p.Key.Item1.Live && p.Key.Item2.Live)
                    events.Add((p.Key.Item1, p.Key.Item2, p.Value ? "OnTriggerExit" : "OnCollisionExit"));
            contacts = now;
            foreach (var (a, b, msg) in events)
            {
                Send(a, b, msg);
                Send(b, a, msg);
            }
        }

        // To the collider's object and, if elsewhere, to its Rigidbody's object.
        static void Send(Collider to, Collider other, string msg)
        {
            if (!to || !other) return;
            object arg = msg.StartsWith("OnTrigger") ? other : new Collision(other);
            GameObject go = to.gameObject;
            go.SendMessage(msg, arg, SendMessageOptions.DontRequireReceiver);
            Rigidbody rb = to.attachedRigidbody;
            if (rb != null && rb.gameObject != go) rb.gameObject.SendMessage(msg, arg, SendMessageOptions.DontRequireReceiver);
        }
    }
}
