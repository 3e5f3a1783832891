using UnityEngine;

/// <summary>
/// Tweens the object's position, rotation and scale from those of from (or its own at the start)
/// to those of to.
/// </summary>
public class TweenTransform : Tweener
{
    public Transform from;
    public Transform to;

    private Vector3 _startPos;
    private Quaternion _startRot;
    private Vector3 _startScale;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        if (to == null)
        {
            return;
        }
        Vector3 pos = from != null ? from.position : _startPos;
        Quaternion rot = from != null ? from.rotation : _startRot;
        Vector3 scale = from != null ? from.localScale : _startScale;
        transform.position = pos * (1f - factor) + to.position * factor;
        transform.rotation = Quaternion.Slerp(rot, to.rotation, factor);
        transform.localScale = scale * (1f - factor) + to.localScale * factor;
    }

    public static TweenTransform Begin(GameObject go, float duration, Transform to)
    {
        return Begin(go, duration, null, to);
    }

    /// <summary>
    /// Tweens from from (null: the object's own transform as it is now) to to over duration.
    /// </summary>
    public static TweenTransform Begin(GameObject go, float duration, Transform from, Transform to)
    {
        TweenTransform comp = Tweener.Begin<TweenTransform>(go, duration);
        comp._startPos = go.transform.position;
        comp._startRot = go.transform.rotation;
        comp._startScale = go.transform.localScale;
        comp.from = from;
        comp.to = to;
        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }
}
