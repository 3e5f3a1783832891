/*
 * Keeps at most one StringBuilder per thread. Acquire hands it out cleared or makes a new one, and
 * Release puts a builder back, replacing any cached one.
 */
using System;
using System.Text;

public static class StringBuilderCache
{
	private const int MaxBuilderSize = 512;   
	[ThreadStatic] private static StringBuilder CachedInstance;

	public static StringBuilder Acquire(int capacity = 16)
	{
        
        // Requests above 512, or above the cached builder's capacity, allocate; e.g. Acquire(256)
        // with a 128-capacity cache returns a new builder.
        if (capacity <= MaxBuilderSize)
		{
			StringBuilder cached = StringBuilderCache.CachedInstance;
			if (cached != null && capacity <= cached.Capacity)
            {                
				// Emptying the slot stops a second Acquire from getting the same builder while it
				// is still in use.
				StringBuilderCache.CachedInstance = null;
				cached.Length = 0; // We're stealing the cached instance, so need to clear it
				return cached;
			}
		}
		return new StringBuilder(capacity);
 
	}

    public static void Release(StringBuilder sb)
    {
        if (sb.Capacity <= MaxBuilderSize)
        {
            StringBuilderCache.CachedInstance = sb;
        }
    }

	public static string GetStringAndRelease(StringBuilder sb)
	{
	    string result = sb.ToString();
        Release(sb);
        return result;
	}
	
}
