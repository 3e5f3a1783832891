/*
 * Keeps a publish/subscribe table for each instance, keyed by the integer value of
 * InsideEventType, that maps each event to a set of callbacks taking one object argument.
 * Callbacks are added with RegistEvent and removed with UnRegistEvent. Send invokes every callback
 * of a type with the same payload, and Dispose drops all registrations.
 */
using System;
using System.Collections.Generic;

public class InsideEventManager
{
    /// <summary>
    /// Sets are created on first registration and are never removed when they become empty, so Send
    /// also meets existing but empty sets.
    /// </summary>
    private Dictionary<int, HashSet<Action<object>>> _eventMap = new Dictionary<int, HashSet<Action<object>>>();

    public void RegistEvent(InsideEventType insideEventType, Action<object> callback)
    {
        int eventType = (int)insideEventType;
        if (!_eventMap.ContainsKey(eventType))
        {
            _eventMap.Add(eventType, new HashSet<Action<object>>());
        }
        // Because this is a HashSet, registering an equal delegate twice keeps one entry, so it
        // runs once per Send and one UnRegistEvent removes it.
        _eventMap[eventType].Add(callback);
    }

    public void UnRegistEvent(InsideEventType insideEventType, Action<object> callback)
    {
        int eventType = (int)insideEventType;
        if (!_eventMap.ContainsKey(eventType))
        {
            return;
        }
        _eventMap[eventType].Remove(callback);
    }

    public void Send(InsideEventType insideEventType, object obj)
    {
        int eventType = (int)insideEventType;
        if (!_eventMap.ContainsKey(eventType))
        {
            return;
        }
        HashSet<Action<object>> set = _eventMap[eventType];
        if (set.Count != 0)
        {
            // Callbacks run in HashSet enumeration order, which is not registration order.
            HashSet<Action<object>>.Enumerator iter = set.GetEnumerator();
            while (iter.MoveNext())
            {
                iter.Current(obj);
            }
        }
    }

    public void Dispose()
    {
        if (_eventMap.Count != 0)
        {
            _eventMap.Clear();
        }
    }
}
