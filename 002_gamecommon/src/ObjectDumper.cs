/*
 * Builds the text recursively into one StringBuilder. Dump starts it, and Write picks a form by
 * checking, in this order, null, simple values, the depth limit, dictionaries, other enumerables
 * and then public instance fields and properties. Each nested level passes depth minus one, so the
 * recursion always ends, even on cyclic references.
 */
using System.Collections;
using System.Reflection;
using System.Text;

/// <summary>
/// Writes a value as readable text for log lines: lists as [a, b], other objects as
/// {field=value, ...}. Lists and objects nested deeper than depth levels are written by type name.
/// </summary>
public static class ObjectDumper
{
    /// <summary>
    /// With depth 1 the object and its members are expanded, but members of those members print
    /// only as type names unless they are simple values.
    /// </summary>
    public static string Dump(this object obj, int depth = 1)
    {
        StringBuilder sb = new StringBuilder();
        Write(sb, obj, depth);
        return sb.ToString();
    }

    static void Write(StringBuilder sb, object obj, int depth)
    {
        if (obj == null)
        {
            sb.Append("null");
            return;
        }
        // Simple values are written before the depth test, so they always print in full. Strings
        // must be caught here, or they would be listed as characters.
        if (obj is string || obj.GetType().IsPrimitive || obj.GetType().IsEnum || obj is decimal)
        {
            sb.Append(obj);
            return;
        }
        if (depth < 0)
        {
            sb.Append(obj.GetType().Name);
            return;
        }
        // Dictionaries are tested before IEnumerable, which they also implement, so they print as
        // {key=value} and not as a list of entries.
        IDictionary dict = obj as IDictionary;
        if (dict != null)
        {
            sb.Append('{');
            bool first = true;
            foreach (DictionaryEntry kv in dict)
            {
                if (!first) sb.Append(", ");
                first = false;
                Write(sb, kv.Key, depth - 1);
                sb.Append('=');
                Write(sb, kv.Value, depth - 1);
            }
            sb.Append('}');
            return;
        }
        IEnumerable list = obj as IEnumerable;
        if (list != null)
        {
            sb.Append('[');
            bool first = true;
            foreach (object item in list)
            {
                if (!first) sb.Append(", ");
                first = false;
                Write(sb, item, depth - 1);
            }
            sb.Append(']');
            return;
        }
        sb.Append('{');
        bool firstField = true;
        foreach (FieldInfo field in obj.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (!firstField) sb.Append(", ");
            firstField = false;
            sb.Append(field.Name).Append('=');
            Write(sb, field.GetValue(obj), depth - 1);
        }
        foreach (PropertyInfo prop in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
        {
            // Indexers are skipped because GetValue without index arguments cannot read them;
            // fields and properties share one separator flag.
            if (prop.GetIndexParameters().Length > 0 || !prop.CanRead) continue;
            if (!firstField) sb.Append(", ");
            firstField = false;
            sb.Append(prop.Name).Append('=');
            Write(sb, prop.GetValue(obj, null), depth - 1);
        }
        sb.Append('}');
    }
}
