// Stand-in for the Unity engine: a physics body. It keeps its velocities, and a force or torque
// changes them at once as its mode says (over one physics step where the mode is a rate); nothing
// moves the body, and inertia is taken as the mass.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public float mass = 1f;

        public Vector3 velocity;

        public Vector3 angularVelocity;

        public float maxAngularVelocity = 7f;

        public Vector3 position
        {
            get { return transform.position; }
            set { transform.position = value; }
        }

        public void AddForce(Vector3 force, ForceMode mode)
        {
            velocity += Change(force, mode);
        }

        public void AddTorque(Vector3 torque, ForceMode mode)
        {
            angularVelocity += Change(torque, mode);
        }

        private Vector3 Change(Vector3 v, ForceMode mode)
        {
            switch (mode)
            {
                case ForceMode.Force:
                    return v * (Time.fixedDeltaTime / mass);
                case ForceMode.Acceleration:
                    return v * Time.fixedDeltaTime;
                case ForceMode.Impulse:
                    return v / mass;
                default:
                    return v;
            }
        }
    }
}
