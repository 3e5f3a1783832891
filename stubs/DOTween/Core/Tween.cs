// Stand-in for DOTween (DG.Tweening) core: Tween/Tweener, the tween manager driven by the engine stand-in's
// frames (EngineLoop update hook), DOTween.To, eases, and the callback settings. A tween takes its start
// value when it starts, moves along its ease each frame, lands exactly on its end value, then calls
// OnComplete and is killed. Shortcut DO* methods are built on DOTween.To.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public enum LoopType { Restart, Yoyo, Incremental }

    public enum Ease
    {
        Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic,
        InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo, InCirc, OutCirc,
        InOutCirc, InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack, InBounce, OutBounce, InOutBounce,
        Flash, InFlash, OutFlash, InOutFlash, INTERNAL_Zero, INTERNAL_Custom,
    }

    public abstract partial class Tween
    {
        internal float _duration, _delay, _elapsed, _delayElapsed;
        internal int _loops = 1, _completedLoops;
        internal LoopType _loopType = LoopType.Restart;
        internal Ease _ease = Ease.OutQuad;
        internal bool _started, _playing = true, _autoKill = true, _ignoreTimeScale;
        internal bool _active = true;
        public object target;
        public object id;
        public TweenCallback onComplete, onUpdate, onKill, onStart, onStepComplete;

        /// <summary>Moves the tween to the given loop position (0..1 of one loop) and applies it.</summary>
        internal abstract void Apply(float position, bool backwards);
        internal virtual void Startup() { }

        /// <summary>Advances the tween by dt seconds; false once it is done and killed.</summary>
        internal bool Update(float dt)
        {
            if (!_active) return false;
            if (!_playing) return true;
            if (!_started)
            {
                _delayElapsed += dt;
                if (_delayElapsed < _delay) return true;
                dt = _delayElapsed - _delay;
                _started = true;
                Startup();
                onStart?.Invoke();
            }
            _elapsed += dt;
            while (_active)
            {
                if (_duration <= 0 || _elapsed >= _duration)
                {
                    _elapsed = _duration <= 0 ? 0 : _elapsed - _duration;
                    _completedLoops++;
                    bool back = _loopType == LoopType.Yoyo && (_completedLoops % 2 == 0);
                    Apply(1f, back);
                    onUpdate?.Invoke();
                    onStepComplete?.Invoke();
                    if (_loops >= 0 && _completedLoops >= _loops)
                    {
                        onComplete?.Invoke();
                        if (_autoKill) { KillTween(false); return false; }
                        _playing = false;
                        return true;
                    }
                    if (_loopType == LoopType.Incremental) Startup();
                    if (_duration <= 0) return true;
                    continue;
                }
                bool backwards = _loopType == LoopType.Yoyo && (_completedLoops % 2 == 1);
                Apply(_elapsed / _duration, backwards);
                onUpdate?.Invoke();
                return true;
            }
            return false;
        }

        internal void KillTween(bool complete)
        {
            if (!_active) return;
            if (complete) { Apply(1f, false); _completedLoops = Math.Max(_loops, 1); onComplete?.Invoke(); }
            _active = false;
            onKill?.Invoke();
        }
    }

    /// <summary>A tween of one value from a start (read by the getter when the tween starts) to an end.</summary>
    public partial class Tweener : Tween
    {
        readonly Action _capture;
        readonly Action<float> _set;

        /// <summary>capture reads the start value; set applies an eased position (0 = start, 1 = end).</summary>
        public Tweener(Action capture, Action<float> set) { _capture = capture; _set = set; }

        internal override void Startup() => _capture?.Invoke();
        internal override void Apply(float position, bool backwards)
        {
            float p = backwards ? 1f - position : position;
            _set(p >= 1f ? 1f : p <= 0f ? 0f : EaseCurve.Evaluate(_ease, p));
        }
    }

    public static partial class DOTween
    {
        static readonly List<Tween> _tweens = new List<Tween>();
        static bool _hooked;
        public static Ease defaultEaseType = Ease.OutQuad;
        public static bool defaultAutoKill = true;

        /// <summary>Registers a new tween with the manager; the engine's frames drive it from the next frame on.</summary>
        public static T Add<T>(T t) where T : Tween
        {
            if (!_hooked)
            {
                _hooked = true;
                EngineLoop.AddUpdateHook(Tick);
                EngineLoop.OnReset += () => _tweens.Clear();
            }
            t._ease = defaultEaseType;
            t._autoKill = defaultAutoKill;
            _tweens.Add(t);
            return t;
        }

        static void Tick()
        {
            foreach (var t in _tweens.ToArray())
            {
                float dt = t._ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
                if (!t.Update(dt)) _tweens.Remove(t);
            }
            _tweens.RemoveAll(t => !t._active);
        }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            float start = 0;
            return Add(new Tweener(() => start = getter(), p => setter(start + (endValue - start) * p)) { _duration = duration });
        }

        /// <summary>Kills the tweens whose target or id is the given object; returns how many.</summary>
        public static int Kill(object targetOrId, bool complete = false)
        {
            int n = 0;
            foreach (var t in _tweens.ToArray())
                if (t._active && (Equals(t.target, targetOrId) || Equals(t.id, targetOrId))) { t.KillTween(complete); n++; }
            return n;
        }
    }

    public static class TweenExtensions
    {
        /// <summary>As the library's: a null tween is passed over.</summary>
        public static void Kill(this Tween t, bool complete = false) { if (t != null) t.KillTween(complete); }
    }

    public static partial class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t._ease = ease; return t; }
    }

    /// <summary>The standard easing curves, position 0..1 → eased 0..1.</summary>
    public static partial class EaseCurve
    {
        public static float Evaluate(Ease ease, float t)
        {
            const float c1 = 1.70158f, c2 = c1 * 1.525f, c3 = c1 + 1f, c4 = 2f * Mathf.PI / 3f, c5 = 2f * Mathf.PI / 4.5f;
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InSine: return 1f - Mathf.Cos(t * Mathf.PI / 2f);
                case Ease.OutSine: return Mathf.Sin(t * Mathf.PI / 2f);
                case Ease.InOutSine: return -(Mathf.Cos(Mathf.PI * t) - 1f) / 2f;
                case Ease.InQuad: return t * t;
                case Ease.Unset:
                case Ease.OutQuad: return 1f - (1f - t) * (1f - t);
                case Ease.InOutQuad: return t < 0.5f ? 2f * t * t : 1f - Mathf.Pow(-2f * t + 2f, 2f) / 2f;
                case Ease.InCubic: return t * t * t;
                case Ease.OutCubic: return 1f - Mathf.Pow(1f - t, 3f);
                case Ease.InOutCubic: return t < 0.5f ? 4f * t * t * t : 1f - Mathf.Pow(-2f * t + 2f, 3f) / 2f;
                case Ease.InQuart: return t * t * t * t;
                case Ease.OutQuart: return 1f - Mathf.Pow(1f - t, 4f);
                case Ease.InOutQuart: return t < 0.5f ? 8f * t * t * t * t : 1f - Mathf.Pow(-2f * t + 2f, 4f) / 2f;
                case Ease.InQuint: return t * t * t * t * t;
                case Ease.OutQuint: return 1f - Mathf.Pow(1f - t, 5f);
                case Ease.InOutQuint: return t < 0.5f ? 16f * t * t * t * t * t : 1f - Mathf.Pow(-2f * t + 2f, 5f) / 2f;
                case Ease.InExpo: return t == 0 ? 0 : Mathf.Pow(2f, 10f * t - 10f);
                case Ease.OutExpo: return t == 1 ? 1 : 1f - Mathf.Pow(2f, -10f * t);
                case Ease.InOutExpo: return t == 0 ? 0 : t == 1 ? 1 : t < 0.5f ? Mathf.Pow(2f, 20f * t - 10f) / 2f : (2f - Mathf.Pow(2f, -20f * t + 10f)) / 2f;
                case Ease.InCirc: return 1f - Mathf.Sqrt(1f - t * t);
                case Ease.OutCirc: return Mathf.Sqrt(1f - (t - 1f) * (t - 1f));
                case Ease.InOutCirc: return t < 0.5f ? (1f - Mathf.Sqrt(1f - 4f * t * t)) / 2f : (Mathf.Sqrt(1f - Mathf.Pow(-2f * t + 2f, 2f)) + 1f) / 2f;
                case Ease.InBack: return c3 * t * t * t - c1 * t * t;
                case Ease.OutBack: return 1f + c3 * Mathf.Pow(t - 1f, 3f) + c1 * Mathf.Pow(t - 1f, 2f);
                case Ease.InOutBack: return t < 0.5f ? Mathf.Pow(2f * t, 2f) * ((c2 + 1f) * 2f * t - c2) / 2f : (Mathf.Pow(2f * t - 2f, 2f) * ((c2 + 1f) * (t * 2f - 2f) + c2) + 2f) / 2f;
                case Ease.InElastic: return t == 0 ? 0 : t == 1 ? 1 : -Mathf.Pow(2f, 10f * t - 10f) * Mathf.Sin((t * 10f - 10.75f) * c4);
                case Ease.OutElastic: return t == 0 ? 0 : t == 1 ? 1 : Mathf.Pow(2f, -10f * t) * Mathf.Sin((t * 10f - 0.75f) * c4) + 1f;
                case Ease.InOutElastic: return t == 0 ? 0 : t == 1 ? 1 : t < 0.5f ? -(Mathf.Pow(2f, 20f * t - 10f) * Mathf.Sin((20f * t - 11.125f) * c5)) / 2f : Mathf.Pow(2f, -20f * t + 10f) * Mathf.Sin((20f * t - 11.125f) * c5) / 2f + 1f;
                case Ease.InBounce: return 1f - OutBounce(1f - t);
                case Ease.OutBounce: return OutBounce(t);
                case Ease.InOutBounce: return t < 0.5f ? (1f - OutBounce(1f - 2f * t)) / 2f : (1f + OutBounce(2f * t - 1f)) / 2f;
                // The Flash eases land here and move linearly in this stub, unlike DOTween, which
                // gives them their own flashing curves.
                default: return t;
            }
        }

        static float OutBounce(float t)
        {
            const float n1 = 7.5625f, d1 = 2.75f;
            if (t < 1f / d1) return n1 * t * t;
            if (t < 2f / d1) { t -= 1.5f / d1; return n1 * t * t + 0.75f; }
            if (t < 2.5f / d1) { t -= 2.25f / d1; return n1 * t * t + 0.9375f; }
            t -= 2.625f / d1; return n1 * t * t + 0.984375f;
        }
    }
}
