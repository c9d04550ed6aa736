// Stands in for the Unity engine's physics: sphere colliders on a flat ground at y = 0, the
// character controller, falling bodies, contacts and ray casts, only what the scripts in src/ and
// the example call. Written from those callers; not the engine's code.
using System;

namespace UnityEngine
{
    /// <summary>
    /// A sphere that rests on the object's place.
    /// </summary>
    public class Collider : Component
    {
        public float radius = 0.5f;

        internal Vector3 center
        {
            get { return transform.position + Vector3.up * radius; }
        }

        internal bool Touches(Collider other)
        {
            return (center - other.center).magnitude < radius + other.radius;
        }
    }

    public class SphereCollider : Collider
    {
    }

    public class CharacterController : Collider
    {
        public bool isGrounded { get; private set; }

        /// <summary>
        /// Moves the object, stopping it on the ground, then tells it of each collider it touches.
        /// </summary>
        public void Move(Vector3 motion)
        {
            Vector3 to = transform.position + motion;
            isGrounded = to.y <= 0;
            to.y = Math.Max(to.y, 0);
            transform.position = to;
            foreach (Collider other in Host.Live<Collider>())
            {
                if (other != this && Touches(other))
                {
                    gameObject.Send("OnControllerColliderHit", new ControllerColliderHit { gameObject = other.gameObject });
                }
            }
        }
    }

    public class Rigidbody : Component
    {
        public float mass = 1;
        public Vector3 velocity;

        public void AddForce(Vector3 force)
        {
            velocity += force * (Time.deltaTime / mass);
        }

        /// <summary>
        /// One step under gravity, stopping on the ground.
        /// </summary>
        internal void Fall()
        {
            velocity.y -= 9.81f * Time.deltaTime;
            Vector3 to = transform.position + velocity * Time.deltaTime;
            if (to.y <= 0)
            {
                to.y = 0;
                velocity.y = 0;
            }
            transform.position = to;
        }
    }

    public class ControllerColliderHit
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
    }

    public class Collision
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
    }

    public struct RaycastHit
    {
        public Transform transform;
    }

    public static class Physics
    {
        /// <summary>
        /// The nearest collider along the ray within maxDistance. A collider that the ray starts
        /// inside is not hit.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Vector3 d = direction.normalized;
            float nearest = maxDistance;
            foreach (Collider collider in Host.Live<Collider>())
            {
                Vector3 o = origin - collider.center;
                float b = Vector3.Dot(o, d), c = Vector3.Dot(o, o) - collider.radius * collider.radius;
                // The nearer meeting: NaN where the ray misses, below 0 where it starts inside.
                float distance = -b - (float)Math.Sqrt(b * b - c);
                if (distance >= 0 && distance <= nearest)
                {
                    nearest = distance;
                    hitInfo.transform = collider.transform;
                }
            }
            return hitInfo.transform != null;
        }
    }
}
