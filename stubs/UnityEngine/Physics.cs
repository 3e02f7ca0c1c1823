/*
 * Stand-in for Unity's physics API, not a physics engine: bodies that move by their velocity, the
 * data of colliders, wheels and contacts, and a raycast against axis-aligned box colliders.
 * Contacts are delivered by the host with SendMessage.
 */
using System;
using System.Linq;

namespace UnityEngine
{
    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64
    }

    [Flags]
    public enum RigidbodyConstraints2D
    {
        None = 0, FreezePositionX = 1, FreezePositionY = 2, FreezeRotation = 4, FreezeAll = 7
    }

    public class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
        public Vector3 angularVelocity { get; set; }
        public RigidbodyConstraints constraints { get; set; }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
        public float gravityScale { get; set; } = 1;
        public float mass { get; set; } = 1;
        public RigidbodyConstraints2D constraints { get; set; }

        public void AddForce(Vector2 force) => velocity = velocity + force * Time.deltaTime / mass;

        /// <summary>
        /// Sets the position at once, while Unity moves the body during the next physics step.
        /// </summary>
        public void MovePosition(Vector2 position) => transform.position = new Vector3(position.x, position.y, transform.position.z);

        /// <summary>
        /// Gravity is never applied here, whatever gravityScale is, unlike Unity, where a body with
        /// gravityScale 1 falls.
        /// </summary>
        internal void Step(float deltaTime)
        {
            Vector3 p = transform.position;
            if ((constraints & RigidbodyConstraints2D.FreezePositionX) == 0) p.x += velocity.x * deltaTime;
            if ((constraints & RigidbodyConstraints2D.FreezePositionY) == 0) p.y += velocity.y * deltaTime;
            if (p != transform.position) transform.position = p;
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }

    public class WheelCollider : Collider
    {
        public float steerAngle { get; set; }
        public float motorTorque { get; set; }
        public float brakeTorque { get; set; }
        public float radius { get; set; } = 0.5f;
        public float rpm { get; set; }

        public void GetWorldPose(out Vector3 pos, out Quaternion quat)
        {
            pos = transform.position;
            quat = transform.rotation;
        }
    }

    public class Collider2D : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
    }

    public class BoxCollider2D : Collider2D { }

    /// <summary>A contact as the host hands it over: the other object.</summary>
    public class Collision
    {
        public Collision(GameObject other) { gameObject = other; }

        public GameObject gameObject { get; }
        public Transform transform => gameObject.transform;
    }

    public class Collision2D
    {
        public Collision2D(GameObject other) { gameObject = other; }

        public GameObject gameObject { get; }
        public Transform transform => gameObject.transform;
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Transform transform => collider == null ? null : collider.transform;
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>
        /// Tests only enabled BoxColliders, as world-aligned boxes with rotation ignored, and a ray
        /// starting inside one hits it at distance 0. Unity tests all collider shapes and does not
        /// detect colliders that contain the origin.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            Vector3 d = direction.normalized;
            foreach (BoxCollider box in PlayerLoop.Live<BoxCollider>().Where(b => b.enabled))
            {
                Vector3 c = box.transform.position + Vector3.Scale(box.transform.lossyScale, box.center);
                Vector3 half = Vector3.Scale(box.transform.lossyScale, box.size) / 2;
                double near = 0, far = maxDistance;
                if (!Slab(origin.x, d.x, c.x, Math.Abs(half.x), ref near, ref far)
                    || !Slab(origin.y, d.y, c.y, Math.Abs(half.y), ref near, ref far)
                    || !Slab(origin.z, d.z, c.z, Math.Abs(half.z), ref near, ref far)) continue;
                if (hitInfo.collider != null && near >= hitInfo.distance) continue;
                hitInfo = new RaycastHit { collider = box, distance = (float)near, point = origin + d * (float)near };
            }
            return hitInfo.collider != null;
        }

        static bool Slab(float origin, float direction, float center, float half, ref double near, ref double far)
        {
            if (Math.Abs(direction) < 1e-9) return origin >= center - half && origin <= center + half;
            double t1 = (center - half - origin) / direction, t2 = (center + half - origin) / direction;
            near = Math.Max(near, Math.Min(t1, t2));
            far = Math.Min(far, Math.Max(t1, t2));
            return near <= far;
        }
    }
}
