/*
 * Extension helpers for the UI: loops over sequences and lists, resizing a List<T> to a target
 * count, selecting or showing items in a list of ISelectable or IVisible elements, disposing every
 * element of a sequence, and thin wrappers that pass image, gray-out, raycast and activation calls
 * on to Unity components or to UGUITools and UnityUtils. Each method acts directly on the object
 * it is called on and keeps no state of its own.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using BRIBETEC.UI;

namespace BRIBETEC.Base.Utils
{
    public static class Extensions
    {
        /// <summary>
        /// Walks the sequence with its enumerator and calls callback once per element, in
        /// enumeration order.
        /// </summary>
        public static void Foreach<T>(this IEnumerable<T> list, Action<T> callback)
        {
            var enumerator = list.GetEnumerator();
            while (enumerator.MoveNext())
            {
                callback(enumerator.Current);
            }
        }
        /// <summary>
        /// Passes each element together with its position. Count is read again on every pass, so a
        /// callback that adds or removes items changes how many are visited.
        /// </summary>
        public static void Foreach<T>(this IList<T> list, Action<T,int> callback)
        {
            for (var i = 0; i < list.Count; i++)
            {
                callback(list[i],i);
            }
        }

        /// <summary>
        /// Resizes the list to exactly capacity entries, filling with new T(). With Count 10 and
        /// capacity 3, delta is 7 &gt;= 3, so the list is cleared and rebuilt with 3 fresh items.
        /// With Count 5 and capacity 3, delta is 2, so the two items from index 3 are removed and
        /// the first three are kept. With Count 1 and capacity 4, delta is -3, so three items are
        /// appended. When Count and capacity are both 0, the first branch runs and adds nothing.
        /// </summary>
        public static void EnsureCapacity<T>(this List<T> list, int capacity) where T : new()
        {
            var delta = list.Count - capacity;
            if (delta >= capacity)
            {
                list.Clear();
                for (var i = 0; i < capacity; i++)
                {
                    list.Add(new T());
                }
            }
            else if (delta > 0)
            {
                list.RemoveRange(capacity, delta);
            }
            else if (delta < 0)
            {
                // Counts i down from 0 to delta+1, which appends exactly -delta items.
                for (var i = 0; i > delta; i--)
                {
                    list.Add(new T());
                }
            }
        }
        /// <summary>
        /// Same sizing rules, but new items come from newFunc. In the rebuild branch newFunc gets
        /// 0..capacity-1. When growing it gets 0..-delta-1, which counts the added items rather
        /// than giving their list index: growing from 2 to 5 calls newFunc(0), newFunc(1) and
        /// newFunc(2).
        /// </summary>
        public static void EnsureCapacity<T>(this List<T> list, int capacity, Func<int, T> newFunc)
        {
            // Checked before the list is touched, so a null factory throws the exception built by
            // Error.NullReference and leaves the list unchanged.
            if (newFunc == null)
                throw Error.NullReference("newFunc");

            var delta = list.Count - capacity;
            if (delta >= capacity)
            {
                list.Clear();
                for (var i = 0; i < capacity; i++)
                {
                    list.Add(newFunc(i));
                }
            }
            else if (delta > 0)
            {
                list.RemoveRange(capacity, delta);
            }
            else if (delta < 0)
            {
                for (var i = 0; i < -delta; i++)
                {
                    list.Add(newFunc(i));
                }
            }
        }

        /// <summary>
        /// Calls Selected on the element at index and UnSelected on every other one. An index
        /// outside 0..Count-1 leaves all elements unselected. Elements are not null-checked here.
        /// </summary>
        public static void Selected<T>(this IList<T> list, int index) where T : ISelectable
        {
            for (var i = 0; i < list.Count; i++)
            {
                if (i == index)
                {
                    var selected = list[i];
                    selected.Selected();
                }
                else
                    list[i].UnSelected();
            }
        }

        /// <summary>
        /// Null entries are skipped without any call. Every other element is selected or unselected
        /// by predicate, so several may end up selected.
        /// </summary>
        public static void Selected<T>(this IList<T> list, Predicate<T> predicate) where T : ISelectable
        {
            foreach (var t in list)
            {
                if (t == null) continue;
                if (predicate(t))
                {
                    t.Selected();
                }
                else
                {
                    t.UnSelected();
                }
            }
        }

        /// <summary>
        /// Shows only the element at index and hides the rest. The overload below decides
        /// visibility from the index alone.
        /// </summary>
        public static void Visibled<T>(this IList<T> list, int index) where T : IVisible
        {
            for (var i = 0; i < list.Count; i++)
            {
                list[i].SetVisible(i == index);
            }
        }

        public static void Visibled<T>(this IList<T> list, Predicate<int> predicate) where T : IVisible
        {
            for (var i = 0; i < list.Count; i++)
            {
                list[i].SetVisible(predicate(i));
            }
        }

        /// <summary>
        /// Calls Dispose on each non-null element; null entries are skipped rather than throwing.
        /// </summary>
        public static void ForeachDispose<T>(this IEnumerable<T> list) where T : IDisposable
        {
            var enumerator = list.GetEnumerator();
            while (enumerator.MoveNext())
            {
                if (enumerator.Current != null)
                    enumerator.Current.Dispose();
            }
        }

        /// <summary>
        /// Starts a CrossFadeAlpha towards alpha over dur seconds on every Graphic in the object
        /// and its active children. The fade runs on unscaled time, so it keeps going when
        /// Time.timeScale is 0. Graphics on inactive children are not returned by
        /// GetComponentsInChildren and are left as they are.
        /// </summary>
        public static void FadeAlpha(this GameObject go, float alpha = 0, float dur = 1)
        {
            foreach (var com in go.GetComponentsInChildren<Component>())
            {
                if (com is Graphic)
                {
                    (com as Graphic).CrossFadeAlpha(alpha, dur, true);
                }
            }
        }

        public static void RaycastEnabled(this Image img, bool enabled = true)
        {
            img.raycastTarget = enabled;
        }
        /// <summary>
        /// The name-based overloads only ever turn raycasting on, for the Image that
        /// UnityUtils.Search finds by names. Nothing happens when no Image is found.
        /// </summary>
        public static void RaycastEnabled(this GameObject gameObject, params string[] names)
        {
            var img = UnityUtils.Search<Image>(gameObject, names);
            if (img)
                img.raycastTarget = true;
        }
        public static void RaycastEnabled(this Component component, params string[] names)
        {
            var img = UnityUtils.Search<Image>(component, names);
            if (img)
                img.raycastTarget = true;
        }

        /// <summary>
        /// Passes the call to UGUITools.SetGray with a null third argument. The component overload
        /// grays the component's whole GameObject.
        /// </summary>
        public static void SetGray(this GameObject gameObject, bool isGray)
        {
            UGUITools.SetGray(gameObject, isGray, null);
        }
        public static void SetGray(this Component component, bool isGray)
        {
            UGUITools.SetGray(component.gameObject, isGray, null);
        }

        public static void SetImage(this Image image, string bundleName, string iconName, bool setNativeSize = false, Action callback = null)
        {
            UGUITools.SetImageSprite(image, bundleName, iconName, setNativeSize, callback);
        }

        /// <summary>
        /// Toggles the whole GameObject the component sits on, not just the component.
        /// </summary>
        public static void SetActive(this Component component, bool active)
        {
            component.gameObject.SetActive(active);
        }
    }
}
