/*
 * Protobuf response with an int result and a repeated player_list of RecommendPlayerData. Read
 * decodes result directly and each player as a length-delimited sub-message, routing unknown field
 * numbers to the extend Lua table through LuaProtoUtility. Write emits result when it is nonzero
 * and then one field-2 record per player.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using XLua;
namespace game_common.net_msg
{
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgRecommendPlayerListResponse")]
    public partial class MsgRecommendPlayerListResponse : ProtoBuf.Net.Msg {
        /// <summary>
        /// Null unless the last Read met a field number other than 1 or 2.
        /// </summary>
        public LuaTable extend;
        public MsgRecommendPlayerListResponse() {
            MsgId = 0x31B9CE41;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        public int result;
        [global::ProtoBuf.ProtoMember(2, Name=@"player_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RecommendPlayerData> player_list = new global::System.Collections.Generic.List<RecommendPlayerData>();

        public override void Read(ProtoReader reader)
        {
            // Reset so unknown fields never carry over between reads; result is not reset and
            // keeps its prior value if field 1 is absent.
            extend = null;
            while (true)
            {
                int fieldNumber = reader.ReadFieldHeader();
                if (fieldNumber <= 0)
                    break;
                switch (fieldNumber)
                {
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldNumber);
                        break;
                    case 1: result = reader.ReadInt32(); break;
                    case 2: 
                    {
                        // Field 2 is remembered so the do-while can read every consecutive player
                        // entry before returning to the outer loop. The list is cleared on entry,
                        // so a later separate run of field 2 replaces the earlier entries.
                        var dataOriginField = reader.FieldNumber;
                        this.player_list.Clear();
                        do
                        {
                            // The sub-item token limits RecommendPlayerData.Read to the bytes of
                            // one entry.
                            var token = ProtoReader.StartSubItem(reader);
                            {
                                var info = new RecommendPlayerData();
                                info.Read(reader);
                                this.player_list.Add(info);
                            }
                            ProtoReader.EndSubItem(token, reader);
                        }
                        while (reader.TryReadFieldHeader(dataOriginField));
                        break;
                    }
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            if (result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
            if (player_list != null)
            {
                var _2_lst = player_list;
                // Two players produce two field-2 headers, each followed by a length-prefixed
                // entry; an empty list writes nothing.
                foreach (var _2 in _2_lst)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(_2, writer);
                    _2.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }
}
