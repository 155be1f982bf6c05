// Stand-in for the Unity engine: a physics body; it keeps the values set and the forces added, and simulates nothing.
namespace UnityEngine
{
    public enum ForceMode
    {
        Force = 0,
        Impulse = 1,
        VelocityChange = 2,
        Acceleration = 5,
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }

        public Vector3 angularVelocity { get; set; }

        public float maxAngularVelocity { get; set; } = 7f;

        /// <summary>Adds the force to the velocity as given: there is no mass or time step.</summary>
        public void AddForce(Vector3 force, ForceMode mode)
        {
            velocity += force;
        }

        public void AddTorque(Vector3 torque, ForceMode mode)
        {
            angularVelocity += torque;
        }
    }
}
