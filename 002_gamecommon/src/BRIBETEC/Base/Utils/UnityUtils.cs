/*
 * Extension helpers for GameObjects, Components and Transforms that place one object under
 * another, add components and find descendants by name. AddChild parents with Transform.SetParent
 * and, unless told otherwise, resets the child's local pose through ReInitialize. Search with one
 * name goes to Transform.Find. With several names it passes the names, the start object, the
 * single-name depth-first lookup and the IsExist null check to Reduce from BRIBETEC.Linq. The
 * depth-first lookup walks the start object and then its descendants in pre-order, matching names
 * through SelectorHelper, whose static Name field each single-name lookup sets just before it
 * enumerates.
 */
using UnityEngine;
using BRIBETEC.Linq;

namespace BRIBETEC.Base.Utils
{
    public static class UnityUtils
    {
        /// <summary>
        /// SetParent keeps the child's world position, rotation and scale, so its local values
        /// shift to make up for the new parent. With isReset true they are then set to identity,
        /// which puts the child exactly on the parent's pivot, while false keeps the world pose.
        /// The four overloads differ only in which side is a GameObject.
        /// </summary>
        public static void AddChild(this GameObject parent, GameObject child, bool isReset = true)
        {
            child.transform.SetParent(parent.transform);
            if (isReset)
                child.ReInitialize();
        }
        
        public static void AddChild(this GameObject parent, Component child, bool isReset = true)
        {
            child.transform.SetParent(parent.transform);
            if (isReset)
                child.ReInitialize();
        }

        public static void AddChild(this Component parent, Component child, bool isReset = true)
        {
            child.transform.SetParent(parent.transform);
            if (isReset)
                child.ReInitialize();
        }

        public static void AddChild(this Component parent, GameObject child, bool isReset = true)
        {
            child.transform.SetParent(parent.transform);
            if (isReset)
                child.ReInitialize();
        }

        /// <summary>
        /// Sets local position to zero, local rotation to identity and local scale to one, so the
        /// object takes on its parent's transform exactly.
        /// </summary>
        public static void ReInitialize(this GameObject gameObject)
        {
            gameObject.transform.localPosition = Vector3.zero;
            gameObject.transform.localRotation = Quaternion.identity;
            gameObject.transform.localScale = Vector3.one;
        }

        public static void ReInitialize(this Component componet)
        {
            componet.transform.localPosition = Vector3.zero;
            componet.transform.localRotation = Quaternion.identity;
            componet.transform.localScale = Vector3.one;
        }

        /// <summary>
        /// Adds the new component to the GameObject that owns the given component, not to a child
        /// object.
        /// </summary>
        public static T AddComponent<T>(this Component component) where T : Component
        {
            return component.gameObject.AddComponent<T>();
        }

        /// <summary>
        /// A single name goes straight to Transform.Find, which looks at direct children or follows
        /// a slash-separated path, and more names switch to the depth-first lookup. When Find
        /// matches nothing, the Transform and Component overloads return null, but this one reads
        /// gameObject from the null result and throws.
        /// </summary>
        public static GameObject Search(this GameObject gameObject, params string[] names)
        {
            return names.Length == 1 ? gameObject.transform.Find(names[0]).gameObject : gameObject.SearchIncludeChildren(names);
        }

        public static Transform Search(this Transform transform, params string[] names)
        {
            return names.Length == 1 ? transform.Find(names[0]) : transform.SearchIncludeChildren(names);
        }

        public static Transform Search(this Component component, params string[] names)
        {
            return names.Length == 1 ? component.transform.Find(names[0]) : component.SearchIncludeChildren(names);
        }

        /// <summary>
        /// Each overload gives Reduce the start object as its seed, together with the single-name
        /// lookup and IsExist, and the Component overload starts from its transform.
        /// </summary>
        public static GameObject SearchIncludeChildren(this GameObject gameObject, params string[] names)
        {
            return names.Reduce(gameObject, SearchIncludeChildren, IsExist);
        }

        public static Transform SearchIncludeChildren(this Transform transform, params string[] names)
        {
            return names.Reduce(transform, SearchIncludeChildren, IsExist);
        }

        public static Transform SearchIncludeChildren(this Component component, params string[] names)
        {
            return names.Reduce(component.transform, SearchIncludeChildren, IsExist);
        }

        /// <summary>
        /// The generic forms report a null seed through ThrowHelper.Throw and return null if that
        /// call returns. Otherwise they run the matching non-generic search and take
        /// GetComponent&lt;T&gt; from the hit, or give null when nothing was found.
        /// </summary>
        public static T Search<T>(this GameObject gameObject, params string[] names) where T : Component
        {
            if (gameObject == null)
            {
                ThrowHelper.Throw(ExceptionType.NullReference, "seed of Search can not be null!");
                return null;
            }
            var found = gameObject.transform.Search(names);
            return found != null ? found.GetComponent<T>() : null;
        }

        public static T Search<T>(this Transform transform, params string[] names) where T : Component
        {
            if (transform == null)
            {
                ThrowHelper.Throw(ExceptionType.NullReference, "seed of Search can not be null!");
                return null;
            }
            var found = transform.Search(names);
            return found != null ? found.GetComponent<T>() : null;
        }

        public static T Search<T>(this Component component, params string[] names) where T : Component
        {
            if (component == null)
            {
                ThrowHelper.Throw(ExceptionType.NullReference, "seed of Search can not be null!");
                return null;
            } 
            var found = component.Search(names);
            return found != null ? found.GetComponent<T>() : null;
        }

        public static T SearchIncludeChildren<T>(this GameObject gameObject, params string[] names) where T : Component
        {
            if (gameObject == null)
            {
                ThrowHelper.Throw(ExceptionType.NullReference, "seed of Search can not be null!");
                return null;
            }
            var found = gameObject.SearchIncludeChildren(names);
            return found != null ? found.GetComponent<T>() : null;
        }

        public static T SearchIncludeChildren<T>(this Transform transform, params string[] names) where T : Component
        {
            if (transform == null)
            {
                ThrowHelper.Throw(ExceptionType.NullReference, "seed of Search can not be null!");
                return null;
            }
            var found = transform.SearchIncludeChildren(names);
            return found != null ? found.GetComponent<T>() : null;
        }

        public static T SearchIncludeChildren<T>(this Component component, params string[] names) where T : Component
        {
            if (component == null)
            {
                ThrowHelper.Throw(ExceptionType.NullReference, "seed of Search can not be null!");
                return null;
            }
            var found = component.SearchIncludeChildren(names);
            return found != null ? found.GetComponent<T>() : null;
        }

        /// <summary>
        /// Casting a Transform yields only its direct children, in sibling order.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Transform> Enumerate(this Component component)
        {
            return component.transform.Cast<Transform>();
        }

        static System.Collections.Generic.IEnumerable<Transform> Enumerate(this GameObject gameObject)
        {
            return gameObject.transform.Cast<Transform>();
        }

        static System.Collections.Generic.IEnumerable<Transform> Children(this Component transform)
        {
            return transform.Enumerate();
        }

        static System.Collections.Generic.IEnumerable<GameObject> Children(this GameObject gameObject)
        {
            return gameObject.Enumerate().Select(SelectorHelper.SelectGameObject);
        }

        /// <summary>
        /// Walks the tree depth-first in pre-order, yielding the start object first and then each
        /// child's whole subtree. For Root with children A (which holds B) and C, the order is
        /// Root, A, B, C, so a deep match under A wins over a shallow one at C.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Transform> EnumSearchIncludeChildren(this Component component)
        {
            yield return component.transform;
            using (var e = component.Children().SelectMany(EnumSearchIncludeChildren).GetEnumerator())
                while (e.MoveNext()) yield return e.Current;
        }

        static System.Collections.Generic.IEnumerable<GameObject> EnumSearchIncludeChildren(this GameObject gameObject)
        {
            yield return gameObject;
            using (var e = gameObject.Children().SelectMany(EnumSearchIncludeChildren).GetEnumerator())
                while (e.MoveNext()) yield return e.Current;
        }

        /// <summary>
        /// Stores the name in SelectorHelper before enumerating so that the match predicate can be
        /// a method group. The start object is checked first, so it can itself be returned.
        /// </summary>
        static Transform SearchIncludeChildren(this Component component, string name)
        {
            SelectorHelper.Name = name;
            return component.EnumSearchIncludeChildren().FirstOrDefault(SelectorHelper.SelectMatch);
        }

        static GameObject SearchIncludeChildren(this GameObject gameObject, string name)
        {
            SelectorHelper.Name = name;
            return gameObject.EnumSearchIncludeChildren().FirstOrDefault(SelectorHelper.SelectMatch);
        }

        /// <summary>
        /// Compares as object, so Unity's overloaded null check for destroyed objects does not
        /// apply here.
        /// </summary>
        static bool IsExist(object obj)
        {
            return obj != null;
        }

        /// <summary>
        /// Holds the method groups used as selectors and predicates, and Name is shared static
        /// state set by the most recent single-name lookup.
        /// </summary>
        static class SelectorHelper
        {
            internal static string Name;
            internal static GameObject SelectGameObject(Component component)
            {
                return component.gameObject;
            }

            internal static bool SelectMatch(Component component)
            {
                return Name == component.name;
            }

            internal static bool SelectMatch(GameObject gameObject)
            {
                return Name == gameObject.name;
            }
        }
    }
}
