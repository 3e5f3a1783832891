/*
 * Protobuf response with player_id, result and a repeated list of VisitedPlayerData visitors. Read
 * decodes the scalars directly, decodes each visitor as a length-delimited sub-message, and sends
 * unknown field numbers to the extend Lua table through LuaProtoUtility. Write emits the nonzero
 * scalars and then one field-3 record per visitor.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using XLua;
namespace game_common.net_msg
{
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgMarriageSeekingVisitorListResponse")]
    public partial class MsgMarriageSeekingVisitorListResponse : ProtoBuf.Net.Msg {
        /// <summary>
        /// Null unless the last Read met a field number other than 1, 2 or 3.
        /// </summary>
        public LuaTable extend;
        public MsgMarriageSeekingVisitorListResponse() {
            MsgId = 0x5DE8A333;
        }

        /// <summary>
        ///被查看的玩家id
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        public int player_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        public int result;
        /// <summary>
        /// Initialised to an empty list so that Read and the helper methods can call Clear and Add
        /// on it without a null check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"visitor_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<VisitedPlayerData> visitor_list = new global::System.Collections.Generic.List<VisitedPlayerData>();

        public override void Read(ProtoReader reader)
        {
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
                    case 1: player_id = reader.ReadInt32(); break;
                    case 2: result = reader.ReadInt32(); break;
                    case 3: 
                    {
                        // Remembers field 3 so the loop below can keep consuming consecutive
                        // visitor entries without returning to the outer switch.
                        var dataOriginField = reader.FieldNumber;
                        // Because the list is cleared here, if field 3 appears in more than one
                        // separate run, only the entries of the run being read are kept.
                        this.visitor_list.Clear();
                        do
                        {
                            // StartSubItem and EndSubItem bound the length-delimited entry, so
                            // VisitedPlayerData.Read stops at the end of that entry rather than at
                            // the end of the whole message.
                            var token = ProtoReader.StartSubItem(reader);
                            {
                                var info = new VisitedPlayerData();
                                info.Read(reader);
                                this.visitor_list.Add(info);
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
            if (player_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(player_id, writer);
            }
            if (result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
            // Each visitor gets its own field 3 header with wire type String, meaning
            // length-delimited. Two visitors produce two field-3 records, and an empty list
            // produces none.
            if (visitor_list != null)
            {
                var _5_lst = visitor_list;
                foreach (var _5 in _5_lst)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem and EndSubItem wrap the nested write so that the entry's length
                    // prefix is filled in.
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(_5, writer);
                    _5.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }
}
