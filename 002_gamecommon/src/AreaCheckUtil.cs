/*
 * Provides 2D hit tests between a circle and a ring, a fan, a line segment, a rectangle or another
 * circle, plus the distance and side-of-line helpers they use. IsCircleIntersectFan builds on
 * EvaluatePoint2Line and IsCircleIntersectLineSeg, and IsCircleIntersectRectangle builds on the
 * two distance helpers. Most comparisons use squared lengths to avoid square roots. MIN and
 * MIN_SQRT guard against near-zero radii, angles and segment lengths.
 */
using UnityEngine;

public class AreaCheckUtil
{
    const float MIN = 0.01f;
    const float MIN_SQRT = 0.0001f;

    #region 碰撞检测:圆互相碰撞
    public static bool IsInCircleIntersectRing(float x1, float y1, float rIn, float rOut,
                                                        float x2, float y2, float r2)
    {
        float vx = x1 - x2;
        float vy = y1 - y2;
        float len = vx * vx + vy * vy;

        float totalOut = rOut + r2;
        float totalIn = rIn - r2;
        // The circle must reach the outer edge without sitting wholly inside the hole; if r2 is at
        // least rIn, the hole can't contain it. With rIn 5, rOut 10 and r2 1, distance 3 gives
        // false and distance 4.5 gives true.
        return len < totalOut * totalOut && (totalIn <= 0 || len > totalIn * totalIn);
    }
    #endregion

    #region 碰撞检测 圆心(x, y) 半径r  扇形圆心(x1, y1) 角度angle 半径R
    public static bool IsCircleIntersectFan(float x, float y, float r,
                                            float x1, float y1, float x2, float y2,
                                            float angle, float R)
    {
        if (R < MIN)
        {
            Log.LogError("R < MIN");
            return false;
        }
        // (x2, y2) only sets the fan's facing direction from its apex (x1, y1).
        float vx1 = x2 - x1;
        float vy1 = y2 - y1;
        float vx2 = x - x1;
        float vy2 = y - y1;

        float newR = R + r;
        // Early out: a center farther than R + r from the apex can't touch the fan.
        if (vx2 * vx2 + vy2 * vy2 > newR * newR) 
        {
            return false;
        }
        float ag = angle / 180 * Mathf.PI;
        if (ag < MIN || ag > 2 * Mathf.PI)
        {
            return false;
        }

        //求出分隔线的位置
        float half = ag * 0.5f;
        float cena = Mathf.Cos(half);
        float sina = Mathf.Sin(half);

        // Rotating the direction vector by +half and -half gives a point on each fan edge.
        float nvx1 = x1 + (vx1 * cena - vy1 * sina);
        float nvy1 = y1 + (vx1 * sina + vy1 * cena);

        float nvx2 = x1 + (vx1 * cena + vy1 * sina);
        float nvy2 = y1 + (-vx1 * sina + vy1 * cena);

        float d1 = EvaluatePoint2Line(x, y, x1, y1, nvx1, nvy1);
        float d2 = EvaluatePoint2Line(x, y, nvx2, nvy2, x1, y1);

        // Both side values are zero or positive only inside the wedge. A fan wider than 180
        // degrees is the union of two half planes, so either one suffices.
        if (ag <= Mathf.PI)
        {
            if (d1 >= 0 && d2 >= 0)
                return true;
        }
        else
        {
            if (d1 >= 0 || d2 >= 0)
                return true;
        }

        // A center outside the wedge can still overlap it if the circle crosses one of the edge
        // segments.
        if (IsCircleIntersectLineSeg(x, y, r, x1, y1, nvx1, nvy1))
        {
            return true;
        }
        if (IsCircleIntersectLineSeg(x, y, r, x1, y1, nvx2, nvy2))
        {
            return true;
        }
        return false;
    }
    #endregion

    #region 直线是否与圆相交
    public static bool IsCircleIntersectLineSeg(float x, float y, float r, float x1, float y1, float x2, float y2)
    {
        float vx1 = x - x1;
        float vy1 = y - y1;
        float vx2 = x2 - x1;
        float vy2 = y2 - y1;
        if (vx2 * vx2 < MIN_SQRT && vy2 * vy2 < MIN_SQRT)
        {
            Log.LogError("vx2 * vx2 < MIN_SQRT && vy2 * vy2 < MIN_SQRT");
            return false;
        }

        float dist = Mathf.Sqrt(vx2 * vx2 + vy2 * vy2); //求两点长度
        vx2 /= dist;
        vy2 /= dist;

        // This is the projection of the center onto the segment, measured from (x1, y1). Clamping
        // it to the endpoints picks the closest point on the segment.
        float tempDist = vx1 * vx2 + vy1 * vy2;
        float interX;
        float interY;
        if (tempDist <= 0)
        {
            interX = x1;
            interY = y1;
        }
        else if (tempDist >= dist)
        {
            interX = x2;
            interY = y2;
        }
        else
        {
            interX = x1 + vx2 * tempDist;
            interY = y1 + vy2 * tempDist;
        }

        float cx = x - interX;
        float cy = y - interY;
        // Touching counts as a hit here.
        return cx * cx + cy * cy <= r * r;
    }
    #endregion

    #region 计算点到直线的距离
    public static float EvaluatePoint2Line(float x, float y, float x1, float y1, float x2, float y2)
    {
        float a = y2 - y1;
        float b = x1 - x2;
        float c = x2 * y1 - x1 * y2;
        if (a * a + b * b < MIN_SQRT)
            return -1;
        // The result is signed and not normalised. For the line from (0,0) to (1,0), point (0,-1)
        // gives 1 and (0,1) gives -1, so positive values lie clockwise of the line direction. A
        // degenerate line returns -1, which callers read as outside.
        return a * x + b * y + c;
    }
    #endregion

    #region 检测是否碰到与形方碰到圆
    public static bool IsCircleIntersectRectangle(float x, float y, float r,
                                                  float x0, float y0, float x1, float y1, float x2, float y2,
                                                  float w1 = -1, float h1 = -1)
    {
        // A value of -1 means "not given", so the size is measured from the corners: w1 from
        // corner 0 to corner 2, and h1 from corner 0 to corner 1.
        if (-1 == w1)
            w1 = DistanceBetween2Points(x0, y0, x2, y2);
        if (-1 == h1)
            h1 = DistanceBetween2Points(x0, y0, x1, y1);
        // dis1 is the unsigned distance from the line through corners 0 and 1, compared with w1.
        // dis2 is the distance from the line through corners 0 and 2, compared with h1.
        float dis1 = DistanceFromPoint2Line(x, y, x0, y0, x1, y1);
        float dis2 = DistanceFromPoint2Line(x, y, x0, y0, x2, y2);
        if (dis1 > w1 + r)
            return false;
        if (dis2 > h1 + r)
            return false;
        if (dis1 <= w1)
            return true;
        if (dis2 <= h1)
            return true;
        // Past both edges the nearest feature is a corner, so the test becomes the squared corner
        // distance against r squared.
        return (dis1 - w1) * (dis1 - w1) + (dis2 - h1) * (dis2 - h1) <= r * r;
    }
    #endregion

    #region 距离计算
    public static float DistanceBetween2Points(float x1, float y1, float x2, float y2)
    {
        float dx = x2 - x1;
        float dy = y2 - y1;
        return Mathf.Sqrt(dx * dx + dy * dy);
    }
    #endregion

    #region 距离计算
    public static float DistanceFromPoint2Line(float x, float y, float x1, float y1, float x2, float y2)
    {
        float a = y2 - y1;
        float b = x1 - x2;
        float c = x2 * y1 - x1 * y2;
        float c1 = a * a;
        // Near-horizontal and near-vertical lines take the shortcut of a plain coordinate
        // difference.
        if (c1 < MIN_SQRT)
            return Mathf.Abs(y - y1);
        float c2 = b * b;
        if (c2 < MIN_SQRT)
            return Mathf.Abs(x - x1);
        // Example: line (0,0) to (3,4) with point (3,0) gives |12| / 5 = 2.4.
        return Mathf.Abs(a * x + b * y + c) / Mathf.Sqrt(c1 + c2);
    }
    #endregion

    #region 检测圆是否互相碰撞
    public static bool IsCircleIntersectCircle(float x1, float y1, float r1, float x2, float y2, float r2)
    {
        float vx = x2 - x1;
        float vy = y2 - y1;
        float tempDist = r2 + r1;
        // Strict less-than: circles that only touch return false, unlike the segment test.
        return vx * vx + vy * vy < tempDist * tempDist;
    }
    #endregion
}
