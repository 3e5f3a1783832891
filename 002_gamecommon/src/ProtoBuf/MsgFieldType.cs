namespace ProtoBuf
{
    /// <summary>
    /// The kind of a message field as the Lua message definitions give it (FieldType, KeyType and
    /// ValueType of each field entry), telling LuaMsg and LuaProtoUtility how to read or write it.
    /// </summary>
    public enum MsgFieldType
    {
        Int32 = 1,
        Uint32 = 2,
        Int64 = 3,
        Uint64 = 4,
        Float = 5,
        Double = 6,
        Bool = 7,
        String = 8,
        Bytes = 9,
        Message = 10,
        SyncMap = 11,
        SyncVector = 12,
    }
}
