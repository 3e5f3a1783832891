/*
 * Bag item reference for refining, with bag_index in field 1 and num in field 2, read and written
 * by hand against protobuf-net. Unknown field numbers go to the extend Lua table, and Write leaves
 * out zero values. Refinery_register registers it with MsgFactory under the id its constructor
 * sets.
 */
using XLua;
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg{
[Serializable]
[ProtoContract(Name = "RefineryItem")]
public class RefineryItem : ProtoBuf.Net.Msg
{
    [ProtoMember(1, IsRequired = false, Name = "bag_index", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int bag_index;

    [DefaultValue(default(int))]
    [ProtoMember(2, IsRequired = false, Name = "num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int num;

    public LuaTable extend;

    public RefineryItem()
    {
        MsgId = 71174183U;
    }

    public override void Read(ProtoBuf.ProtoReader reader)
    {
        // extend is cleared on each Read; bag_index and num are overwritten only by fields present
        // in the stream.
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
                    num = reader.ReadInt32();
                }
            }
            else
            {
                bag_index = reader.ReadInt32();
            }
        }
    }

    public override void Write(ProtoBuf.ProtoWriter writer)
    {
        // A bag_index of 0 is never written, so a reader sees it as absent and keeps the default
        // 0.
        if(bag_index != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(bag_index, writer);
        }
        if(num != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
    }
}
}
