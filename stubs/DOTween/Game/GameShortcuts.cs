// Stand-in for the DOTween shortcuts the game's files call beyond the start window's: Image.DOFillAmount
// and Component.DOKill, built on DOTween.To and DOTween.Kill.
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static partial class ShortcutExtensions46
    {
        /// <summary>Tweens the image's fill amount to endValue (kept within 0..1).</summary>
        public static Tweener DOFillAmount(this Image target, float endValue, float duration)
        {
            endValue = Mathf.Clamp01(endValue);
            var t = DOTween.To(() => target.fillAmount, v => target.fillAmount = v, endValue, duration);
            t.target = target;
            return t;
        }
    }

    public static partial class ShortcutExtensions
    {
        /// <summary>Kills the tweens whose target is this component; returns how many.</summary>
        public static int DOKill(this Component target, bool complete = false) => DOTween.Kill(target, complete);
    }
}
