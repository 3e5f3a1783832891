// Stand-in for the Unity engine's MonoBehaviour and coroutines: StartCoroutine/StopAllCoroutines, the yield
// instructions (null, WaitForSeconds, WaitForEndOfFrame, nested IEnumerator, Coroutine, WWW and other
// CustomYieldInstructions), Invoke. EngineLoop drives them frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal readonly List<Coroutine> _coroutines = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (!isActiveAndEnabledOrAwakening)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(this, routine);
            _coroutines.Add(co);
            co.Step(false);
            return co;
        }

        bool isActiveAndEnabledOrAwakening => _gameObject != null && _gameObject.activeInHierarchy && !_destroyed;

        public void StopAllCoroutines() { foreach (var c in _coroutines.ToArray()) c.Stop(); }
        internal void StopCoroutinesOnDisable() { if (_gameObject == null || !_gameObject.activeInHierarchy) StopAllCoroutines(); }

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, -1f);
        public void InvokeRepeating(string methodName, float time, float repeatRate)
            => EngineLoop.AddInvoke(this, methodName, Time.time + time, repeatRate);
        public void CancelInvoke(string methodName) => EngineLoop.CancelInvoke(this, methodName);
    }

    public partial class YieldInstruction
    {
        /// <summary>True while a coroutine that yielded this must keep waiting (e.g. an unfinished operation).</summary>
        internal virtual bool KeepWaiting => false;
    }

    public sealed partial class WaitForSeconds : YieldInstruction
    {
        internal readonly float _seconds;
        public WaitForSeconds(float seconds) { _seconds = seconds; }
    }

    public sealed partial class WaitForEndOfFrame : YieldInstruction { }

    public abstract partial class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }

    /// <summary>A running coroutine: a stack of enumerators (nested ones on top) and what it waits for.</summary>
    public sealed partial class Coroutine : YieldInstruction
    {
        readonly MonoBehaviour _owner;
        readonly Stack<IEnumerator> _stack = new Stack<IEnumerator>();
        internal bool Done;
        float _resumeAt = -1f;
        bool _endOfFrame;
        Coroutine _waitFor;
        YieldInstruction _waitInstr;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            _owner = owner; _stack.Push(routine);
        }

        internal void Stop()
        {
            if (Done) return;
            Done = true;
            _owner._coroutines.Remove(this);
        }

        /// <summary>Resumes the coroutine if what it waits for has come; endOfFrame tells which phase runs.</summary>
        internal void Step(bool endOfFramePhase)
        {
            if (Done) return;
            if (_endOfFrame != endOfFramePhase) return;
            if (_resumeAt >= 0 && Time.time < _resumeAt) return;
            if (_waitFor != null && !_waitFor.Done) return;
            if (_waitInstr != null && _waitInstr.KeepWaiting) return;
            _resumeAt = -1f; _endOfFrame = false; _waitFor = null; _waitInstr = null;
            while (!Done)
            {
                var top = _stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Stop(); return; }
                if (Done) return;
                if (!more)
                {
                    _stack.Pop();
                    if (_stack.Count == 0) { Stop(); return; }
                    continue;
                }
                var y = top.Current;
                switch (y)
                {
                    // A coroutine that yields null resumes at the next coroutine step. Started
                    // from Start or Update, that step comes later in the same frame, because
                    // EngineLoop steps coroutines after Update. Unity resumes it only in the next
                    // frame.
                    case null: return;
                    case WaitForSeconds w: _resumeAt = Time.time + w._seconds; return;
                    case WaitForEndOfFrame _: _endOfFrame = true; return;
                    case Coroutine c: if (!c.Done) { _waitFor = c; return; } continue;
                    case IEnumerator nested: _stack.Push(nested); continue;
                    case YieldInstruction yi: _waitInstr = yi; return;
                    default: return;
                }
            }
        }
    }
}
