/*
 * A SyncObject holding a list of RefineryGrid in field 2, with two ways in. Read rebuilds the
 * object from a full message. SyncReadFromStream applies a sync update, records each changed field
 * name in mUpdateFieldFlag and calls DispatchFieldUpdate once after the whole stream is read.
 * Write emits each grid as a field-2 sub-item. RefineryInfo stores these as SyncMap values.
 */
using XLua;
using ProtoBuf;
using ProtoBuf.Net;
using System;
using System.Collections.Generic;

namespace game_common.net_msg{
[Serializable]
[ProtoContract(Name = "RefineryList")]
public class RefineryList : ProtoBuf.Net.SyncObject
{
    [ProtoMember(2, Name = "listinfo", DataFormat = ProtoBuf.DataFormat.Default)]
    public List<RefineryGrid> listinfo = new List<RefineryGrid>();

    public LuaTable extend;

    public RefineryList()
    {
        MsgId = 1609422113U;
    }

    /// <summary>
    /// Unlike Read, this does not reset extend, so Lua-side fields survive across sync updates.
    /// </summary>
    public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
    {
        int tag;
        int key;
        while((tag = reader.ReadFieldHeader()) > 0)
        {
            key = tag;
            if(key == 2)
            {
                int fieldNumber = reader.FieldNumber;
                listinfo.Clear();
                do
                {
                    var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    RefineryGrid refineryGrid = new RefineryGrid();
                    // Grids in a sync update are read through their own SyncReadFromStream, not
                    // Read.
                    refineryGrid.SyncReadFromStream(reader);
                    listinfo.Add(refineryGrid);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                } while(reader.TryReadFieldHeader(fieldNumber));
                // Added once per run of field-2 entries; listinfo is replaced as a whole rather
                // than patched grid by grid.
                mUpdateFieldFlag.Add("listinfo");
            }
            else
            {
                LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                if(extend == null)
                {
                    extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                }
                // Also receives mUpdateFieldFlag, the same set that the known-field branch adds
                // to.
                LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, tag, mUpdateFieldFlag);
            }
        }
        // Runs after every field of this update has been applied, even when no field was read.
        DispatchFieldUpdate();
    }

    public override void Read(ProtoBuf.ProtoReader reader)
    {
        // A full Read drops any Lua-side fields from earlier reads.
        extend = null;
        int tag;
        while((tag = reader.ReadFieldHeader()) > 0)
        {
            int key = tag;
            if(key != 2)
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
                int fieldNumber = reader.FieldNumber;
                listinfo.Clear();
                do
                {
                    var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    RefineryGrid refineryGrid = new RefineryGrid();
                    refineryGrid.Read(reader);
                    listinfo.Add(refineryGrid);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                } while(reader.TryReadFieldHeader(fieldNumber));
            }
        }
    }

    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        if(listinfo != null)
        {
            List<RefineryGrid>.Enumerator enumerator = listinfo.GetEnumerator();
            while(enumerator.MoveNext())
            {
                RefineryGrid current = enumerator.Current;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                var token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                current.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
    }
}
}
