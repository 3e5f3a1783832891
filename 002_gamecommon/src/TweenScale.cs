using UnityEngine;

/// <summary>
/// Tweens the local scale from from to to.
/// </summary>
public class TweenScale : Tweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    public Vector3 value
    {
        get { return transform.localScale; }
        set { transform.localScale = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = from * (1f - factor) + to * factor;
    }

    /// <summary>
    /// Tweens from the current value to scale over duration; callback runs at the end.
    /// </summary>
    public static TweenScale Begin(GameObject go, float duration, Vector3 scale, System.Action callback = null)
    {
        TweenScale comp = Tweener.Begin<TweenScale>(go, duration);
        comp.from = comp.value;
        comp.to = scale;
        comp.SetFinishedCallback(callback);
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
