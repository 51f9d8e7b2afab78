// Stand-in for the Unity engine's physics: Rigidbody, colliders and joints are plain holders of their
// values (nothing moves by itself; a wheel's rpm and a body's velocity are set by the host, as the
// physics engine would set them). Physics.Raycast hits the boxes of active BoxColliders.
using System;

namespace UnityEngine
{
    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

    public enum RigidbodyInterpolation { None, Interpolate, Extrapolate }

    public enum RigidbodyConstraints { None = 0, FreezeRotationY = 32 }

    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity, centerOfMass;
        public Vector3 inertiaTensor = Vector3.one;
        public float drag, angularDrag = 0.05f, maxAngularVelocity = 7;
        public RigidbodyInterpolation interpolation;
        public RigidbodyConstraints constraints;
        /// <summary>The sum of every torque added, in world space; nothing turns it into motion.</summary>
        public Vector3 addedTorque;

        /// <summary>
        /// The mode is ignored, so every ForceMode adds the same vector. In Unity, Impulse and
        /// VelocityChange act at once while Force and Acceleration act over the step, and Force and
        /// Impulse are divided by the body's inertia.
        /// </summary>
        public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force) => addedTorque += torque;
        public void AddRelativeTorque(float x, float y, float z) => addedTorque += transform.rotation * new Vector3(x, y, z);
    }

    public class Collider : Component { }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
    }

    public class Collider2D : Component { }

    public struct JointSpring
    {
        public float spring, damper, targetPosition;
    }

    public struct SoftJointLimit
    {
        public float limit, bounciness;
    }

    public class ConfigurableJoint : Component
    {
        public SoftJointLimit angularZLimit;
        public Quaternion targetRotation = Quaternion.identity;
    }

    public struct WheelHit
    {
        public Vector3 point;
    }

    public class WheelCollider : Collider
    {
        public float motorTorque, brakeTorque, steerAngle, rpm;
        public float radius = 0.5f, suspensionDistance = 0.3f;
        public Vector3 center;
        public JointSpring suspensionSpring;

        /// <summary>
        /// This gives the wheel's center and its body's rotation turned by the steer angle. Unity's
        /// pose also moves the wheel along its suspension and spins it as it rolls, and this stub
        /// leaves both out.
        /// </summary>
        public void GetWorldPose(out Vector3 pos, out Quaternion quat)
        {
            pos = transform.TransformPoint(center);
            quat = transform.rotation * Quaternion.Euler(0, steerAngle, 0);
        }

        public bool GetGroundHit(out WheelHit hit)
        {
            bool touching = Physics.Raycast(transform.TransformPoint(center), -transform.up, out RaycastHit ray, suspensionDistance + radius);
            hit = new WheelHit { point = ray.point };
            return touching;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Collider collider;
        public Transform transform => collider?.transform;
    }

    public static class Physics
    {
        /// <summary>The nearest active box that the ray enters within maxDistance; boxes are axis-aligned.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            Vector3 d = direction.normalized;
            float best = float.MaxValue;
            foreach (BoxCollider box in Host.Active<BoxCollider>())
            {
                Vector3 c = box.transform.TransformPoint(box.center);
                Vector3 s = Vector3.Scale(box.size, box.transform.lossyScale);
                float near = float.MinValue, far = float.MaxValue;
                bool miss = false;
                for (int axis = 0; axis < 3 && !miss; axis++)
                {
                    float o = Pick(origin, axis), dir = Pick(d, axis), lo = Pick(c, axis) - Math.Abs(Pick(s, axis)) / 2, hi = lo + Math.Abs(Pick(s, axis));
                    if (Math.Abs(dir) < 1e-9f)
                        miss = o < lo || o > hi;
                    else
                    {
                        float t1 = (lo - o) / dir, t2 = (hi - o) / dir;
                        near = Math.Max(near, Math.Min(t1, t2));
                        far = Math.Min(far, Math.Max(t1, t2));
                    }
                }
                // A ray that starts inside a box does not hit it.
                if (!miss && near >= 0 && near <= far && near <= maxDistance && near < best)
                {
                    best = near;
                    hitInfo = new RaycastHit { point = origin + d * near, collider = box };
                }
            }
            return best != float.MaxValue;
        }

        static float Pick(Vector3 v, int axis) => axis == 0 ? v.x : axis == 1 ? v.y : v.z;
    }
}
