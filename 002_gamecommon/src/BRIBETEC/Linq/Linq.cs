/*
 * Extension methods that each forward directly to the matching System.Linq.Enumerable method
 * through the alias E. Results, deferred execution and thrown exceptions are therefore exactly
 * those of Enumerable. Code that imports BRIBETEC.Linq instead of System.Linq gets the same call
 * names. Importing both namespaces makes these calls ambiguous. Only the overloads listed here
 * exist, so any other operator needs System.Linq directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using E = System.Linq.Enumerable;

namespace BRIBETEC.Linq
{
    /// <summary>
    /// The game's own query extensions (the calls read like System.Linq's and give the same results).
    /// </summary>
    public static class Linq
    {
        /// <summary>
        /// Deferred: the predicate runs while the result is enumerated, not when Where is called,
        /// so later changes to the source are seen.
        /// </summary>
        public static IEnumerable<T> Where<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            return E.Where(source, predicate);
        }

        /// <summary>
        /// Also deferred, so the selector runs again on every enumeration of the result.
        /// </summary>
        public static IEnumerable<TResult> Select<T, TResult>(this IEnumerable<T> source, Func<T, TResult> selector)
        {
            return E.Select(source, selector);
        }

        public static IEnumerable<TResult> SelectMany<T, TResult>(this IEnumerable<T> source, Func<T, IEnumerable<TResult>> selector)
        {
            return E.SelectMany(source, selector);
        }

        /// <summary>
        /// Throws InvalidCastException during enumeration when an element is not a T.
        /// </summary>
        public static IEnumerable<T> Cast<T>(this IEnumerable source)
        {
            return E.Cast<T>(source);
        }

        public static IEnumerable<T> Concat<T>(this IEnumerable<T> first, IEnumerable<T> second)
        {
            return E.Concat(first, second);
        }

        /// <summary>
        /// Buffers the whole source before yielding the first element.
        /// </summary>
        public static IEnumerable<T> Reverse<T>(this IEnumerable<T> source)
        {
            return E.Reverse(source);
        }

        /// <summary>
        /// A stable sort: elements with equal keys keep their source order. Sorting happens only
        /// when the result is enumerated.
        /// </summary>
        public static System.Linq.IOrderedEnumerable<T> OrderBy<T, TKey>(this IEnumerable<T> source, Func<T, TKey> keySelector)
        {
            return E.OrderBy(source, keySelector);
        }

        public static System.Linq.IOrderedEnumerable<T> OrderByDescending<T, TKey>(this IEnumerable<T> source, Func<T, TKey> keySelector)
        {
            return E.OrderByDescending(source, keySelector);
        }

        /// <summary>
        /// Only works on the result of OrderBy or OrderByDescending, and breaks ties left by the
        /// earlier keys.
        /// </summary>
        public static System.Linq.IOrderedEnumerable<T> ThenBy<T, TKey>(this System.Linq.IOrderedEnumerable<T> source, Func<T, TKey> keySelector)
        {
            return E.ThenBy(source, keySelector);
        }

        public static System.Linq.IOrderedEnumerable<T> ThenByDescending<T, TKey>(this System.Linq.IOrderedEnumerable<T> source, Func<T, TKey> keySelector)
        {
            return E.ThenByDescending(source, keySelector);
        }

        /// <summary>
        /// Forces enumeration and copies the items into a new list, so later changes to the source
        /// do not show in it.
        /// </summary>
        public static List<T> ToList<T>(this IEnumerable<T> source)
        {
            return E.ToList(source);
        }

        public static T[] ToArray<T>(this IEnumerable<T> source)
        {
            return E.ToArray(source);
        }

        /// <summary>
        /// Throws InvalidOperationException when the source is empty or, for the predicate
        /// overload, when nothing matches.
        /// </summary>
        public static T First<T>(this IEnumerable<T> source)
        {
            return E.First(source);
        }

        public static T First<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            return E.First(source, predicate);
        }

        /// <summary>
        /// Gives default(T) when empty, which is null for reference types and 0 for numbers.
        /// </summary>
        public static T FirstOrDefault<T>(this IEnumerable<T> source)
        {
            return E.FirstOrDefault(source);
        }

        public static T FirstOrDefault<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            return E.FirstOrDefault(source, predicate);
        }

        /// <summary>
        /// Throws on an empty source or when nothing matches, like First.
        /// </summary>
        public static T Last<T>(this IEnumerable<T> source)
        {
            return E.Last(source);
        }

        public static T Last<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            return E.Last(source, predicate);
        }

        /// <summary>
        /// Stops at the first element, so it is cheaper than Count() &gt; 0 on a lazy source.
        /// </summary>
        public static bool Any<T>(this IEnumerable<T> source)
        {
            return E.Any(source);
        }

        public static bool Any<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            return E.Any(source, predicate);
        }

        /// <summary>
        /// Returns true for an empty source and stops at the first element that fails.
        /// </summary>
        public static bool All<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            return E.All(source, predicate);
        }

        /// <summary>
        /// Compares with the default equality comparer of T.
        /// </summary>
        public static bool Contains<T>(this IEnumerable<T> source, T value)
        {
            return E.Contains(source, value);
        }

        public static int Count<T>(this IEnumerable<T> source)
        {
            return E.Count(source);
        }

        public static int Count<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            return E.Count(source, predicate);
        }

        /// <summary>
        /// Uses checked arithmetic, so an int total past int.MaxValue throws OverflowException
        /// instead of wrapping.
        /// </summary>
        public static int Sum(this IEnumerable<int> source)
        {
            return E.Sum(source);
        }

        public static int Sum<T>(this IEnumerable<T> source, Func<T, int> selector)
        {
            return E.Sum(source, selector);
        }

        public static long Sum<T>(this IEnumerable<T> source, Func<T, long> selector)
        {
            return E.Sum(source, selector);
        }

        /// <summary>
        /// The float sum is not checked and can lose precision over long sequences.
        /// </summary>
        public static float Sum<T>(this IEnumerable<T> source, Func<T, float> selector)
        {
            return E.Sum(source, selector);
        }

        /// <summary>
        /// For a value type T an empty source throws. For a reference type it returns null, and
        /// null elements are skipped.
        /// </summary>
        public static T Max<T>(this IEnumerable<T> source)
        {
            return E.Max(source);
        }

        public static TResult Max<T, TResult>(this IEnumerable<T> source, Func<T, TResult> selector)
        {
            return E.Max(source, selector);
        }

        public static T Min<T>(this IEnumerable<T> source)
        {
            return E.Min(source);
        }

        public static TResult Min<T, TResult>(this IEnumerable<T> source, Func<T, TResult> selector)
        {
            return E.Min(source, selector);
        }
    }
}
