// Stand-in for the Unity engine's Component and Behaviour: a part attached to a GameObject; Behaviour adds
// the enabled flag and the life-cycle bookkeeping (Awake/OnEnable/OnDisable/OnDestroy) that MonoBehaviour uses.
using System;

namespace UnityEngine
{
    public partial class Component : Object
    {
        [NonSerialized] internal GameObject _gameObject;

        public GameObject gameObject => _gameObject;
        public Transform transform => _gameObject?.transform;
        public string tag { get => _gameObject.tag; set => _gameObject.tag = value; }

        public T GetComponent<T>() => _gameObject.GetComponent<T>();
        public T[] GetComponents<T>() => _gameObject.GetComponents<T>();
        public T GetComponentInChildren<T>(bool includeInactive) => _gameObject.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>() => _gameObject.GetComponentsInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive) => _gameObject.GetComponentsInChildren<T>(includeInactive);
        public T GetComponentInParent<T>() => _gameObject.GetComponentInParent<T>();

        internal void DestroyComponent()
        {
            // Destroying a Transform destroys its whole GameObject in this stub, while Unity
            // refuses, logs an error and leaves both in place.
            if (this is Transform) { DestroyNow(_gameObject); return; }
            if (this is Behaviour b) b.BeforeDestroy(_gameObject.activeInHierarchy);
            _destroyed = true;
            _gameObject._components.Remove(this);
        }
    }

    public partial class Behaviour : Component
    {
        [NonSerialized] internal bool _awoken, _started, _enabledState;
        bool _enabled = true;

        public bool enabled
        {
            get => _enabled;
            set { if (_enabled == value) return; _enabled = value; UpdateLifeState(); }
        }
        public bool isActiveAndEnabled => _enabled && _gameObject != null && _gameObject.activeInHierarchy;

        /// <summary>Brings the life cycle in line with the object's state: Awake on first activity,
        /// OnEnable/OnDisable on changes.</summary>
        internal void UpdateLifeState()
        {
            if (_destroyed || _gameObject == null) return;
            bool active = _gameObject.activeInHierarchy;
            if (active && !_awoken)
            {
                _awoken = true;
                EngineLoop.Register(this);
                EngineLoop.Invoke(this, "Awake");
                if (_destroyed || !_gameObject.activeInHierarchy) return;
            }
            bool want = active && _enabled;
            if (want == _enabledState) return;
            _enabledState = want;
            if (!want && this is MonoBehaviour mbDisabled) mbDisabled.StopCoroutinesOnDisable();
            EngineLoop.Invoke(this, want ? "OnEnable" : "OnDisable");
        }

        internal void BeforeDestroy(bool wasActive)
        {
            if (_destroyed) return;
            if (_enabledState) { _enabledState = false; EngineLoop.Invoke(this, "OnDisable"); }
            if (this is MonoBehaviour mb) mb.StopAllCoroutines();
            if (_awoken) EngineLoop.Invoke(this, "OnDestroy");
            EngineLoop.Unregister(this);
        }
    }
}
