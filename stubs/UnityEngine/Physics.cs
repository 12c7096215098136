// Stand-in for the Unity engine (UnityEngine): physics components that keep what is written (nothing is simulated).
namespace UnityEngine
{
    public enum RigidbodyConstraints { }

    public enum RigidbodyInterpolation { Interpolate = 1 }

    public sealed class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity, centerOfMass;
        public float mass = 1, maxAngularVelocity = 7, angularDrag = 0.05f;
        public bool isKinematic;
        public RigidbodyConstraints constraints;
        public RigidbodyInterpolation interpolation;

        public void Sleep() { velocity = angularVelocity = Vector3.zero; }
        /// <summary>Nothing is simulated, so a torque turns nothing.</summary>
        public void AddTorque(Vector3 torque) { }
        /// <summary>Nothing is simulated, so a force moves nothing.</summary>
        public void AddForce(Vector3 force) { }
    }

    public class Collider : Component
    {
        public bool isTrigger;
        public bool enabled = true;

        public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 center, size = Vector3.one;
    }

    /// <summary>Passed to OnCollisionEnter/Exit by EngineHost.Contact.</summary>
    public class Collision
    {
        internal Collision(Collider self, Collider other)
        {
            collider = other;
            contacts = new[] { new ContactPoint { thisCollider = self } };
        }

        public Collider collider { get; private set; }
        public ContactPoint[] contacts { get; private set; }
    }

    public struct ContactPoint
    {
        public Collider thisCollider { get; internal set; }
    }

    public struct WheelFrictionCurve
    {
        public float stiffness;
    }

    public struct WheelHit
    {
        public Collider collider;
        public Vector3 point, forwardDir, sidewaysDir;
        public float forwardSlip, sidewaysSlip;
    }

    /// <summary>Grounded on the collider the host sets (EngineHost.SetWheelGround); speeds come from the attached Rigidbody.</summary>
    public sealed class WheelCollider : Collider
    {
        internal Collider ground;
        public Vector3 center;
        public float radius = 0.5f, suspensionDistance = 0.3f, steerAngle, motorTorque, brakeTorque;
        public WheelFrictionCurve sidewaysFriction = new WheelFrictionCurve { stiffness = 1 };

        public bool isGrounded { get { return ground != null; } }

        /// <summary>Revolutions per minute for the attached Rigidbody's speed along the wheel.</summary>
        public float rpm
        {
            get
            {
                Rigidbody r = attachedRigidbody;
                return r == null || radius <= 0 ? 0 : Vector3.Dot(r.velocity, transform.forward) / (2 * Mathf.PI * radius) * 60;
            }
        }

        /// <summary>The ground contact below the wheel; the sideways slip is the Rigidbody's sideways speed.</summary>
        public bool GetGroundHit(out WheelHit hit)
        {
            hit = new WheelHit();
            if (ground == null) return false;
            Rigidbody r = attachedRigidbody;
            hit.collider = ground;
            hit.point = transform.TransformPoint(center) - transform.up * radius;
            hit.forwardDir = transform.forward;
            hit.sidewaysDir = transform.right;
            hit.sidewaysSlip = r == null ? 0 : Vector3.Dot(r.velocity, hit.sidewaysDir);
            return true;
        }
    }

    public struct RaycastHit
    {
        public float distance { get; }
    }

    public static class Physics
    {
        /// <summary>There is no physics scene: nothing is hit.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = -5)
        {
            hitInfo = new RaycastHit();
            return false;
        }
    }
}
