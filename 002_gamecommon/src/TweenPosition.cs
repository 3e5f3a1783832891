using UnityEngine;

/// <summary>
/// Tweens the local position from from to to.
/// </summary>
public class TweenPosition : Tweener
{
    public Vector3 from;
    public Vector3 to;

    public Vector3 value
    {
        get { return transform.localPosition; }
        set { transform.localPosition = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = from * (1f - factor) + to * factor;
    }

    /// <summary>
    /// Tweens from the current value to pos over duration; callback runs at the end.
    /// </summary>
    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos, System.Action callback = null)
    {
        TweenPosition comp = Tweener.Begin<TweenPosition>(go, duration);
        comp.from = comp.value;
        comp.to = pos;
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
