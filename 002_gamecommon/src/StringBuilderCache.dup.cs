/*
 * Keeps one reusable StringBuilder per thread: Acquire hands out the cached builder, cleared, when
 * it is large enough, and Release caches builders of capacity 512 or less.
 */
using System;
using System.Text;
using UnityEngine;

public static class StringBuilderCache
{
    private const int MAX_BUILDER_SIZE = 512;

    /// <summary>
    /// A ThreadStatic initializer runs only once, so on other threads _cache starts null and the
    /// first Acquire allocates.
    /// </summary>
    [ThreadStatic]
    private static StringBuilder _cache = new StringBuilder();
    public static StringBuilder Acquire(int capacity = 256)
    {
        StringBuilder sb = _cache;
        // Taking the builder nulls _cache, so a second Acquire before Release gets a fresh builder
        // instead of sharing this one.
        if (sb != null && sb.Capacity >= capacity)
        {
            _cache = null;
            sb.Length = 0;
            return sb;
        }
        return new StringBuilder(capacity);
    }

    public static string GetStringAndRelease(StringBuilder sb)
    {
        Release(sb);
        return sb.ToString();
    }

    public static void Release(StringBuilder sb)
    {
        if (sb.Capacity <= MAX_BUILDER_SIZE)
        {
            _cache = sb;
        }
    }
}
