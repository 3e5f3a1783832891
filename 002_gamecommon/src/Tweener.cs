/*
 * Each tween keeps a factor that Update advances by amountPerDelta times the frame time, folds
 * back into 0..1 according to style, and passes through Sample, which eases it and hands the
 * result to the subclass's OnUpdate. The sign of _amountPerDelta is the play direction: Play and
 * Begin set it, and PingPong flips it at each end. _started records whether the delay has been
 * scheduled, so Begin and ResetToBeginning clear it to restart the delay. Finishing a Once tween
 * disables the component, which stops Update until Play or Begin enables it again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the UI tweens (TweenPosition, TweenScale, TweenUIPosition, TweenUIAlpha …): runs a
/// factor from 0 to 1 over duration after delay, shaped by method (or animationCurve), and hands
/// it to OnUpdate each frame while enabled. Once stops at the end and calls the finished
/// callbacks; Loop restarts; PingPong runs back and forth.
/// </summary>
public abstract class Tweener : MonoBehaviour
{
    public enum Method
    {
        Linear,
        EaseInOut,
        BounceIn,
        BackOut,
        CircOut
    }

    public enum Style
    {
        Once,
        Loop,
        PingPong
    }

    public Method method = Method.Linear;
    public Style style = Style.Once;
    public AnimationCurve animationCurve;
    public float delay = 0f;
    public float duration = 1f;

    private bool _started = false;
    private float _startTime = 0f;
    private float _factor = 0f;
    /// <summary>
    /// Only the sign is kept when the getter recomputes the size. It starts positive, so a new
    /// tween plays forward.
    /// </summary>
    private float _amountPerDelta = 1000f;
    private float _duration = 0f;
    private readonly List<Action> _finishedCallbacks = new List<Action>();

    /// <summary>
    /// Factor change per second, signed by the play direction.
    /// </summary>
    public float amountPerDelta
    {
        get
        {
            // A zero duration has no rate; Update then adds a whole 1 in a single step instead.
            if (duration == 0f)
            {
                return 1000f;
            }
            // _duration caches the duration the rate was last built from, so changing duration
            // rescales the rate on the next read and keeps the direction; e.g. duration 0.5 played
            // backward gives -2 per second.
            if (_duration != duration)
            {
                _duration = duration;
                _amountPerDelta = Mathf.Abs(1f / duration) * Mathf.Sign(_amountPerDelta);
            }
            return _amountPerDelta;
        }
    }

    protected virtual void Start()
    {
        Update();
    }

    protected virtual void Update()
    {
        float delta = Time.deltaTime;
        float time = Time.time;

        // The first update after a start or reset only schedules the delay and adds nothing, so a
        // long frame before the tween began does not jump it forward.
        if (!_started)
        {
            delta = 0f;
            _started = true;
            _startTime = time + delay;
        }

        if (time < _startTime)
        {
            return;
        }

        _factor += (duration == 0f) ? 1f : amountPerDelta * delta;

        if (style == Style.Loop)
        {
            // Wraps past the end, e.g. 1.25 becomes 0.25.
            if (_factor > 1f)
            {
                _factor -= Mathf.Floor(_factor);
            }
        }
        else if (style == Style.PingPong)
        {
            // Reflects the overshoot and turns back, e.g. 1.2 becomes 0.8 and the factor then
            // falls.
            if (_factor > 1f)
            {
                _factor = 1f - (_factor - Mathf.Floor(_factor));
                _amountPerDelta = -_amountPerDelta;
            }
            else if (_factor < 0f)
            {
                // Mirrors the undershoot the same way, e.g. -0.3 becomes 0.3 and the factor then
                // rises.
                _factor = -_factor;
                _factor -= Mathf.Floor(_factor);
                _amountPerDelta = -_amountPerDelta;
            }
        }

        // Loop and PingPong never finish here; they keep sampling until something disables them.
        if (style == Style.Once && (duration == 0f || _factor > 1f || _factor < 0f))
        {
            _factor = Mathf.Clamp01(_factor);
            Sample(_factor, true);
            enabled = false;

            // A callback may set a new callback list, so a copy is walked.
            Action[] callbacks = _finishedCallbacks.ToArray();
            for (int i = 0; i < callbacks.Length; i++)
            {
                if (callbacks[i] != null)
                {
                    callbacks[i]();
                }
            }
        }
        else
        {
            Sample(_factor, false);
        }
    }

    /// <summary>
    /// Replaces every finished callback with this one.
    /// </summary>
    public void SetFinishedCallback(Action callback)
    {
        _finishedCallbacks.Clear();
        if (callback != null)
        {
            _finishedCallbacks.Add(callback);
        }
    }

    /// <summary>
    /// Unlike SetFinishedCallback this keeps the callbacks already set, and it skips one that is
    /// already listed.
    /// </summary>
    public void AddFinishedCallback(Action callback)
    {
        if (callback != null && !_finishedCallbacks.Contains(callback))
        {
            _finishedCallbacks.Add(callback);
        }
    }

    public void Sample(float factor, bool isFinished)
    {
        float val = Mathf.Clamp01(factor);

        switch (method)
        {
            case Method.EaseInOut:
                // Quadratic in and out, e.g. 0.25 gives 0.125 and 0.75 gives 0.875.
                val = val < 0.5f ? 2f * val * val : 1f - 2f * (1f - val) * (1f - val);
                break;
            case Method.BounceIn:
                // A bounce at the start, made by mirroring BounceOut in both time and value.
                val = 1f - BounceOut(1f - val);
                break;
            case Method.BackOut:
                {
                    const float s = 1.70158f;
                    float t = val - 1f;
                    // Starts at 0 (t = -1) and ends at 1 (t = 0), overshooting above 1 in between.
                    val = 1f + (s + 1f) * t * t * t + s * t * t;
                }
                break;
            case Method.CircOut:
                {
                    float t = val - 1f;
                    // A quarter circle that rises fast at first, e.g. 0.5 gives about 0.866.
                    val = Mathf.Sqrt(Mathf.Max(0f, 1f - t * t));
                }
                break;
        }

        // A set curve is evaluated at the already eased value, so method and curve both shape the
        // output.
        OnUpdate(animationCurve != null ? animationCurve.Evaluate(val) : val, isFinished);
    }

    private static float BounceOut(float t)
    {
        if (t < 1f / 2.75f)
        {
            return 7.5625f * t * t;
        }
        if (t < 2f / 2.75f)
        {
            t -= 1.5f / 2.75f;
            return 7.5625f * t * t + 0.75f;
        }
        if (t < 2.5f / 2.75f)
        {
            t -= 2.25f / 2.75f;
            return 7.5625f * t * t + 0.9375f;
        }
        // Each piece is a parabola of the same width. The last one reaches exactly 1 at t = 1:
        // 7.5625 × (0.125/2.75)² = 0.015625.
        t -= 2.625f / 2.75f;
        return 7.5625f * t * t + 0.984375f;
    }

    public void PlayForward()
    {
        Play(true);
    }

    /// <summary>
    /// Continues from the current factor rather than from the start; pair it with ResetToBeginning
    /// to replay.
    /// </summary>
    public void Play(bool forward)
    {
        // Reading amountPerDelta first brings its size up to date with duration.
        _amountPerDelta = Mathf.Abs(amountPerDelta);
        if (!forward)
        {
            _amountPerDelta = -_amountPerDelta;
        }
        enabled = true;
        Update();
    }

    /// <summary>
    /// Goes back to the start of the current direction and shows that state.
    /// </summary>
    public void ResetToBeginning()
    {
        // Clearing _started makes the next Update wait out the delay again.
        _started = false;
        _factor = (amountPerDelta < 0f) ? 1f : 0f;
        Sample(_factor, false);
    }

    protected abstract void OnUpdate(float factor, bool isFinished);

    /// <summary>
    /// Gets or adds the tween on go and starts it forward from the beginning.
    /// </summary>
    public static T Begin<T>(GameObject go, float duration) where T : Tweener
    {
        T comp = go.GetComponent<T>();
        if (comp == null)
        {
            comp = go.AddComponent<T>();
        }
        // Reuses a tween already on go, so its method, curve and delay stay, while its progress,
        // direction and style are reset.
        comp._started = false;
        comp.duration = duration;
        comp._factor = 0f;
        // Abs drops any backward direction left over from earlier play.
        comp._amountPerDelta = Mathf.Abs(comp.amountPerDelta);
        comp.style = Style.Once;
        comp.enabled = true;
        return comp;
    }

    public virtual void SetStartToCurrentValue() { }

    public virtual void SetEndToCurrentValue() { }
}
