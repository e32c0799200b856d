// A stand-in for the Unity engine: Collider (a sphere trigger), Rigidbody and NavMeshAgent, moved by
// the world each frame. No real physics solver and no real navmesh.
namespace UnityEngine
{
    public class Collider : Component
    {
        internal bool enabled = true;
        public float radius = 0.5f;

        internal float WorldRadius
        {
            get
            {
                Vector3 s = transform.localScale;
                return radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z)));
            }
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float drag;
        public bool useGravity = true;

        public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }

        public void MoveRotation(Quaternion rot) { transform.rotation = rot; }

        public void AddForce(Vector3 force) { velocity += force * Time.deltaTime; }

        public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }

        internal void Move(float dt)
        {
            if (useGravity) velocity += Vector3.down * 9.81f * dt;
            if (drag > 0) velocity *= Mathf.Clamp01(1f - drag * dt);
            transform.position += velocity * dt;
        }
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public Vector3 destination;
        internal bool hasDestination;

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            hasDestination = true;
            return true;
        }

        /// <summary>Walks straight at the destination, facing the way it goes.</summary>
        internal void Move(float dt)
        {
            if (!hasDestination || !enabled) return;
            Vector3 d = destination - transform.position;
            float step = speed * dt;
            if (d.magnitude <= step) { transform.position = destination; return; }
            if (step <= 0) return;
            Vector3 flat = new Vector3(d.x, 0, d.z);
            if (flat.sqrMagnitude > 1e-6f) transform.rotation = Quaternion.LookRotation(flat);
            transform.position += d.normalized * step;
        }
    }
}
