// Stand-in for the Unity 4 engine: colliders, rigidbodies, wheel colliders and the physics
// queries. No physics world is simulated (nothing falls or pushes): the components keep the
// values the code sets and reads. The queries work on the colliders' boxes (their bounds): a ray
// or line cast hits the nearest box on a layer of its mask, and a trigger and a collider that
// start or stop overlapping, one of them moved by a rigidbody, get OnTriggerEnter and
// OnTriggerExit in the frame's physics step.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;

        /// <summary>The collider's box in world space (a point at its position when it has no size).</summary>
        public virtual Bounds bounds
        {
            get { return new Bounds(transform.position, Vector3.zero); }
        }

        public Vector3 ClosestPointOnBounds(Vector3 position)
        {
            Bounds b = bounds;
            Vector3 lo = b.min;
            Vector3 hi = b.max;
            return new Vector3(Mathf.Clamp(position.x, lo.x, hi.x), Mathf.Clamp(position.y, lo.y, hi.y), Mathf.Clamp(position.z, lo.z, hi.z));
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;

        public override Bounds bounds
        {
            get
            {
                Bounds b = new Bounds(transform.TransformPoint(center), Vector3.zero);
                for (int i = 0; i < 8; i++)
                {
                    Vector3 corner = new Vector3((i & 1) == 0 ? -0.5f : 0.5f, (i & 2) == 0 ? -0.5f : 0.5f, (i & 4) == 0 ? -0.5f : 0.5f);
                    b.Encapsulate(transform.TransformPoint(center + Vector3.Scale(corner, size)));
                }
                return b;
            }
        }
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    public struct JointSpring
    {
        public float spring;
        public float damper;
        public float targetPosition;
    }

    public struct WheelFrictionCurve
    {
        public float extremumSlip;
        public float extremumValue;
        public float asymptoteSlip;
        public float asymptoteValue;
        public float stiffness;
    }

    public class WheelCollider : Collider
    {
        public float mass = 1f;
        public float radius = 0.5f;
        public float suspensionDistance = 0.1f;
        public JointSpring suspensionSpring;
        public WheelFrictionCurve forwardFriction;
        public WheelFrictionCurve sidewaysFriction;
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        FreezePositionY = 4,
        FreezeAll = 126
    }

    public enum RigidbodyInterpolation
    {
        None = 0,
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1f;
        public float drag;
        public bool useGravity = true;
        public bool isKinematic;
        public bool useConeFriction;
        public float maxAngularVelocity = 7f;
        public float sleepVelocity = 0.14f;
        public float sleepAngularVelocity = 0.14f;
        public RigidbodyConstraints constraints;
        public RigidbodyInterpolation interpolation;
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Collider collider;

        /// <summary>The object of the rigidbody the collider belongs to, where there is one, else the collider's, as the engine gives it.</summary>
        public Transform transform
        {
            get
            {
                Rigidbody body = (object)collider == null ? null : EngineHost.BodyOf(collider);
                return (object)body != null ? body.transform : (object)collider == null ? null : collider.transform;
            }
        }
    }

    public struct ContactPoint
    {
        public Vector3 point;
    }

    public class Collision
    {
        public ContactPoint[] contacts = new ContactPoint[0];
        public Collider collider;

        public GameObject gameObject
        {
            get { return (object)collider == null ? null : collider.gameObject; }
        }
    }

    /// <summary>Casts against the colliders' boxes; a box the cast starts inside is not hit, as the engine does.</summary>
    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
        {
            hitInfo = new RaycastHit();
            bool hit = false;
            float best = distance;
            foreach (Collider c in EngineHost.LiveColliders())
            {
                float t;
                if ((layerMask & (1 << c.gameObject.layer)) != 0 && Enter(c.bounds, ray.origin, ray.direction, out t) && t <= best)
                {
                    best = t;
                    hit = true;
                    hitInfo.collider = c;
                    hitInfo.point = ray.origin + ray.direction * t;
                }
            }
            return hit;
        }

        public static bool Linecast(Vector3 start, Vector3 end, int layerMask)
        {
            RaycastHit hitInfo;
            return Linecast(start, end, out hitInfo, layerMask);
        }

        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask)
        {
            return Raycast(new Ray(start, end - start), out hitInfo, (end - start).magnitude, layerMask);
        }

        /// <summary>Where along the ray it enters the box (the slab test); false when it misses or starts inside.</summary>
        private static bool Enter(Bounds b, Vector3 o, Vector3 d, out float t)
        {
            t = 0f;
            float[] lo = { b.min.x, b.min.y, b.min.z };
            float[] hi = { b.max.x, b.max.y, b.max.z };
            float[] os = { o.x, o.y, o.z };
            float[] ds = { d.x, d.y, d.z };
            bool inside = true;
            float near = 0f;
            float far = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                inside &= os[i] >= lo[i] && os[i] <= hi[i];
                if (Mathf.Abs(ds[i]) < 1e-8f)
                {
                    if (os[i] < lo[i] || os[i] > hi[i])
                    {
                        return false;
                    }
                    continue;
                }
                float t1 = (lo[i] - os[i]) / ds[i];
                float t2 = (hi[i] - os[i]) / ds[i];
                near = Mathf.Max(near, Mathf.Min(t1, t2));
                far = Mathf.Min(far, Mathf.Max(t1, t2));
                if (near > far)
                {
                    return false;
                }
            }
            t = near;
            return !inside;
        }
    }

    public static partial class EngineHost
    {
        private static readonly HashSet<KeyValuePair<Collider, Collider>> s_Touching = new HashSet<KeyValuePair<Collider, Collider>>();

        /// <summary>The rigidbody that moves the collider: on its object or a parent's.</summary>
        internal static Rigidbody BodyOf(Collider c)
        {
            for (Transform t = c.transform; (object)t != null; t = t.parent)
            {
                Rigidbody[] r = t.gameObject.GetComponents<Rigidbody>();
                if (r.Length > 0)
                {
                    return r[0];
                }
            }
            return null;
        }

        private static bool Overlap(Bounds a, Bounds b)
        {
            return a.min.x <= b.max.x && b.min.x <= a.max.x && a.min.y <= b.max.y && b.min.y <= a.max.y && a.min.z <= b.max.z && b.min.z <= a.max.z;
        }

        /// <summary>The trigger message to the collider's object and, when another object's rigidbody moves it, to that one too.</summary>
        private static void SendTrigger(Collider c, string message, Collider other)
        {
            if (c.m_Destroyed || c.gameObject.m_Destroyed)
            {
                return;
            }
            c.gameObject.SendMessage(message, other, SendMessageOptions.DontRequireReceiver);
            Rigidbody body = BodyOf(c);
            if ((object)body != null && body.gameObject != c.gameObject && !body.gameObject.m_Destroyed)
            {
                body.gameObject.SendMessage(message, other, SendMessageOptions.DontRequireReceiver);
            }
        }

        /// <summary>The enabled colliders of the active objects in the scene (wheels only touch the ground).</summary>
        internal static List<Collider> LiveColliders()
        {
            List<Collider> colliders = new List<Collider>();
            foreach (GameObject go in AllGameObjects())
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                foreach (Collider c in go.GetComponents<Collider>())
                {
                    if (c.enabled && !(c is WheelCollider))
                    {
                        colliders.Add(c);
                    }
                }
            }
            return colliders;
        }

        /// <summary>The physics step's trigger events, before the frame's Update.</summary>
        internal static void StepTriggers()
        {
            List<Collider> colliders = LiveColliders();
            HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i];
                    Collider b = colliders[j];
                    if ((a.isTrigger || b.isTrigger) && BodyOf(a) != BodyOf(b) && ((object)BodyOf(a) != null || (object)BodyOf(b) != null)
                        && Overlap(a.bounds, b.bounds))
                    {
                        touching.Add(new KeyValuePair<Collider, Collider>(a, b));
                    }
                }
            }
            foreach (KeyValuePair<Collider, Collider> p in touching)
            {
                if (!s_Touching.Contains(p))
                {
                    SendTrigger(p.Key, "OnTriggerEnter", p.Value);
                    SendTrigger(p.Value, "OnTriggerEnter", p.Key);
                }
            }
            foreach (KeyValuePair<Collider, Collider> p in s_Touching)
            {
                if (!touching.Contains(p))
                {
                    SendTrigger(p.Key, "OnTriggerExit", p.Value);
                    SendTrigger(p.Value, "OnTriggerExit", p.Key);
                }
            }
            s_Touching.Clear();
            s_Touching.UnionWith(touching);
        }
    }
}
