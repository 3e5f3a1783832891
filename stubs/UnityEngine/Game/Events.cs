// Stand-in for UnityEngine.Events (UnityAction, UnityEvent): listeners are kept in a list and
// Invoke calls each of them in the order they were added.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract partial class UnityEventBase
    {
        readonly List<Delegate> _calls = new List<Delegate>();

        protected void AddCall(Delegate d) { if (d != null) _calls.Add(d); }
        protected void RemoveCall(Delegate d) { _calls.RemoveAll(c => c.Equals(d)); }
        public void RemoveAllListeners() { _calls.Clear(); }
        // a listener may add or remove listeners while the event runs: run the ones present at the start
        protected Delegate[] Calls() { return _calls.ToArray(); }
    }

    [Serializable]
    public partial class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { AddCall(call); }
        public void RemoveListener(UnityAction call) { RemoveCall(call); }
        public void Invoke() { foreach (var d in Calls()) ((UnityAction)d)(); }
    }

    [Serializable]
    public partial class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { AddCall(call); }
        public void RemoveListener(UnityAction<T0> call) { RemoveCall(call); }
        public void Invoke(T0 arg0) { foreach (var d in Calls()) ((UnityAction<T0>)d)(arg0); }
    }
}
