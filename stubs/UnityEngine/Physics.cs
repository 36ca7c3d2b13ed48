// Stands in for the game engine's runtime API (UnityEngine): physics, kept as state; a ray hits only the collider under the player's finger (a tap), when it passes through its box; a trigger tells of the colliders that come into its box.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        /// <summary>
        /// In this stub the base bounds are a zero-size box at the transform position, and
        /// SphereCollider, CapsuleCollider and MeshCollider inherit them. Unity fits the bounds to
        /// each collider's shape.
        /// </summary>
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
        /// <summary>
        /// This stub always misses and leaves hitInfo empty, whatever the ray. Unity tests the ray
        /// against this collider.
        /// </summary>
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { hitInfo = new RaycastHit(); return false; }
        public Vector3 ClosestPointOnBounds(Vector3 position)
        {
            Bounds b = bounds;
            return Vector3.Max(b.min, Vector3.Min(b.max, position));
        }
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;

        public override Bounds bounds
        {
            get
            {
                Vector3 scale = transform.lossyScale;
                Vector3 world = Vector3.Scale(size, scale);
                return new Bounds(transform.position + Vector3.Scale(center, scale), new Vector3(Mathf.Abs(world.x), Mathf.Abs(world.y), Mathf.Abs(world.z)));
            }
        }
    }

    public sealed class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
    }

    public sealed class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
    }

    public sealed class MeshCollider : Collider
    {
        public Mesh sharedMesh { get; set; }
    }

    public sealed class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; } = true;
        public float mass { get; set; } = 1f;
        public float drag { get; set; }
        public bool detectCollisions { get; set; } = true;
        public RigidbodyConstraints constraints { get; set; }
        public CollisionDetectionMode collisionDetectionMode { get; set; }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get; set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
        public Rigidbody rigidbody { get { return collider != null ? collider.GetComponent<Rigidbody>() : null; } }
    }

    [System.Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionX = 2,
        FreezePositionY = 4,
        FreezePositionZ = 8,
        FreezePosition = 14,
        FreezeRotationX = 16,
        FreezeRotationY = 32,
        FreezeRotationZ = 64,
        FreezeRotation = 112,
        FreezeAll = 126
    }

    public enum CollisionDetectionMode
    {
        Discrete,
        Continuous,
        ContinuousDynamic
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = -5;

        // The contacts of the last frame: a trigger and another collider whose bounds meet it.
        static HashSet<KeyValuePair<Collider, Collider>> contacts = new HashSet<KeyValuePair<Collider, Collider>>();

        // Each frame: a collider that comes into an active trigger's bounds sends OnTriggerEnter to
        // the scripts of both objects, and one that leaves it OnTriggerExit.
        internal static void StepTriggers()
        {
            List<Collider> colliders = new List<Collider>();
            foreach (GameObject go in GameObject.all.ToArray())
                if (go.Live)
                    foreach (Component c in go.components)
                        if (c is Collider && ((Collider)c).enabled) colliders.Add((Collider)c);
            HashSet<KeyValuePair<Collider, Collider>> now = new HashSet<KeyValuePair<Collider, Collider>>();
            foreach (Collider trigger in colliders)
                if (trigger.isTrigger)
                    foreach (Collider other in colliders)
                        if (!other.isTrigger && other.gameObject != trigger.gameObject && trigger.bounds.Intersects(other.bounds))
                            now.Add(new KeyValuePair<Collider, Collider>(trigger, other));
            foreach (KeyValuePair<Collider, Collider> contact in now)
                if (!contacts.Contains(contact)) Touch(contact, "OnTriggerEnter");
            foreach (KeyValuePair<Collider, Collider> contact in contacts)
                if (!now.Contains(contact) && contact.Key && contact.Value) Touch(contact, "OnTriggerExit");
            contacts = now;
        }

        static void Touch(KeyValuePair<Collider, Collider> contact, string message)
        {
            contact.Key.gameObject.SendMessage(message, contact.Value, SendMessageOptions.DontRequireReceiver);
            contact.Value.gameObject.SendMessage(message, contact.Key, SendMessageOptions.DontRequireReceiver);
        }

        public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);

        // The collider under the player's finger while it taps a body in the scene; null when none is.
        public static Collider underFinger { get; set; }

        // A ray hits the collider under the finger, switched on and on a layer of the mask, where it
        // comes into its box within the distance; nothing else.
        static bool Hit(Ray ray, float maxDistance, int layerMask, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            Collider body = underFinger;
            if (!body || !body.enabled || !body.gameObject.activeInHierarchy || (layerMask & (1 << body.gameObject.layer)) == 0)
                return false;
            Bounds box = body.bounds;
            float near = 0f, far = maxDistance;
            for (int axis = 0; axis < 3; axis++)
            {
                float origin = ray.origin[axis], direction = ray.direction[axis];
                if (Mathf.Abs(direction) < 1e-6f)
                {
                    if (origin < box.min[axis] || origin > box.max[axis]) return false;
                    continue;
                }
                float t1 = (box.min[axis] - origin) / direction, t2 = (box.max[axis] - origin) / direction;
                near = Mathf.Max(near, Mathf.Min(t1, t2));
                far = Mathf.Min(far, Mathf.Max(t1, t2));
                if (near > far) return false;
            }
            // The normal stays zero here, unlike Unity's surface normal. A ray that starts inside
            // the box gets near 0 and counts as a hit at distance 0, whereas Unity does not report
            // a collider that the ray starts inside.
            hitInfo = new RaycastHit { point = ray.GetPoint(near), distance = near, collider = body };
            return true;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction) { RaycastHit hit; return Raycast(new Ray(origin, direction), out hit); }
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) { RaycastHit hit; return Raycast(new Ray(origin, direction), out hit, maxDistance); }
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) { RaycastHit hit; return Raycast(new Ray(origin, direction), out hit, maxDistance, layerMask); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) { return Raycast(new Ray(origin, direction), out hitInfo); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) { return Raycast(new Ray(origin, direction), out hitInfo, maxDistance); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask) { return Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask); }
        public static bool Raycast(Ray ray) { RaycastHit hit; return Raycast(ray, out hit); }
        public static bool Raycast(Ray ray, float maxDistance) { RaycastHit hit; return Raycast(ray, out hit, maxDistance); }
        public static bool Raycast(Ray ray, float maxDistance, int layerMask) { RaycastHit hit; return Raycast(ray, out hit, maxDistance, layerMask); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, Mathf.Infinity); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { return Raycast(ray, out hitInfo, maxDistance, DefaultRaycastLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) { return Hit(ray, maxDistance, layerMask, out hitInfo); }
        public static RaycastHit[] RaycastAll(Ray ray) { return RaycastAll(ray, Mathf.Infinity); }
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance) { return RaycastAll(ray, maxDistance, DefaultRaycastLayers); }
        /// <summary>
        /// This stub returns at most one hit, because Hit only knows the collider under the finger.
        /// Unity returns every collider along the ray.
        /// </summary>
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask) { RaycastHit hit; return Hit(ray, maxDistance, layerMask, out hit) ? new[] { hit } : new RaycastHit[0]; }
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance) { return RaycastAll(new Ray(origin, direction), maxDistance); }
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) { return RaycastAll(new Ray(origin, direction), maxDistance, layerMask); }
    }
}
