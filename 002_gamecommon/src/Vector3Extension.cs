/*
 * Distance, length, normalisation and angle helpers that ignore Y and measure only in the X-Z
 * plane.
 */
using UnityEngine;

public static class Vector3Extension
{
    private const float SQRT_MIN = 0.0001f;
    private const float MIN = 0.01f;

    public static float XZSqrMagnitude(float dx, float dz)
    {
        return dx * dx + dz * dz;
    }

    public static float XZSqrMagnitude(Vector3 pos1, Vector3 pos2)
    {
        var dx = pos2.x - pos1.x;
        var dz = pos2.z - pos1.z;

        return dx * dx + dz * dz;
    }

    public static float XZSqrMagnitude(float x1, float z1, float x2, float z2)
    {
        var dx = x2 - x1;
        var dz = z2 - z1;

        return dx * dx + dz * dz;
    }

    public static float XZSqrMagnitude(this Vector3 v3)
    {
        return v3.x * v3.x + v3.z * v3.z;
    }

    public static float XZMagnitude(float x1, float z1, float x2, float z2)
    {
        var dx = x2 - x1;
        var dz = z2 - z1;

        return Mathf.Sqrt(dx * dx + dz * dz);
    }

    public static float XZMagnitude(this Vector3 v3)
    {
        return Mathf.Sqrt(v3.x * v3.x + v3.z * v3.z);
    }

    public static Vector3 XZNormalize(this Vector3 v3)
    {
        var sqrMag = XZSqrMagnitude(v3);
        // A squared length above 0.0001 means a length above 0.01. For example, (3, 5, 4) becomes
        // (0.6, 5, 0.8) with y untouched. Shorter vectors become (0, y, 1).
        if (sqrMag > SQRT_MIN)
        {
            var mag = Mathf.Sqrt(sqrMag);
            v3.x = v3.x / mag;
            v3.z = v3.z / mag;
        }
        else
        {
            v3.x = 0f;
            v3.z = 1f;
        }

        return v3;
    }

    public static float XZAngle(Vector3 from, Vector3 to)
    {
        // Only x and z enter the dot product, so the angle is right only for inputs that are
        // already unit length in X-Z. Clamping keeps Acos from returning NaN when rounding goes
        // past ±1.
        var dot = from.x * to.x + from.z * to.z;
        dot = Mathf.Clamp(dot, -1f, 1f);

        return Mathf.Acos(dot) * Mathf.Rad2Deg;
    }

}
