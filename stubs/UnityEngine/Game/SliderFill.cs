// Stand-in for the engine's Slider.fillRect: the rect of the graphic that shows the filled part.
// The plain prefab format cannot reference another object, so when none was assigned the slider
// takes its usual "Fill Area/Fill" child, or else the first descendant named "Fill".
using System;

namespace UnityEngine.UI
{
    public partial class Slider
    {
        [NonSerialized] RectTransform m_FillRect;

        public RectTransform fillRect
        {
            get
            {
                if (m_FillRect == null)
                {
                    Transform fill = transform.Find("Fill Area/Fill");
                    if (fill == null)
                    {
                        foreach (RectTransform rt in GetComponentsInChildren<RectTransform>(true))
                        {
                            if (rt.name == "Fill") { fill = rt; break; }
                        }
                    }
                    m_FillRect = fill as RectTransform;
                }
                return m_FillRect;
            }
            set => m_FillRect = value;
        }
    }
}
