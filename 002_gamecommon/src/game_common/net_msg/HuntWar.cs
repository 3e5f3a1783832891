/*
 * Defines two protobuf-net messages with hand-written Read and Write. Read loops over field
 * headers until the reader returns a non-positive tag. It decodes known field numbers into fields
 * and passes every other field to LuaProtoUtility, which stores it in a Lua table held in extend,
 * created on first need for the message's MsgId. Write emits a scalar only when it differs from
 * its default, and writes each list element as its own tagged entry. Each constructor sets the
 * MsgId that HuntWar_register passes to MsgFactory.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"HuntWarJoinGuildListData")]
    public class HuntWarJoinGuildListData : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds the fields this class does not decode. Read sets it to null at its start, so a
        /// reused instance does not keep extension data from an earlier message.
        /// </summary>
        public XLua.LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, Name = @"guild_name_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> guild_name_list = new global::System.Collections.Generic.List<string>();
    
        public HuntWarJoinGuildListData()
        {
    
            MsgId = 2184464832;
        }
        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int tag = reader.ReadFieldHeader();
                if (tag <= 0)
                    break;
                switch (tag)
                {
                    // A repeated string arrives as entries with field number 1. The do/while reads
                    // the value already positioned, then keeps reading while TryReadFieldHeader
                    // finds another field-1 header right after it. The list is cleared before that
                    // run.
                    case 1:
                        int num1 = reader.FieldNumber;
                        guild_name_list.Clear();
                        do
                        {
                            guild_name_list.Add(reader.ReadString());
                        }
                        while (reader.TryReadFieldHeader(num1));
                    break;
                    // Any field number other than 1 goes to ReadFieldItem together with the tag
                    // and MsgId. extend is created only when the first such field appears.
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, tag);
                    break;
                }
            }
        }
        
        public override void Write(ProtoWriter writer)
        {
            System.Collections.Generic.List<string> list1 = this.guild_name_list;
            // A null list writes nothing. An empty list also writes nothing, because the loop has
            // no elements.
            if (list1 == null)
                return;
            using (System.Collections.Generic.List<string>.Enumerator enumerator = list1.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    string current = enumerator.Current;
                    // Each string gets its own field-1 header, which is the layout the do/while in
                    // Read collects.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    ProtoWriter.WriteString(current, writer);
                }
            }
        }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PlayerHuntWarData")]
    public class PlayerHuntWarData : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int player_id = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int score = default(int);
    
        public PlayerHuntWarData()
        {
    
            MsgId = 2157145941;
        }
        /// <summary>
        /// Only extend is reset here. player_id and score are left as they are when absent from the
        /// stream, so on a reused instance they keep their previous values.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int tag = reader.ReadFieldHeader();
                if (tag <= 0)
                    break;
                switch (tag)
                {
                    case 1:
                        this.player_id = reader.ReadInt32();
                    break;
                    case 2:
                        this.score = reader.ReadInt32();
                    break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, tag);
                    break;
                }
            }
        }
        
        public override void Write(ProtoWriter writer)
        {
            // Zero values are omitted. A reader then leaves player_id or score at its default, so
            // 0 reads back as 0 on a fresh instance.
            if (player_id != default(int))
		    {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(player_id, writer);
		    }
            if (score != default(int))
		    {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(score, writer);
		    }
        }
    }
}
