/*
 * Response message carrying two repeated int32 lists, light_ids and new_charater_ids, and a
 * repeated ActivityItemList called rewards. Read accepts each int list either packed, as one
 * length-delimited block of varints, or unpacked, as one header per value. Either form appends to
 * the same list. rewards entries are decoded as nested messages through ActivityItemList.Read,
 * which in turn uses ActivityItemInfo.Read. Write emits the int lists unpacked and each reward as
 * a length-delimited sub-message. Any other field number is collected into the Lua extend table
 * with this type's MsgId.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using XLua;
using ProtoBuf.Net;
namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseAcvitityLight")]
    public class MsgResponseAcvitityLight : ProtoBuf.Net.Msg
    {

        public MsgResponseAcvitityLight()
        {
            MsgId = 1822962326;
        }
        [global::ProtoBuf.ProtoMember(1, Name = @"light_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> light_ids = new List<int>();

        [global::ProtoBuf.ProtoMember(2, Name = @"new_charater_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> new_charater_ids = new List<int>();

        [global::ProtoBuf.ProtoMember(3, Name = @"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ActivityItemList> rewards = new List<ActivityItemList>();

        public global::XLua.LuaTable extend;
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            // extend, light_ids and new_charater_ids are reset, so a reused instance keeps no old
            // ids.
            this.extend = null;
            this.light_ids?.Clear();
            this.new_charater_ids?.Clear();
            while (reader.ReadFieldHeader() > 0)
            {
                switch (reader.FieldNumber)
                {
                    case 1:
                        // A String wire type on field 1 means the packed form. For example, a
                        // block holding 3, 7 and 9 becomes three Add calls inside one
                        // StartSubItem/EndSubItem pair.
                        if (reader.WireType == global::ProtoBuf.WireType.String)
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // HasSubValue stays true while bytes remain in the packed block, so
                            // the loop stops exactly at its declared length.
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                                this.light_ids.Add(reader.ReadInt32());
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        else
                        {
                            // In the unpacked form each value has its own header, and
                            // TryReadFieldHeader consumes the next header only if it is field 1
                            // again. The run therefore ends at the first different field.
                            var fieldNumber = reader.FieldNumber;
                            do
                            {
                                this.light_ids.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        break;
                    case 2:
                        // This uses the same packed-or-unpacked handling as field 1. Because the
                        // list is cleared only at the top of Read, packed and unpacked runs of
                        // field 2 in one stream are concatenated.
                        if (reader.WireType == global::ProtoBuf.WireType.String)
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                                this.new_charater_ids.Add(reader.ReadInt32());
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        else
                        {
                            var fieldNumber = reader.FieldNumber;
                            do
                            {
                                this.new_charater_ids.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        break;
                    case 3:
                        var fieldNumber_3 = reader.FieldNumber;
                        // Unlike the two int lists, rewards is cleared on every run of field 3, so
                        // only the last run of field 3 is kept.
                        this.rewards.Clear();
                        do
                        {
                            // Each reward is a full ActivityItemList decoded inside its own length
                            // bound; its item_list is in turn filled from nested ActivityItemInfo
                            // entries.
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            var value = new ActivityItemList();
                            value.Read(reader);
                            this.rewards.Add(value);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        } while (reader.TryReadFieldHeader(fieldNumber_3));

                        break;
                    default:
                        // The Lua environment is fetched only for unknown fields, and the extend
                        // table is created once per Read.
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = global::LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        global::LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, reader.FieldNumber);
                        break;
                }
            }

        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // The int lists are written unpacked, so a list of 3, 7 and 9 produces three field-1
            // headers with one varint each. Read accepts that form as well as the packed form.
            if (light_ids != null)
            {
                var list = light_ids;
                foreach (var item in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            }
            if (new_charater_ids != null)
            {
                var list = new_charater_ids;
                foreach (var item in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            }
            // An empty rewards list writes nothing for field 3, and each reward becomes a
            // length-prefixed ActivityItemList.
            if (rewards != null)
            {
                var list = rewards;
                foreach (var item in list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    var sub = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(sub, writer);
                }
            }
        }

    }
}
