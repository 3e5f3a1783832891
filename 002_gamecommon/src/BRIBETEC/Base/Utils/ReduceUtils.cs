/*
 * Folds a sequence into one value and stops early once the running value fails a test.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BRIBETEC.Base.Utils
{
    public static class ReduceUtils
    {
        /// <summary>
        /// Applies next to each element in turn. The first accumulated value for which predicate is
        /// false is returned at once, even though it failed. Summing 1, 2, 3, 4 with predicate x
        /// &lt; 5 gives 1, then 3, then 6, which fails and is returned. An empty sequence returns
        /// seed.
        /// </summary>
        public static TR Reduce<T, TR>(this IEnumerable<T> list, TR seed, Func<TR, T, TR> next, Predicate<TR> predicate)
        {
            var enumerator = list.GetEnumerator();
            TR result = seed;
            while (enumerator.MoveNext())
            {
                seed = next(seed, enumerator.Current);
                if (!predicate(seed))
                {
                    return seed;
                }
                result = seed;
            }
            return result;
        }
    }
}
