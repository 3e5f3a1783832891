/*
 * Static 2D hit tests for attack areas: points and circles against lines, segments, triangles,
 * rectangles and sectors, plus a helper that picks a stopping point near a target. Vector3
 * positions are mapped onto the XZ plane, with x and z becoming 2D x and y. The rectangle and
 * sector entry points fall back to point tests when the target radius is below 1. Otherwise they
 * build the shape and delegate to IsRetangleCircleHit or IsCircleIntersectFan, which rely on the
 * line-distance, side and segment helpers.
 */
using System.Collections.Generic;
using UnityEngine;

public class AttackAreaCheck
{
    /// <summary>
    /// Tolerance below which a length, coordinate difference, radius or angle is treated as zero.
    /// </summary>
    private const float MIN = 0.00001f;

    private const float MAX = 999999;

    private static List<Vector3> _posList = new List<Vector3>();

    private const float DURATION = 0.5f;

    public static float EvaluatePoint2Line(Vector2 pos, Vector2 pos1, Vector2 pos2)
    {
        return EvaluatePoint2Line(pos.x, pos.y, pos1.x, pos1.y, pos2.x, pos2.y);
    }

    //判断点在直线的上方还是下方,正值上方,负值下方
    public static float EvaluatePoint2Line(float x, float y, float x1, float y1, float x2, float y2)
    {
        // Evaluates the line equation a*x+b*y+c, which is the negated cross product of (p2-p1) and
        // (p-p1). It is positive on the clockwise side of p1→p2 and negative on the other side,
        // scaled by the segment length. Example: line (0,0)→(1,0) and point (0,1) give a=0, b=-1,
        // c=0, so the result is -1. Coincident endpoints log an error and return -1.
        float a = y2 - y1;
        float b = x1 - x2;
        float c = x2 * y1 - x1 * y2;
        if (Mathf.Abs(a) < MIN && Mathf.Abs(b) < MIN)
        {
            Log.LogError("Mathf.Abs(a) < MIN && Mathf.Abs(b) < MIN");
            return -1;
        }
        return a * x + b * y + c;
    }


    //是否在三角形内部
    public static bool IsPointInTriangle(Vector2 pos, Vector2 pos1, Vector2 pos2, Vector2 pos3)
    {
        return IsPointInTriangle(pos.x, pos.y, pos1.x, pos1.y, pos2.x, pos2.y, pos3.x, pos3.y);
    }

    //是否在三角形内部
    public static bool IsPointInTriangle(float x, float y, float x1, float y1, float x2, float y2, float x3, float y3)
    {
        // A point is inside when all three edge values agree in sign, with zero matching either
        // sign, so the triangle may be wound either way and points on an edge count as inside.
        float r1 = EvaluatePoint2Line(x, y, x1, y1, x2, y2);
        float r2 = EvaluatePoint2Line(x, y, x2, y2, x3, y3);
        if (r1 * r2 < 0)
        {
            return false;
        }
        float r3 = EvaluatePoint2Line(x, y, x3, y3, x1, y1);
        if (r2 * r3 < 0)
        {
            return false;
        }
        return true;
    }

    //判断圆跟线段是否相交
    public static bool IsCircleIntersectLineSeg(Vector2 pos, float r, Vector2 pos1, Vector2 pos2)
    {
        return IsCircleIntersectLineSeg(pos.x, pos.y, r, pos1.x, pos1.y, pos2.x, pos2.y);
    }

    //判断圆跟线段是否相交
    public static bool IsCircleIntersectLineSeg(float x, float y, float r, float x1, float y1, float x2, float y2)
    {
        // Projects the centre onto the segment, clamps the projection to the endpoints and
        // compares the squared distance with r². Example: segment (0,0)-(4,0), centre (2,3), r=3:
        // off=2, nearest point (2,0), 9 <= 9, so true. A zero-length segment logs an error and
        // returns false.
        float vx1 = x - x1;
        float vy1 = y - y1;
        float vx2 = x2 - x1;
        float vy2 = y2 - y1;

        if (Mathf.Abs(vx2) < MIN && Mathf.Abs(vy2) < MIN)
        {
            Log.LogError("Mathf.Abs(vx2) < MIN && Mathf.Abs(vy2) < MIN");
            return false;
        }
        float len = Mathf.Sqrt(vx2 * vx2 + vy2 * vy2);
        vx2 /= len;
        vy2 /= len;
        // len is still the unnormalised length, so off >= len means the projection lies past
        // (x2,y2).
        float off = vx1 * vx2 + vy1 * vy2;
        float px = 0;
        float py = 0;
        if (off <= 0)
        {
            px = x1;
            py = y1;
        }
        else if (off >= len)
        {
            px = x2;
            py = y2;
        }
        else
        {
            px = x1 + vx2 * off;
            py = y1 + vy2 * off;
        }
        return (x - px) * (x - px) + (y - py) * (y - py) <= r * r;
    }


    /// <summary>
    /// 圆和扇形进行碰撞检测
    /// </summary>
    /// <param name="pos">圆心</param>
    /// <param name="r">半径r</param>
    /// <param name="pos1">扇心</param>
    /// <param name="pos2">弧中点</param>
    /// <param name="R">扇形半径</param>
    /// <param name="angle">扇圆心角(角度制)</param>
    public static bool IsCircleIntersectFan(Vector2 pos, float r, Vector2 pos1, Vector2 pos2, float R,
        float angle)
    {
        return IsCircleIntersectFan(pos.x, pos.y, r, pos1.x, pos1.y, pos2.x, pos2.y, R, angle);
    }

    /// <summary>
    /// 两个圆进行碰撞检测
    /// </summary>
    public static bool IsCirleIntersectCircle(Vector2 targetPos, float targetR, Vector2 startPos, float startR)
    {
        // Comparing squared distance with the squared radius sum avoids a square root; touching
        // circles count as a hit.
        var squareDis = Vector2.SqrMagnitude(targetPos - startPos);
        var r = targetR + startR;
        return squareDis <= (r * r);
    }

    /// <summary>
    /// 判断圆跟扇形是否相交
    /// </summary>
    /// <param name="x">圆心x</param>
    /// <param name="y">圆心y</param>
    /// <param name="r">半径r</param>
    /// <param name="x1">扇心x</param>
    /// <param name="y1">扇心y</param>
    /// <param name="x2">弧中点x</param>
    /// <param name="y2">弧中点y</param>
    /// <param name="R">扇形半径</param>
    /// <param name="angle">扇圆心角(角度制)</param>
    public static bool IsCircleIntersectFan(float x, float y, float r, float x1, float y1, float x2, float y2, float R,
        float angle)
    {
        // The sector has its apex at (x1,y1) and its axis toward (x2,y2); its edges are that axis
        // vector rotated by ± half the angle, so they have the axis length. R below MIN returns
        // false with a logged error, and so does an angle outside (0, 360] degrees once the R + r
        // distance reject has passed.
        if (R < MIN)
        {
            Log.LogError("R < MIN");
            return false;
        }
        float theta = angle / 180 * Mathf.PI;
        float vx2 = x2 - x1;
        float vy2 = y2 - y1;
        //计算圆心到扇心的距离是否超出了r+R
        if ((x - x1) * (x - x1) + (y - y1) * (y - y1) > (R + r) * (R + r))
        {
            return false;
        }
        if (theta < MIN || theta > 2 * Mathf.PI)
        {
            Log.LogError("theta < MIN || theta > 2 * Mathf.PI");
            return false;
        }
        float t2 = theta * 0.5f;
        float cost2 = Mathf.Cos(t2);
        float sint2 = Mathf.Sin(t2);
        // point1 is the axis rotated counterclockwise and point2 the axis rotated clockwise.
        // Example: apex (0,0), axis end (0,5), angle 90: point1 ≈ (-3.54, 3.54) and point2 ≈
        // (3.54, 3.54). A centre at (0,3) then gives r1 = r2 ≈ 10.6, both positive inside the
        // wedge.
        float point1_x = x1 + (vx2 * cost2 - vy2 * sint2);
        float point1_y = y1 + (vx2 * sint2 + vy2 * cost2);
        float point2_x = x1 + (vx2 * cost2 + vy2 * sint2);
        float point2_y = y1 + (-vx2 * sint2 + vy2 * cost2);
        float r1 = EvaluatePoint2Line(x, y, x1, y1, point1_x, point1_y);
        float r2 = EvaluatePoint2Line(x, y, point2_x, point2_y, x1, y1);
        // Up to 180 degrees the wedge is the intersection of both half-planes; above 180 it is
        // their union. A centre in the wedge is accepted because the earlier check already keeps
        // it within R + r of the apex. Otherwise only the two straight edges can still touch the
        // circle.
        if (theta <= Mathf.PI)
        {
            if (r1 >= 0 && r2 >= 0)
            {
                return true;
            }
        }
        else
        {
            if (!(r1 < 0 && r2 < 0))
            {
                return true;
            }
        }
        if (IsCircleIntersectLineSeg(x, y, r, x1, y1, point1_x, point1_y))
        {
            return true;
        }
        if (IsCircleIntersectLineSeg(x, y, r, x1, y1, point2_x, point2_y))
        {
            return true;
        }
        return false;
    }


    //距离点到直线的距离(x,y) 到直线2个点(x1,y1)、(x2,y2)组成的直线的距离
    public static float DistanceFromPoint2Line(float x, float y, float x1, float y1, float x2, float y2)
    {
        // Uses the normalised line distance |a*x+b*y+c|/sqrt(a²+b²), with near-horizontal and
        // near-vertical lines taking a shortcut. Example: line (0,0)-(3,4) and point (3,0) give
        // 12/5 = 2.4.
        float a = y2 - y1;
        float b = x1 - x2;
        float c = x2 * y1 - x1 * y2;
        if (Mathf.Abs(a) < MIN)
        {
            return Mathf.Abs(y - y1);
        }
        if (Mathf.Abs(b) < MIN)
        {
            return Mathf.Abs(x - x1);
        }
        return Mathf.Abs(a * x + b * y + c) / Mathf.Sqrt(a * a + b * b);
    }


    //两点的距离
    public static float DistanceBetween2Points(float x1, float y1, float x2, float y2)
    {
        float dx = x2 - x1;
        float dy = y2 - y1;
        return Mathf.Sqrt(dx * dx + dy * dy);
    }

    //判断圆是否和矩形碰撞
    public static bool IsRetangleCircleHit(float x, float y, float r, float x0, float y0, float x1, float y1, float x2, float y2)
    {
        // (x0,y0) is the rectangle centre and the other two points are the ends of its half-axes.
        // The distance from the line through (x1,y1) is limited by width and the distance from the
        // line through (x2,y2) by height, so the box is 2*width by 2*height.
        float width = DistanceBetween2Points(x0, y0, x2, y2);
        float height = DistanceBetween2Points(x0, y0, x1, y1);
        float dis_short = DistanceFromPoint2Line(x, y, x0, y0, x1, y1); //到宽边的距离
        float dis_long = DistanceFromPoint2Line(x, y, x0, y0, x2, y2); //到高度边的距离

        // Rejects beyond half-extent plus r on either axis, accepts inside either band, and
        // otherwise tests the corner. Example: centre (0,0), (x1,y1)=(0,2), (x2,y2)=(1,0), circle
        // at (1.5,2.5) with r=1: distances 1.5 and 2.5, corner term 0.25+0.25 <= 1, so it is a
        // hit.
        if (dis_short > width + r)
        {
            return false;
        }
        else if (dis_long > height + r)
        {
            return false;
        }
        else
        {
            if (dis_short <= width)
            {
                return true;
            }
            else if (dis_long <= height)
            {
                return true;
            }
            else
            {
                return (dis_short - width) * (dis_short - width) + (dis_long - height) * (dis_long - height) <= r * r;
            }
        }
    }
    /// <summary>
    /// 根据开始位置，目标位置，求出离目标最近的距离为targetR的点
    /// 开始和目标为同一位置则返回目标位置，如果离目标够近则返回开始位置
    /// </summary>
    /// <param name="startPos">开始位置</param>
    /// <param name="targetPos">目标位置</param>
    /// <param name="targetR">离目标的距离</param>
    public static Vector3 getNearPos(Vector3 startPos, Vector3 targetPos, float targetR)
    {
        // A radius below 1, or coincident positions, return the target, and a start already within
        // targetR is returned unchanged. Otherwise the result is the point targetR from the target
        // toward the start. Example: start (10,0,0), target at the origin and targetR 3 give
        // (3,0,0).
        if (targetR < 1)
        {
            return targetPos;
        }
        Vector3 dir = startPos - targetPos;
        if (dir == Vector3.zero)
        {
            return targetPos;
        }
        float r = dir.sqrMagnitude;
        if (r <= (targetR * targetR))
        {
            return startPos;
        }
        dir.Normalize();
        return targetPos + (dir * targetR);
    }

    /// <summary>
    /// 判断玩家是否在矩形中
    /// </summary>
    /// <param name="startPos">开始位置</param>
    /// <param name="startDir">前方</param>
    /// <param name="startRightDir">右边方向</param>
    /// <param name="targetPos">检测的位置</param>
    /// <param name="width">矩形中心距离中线的距离，只计算一边</param>
    /// <param name="height">长度</param>
    public static bool isInRect(Vector2 startPos, Vector2 startDir, Vector2 startRightDir, Vector3 targetPos, float width, float height)
    {
        startDir.Normalize();
        // The area starts at startPos and runs height units forward and width/2 to each side.
        // Example: with width 2 and height 5, a target 3 ahead and 0.8 to the side is inside.
        Vector2 targetDir = new Vector2(targetPos.x - startPos.x, targetPos.z - startPos.y);
        float dotFB = Vector2.Dot(targetDir, startDir);
        if (dotFB < 0)
        {
            return false;
        }
        startRightDir.Normalize();
        float dotRL = Vector2.Dot(targetDir, startRightDir);
        if (dotFB < 0)
        {
            dotFB *= -1;
        }
        if (dotRL < 0)
        {
            dotRL *= -1;
        }
        if (dotFB <= height && dotRL <= width * 0.5f)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 判断是否碰撞矩形 
    /// </summary>
    /// <param name="startDir">前方</param>
    /// <param name="startRightDir">右方</param>
    /// <param name="targetPos">目标位置</param>
    /// <param name="width">矩形中心距离中线的距离，只计算一边</param>
    /// <param name="height">矩形高度</param>
    /// <param name="targetR">目标半径</param>
    public static bool isInRect(Vector2 startPos, Vector2 startDir, Vector2 startRightDir, Vector3 targetPos, float width, float height, float targetR)
    {
        if (targetR < 1)
        {
            return isInRect(startPos, startDir, startRightDir, targetPos, width, height);
        }
        // Rebuilds the same area for IsRetangleCircleHit: centre p23p halfway along, half-length
        // height/2 toward the front edge p0, and half-width width/2 along startRightDir.
        var p23p = startPos + startDir.normalized * height * 0.5f;
        //顶点
        var p0 = startPos + startDir.normalized * height;

        return IsRetangleCircleHit(targetPos.x, targetPos.z, targetR, p23p.x, p23p.y, p0.x, p0.y, p23p.x + startRightDir.normalized.x * width * 0.5f, p23p.y + startRightDir.normalized.y * width * 0.5f);
    }

    private static Vector3 V2ToV3(Vector2 v2)
    {
        return new Vector3(v2.x, 0, v2.y);
    }

    /// <summary>
    /// 计算目前是否处于扇形范围
    /// </summary>
    public static bool isInSector(Vector2 startPos, Vector2 startDir, Vector3 targetPos,float RangeAngle, float rIn, float rOut)
    {
        // Order matters: the inner disk (rIn >= 0) is accepted first, a negative rIn instead
        // excludes points within |rIn|, rOut bounds the rest, and 360 or more skips the angle
        // test. Vector2.Angle is unsigned, so RangeAngle 90 accepts a target 40 degrees off-axis
        // and rejects one 50 degrees off.
        var v1 = new Vector2(targetPos.x, targetPos.z);
        var rInSqr = rIn * rIn;
        var rOutSqr = rOut * rOut;

        //判断目标与扇形的中心点的点距，如果小于rIn，则认为是在扇型中
        var pos = Vector2.SqrMagnitude(startPos - v1);
        if (rIn >= 0 && pos <= rInSqr) {
            return true;
        }
        //如果大于rOut，或者rIn小于0并且小于rIn的平方，则认为不在扇形中
        if (pos > rOutSqr || (0 > rIn && pos < rInSqr)) {
            return false;
        }
        //如果扇形角度大于等于360度，则认为已经进入扇形中
        if (RangeAngle >= 360) {
            return true;
        }

        //通过判断方向向量，判断扇形角是否在范围内
        var dir = v1 - startPos;
        var angle = Vector2.Angle(dir, startDir);
        if (angle < 0) {
            angle *= -1;
        }
        if (angle <= RangeAngle * 0.5f) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 判断目标是否与扇形相交
    /// </summary>
    public static bool isInSector(Vector2 startPos, Vector2 startDir, Vector3 targetPos, float RangeAngle, float rIn, float rOut, float targetR)
    {
        // For circle targets, a full circle needs overlap with the rOut disk. Otherwise the arc
        // midpoint is placed rOut along startDir, so IsCircleIntersectFan tests a sector whose
        // edges have length rOut.
        var t1 = new Vector2(targetPos.x, targetPos.z);
        if (targetR < 1) {
            return isInSector(startPos, startDir, targetPos, RangeAngle, rIn, rOut);
        }

        // The inner disk and the negative exclusion zone behave as in the point version.
        if (rIn >= 0 && IsCirleIntersectCircle(t1, targetR, startPos, rIn)) {
            return true;
        }
        if (0 > rIn && Vector2.SqrMagnitude(startPos - t1) < rIn * rIn) {
            return false;
        }

        if (RangeAngle >= 360) {
            return IsCirleIntersectCircle(t1, targetR, startPos, rOut);
        }

        // An outer radius below MIN falls back to the point test with the target and the origin
        // swapped and a 360 angle, so only the rIn and rOut distance checks decide.
        if (rOut < MIN) {
            //如果扇形半径小于0并且fov大于0，则认为只需要判断目标是否在扇形中即可
            return isInSector(t1, startDir, new Vector3(startPos.x, 0, startPos.y), 360, rIn, rOut);
        }

        //计算扇形弧的中点
        var p3 = startPos + (startDir.normalized * (rOut));

        //判断目标是否在范围内
        return IsCircleIntersectFan(t1, targetR, startPos, p3, rOut, RangeAngle);
    }

    public static void DrawRect(Vector3 start, Vector3 dir, Vector3 right, float width, float height)
    {
    }

    public static void DrawCir(Vector3 v, float ra)
    {
        DrawSector(MapUtil.GetMapRealPos(v), Vector3.forward, 360, 0, ra);
    }

    public static void DrawRect(Vector3 center, float width, float height)
    {
    }

    static Color colorDraw = Color.red;

    public static void DrawSector(Vector3 start, Vector3 dir, float angle, float rIn, float rOut)
    {
    }

    public static void DrawPoints(List<Vector3> posList)
    {
        DrawPoints(posList, 0.5f);
    }

    public static void DrawPoints(List<Vector3> posList, float duration)
    {
    }

    public static void DrawBigPoint(Vector3 v)
    {
        DrawSector(MapUtil.GetMapRealPos(v), Vector3.forward, 360, 0, 0.3f);
    }

    public static void DrawBluePoint(Vector3 v)
    {
    }

    public static void DrawSmallPoint(Vector3 v)
    {
        DrawSector(MapUtil.GetMapRealPos(v), Vector3.forward, 360, 0, 0.1f);
    }
}
