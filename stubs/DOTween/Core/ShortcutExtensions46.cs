// Stand-in for DOTween's UI shortcuts (DG.Tweening.ShortcutExtensions46) that the start window calls.
using UnityEngine.UI;

namespace DG.Tweening
{
    public static partial class ShortcutExtensions46
    {
        public static Tweener DOValue(this Slider target, float endValue, float duration, bool snapping = false)
        {
            var t = DOTween.To(() => target.value, v => target.value = snapping ? UnityEngine.Mathf.Round(v) : v, endValue, duration);
            t.target = target;
            return t;
        }
    }
}
