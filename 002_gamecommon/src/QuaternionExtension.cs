/*
 * Rotation helpers for movement on the ground plane, working only with X and Z and with rotations
 * about Y.
 */
using UnityEngine;

public static class QuaternionExtension
{
    private const float HALF_DEG_TO_RAD = 0.5f * Mathf.Deg2Rad;

    /// <summary>
    /// 对 Vector3.XZ 的四元数乘法
    /// </summary>
    public static Vector3 MulVec3XZ(this Quaternion quatenion, float x, float z)
    {
        Vector3 v = default(Vector3);

        var x2 = quatenion.x * 2;
        var y2 = quatenion.y * 2;
        var z2 = quatenion.z * 2;
        var xx = quatenion.x * x2;
        var yy = quatenion.y * y2;
        var zz = quatenion.z * z2;
        var xz = quatenion.x * z2;
        var wy = quatenion.w * y2;

        // These are the X and Z rows of the rotation matrix applied to (x, 0, z), and the result's
        // y stays 0. With EulerY(90), (1, 0) becomes (0, -1).
        v.x = (1f - (yy + zz)) * x + (xz + wy) * z;
        v.z = (xz - wy) * x + (1f - (xx + yy)) * z;

        return v;
    }

    public static Vector3 MulVec3XZ(this Quaternion quatenion, Vector3 dir)
    {
        return quatenion.MulVec3XZ(dir.x, dir.z);
    }

    /// <summary>
    /// 绕Y轴旋转
    /// </summary>
    public static Quaternion EulerY(float y)
    {
        // Half the angle in radians gives (0, sin, 0, cos); 90 degrees yields about (0, 0.7071, 0,
        // 0.7071).
        y = y * HALF_DEG_TO_RAD;

        var siny = Mathf.Sin(y);
        var cosy = Mathf.Cos(y);

        return new Quaternion(0, siny, 0, cosy);
    }
}
