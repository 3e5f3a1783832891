/*
 * Refine request with two int fields, item_id in field 1 and num in field 2, serialized by hand
 * with protobuf-net and registered with MsgFactory in RefineMsg_register. Unknown field numbers go
 * into the extend Lua table.
 */
using XLua;
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg{
[Serializable]
[ProtoContract(Name = "MsgRequestRefine")]
public class MsgRequestRefine : ProtoBuf.Net.Msg
{
    [ProtoMember(1, IsRequired = false, Name = "item_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int item_id;

    [DefaultValue(default(int))]
    [ProtoMember(2, IsRequired = false, Name = "num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int num;

    public LuaTable extend;

    public MsgRequestRefine()
    {
        MsgId = 1116366352U;
    }

    public override void Read(ProtoBuf.ProtoReader reader)
    {
        // Fields missing from the stream keep their previous values; only extend is cleared.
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
                    // ReadFieldHeader has already consumed the field-2 header, so only the value
                    // remains to read.
                    num = reader.ReadInt32();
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
        // Zero values are skipped, so a request with num 0 writes only field 1 and reads back with
        // num 0.
        if(item_id != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(item_id, writer);
        }
        if(num != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
    }
}
}
