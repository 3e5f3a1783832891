// Stand-in for the Unity engine's player loop. The player (stubs/Player) calls RunFrame/Run to advance time:
// Start for new behaviours, Update, coroutines, update hooks (tweens), LateUpdate, end-of-frame coroutines,
// then queued Destroy calls. Time advances by a fixed step each frame.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static partial class EngineLoop
    {
        static readonly List<Behaviour> _behaviours = new List<Behaviour>();
        static readonly List<(Object obj, float at)> _destroyQueue = new List<(Object, float)>();
        static readonly List<InvokeEntry> _invokes = new List<InvokeEntry>();
        static readonly List<Action> _updateHooks = new List<Action>();
        static readonly Dictionary<(Type, string), MethodInfo> _methods = new Dictionary<(Type, string), MethodInfo>();

        class InvokeEntry { public MonoBehaviour Target; public string Method; public float At; public float Repeat; }

        /// <summary>Simulated seconds per frame.</summary>
        public static float FrameTime = 1f / 30f;
        /// <summary>Set by Application.Quit.</summary>
        public static bool QuitRequested { get; internal set; }
        /// <summary>Number of operations (downloads) running outside the frame loop.</summary>
        internal static int PendingAsync;

        /// <summary>Functions run once a frame after Update and the coroutines (the tween stand-in hooks in here).</summary>
        public static void AddUpdateHook(Action hook) { if (!_updateHooks.Contains(hook)) _updateHooks.Add(hook); }

        /// <summary>Raised by Reset so that other stand-ins drop their state too.</summary>
        public static event Action OnReset;

        /// <summary>Destroys every scene object and starts time again from zero (for a new run in one process).</summary>
        public static void Reset()
        {
            GameObject.ClearScene();
            _behaviours.Clear(); _destroyQueue.Clear(); _invokes.Clear();
            Time.Reset();
            QuitRequested = false;
            Application.ClearLogCallbacks();
            OnReset?.Invoke();
        }

        internal static void Register(Behaviour b) { if (!_behaviours.Contains(b)) _behaviours.Add(b); }
        internal static void Unregister(Behaviour b) => _behaviours.Remove(b);

        internal static MethodInfo FindMethod(Type t, string name)
        {
            lock (_methods)
            {
                if (_methods.TryGetValue((t, name), out var m)) return m;
                for (var c = t; c != null && m == null; c = c.BaseType)
                    foreach (var mi in c.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (mi.Name == name && mi.GetParameters().Length <= 1 && !mi.IsGenericMethodDefinition) { m = mi; break; }
                _methods[(t, name)] = m;
                return m;
            }
        }

        /// <summary>Calls a life-cycle message if the behaviour has it; an exception is logged, as the engine does.</summary>
        internal static void Invoke(Behaviour b, string message)
        {
            var m = FindMethod(b.GetType(), message);
            if (m == null || m.GetParameters().Length != 0) return;
            // A void message is called through a delegate, as the engine calls it: no reflection frame on the stack.
            try
            {
                if (m.ReturnType == typeof(void)) ((Action)Delegate.CreateDelegate(typeof(Action), b, m))();
                else m.Invoke(b, null);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (Exception e) { Debug.LogException(e); }
        }

        internal static void QueueDestroy(Object obj, float delay) => _destroyQueue.Add((obj, Time.time + delay));

        internal static void AddInvoke(MonoBehaviour target, string method, float at, float repeat)
            => _invokes.Add(new InvokeEntry { Target = target, Method = method, At = at, Repeat = repeat });
        internal static void CancelInvoke(MonoBehaviour target, string method)
            => _invokes.RemoveAll(e => e.Target == (object)target && (method == null || e.Method == method));

        /// <summary>Runs one frame.</summary>
        public static void RunFrame()
        {
            Time.Advance(FrameTime);
            var list = _behaviours.ToArray();
            foreach (var b in list)
                if (!b._started && b.isActiveAndEnabled && !b._destroyed) { b._started = true; Invoke(b, "Start"); }
            foreach (var b in list)
                if (b._started && b.isActiveAndEnabled && !b._destroyed) Invoke(b, "Update");
            foreach (var e in _invokes.ToArray())
            {
                if (e.At > Time.time) continue;
                if (!e.Target || !e.Target.isActiveAndEnabled) { if (!e.Target) _invokes.Remove(e); continue; }
                if (e.Repeat >= 0) e.At += Math.Max(e.Repeat, FrameTime); else _invokes.Remove(e);
                var m = FindMethod(e.Target.GetType(), e.Method);
                try { m?.Invoke(e.Target, null); }
                catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException ?? ex); }
            }
            StepCoroutines(false);
            foreach (var h in _updateHooks.ToArray())
            {
                try { h(); } catch (Exception ex) { Debug.LogException(ex); }
            }
            foreach (var b in list)
                if (b._started && b.isActiveAndEnabled && !b._destroyed) Invoke(b, "LateUpdate");
            StepCoroutines(true);
            foreach (var d in _destroyQueue.ToArray())
                if (d.at <= Time.time) { _destroyQueue.Remove(d); Object.DestroyNow(d.obj); }
            if (PendingAsync > 0) Thread.Sleep(1);
        }

        static void StepCoroutines(bool endOfFrame)
        {
            foreach (var b in _behaviours.ToArray())
                if (b is MonoBehaviour mb && !mb._destroyed)
                    foreach (var c in mb._coroutines.ToArray()) c.Step(endOfFrame);
        }

        /// <summary>Runs frames for the given simulated seconds, or until Application.Quit.</summary>
        public static void Run(float seconds) => RunUntil(() => false, seconds);

        /// <summary>Runs frames until the condition holds, Application.Quit is called or the simulated time
        /// limit passes; returns whether the condition held.</summary>
        public static bool RunUntil(Func<bool> done, float maxSeconds)
        {
            float end = Time.time + maxSeconds;
            while (!QuitRequested)
            {
                if (done()) return true;
                if (Time.time >= end) return false;
                RunFrame();
            }
            return done();
        }
    }

    public static partial class Time
    {
        static float _time, _unscaledTime, _delta;
        static int _frames;
        static readonly System.Diagnostics.Stopwatch _clock = System.Diagnostics.Stopwatch.StartNew();

        internal static void Reset() { _time = 0; _unscaledTime = 0; _delta = 0; _frames = 0; }
        internal static void Advance(float dt) { _delta = dt; _time += dt * timeScale; _unscaledTime += dt; _frames++; }

        public static float timeScale = 1f;
        public static float deltaTime => _delta * timeScale;
        public static float unscaledDeltaTime => _delta;
        public static float time => _time;
        public static float unscaledTime => _unscaledTime;
        public static float realtimeSinceStartup => (float)_clock.Elapsed.TotalSeconds;
        public static int frameCount => _frames;
    }
}
