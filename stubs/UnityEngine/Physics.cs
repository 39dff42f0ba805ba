// Stand-in for the Unity engine's physics (not the engine): a Rigidbody that keeps its velocity and
// moves by it, and the contact types that the host hands to the scripts. No collision detection.
namespace UnityEngine
{
    public enum RigidbodyConstraints
    {
        None
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
        public bool useGravity = true;
        public float mass = 1;
        public RigidbodyConstraints constraints;

        // A force over one frame; a kinematic body ignores it.
        public void AddForce(float x, float y, float z)
        {
            if (!isKinematic)
            {
                velocity += new Vector3(x, y, z) * (Time.deltaTime / mass);
            }
        }

        // Away from the point, weaker with distance, none beyond the radius; the upwards modifier
        // lowers the point the push comes from.
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
        {
            var away = transform.position - explosionPosition;
            var share = 1 - away.magnitude / explosionRadius;
            if (!(share > 0))
            {
                return;
            }
            away.y += upwardsModifier;
            var push = away.normalized * (explosionForce * share);
            AddForce(push.x, push.y, push.z);
        }

        internal void Move()
        {
            if (isKinematic)
            {
                return;
            }
            if (useGravity)
            {
                velocity.y -= 9.81f * Time.deltaTime;
            }
            transform.position += velocity * Time.deltaTime;
        }
    }

    public class Collider : Component
    {
        public Collider(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }
    }

    public struct ContactPoint
    {
        public Vector3 point;

        public ContactPoint(Vector3 point)
        {
            this.point = point;
        }
    }

    public class Collision
    {
        public Collision(GameObject gameObject, params ContactPoint[] contacts)
        {
            this.gameObject = gameObject;
            this.contacts = contacts;
        }

        public GameObject gameObject { get; }

        public ContactPoint[] contacts { get; }
    }
}
