// Stand-in for the engine's screen/rect geometry (RectTransformUtility) and the UI's graphic registry,
// used by raycasters that the game writes itself. A canvas with no camera (overlay) has world
// coordinates equal to screen pixels; with a camera the camera's projection is used.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    public sealed partial class RectTransformUtility
    {
        static Ray ScreenRay(Camera cam, Vector2 screenPos)
            => cam != null ? cam.ScreenPointToRay(screenPos) : new Ray(new Vector3(screenPos.x, screenPos.y, -100f), Vector3.forward);

        /// <summary>Where the screen point's ray meets the rect's plane.</summary>
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = Vector2.zero;
            var ray = ScreenRay(cam, screenPoint);
            var n = rect.rotation * Vector3.back;
            float denom = Vector3.Dot(ray.direction, n);
            if (Math.Abs(denom) < 1e-6f) return false;
            float t = Vector3.Dot(rect.position - ray.origin, n) / denom;
            worldPoint = ray.GetPoint(t);
            return true;
        }

        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = Vector2.zero;
            if (!ScreenPointToWorldPointInRectangle(rect, screenPoint, cam, out var world)) return false;
            localPoint = rect.InverseTransformPoint(world);
            return true;
        }

        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
            => rect != null && ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out var local) && rect.rect.Contains(local);

        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
            => cam == null ? new Vector2(worldPoint.x, worldPoint.y) : (Vector2)cam.WorldToScreenPoint(worldPoint);
    }
}

namespace UnityEngine.EventSystems
{
    public partial class EventSystem
    {
        public bool IsPointerOverGameObject(int pointerId) => false;
    }
}

namespace UnityEngine.UI
{
    public partial class GraphicRegistry
    {
        /// <summary>The graphics under the canvas (active ones), in drawing order.</summary>
        public static IList<Graphic> GetGraphicsForCanvas(Canvas canvas)
        {
            if (canvas == null) return new List<Graphic>();
            return new List<Graphic>(canvas.GetComponentsInChildren<Graphic>());
        }
    }

    public partial class Graphic
    {
        /// <summary>Whether a pointer at sp hits this graphic: active, a raycast target, and no CanvasGroup above blocks it.</summary>
        public virtual bool Raycast(Vector2 sp, Camera eventCamera)
        {
            if (!isActiveAndEnabled || !raycastTarget) return false;
            return UIInput.CanReach(gameObject);
        }
    }

    public partial class Image
    {
        public virtual float preferredWidth => overrideSprite != null ? overrideSprite.rect.width : 0f;
    }
}

namespace UnityEngine.EventSystems
{
    public partial class EventSystem
    {
        public bool sendNavigationEvents { get; set; } = true;
        public int pixelDragThreshold { get; set; } = 5;
    }
}

namespace UnityEngine.UI
{
    public partial class Graphic
    {
        /// <summary>The point moved onto whole pixels when the canvas is pixel perfect; as it is otherwise.</summary>
        public Vector2 PixelAdjustPoint(Vector2 point)
        {
            var c = canvas;
            if (c == null || !c.pixelPerfect || c.renderMode == RenderMode.WorldSpace || c.scaleFactor == 0f) return point;
            return new Vector2(Mathf.Round(point.x * c.scaleFactor) / c.scaleFactor, Mathf.Round(point.y * c.scaleFactor) / c.scaleFactor);
        }
    }

    public partial class Text
    {
        /// <summary>The pivot (0..1 on each axis) that an alignment puts the text against.</summary>
        public static Vector2 GetTextAnchorPivot(TextAnchor anchor)
        {
            int i = (int)anchor;
            return new Vector2((i % 3) * 0.5f, 1f - (i / 3) * 0.5f);
        }
    }
}
