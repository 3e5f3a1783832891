using UnityEngine;

/// <summary>
/// Conversions between world, screen and UI positions (the main canvas's local space, seen
/// through the UI camera), and distance checks on the ground plane.
/// </summary>
public class PositionUtil
{
    /// <summary>A screen point as a position in the main canvas's local space.</summary>
    public static Vector3 ScreenPos2UIPos(Vector3 screenPos)
    {
        Main main = Main.Instance;
        Vector2 local = screenPos;
        if (main != null && main.MainCanvas != null)
        {
            RectTransformUtility.ScreenPointToLocalPointInRectangle(main.MainCanvas.transform as RectTransform,
                screenPos, main.UICamera, out local);
        }
        return local;
    }

    /// <summary>A world point, seen by the main camera, as a position in the main canvas.</summary>
    public static Vector3 WorldPos2UIPos(Vector3 worldPos)
    {
        Camera cam = Main.Instance != null ? Main.Instance.MainCamera : Camera.main;
        return ScreenPos2UIPos(cam != null ? cam.WorldToScreenPoint(worldPos) : worldPos);
    }

    public static Vector3 WorldPos2UIPosEx(Vector3 worldPos)
    {
        return WorldPos2UIPos(worldPos);
    }

    /// <summary>
    /// True when a and b lie within the distance whose square is sqrDistance, measured on the
    /// ground plane (x and z); callers pass the squared distance.
    /// </summary>
    public static bool CheckInDistance(Vector3 a, Vector3 b, float sqrDistance)
    {
        float dx = a.x - b.x;
        float dz = a.z - b.z;
        return dx * dx + dz * dz <= sqrDistance;
    }

    /// <summary>True when the world point shows on the screen or within the given margins (pixels) of it.</summary>
    public static bool CheckIsInScreem(Vector3 worldPos, float offsetX, float offsetY)
    {
        Camera cam = Main.Instance != null ? Main.Instance.MainCamera : Camera.main;
        if (cam == null)
        {
            return false;
        }
        Vector3 p = cam.WorldToScreenPoint(worldPos);
        return p.z > 0 && p.x >= -offsetX && p.x <= Screen.width + offsetX && p.y >= -offsetY && p.y <= Screen.height + offsetY;
    }
}
