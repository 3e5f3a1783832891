/*
 * Fades a Graphic by writing a lerped alpha into its colour on each tween update, leaving red,
 * green and blue untouched. The Graphic is fetched on first use and cached.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tweens the alpha of the object's graphic from from to to.
/// </summary>
public class TweenAlpha : Tweener
{
    public float from = 1f;
    public float to = 1f;

    private Graphic _graphic;

    public float value
    {
        get
        {
            if (_graphic == null)
            {
                _graphic = GetComponent<Graphic>();
            }
            // Without a Graphic the value reads as 1 and writes are ignored, so
            // SetStartToCurrentValue then stores 1.
            return _graphic != null ? _graphic.color.a : 1f;
        }
        set
        {
            if (_graphic == null)
            {
                _graphic = GetComponent<Graphic>();
            }
            if (_graphic != null)
            {
                Color c = _graphic.color;
                c.a = value;
                _graphic.color = c;
            }
        }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = Mathf.Lerp(from, to, factor);
    }

    public override void SetStartToCurrentValue() { from = value; }

    public override void SetEndToCurrentValue() { to = value; }
}
