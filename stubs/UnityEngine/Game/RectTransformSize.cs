// Stand-in for the engine's RectTransform sizing along one axis (RectTransform.Axis,
// SetSizeWithCurrentAnchors), built on the stand-in's anchors, sizeDelta and parent size.
namespace UnityEngine
{
    public partial class RectTransform
    {
        public enum Axis { Horizontal = 0, Vertical = 1 }

        /// <summary>Makes rect's size along axis equal to size, keeping the anchors as they are.</summary>
        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            Vector2 parentSize = parent is RectTransform pr ? pr.rect.size : new Vector2(Screen.width, Screen.height);
            Vector2 delta = sizeDelta;
            if (axis == Axis.Horizontal)
                delta.x = size - parentSize.x * (anchorMax.x - anchorMin.x);
            else
                delta.y = size - parentSize.y * (anchorMax.y - anchorMin.y);
            sizeDelta = delta;
        }
    }
}
