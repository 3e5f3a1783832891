/*
 * Tweens the full colour of a Graphic, alpha included, by writing Color.Lerp of from and to on
 * each update. Begin starts the tween from whatever colour the Graphic shows now.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tweens the colour of the object's graphic from from to to.
/// </summary>
public class TweenColor : Tweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    private Graphic _graphic;

    public Color value
    {
        get
        {
            if (_graphic == null)
            {
                _graphic = GetComponent<Graphic>();
            }
            return _graphic != null ? _graphic.color : Color.white;
        }
        set
        {
            if (_graphic == null)
            {
                _graphic = GetComponent<Graphic>();
            }
            if (_graphic != null)
            {
                _graphic.color = value;
            }
        }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = Color.Lerp(from, to, factor);
    }

    /// <summary>
    /// Tweens from the current colour to color over duration.
    /// </summary>
    public static TweenColor Begin(GameObject go, float duration, Color color)
    {
        TweenColor comp = Tweener.Begin<TweenColor>(go, duration);
        // from is read before anything is sampled, so the tween starts at the colour on screen.
        // Without a Graphic it starts from white.
        comp.from = comp.value;
        comp.to = color;
        // A zero or negative duration jumps straight to the end colour and disables the component.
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
