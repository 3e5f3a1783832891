/*
 * Holds a SyncMap in field 29 whose keys are read as uint32 values and whose values are
 * RefineryList objects. Read opens the field as a sub-item, creates the map if needed, installs
 * key and value reader delegates on it and then lets the map read its entries. Write wraps
 * refinery.Write in the same field-29 sub-item. Other field numbers go into the extend Lua table.
 */
using XLua;
using ProtoBuf;
using ProtoBuf.Net;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace game_common.net_msg{
[Serializable]
[ProtoContract(Name = "RefineryInfo")]
public class RefineryInfo : ProtoBuf.Net.Msg
{
    [ProtoMember(29, IsRequired = false, Name = "refinery", DataFormat = ProtoBuf.DataFormat.Default)]
    [DefaultValue((string)null)]
    public SyncMap refinery;

    public LuaTable extend;

    private static READKEY readKeyFun;
    private static READVALUE readValueFun;

    public RefineryInfo()
    {
        MsgId = 3500940398U;
    }

    public override void Read(ProtoBuf.ProtoReader reader)
    {
        extend = null;
        int tag;
        while((tag = reader.ReadFieldHeader()) > 0)
        {
            int key = tag;
            if(key != 29)
            {
                LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                if(extend == null)
                {
                    extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                }
                LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, tag);
            }
            else
            {
                var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // An existing map object is reused rather than replaced.
                if(refinery == null)
                {
                    refinery = new SyncMap();
                }
                READKEY readKey = new READKEY(delegate(ProtoBuf.ProtoReader subReader)
                {
                    // Consumes the entry's key header and reads the key as a uint32.
                    subReader.ReadFieldHeader();
                    return subReader.ReadUInt32();
                });
                READVALUE readValue = new READVALUE(delegate(object map, object mapKey, ProtoBuf.ProtoReader subReader)
                {
                    Dictionary<object, object> values = map as Dictionary<object, object>;
                    // The null placeholder makes the indexer lookup below valid. Like any value
                    // that is not a RefineryList, it yields null, and a new RefineryList is
                    // created.
                    if(!values.ContainsKey(mapKey))
                    {
                        values[mapKey] = null;
                    }
                    RefineryList refineryList = values[mapKey] as RefineryList;
                    subReader.ReadFieldHeader();
                    var subToken = ProtoBuf.ProtoReader.StartSubItem(subReader);
                    if(refineryList == null)
                    {
                        refineryList = new RefineryList();
                    }
                    // An existing RefineryList for the key is read into again, so
                    // RefineryList.Read rebuilds its listinfo.
                    refineryList.Read(subReader);
                    values[mapKey] = refineryList;
                    ProtoBuf.ProtoReader.EndSubItem(subToken, subReader);
                });
                // Both delegates are set before refinery.Read, so they are in place while it reads
                // the entries.
                refinery.SetReadKeyFun(readKey);
                refinery.SetReadValueFun(readValue);
                refinery.Read(reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
            }
        }
    }

    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        if(refinery != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(29, ProtoBuf.WireType.String, writer);
            var token = ProtoBuf.ProtoWriter.StartSubItem(refinery, writer);
            refinery.Write(writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
    }
}
}
