/*
 * Protobuf-net message holding a state value, a repeated list of nested InterManorGuild entries,
 * two string fields and an index. Read walks field headers until the end of the message, filling
 * known fields and handing unknown field numbers to a Lua table in extend that is created on first
 * use. Write emits only non-default fields, and writes each nested guild as a length-delimited
 * sub-message. Field numbers 1–5 must agree between Read, Write and the ProtoMember attributes.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    [Serializable]
    [ProtoContract(Name = "InterManor")]
    public class InterManor : Msg
    {
        /// <summary>
        /// Holds fields this class has no case for, as decoded on the Lua side; it is null when the
        /// last Read saw none.
        /// </summary>
        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name = "state", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(0)]
        public int state;

        [ProtoMember(2, Name = "guild_list", DataFormat = DataFormat.Default)]
        public System.Collections.Generic.List<InterManorGuild> guild_list = new System.Collections.Generic.List<InterManorGuild>();

        [ProtoMember(3, IsRequired = false, Name = "fight_list", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string fight_list = "";

        [ProtoMember(4, IsRequired = false, Name = "bye_list", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string bye_list = "";

        [ProtoMember(5, IsRequired = false, Name = "fight_index", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(0)]
        public int fight_index;

        public InterManor()
        {
            // Must match the ID passed to MsgFactory.RegCreator for this type.
            MsgId = 3466064279u;
        }

        public override void Read(ProtoReader reader)
        {
            // Reset so that extension data from an earlier Read on a reused instance does not
            // survive.
            extend = null;
            int num = 0;
            // ReadFieldHeader returns 0 at the end of the message or the current sub-item, which
            // ends the loop.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    default:
                        {
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                // Created only on the first unknown field; any further unknown
                                // fields are read into the same table.
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
                            break;
                        }
                    case 1:
                        state = reader.ReadInt32();
                        break;
                    case 2:
                        {
                            // Repeated entries arrive as consecutive headers with the same number.
                            // The do/while reads the first entry, whose header is already
                            // consumed, and keeps going while TryReadFieldHeader finds another
                            // field 2.
                            int fieldNumber = reader.FieldNumber;
                            // Cleared before the run so a reused instance does not keep guilds
                            // from an earlier read.
                            guild_list.Clear();
                            do
                            {
                                // StartSubItem and EndSubItem bound the nested message by its
                                // length prefix, so the inner Read stops at the end of the guild
                                // instead of consuming the outer fields.
                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                InterManorGuild interManorGuild = new InterManorGuild();
                                interManorGuild.Read(reader);
                                guild_list.Add(interManorGuild);
                                ProtoReader.EndSubItem(token, reader);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            break;
                        }
                    case 3:
                        fight_list = reader.ReadString();
                        break;
                    case 4:
                        bye_list = reader.ReadString();
                        break;
                    case 5:
                        fight_index = reader.ReadInt32();
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // Zero is the default and is omitted; a reader then leaves state at 0, so the round
            // trip is unchanged.
            if (state != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(state, writer);
            }
            if (guild_list != null)
            {
                System.Collections.Generic.List<InterManorGuild> list = guild_list;
                foreach (InterManorGuild item in list)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            if (fight_list != "")
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(fight_list, writer);
            }
            if (bye_list != "")
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(bye_list, writer);
            }
            if (fight_index != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(fight_index, writer);
            }
        }
    }

}
