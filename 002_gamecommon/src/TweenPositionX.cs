using UnityEngine;

/// <summary>
/// Tweens the local position's x from from to to.
/// </summary>
public class TweenPositionX : Tweener
{
    public float from;
    public float to;

    public float value
    {
        get { return transform.localPosition.x; }
        set
        {
            Vector3 pos = transform.localPosition;
            pos.x = value;
            transform.localPosition = pos;
        }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = from * (1f - factor) + to * factor;
    }

    /// <summary>
    /// Tweens from the current x to x over duration; callback runs at the end.
    /// </summary>
    public static TweenPositionX Begin(GameObject go, float duration, float x, System.Action callback = null)
    {
        TweenPositionX comp = Tweener.Begin<TweenPositionX>(go, duration);
        comp.from = comp.value;
        comp.to = x;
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
