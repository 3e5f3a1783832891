using UnityEngine;

/// <summary>
/// Tweens the local position's y from from to to.
/// </summary>
public class TweenPositionY : Tweener
{
    public float from;
    public float to;

    public float value
    {
        get { return transform.localPosition.y; }
        set
        {
            Vector3 pos = transform.localPosition;
            pos.y = value;
            transform.localPosition = pos;
        }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = from * (1f - factor) + to * factor;
    }

    /// <summary>
    /// Tweens from the current y to y over duration; callback runs at the end.
    /// </summary>
    public static TweenPositionY Begin(GameObject go, float duration, float y, System.Action callback = null)
    {
        TweenPositionY comp = Tweener.Begin<TweenPositionY>(go, duration);
        comp.from = comp.value;
        comp.to = y;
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
