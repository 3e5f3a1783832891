/*
 * Lays out fragments side by side in one line of fixed LineWidth. DigestElement asks an element
 * for a fragment no wider than the space still free, grows the line's size to include it, then
 * attaches the fragment and re-positions every fragment. It returns false when the element is null
 * or yields no fragment.
 */
using UnityEngine;

namespace Game.TextEngine
{
    public class TextLine
    {
        static int _index = 0;
        private System.Collections.Generic.List<GameObject> _fragmentList;

        public float LineWidth
        {
            get;
            private set;
        }

        public GameObject GameObject
        {
            get;
            private set;
        }

        public TextLine(float lineWidth)
        {
            LineWidth = lineWidth;
            CreateGameObject();
            _fragmentList = new System.Collections.Generic.List<GameObject>();
        }

        private void CreateGameObject()
        {
            GameObject = new GameObject(GetTextLineName());
            GameObjectHelper.AddTopLeftRectTransform(GameObject, Vector2.zero, Vector2.zero);
        }

        private string GetTextLineName()
        {
            return string.Format("textLine_{0}", _index++);
        }
        public bool DigestElement(Element element)
        {
            if (element == null)
            {
                return false;
            }
            GameObject fragment = element.GetFragmentGameObject(GetAvailableWidth());

            if (fragment != null)
            {
                // Size is refreshed before adding, so AddFragment already sees the new line
                // height.
                RefreshActualSize(fragment);
                AddFragment(fragment);
                return true;
            }
            
            return false;
        }

        virtual protected void AddFragment(GameObject fragment)
        {
            GameObjectHelper.AttachToParent(fragment, GameObject);
            _fragmentList.Add(fragment);
            float fragmentX = 0;

            for (int i = 0; i < _fragmentList.Count; ++i)
            {
                GameObject go = _fragmentList[i];
                RectTransform rt = go.GetComponent<RectTransform>();
                // Setting y to fragment height minus line height aligns each fragment's bottom
                // with the line's bottom: a 20-high fragment in a 26-high line sits at y = -6.
                GameObjectHelper.PositionRectTransform(go, new Vector2(fragmentX, rt.sizeDelta.y - ActualHeight));
                // The 3-unit gap matches the one RefreshActualSize adds to ActualWidth.
                fragmentX += rt.sizeDelta.x + 3;
            }
        }

        private float GetAvailableWidth()
        {
            return LineWidth - ActualWidth;
        }

        virtual public float ActualWidth { get; private set; }

        virtual public float ActualHeight { get; private set; }

        private void RefreshActualSize(GameObject fragment)
        {
            RectTransform fragmentRectTransform = fragment.GetComponent<RectTransform>();
            ActualWidth += fragmentRectTransform.sizeDelta.x + 3;
            if (fragmentRectTransform.sizeDelta.y > ActualHeight)
            {
                ActualHeight = fragmentRectTransform.sizeDelta.y;
            }
            GameObjectHelper.ResizeRectTransform(GameObject, new Vector2(ActualWidth, ActualHeight));
        }
    }
}
