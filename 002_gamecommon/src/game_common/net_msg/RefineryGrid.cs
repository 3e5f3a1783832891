/*
 * One refinery grid slot with three int fields: index (1), state (2) and time (3). Read matches
 * each field header to its field and sends unknown numbers to the extend Lua table through
 * LuaProtoUtility. Write emits only non-zero fields as varints. MsgRefineryList and RefineryList
 * read and write lists of these as nested sub-items.
 */
using XLua;
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg{
[Serializable]
[ProtoContract(Name = "RefineryGrid")]
public class RefineryGrid : ProtoBuf.Net.Msg
{
    [ProtoMember(1, IsRequired = false, Name = "index", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int index;

    [DefaultValue(default(int))]
    [ProtoMember(2, IsRequired = false, Name = "state", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int state;

    [ProtoMember(3, IsRequired = false, Name = "time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int time;

    public LuaTable extend;

    public RefineryGrid()
    {
        MsgId = 889582606U;
    }

    public override void Read(ProtoBuf.ProtoReader reader)
    {
        // Only extend is reset, so index, state and time keep their prior values if their fields
        // are absent.
        extend = null;
        int tag;
        while((tag = reader.ReadFieldHeader()) > 0)
        {
            int key = tag;
            if(key != 1)
            {
                if(key != 2)
                {
                    if(key != 3)
                    {
                        // The Lua environment is fetched only when an unknown field actually
                        // appears.
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, tag);
                    }
                    else
                    {
                        time = reader.ReadInt32();
                    }
                }
                else
                {
                    state = reader.ReadInt32();
                }
            }
            else
            {
                index = reader.ReadInt32();
            }
        }
    }

    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        // Example: index 0, state 2, time 0 writes just the field-2 header and the value 2.
        // Reading that into a new object leaves index and time at 0.
        if(index != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(index, writer);
        }
        if(state != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(state, writer);
        }
        if(time != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(time, writer);
        }
    }
}
}
