/*
 * Finds ground height by raycasting down against the Terrain layer, and reads brush wood area ids
 * the same way from the BrushWood layer. Each ray starts 100 units above the point and runs 200
 * units down, so it finds surfaces from 100 above to 100 below the given height. A terrain hit is
 * lifted 0.1 above the surface, and a miss keeps the input height.
 */
using UnityEngine;

public static class MapUtil
{
    /// <summary>
    /// Reused by GetSceneY(x, z). Nothing here sets its y, so it stays 0 and the ray covers heights
    /// 100 down to -100.
    /// </summary>
    static private Vector3 _tmpV3 = Vector3.zero;

    // 获取地图真实地面点位置
    public static Vector3 GetMapRealPos(Vector2 v2Pos)
    {
        // The 2D y becomes world z and the height starts at 0, so (3, 5) is tested at (3, 0, 5).
        Vector3 v3Pos = new Vector3(v2Pos.x, 0, v2Pos.y);
        return GetMapRealPos(v3Pos);
    }

    // 无需判定是否进入障碍物点，直接处理Y轴高度，地面高度
    public static float GetSceneY(float x, float z)
    {
        _tmpV3.x = x;
        _tmpV3.z = z;

        return GetSceneY(_tmpV3);
    }

    // 无需判定是否进入障碍物点，直接处理Y轴高度，地面高度
    public static float GetSceneY(Vector3 pos)
    {
        // 向上偏移100个单位，有些玩家的坐标会卡到模型下面去了
        Vector3 v3PosEx = pos + Vector3.up * 100;

        RaycastHit hitInfo;
        float result = pos.y;

        // For example, pos.y 2 casts from 102 down to -98, and a terrain hit at 1.5 returns 1.6.
        if (Physics.Raycast(v3PosEx, Vector3.down, out hitInfo, 200f, 1 << LayerMask.NameToLayer("Terrain")))
        {
            result = hitInfo.point.y + 0.1f;
        }

        return result;
    }

    // 获取地图真实地面点位置, 包括判断 是否是障碍物， 不经过Astar插件调整
    public static Vector3 GetMapRealPos(Vector3 pos)
    {
        // 向上偏移100个单位，有些玩家的坐标会卡到模型下面去了
        Vector3 v3PosEx = pos + Vector3.up * 100;

        RaycastHit hitInfo;
        float srcY = pos.y;
        bool bIn = Physics.Raycast(v3PosEx, Vector3.down, out hitInfo, 200f, 1 << LayerMask.NameToLayer("Terrain"));
        if (bIn)
        {
            pos.y = hitInfo.point.y + 0.1f;
        }
        else
        {
            pos.y = srcY;
        }
        return pos;
    }

    public static uint IsInMapBrushWoodPos(Vector3 pos)
    {
        // 向上偏移100个单位
        Vector3 v3PosEx = pos + Vector3.up * 100;

        RaycastHit hitInfo;

        bool bIn = Physics.Raycast(v3PosEx, Vector3.down, out hitInfo, 200f, 1 << LayerMask.NameToLayer("BrushWood"));
        // 检测处于障碍区域
        if (bIn)
        {
            // The hit collider's name is parsed as the area id. A miss returns 0.
            return (uint)StringUtil.Str2Int(hitInfo.collider.name);
        }

        return 0;
    }
}
