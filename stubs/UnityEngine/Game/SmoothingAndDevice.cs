// Stand-in for engine members the game's role, scene and recording code calls: Vector3/Mathf
// smoothing (a critically damped spring advanced by Time.deltaTime), Vector3.SqrMagnitude, the
// device's JNI thread attach (no Java VM here: attaching succeeds and does nothing) and static
// batching (nothing renders, so combining leaves the objects as they are).
using System;

namespace UnityEngine
{
    public partial struct Vector3
    {
        public static float SqrMagnitude(Vector3 v) => v.x * v.x + v.y * v.y + v.z * v.z;

        public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime)
        {
            float vx = currentVelocity.x, vy = currentVelocity.y, vz = currentVelocity.z;
            float dt = Time.deltaTime;
            var r = new Vector3(
                Mathf.SmoothDamp(current.x, target.x, ref vx, smoothTime, float.PositiveInfinity, dt),
                Mathf.SmoothDamp(current.y, target.y, ref vy, smoothTime, float.PositiveInfinity, dt),
                Mathf.SmoothDamp(current.z, target.z, ref vz, smoothTime, float.PositiveInfinity, dt));
            currentVelocity = new Vector3(vx, vy, vz);
            return r;
        }
    }

    public static partial class Mathf
    {
        /// <summary>Moves current toward target like a critically damped spring that settles in
        /// about smoothTime seconds; velocity carries over between calls.</summary>
        public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime, float maxSpeed, float deltaTime)
        {
            smoothTime = Math.Max(0.0001f, smoothTime);
            if (deltaTime <= 0f) return current;
            float omega = 2f / smoothTime;
            float x = omega * deltaTime;
            float decay = 1f / (1f + x + 0.48f * x * x + 0.235f * x * x * x);
            float change = current - target;
            float maxChange = maxSpeed * smoothTime;
            change = Math.Max(-maxChange, Math.Min(maxChange, change));
            float goal = current - change;
            float temp = (currentVelocity + omega * change) * deltaTime;
            currentVelocity = (currentVelocity - omega * temp) * decay;
            float result = goal + (change + temp) * decay;
            // Never overshoot the target.
            if ((target - current > 0f) == (result > target))
            {
                result = target;
                currentVelocity = (result - target) / deltaTime;
            }
            return result;
        }

        public static float SmoothDampAngle(float current, float target, ref float currentVelocity, float smoothTime)
        {
            target = current + DeltaAngle(current, target);
            return SmoothDamp(current, target, ref currentVelocity, smoothTime, float.PositiveInfinity, Time.deltaTime);
        }
    }

    public static class AndroidJNI
    {
        public static int AttachCurrentThread() => 0;
        public static int DetachCurrentThread() => 0;
    }

    public static class StaticBatchingUtility
    {
        public static void Combine(GameObject staticBatchRoot) { }
    }
}
