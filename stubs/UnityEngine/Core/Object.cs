// Stand-in for the Unity engine's UnityEngine.Object: name, identity that compares equal to null once
// destroyed, Instantiate (copies a hierarchy with its components) and Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public partial class Object
    {
        [NonSerialized] internal bool _destroyed;
        [NonSerialized] string _name;
        static int _nextId;
        [NonSerialized] readonly int _id = ++_nextId;

        public virtual string name
        {
            get => this is Component c && c.gameObject != null ? c.gameObject.name : _name;
            set { if (this is Component c && c.gameObject != null) c.gameObject.name = value; else _name = value; }
        }

        public override int GetHashCode() => _id;
        public override bool Equals(object other) => other is Object o ? this == o : other == null && !IsAlive(this);
        public override string ToString() => name + " (" + GetType().FullName + ")";

        internal static bool IsAlive(Object o) => !ReferenceEquals(o, null) && !o._destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool la = IsAlive(a), lb = IsAlive(b);
            if (!la || !lb) return la == lb;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => IsAlive(o);

        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t)
        {
            if (!IsAlive(obj)) return;
            EngineLoop.QueueDestroy(obj, t);
        }
        public static void DestroyImmediate(Object obj) => DestroyNow(obj);
        /// <summary>
        /// Does nothing in this stub, while Unity moves the object into a scene that survives scene
        /// loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        internal static void DestroyNow(Object obj)
        {
            if (!IsAlive(obj)) return;
            if (obj is GameObject go) go.DestroyHierarchy();
            else if (obj is Component c) c.DestroyComponent();
            else obj._destroyed = true;
        }

        public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);

        public static Object Instantiate(Object original)
        {
            if (!IsAlive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject go)
                return CloneHierarchy(go, go.name + "(Clone)");
            if (original is Component comp)
            {
                var copy = CloneHierarchy(comp.gameObject, comp.gameObject.name + "(Clone)");
                return copy.GetComponent(comp.GetType());
            }
            var clone = (Object)original.MemberwiseClone();
            // The copy keeps the name unchanged here, while Unity appends "(Clone)" to the name of
            // every instantiated object.
            clone._name = original._name;
            return clone;
        }

        /// <summary>Copies a hierarchy: new objects, new components of the same types with their
        /// serialized state copied, references inside the hierarchy pointed at the copies.</summary>
        static GameObject CloneHierarchy(GameObject src, string rootName)
        {
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var pairs = new List<(Component from, Component to)>();
            var root = CloneObjects(src, null, map, pairs);
            root.name = rootName;
            foreach (var (from, to) in pairs) CopyFields(from, to, map);
            root.EnterScene();
            return root;
        }

        static GameObject CloneObjects(GameObject src, Transform parent, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
        {
            var dst = new GameObject(src.name, src.transform is RectTransform, inScene: false);
            dst._activeSelf = src._activeSelf;
            dst.tag = src.tag;
            dst.layer = src.layer;
            map[src] = dst;
            map[src.transform] = dst.transform;
            pairs.Add((src.transform, dst.transform));
            if (parent != null) dst.transform.AttachTo(parent);
            foreach (var c in src._components)
            {
                if (c is Transform) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                dst.AttachComponent(copy);
                map[c] = copy;
                pairs.Add((c, copy));
            }
            foreach (var child in src.transform._children)
                CloneObjects(child.gameObject, dst.transform, map, pairs);
            return dst;
        }

        static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            for (var t = from.GetType(); t != null && t != typeof(object); t = t.BaseType)
            {
                bool engineType = t.Assembly == typeof(Object).Assembly;
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsNotSerialized || f.IsInitOnly) continue;
                    if (!engineType && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    if (!TryCopyValue(f.GetValue(from), f.FieldType, map, out var v)) continue;
                    f.SetValue(to, v);
                }
            }
        }

        static bool TryCopyValue(object value, Type type, Dictionary<Object, Object> map, out object result)
        {
            result = value;
            if (typeof(Delegate).IsAssignableFrom(type)) return false;
            if (value == null) return !type.IsValueType;
            if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type.IsValueType) return true;
            if (value is Object o) { result = map.TryGetValue(o, out var m) ? m : o; return true; }
            if (value is Array arr)
            {
                var et = type.GetElementType();
                var copy = Array.CreateInstance(et, arr.Length);
                for (int i = 0; i < arr.Length; i++)
                {
                    if (!TryCopyValue(arr.GetValue(i), et, map, out var e)) return false;
                    copy.SetValue(e, i);
                }
                result = copy; return true;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var et = type.GetGenericArguments()[0];
                var list = (IList)Activator.CreateInstance(type);
                foreach (var item in (IList)value)
                {
                    if (!TryCopyValue(item, et, map, out var e)) return false;
                    list.Add(e);
                }
                result = list; return true;
            }
            // Fields holding other classes, dictionaries included, are skipped, so the copy keeps
            // whatever its constructor set; Unity copies instances of Serializable classes into
            // the clone field by field.
            return false;
        }

        public static T[] FindObjectsOfType<T>() where T : Object => Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o);
        public static Object[] FindObjectsOfType(Type type)
        {
            var r = new List<Object>();
            foreach (var go in GameObject.SceneObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) r.Add(go);
                foreach (var c in go._components) if (type.IsInstanceOfType(c)) r.Add(c);
            }
            return r.ToArray();
        }
    }
}
