/*
 * Holds configs both as a list and as a dictionary keyed by int.
 */
using System.Collections.Generic;

[System.Serializable]
public class ConfigSerializedObj
{
    public List<ConfigBase> _list;
    public Dictionary<int, ConfigBase> _map;
}
