/*
 * Animates the fontSize of a Text component between two whole sizes, rounding the lerped value on
 * each update. Begin starts the animation from the size the Text has now.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tweens the font size of the object's text from from to to.
/// </summary>
public class TweenFontSize : Tweener
{
    public int from = 14;
    public int to = 14;

    private Text _text;

    public int value
    {
        get
        {
            if (_text == null)
            {
                _text = GetComponent<Text>();
            }
            // Without a Text the size reads as 0, so Begin would start from 0.
            return _text != null ? _text.fontSize : 0;
        }
        set
        {
            if (_text == null)
            {
                _text = GetComponent<Text>();
            }
            if (_text != null)
            {
                _text.fontSize = value;
            }
        }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        // Example: from 14 to 24 at factor 0.3, Lerp gives 17.0, so the font is set to 17; the
        // size only ever changes in whole steps.
        value = Mathf.RoundToInt(Mathf.Lerp(from, to, factor));
    }

    /// <summary>
    /// Tweens from the current size to size over duration.
    /// </summary>
    public static TweenFontSize Begin(GameObject go, float duration, int size)
    {
        TweenFontSize comp = Tweener.Begin<TweenFontSize>(go, duration);
        comp.from = comp.value;
        comp.to = size;
        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }

    public override void SetStartToCurrentValue() { from = value; }

    public override void SetEndToCurrentValue() { to = value; }
}
