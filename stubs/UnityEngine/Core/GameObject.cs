// Stand-in for the Unity engine's GameObject: a named object in the scene with a Transform and a list of
// components; active state, component add/get, find by name. Objects loaded from a prefab or bundle are
// assets (outside the scene, no life cycle) until Instantiate copies them in.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class GameObject : Object
    {
        static readonly List<GameObject> _scene = new List<GameObject>();

        [NonSerialized] internal readonly List<Component> _components = new List<Component>();
        [NonSerialized] internal bool _activeSelf = true;
        [NonSerialized] internal bool _inScene;
        [NonSerialized] Transform _transform;

        /// <summary>
        /// A plain field in this stub, so any string is accepted, while Unity throws when it is
        /// given a tag that is not defined.
        /// </summary>
        public string tag = "Untagged";
        /// <summary>
        /// Any int is accepted here, while Unity logs an error for a layer outside 0 to 31.
        /// </summary>
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false, true) { }

        internal GameObject(string name, bool rect, bool inScene)
        {
            this.name = name;
            var t = rect ? new RectTransform() : new Transform();
            AttachComponent(t);
            if (inScene) EnterScene();
        }

        public Transform transform => _transform;
        public GameObject gameObject => this;
        public bool activeSelf => _activeSelf;
        public bool activeInHierarchy
        {
            get
            {
                if (!_inScene || _destroyed) return false;
                for (var t = _transform; t != null; t = t.parent)
                    if (!t.gameObject._activeSelf) return false;
                return true;
            }
        }

        internal static IEnumerable<GameObject> SceneObjects() => _scene.ToArray();
        internal static void ClearScene()
        {
            foreach (var go in _scene.ToArray()) if (go.transform.parent == null) DestroyNow(go);
            _scene.Clear();
        }

        /// <summary>Puts this hierarchy (an asset copy) into the scene: Awake/OnEnable run for active parts.</summary>
        internal void EnterScene()
        {
            foreach (var t in _transform.SelfAndDescendants()) { var g = t.gameObject; if (!g._inScene) { g._inScene = true; _scene.Add(g); } }
            RefreshActive();
        }

        internal void AttachComponent(Component c)
        {
            c._gameObject = this;
            if (c is Transform t)
            {
                if (_transform != null) { t.CopyPlacementFrom(_transform); _components.Remove(_transform); }
                _transform = t;
                _components.Insert(0, t);
            }
            else _components.Add(c);
        }

        public void SetActive(bool value)
        {
            if (_activeSelf == value) return;
            _activeSelf = value;
            RefreshActive();
        }

        /// <summary>Runs Awake/OnEnable or OnDisable for this hierarchy after an activity change.</summary>
        internal void RefreshActive()
        {
            foreach (var t in _transform.SelfAndDescendants())
                foreach (var c in t.gameObject._components.ToArray())
                    if (c is Behaviour b) b.UpdateLifeState();
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        /// <summary>
        /// Unlike Unity, this stub ignores RequireComponent and DisallowMultipleComponent on the
        /// type, so required components are not added and duplicates are allowed; only UI
        /// behaviours and Canvas get a RectTransform put in place for them.
        /// </summary>
        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(Transform)) return _transform;
            if (componentType == typeof(RectTransform) && _transform is RectTransform) return _transform;
            // UI components require a RectTransform, which takes the plain Transform's place.
            if ((typeof(EventSystems.UIBehaviour).IsAssignableFrom(componentType) || componentType == typeof(Canvas)) && !(_transform is RectTransform))
                AttachComponent(new RectTransform());
            var c = (Component)Activator.CreateInstance(componentType, true);
            AttachComponent(c);
            if (c is Behaviour b) b.UpdateLifeState();
            return c;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type)
        {
            foreach (var c in _components) if (!c._destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public Component GetComponent(string type)
        {
            foreach (var c in _components) if (!c._destroyed && c.GetType().Name == type) return c;
            return null;
        }
        public T[] GetComponents<T>()
        {
            var r = new List<T>();
            foreach (var c in _components) if (!c._destroyed && c is T x) r.Add(x);
            return r.ToArray();
        }
        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            var r = GetComponentsInChildren<T>(includeInactive);
            return r.Length > 0 ? r[0] : default;
        }
        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var r = new List<T>();
            foreach (var t in _transform.SelfAndDescendants())
            {
                if (!includeInactive && !t.gameObject.activeInHierarchyOrAsset) continue;
                foreach (var c in t.gameObject._components) if (!c._destroyed && c is T x) r.Add(x);
            }
            return r.ToArray();
        }
        /// <summary>
        /// Activity is ignored here, so a component on an inactive parent is still returned, while
        /// Unity's parameterless GetComponentInParent only returns components on active
        /// GameObjects.
        /// </summary>
        public T GetComponentInParent<T>()
        {
            for (var t = _transform; t != null; t = t.parent)
            {
                var c = t.gameObject.GetComponent(typeof(T));
                if (c != null) return (T)(object)c;
            }
            return default;
        }

        internal bool activeInHierarchyOrAsset
        {
            get
            {
                for (var t = _transform; t != null; t = t.parent)
                    if (!t.gameObject._activeSelf) return false;
                return true;
            }
        }

        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                var path = name.TrimStart('/');
                int i = path.IndexOf('/');
                string rootName = i < 0 ? path : path.Substring(0, i);
                foreach (var go in _scene)
                {
                    if (go.transform.parent != null || go.name != rootName || !go.activeInHierarchy) continue;
                    if (i < 0) return go;
                    var t = go.transform.Find(path.Substring(i + 1));
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            foreach (var go in _scene) if (!go._destroyed && go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        internal void DestroyHierarchy()
        {
            if (_destroyed) return;
            bool wasActive = activeInHierarchy;
            foreach (var child in _transform._children.ToArray()) child.gameObject.DestroyHierarchy();
            foreach (var c in _components.ToArray()) if (c is Behaviour b) b.BeforeDestroy(wasActive);
            foreach (var c in _components) c._destroyed = true;
            _transform.DetachFromParent();
            _destroyed = true;
            _scene.Remove(this);
        }
    }
}
