/*
 * Wire form of one refinery entry: an item_id in field 1 and a repeated list of RefineryGrid in
 * field 2. Read dispatches on each field header, reads nested grids through RefineryGrid.Read and
 * routes unknown numbers into the extend Lua table. Write emits item_id only when it is non-zero
 * and then writes each grid. MsgCheckRefineryResponse holds a list of these.
 */
using XLua;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg{
[Serializable]
[ProtoContract(Name = "MsgRefineryList")]
public class MsgRefineryList : ProtoBuf.Net.Msg
{
    [ProtoMember(1, IsRequired = false, Name = "item_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int item_id;

    [ProtoMember(2, Name = "grid_list", DataFormat = ProtoBuf.DataFormat.Default)]
    public List<RefineryGrid> grid_list = new List<RefineryGrid>();

    /// <summary>
    /// Null after every Read unless an unknown field number was seen. In that case it holds those
    /// fields as read by LuaProtoUtility.
    /// </summary>
    public LuaTable extend;

    public MsgRefineryList()
    {
        MsgId = 437766940U;
    }

    public override void Read(ProtoBuf.ProtoReader reader)
    {
        // Only extend is reset here, so item_id keeps its previous value if field 1 is absent from
        // the stream.
        extend = null;
        int tag;
        while((tag = reader.ReadFieldHeader()) > 0)
        {
            int key = tag;
            if(key != 1)
            {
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
                    // Emptied when a run of field-2 entries begins, then filled with one
                    // RefineryGrid per consecutive field-2 header.
                    grid_list.Clear();
                    do
                    {
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        RefineryGrid refineryGrid = new RefineryGrid();
                        refineryGrid.Read(reader);
                        grid_list.Add(refineryGrid);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } while(reader.TryReadFieldHeader(fieldNumber));
                }
            }
            else
            {
                item_id = reader.ReadInt32();
            }
        }
    }

    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        // Zero is the default and is left out, so a reader that finds no field 1 leaves item_id at
        // its constructed value of 0.
        if(item_id != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(item_id, writer);
        }
        if(grid_list != null)
        {
            List<RefineryGrid>.Enumerator enumerator = grid_list.GetEnumerator();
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
