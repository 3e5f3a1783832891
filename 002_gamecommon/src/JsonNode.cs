using System.Collections.Generic;

/// <summary>
/// Read-only view of a value that MiniJSON parsed (dictionaries, lists, strings and numbers).
/// A missing key gives a null node rather than an error, so lookups can be chained.
/// </summary>
public class JsonNode
{
    private readonly object _value;

    public JsonNode(object value)
    {
        _value = value;
    }

    public JsonNode this[string key]
    {
        get
        {
            object v = null;
            Dictionary<string, object> dict = _value as Dictionary<string, object>;
            if (dict != null)
            {
                dict.TryGetValue(key, out v);
            }
            return new JsonNode(v);
        }
    }

    public bool isNull()
    {
        return _value == null;
    }

    /// <summary>The node's object as a dictionary; empty when the node holds none.</summary>
    public Dictionary<string, object> toDict()
    {
        return _value as Dictionary<string, object> ?? new Dictionary<string, object>();
    }

    public static explicit operator string(JsonNode node)
    {
        if (node == null || node._value == null)
        {
            return null;
        }
        return node._value as string ?? node._value.ToString();
    }
}
