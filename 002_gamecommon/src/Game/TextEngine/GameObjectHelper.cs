/*
 * Small RectTransform and hierarchy helpers used to size and place text fragments and lines from
 * the top-left corner of their parents.
 */
using UnityEngine;

namespace Game.TextEngine
{
    public class GameObjectHelper
    {
        public static RectTransform AddTopLeftRectTransform(GameObject go, Vector2 position, Vector2 size)
        {
            RectTransform rectTransform = go.AddComponent<RectTransform>();
            // Pivot and both anchors at the top-left corner make anchoredPosition an offset from
            // the parent's top-left, with negative y moving down.
            rectTransform.pivot = new Vector2(0, 1);
            rectTransform.anchorMin = new Vector2(0, 1);
            rectTransform.anchorMax = new Vector2(0, 1);
            rectTransform.sizeDelta = size;
            rectTransform.anchoredPosition = position;
            return rectTransform;
        }

        public static void ResizeRectTransform(GameObject go, Vector2 size)
        {
            RectTransform rectTransform = go.GetComponent<RectTransform>();
            rectTransform.sizeDelta = size;
        }

        public static void PositionRectTransform(GameObject go, Vector2 position)
        {
            RectTransform rectTransform = go.GetComponent<RectTransform>();
            rectTransform.anchoredPosition = position;
        }

        public static void AttachToParent(GameObject child, GameObject parent)
        {
            child.transform.SetParent(parent.transform);
        }

        public static void RemoveChild(Transform parent)
        {
            if (parent == null)
            {
                return;
            }

            // Destroy is deferred to the end of the frame, so childCount and child order stay the
            // same while this loop walks forward.
            for(int i = 0; i < parent.childCount; ++i)
            {
                GameObject.Destroy(parent.GetChild(i).gameObject);
            }
        }
    }
}
