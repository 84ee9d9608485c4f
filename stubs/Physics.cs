// A plain stand-in for the Unity engine: the physics and rendering components that src/ touches.
// Nothing moves or draws; each only holds the values that the scripts and the host set.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 centerOfMass;
        public float drag;
        public Vector3 velocity;
        // Host's side: Sleep was called.
        public bool sleeping;

        public void Sleep()
        {
            sleeping = true;
        }
    }

    public class Collider : Component
    {
    }

    public class WheelCollider : Collider
    {
        public float rpm;
        public float motorTorque;
        public float brakeTorque;
        public float steerAngle;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class ConfigurableJoint : Component
    {
    }

    public class Collision
    {
        public ContactPoint[] contacts;
    }

    public struct ContactPoint
    {
        public Collider otherCollider;
    }
}
