using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
	/* message MentorData { repeated MentorMasterData master_list = 2;
repeated MentorDiscipleData disciple_list = 3;
optional uint32 add_disciple_cd = 4;
optional uint32 add_master_cd = 5;
optional string bill_board = 6;
optional int32 post_card_times = 7;
optional int32 last_post_cart_time = 8;
optional string pic_url = 9;
optional uint32 total_score = 10;	// 总收获值
optional uint32 history_total_master_num = 11;	// 历史总共多少个师父,用于计算师父奖励
optional uint32 history_total_disciple_num = 12;	// 历史总共多少个徒弟 }; */
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MentorData")]
    public class MentorData : Msg
    {

        /// <summary>
        /// Lua table of fields with numbers outside 1 through 14 from the last Read; null when
        /// there were none. Write does not output it.
        /// </summary>
        public LuaTable extend;

        /// <summary>
        /// Field 1, a signed int32 varint. Like every scalar here, Write omits it when it is zero,
        /// so zero and absent read back the same way.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(0), global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int player_id;


        /// <summary>
        /// Field 2, a repeated sub-message read and written by MentorMasterData itself. Starts as
        /// an empty list and not null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"master_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MentorMasterData> master_list = new global::System.Collections.Generic.List<MentorMasterData>();



        /// <summary>
        /// Field 3, handled exactly like master_list but with MentorDiscipleData elements.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"disciple_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MentorDiscipleData> disciple_list = new global::System.Collections.Generic.List<MentorDiscipleData>();

        /// <summary>
        /// Fields 4 and 5 are stored as C# ints and read and written with ReadInt32 and WriteInt32
        /// as varints.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(0), global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"add_disciple_cd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int add_disciple_cd;

        [global::System.ComponentModel.DefaultValue(0), global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"add_master_cd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int add_master_cd;

        /// <summary>
        /// Field 6. An empty string is the default and is never written, so reading back yields an
        /// empty string again.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(""), global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"bill_board", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string bill_board = "";

        /// <summary>
        /// Fields 7 and 8 are plain int32 varints, handled like the other counters.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(0), global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"post_card_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int post_card_times;

        [global::System.ComponentModel.DefaultValue(0), global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"last_post_cart_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int last_post_cart_time;

        /// <summary>
        /// Field 9, a length-prefixed string handled like bill_board.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(""), global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"pic_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string pic_url = "";

        /// <summary>
        /// Fields 10 through 12 are int32 varints stored as C# ints.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(0), global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"total_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int total_score;

        [global::System.ComponentModel.DefaultValue(0), global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"history_total_master_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int history_total_master_num;

        [global::System.ComponentModel.DefaultValue(0), global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"history_total_disciple_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int history_total_disciple_num;

        /// <summary>
        /// Fields 13 and 14 follow the same int32 varint pattern as the other counters.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(0), global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"pic_verify_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pic_verify_state;

        [global::System.ComponentModel.DefaultValue(0), global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"hist_gardener_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hist_gardener_point;


        public MentorData()
        {
            // Fixed per-type identifier on the inherited MsgId; it is passed to LuaProtoUtility
            // with every unknown field.
            this.MsgId = (uint)1157290446;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Reset so that unknown fields from an earlier read on this instance are dropped.
            // Known scalar fields are not reset, so values absent from the new input carry over.
            this.extend = null;
            int num;
            // ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item,
            // which ends the loop.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                int tag;
                ProtoBuf.SubItemToken token;
                MentorMasterData child;
                ProtoBuf.SubItemToken token2;
                MentorDiscipleData child2;
                LuaEnv luaenv;
                switch (num)
                {
                    case 1:
                        this.player_id = reader.ReadInt32();
                        break;
                    case 2:
                        {
                            // Remembers the current field number so that TryReadFieldHeader keeps
                            // reading only field-2 entries.
                            tag = reader.FieldNumber;
                            // Clearing runs each time a field-2 run starts. Example: a stream
                            // ordered 2, 2, 4, 2 leaves master_list with one element, because the
                            // third entry starts a new run and clears the first two.
                            this.master_list.Clear();
                            do
                            {
                                // The sub-item bounds the reader to the child's length prefix, so
                                // the child's Read loop ends at its own last byte rather than
                                // reading on into this message's fields.
                                token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                child = new MentorMasterData();
                                child.Read(reader);
                                this.master_list.Add(child);
                                // EndSubItem checks that the child consumed its bytes and restores
                                // the outer reading limit; it must pair with the StartSubItem
                                // above.
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            }
                            while (reader.TryReadFieldHeader(tag));

                            break;
                        }
                    case 3:
                        {
                            tag = reader.FieldNumber;
                            // Same replace-on-each-run behaviour as master_list, applied to field
                            // 3.
                            this.disciple_list.Clear();
                            do
                            {
                                // Each disciple entry is framed and read exactly like a master
                                // entry, just with its own token and element type.
                                token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                child2 = new MentorDiscipleData();
                                child2.Read(reader);
                                this.disciple_list.Add(child2);
                                ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                            }
                            while (reader.TryReadFieldHeader(tag));

                            break;
                        }
                    case 4:
                        // Numeric fields are read as signed int32 varints. If a field number
                        // occurs more than once, the last value read wins.
                        this.add_disciple_cd = reader.ReadInt32();
                        break;
                    case 5:
                        this.add_master_cd = reader.ReadInt32();
                        break;
                    case 6:
                        // Strings are read from a length-prefixed field; pic_url in case 9 is read
                        // the same way.
                        this.bill_board = reader.ReadString();
                        break;
                    case 7:
                        this.post_card_times = reader.ReadInt32();
                        break;
                    case 8:
                        this.last_post_cart_time = reader.ReadInt32();
                        break;
                    case 9:
                        this.pic_url = reader.ReadString();
                        break;
                    case 10:
                        this.total_score = reader.ReadInt32();
                        break;
                    case 11:
                        this.history_total_master_num = reader.ReadInt32();
                        break;
                    case 12:
                        this.history_total_disciple_num = reader.ReadInt32();
                        break;
                    case 13:
                        this.pic_verify_state = reader.ReadInt32();
                        break;
                    case 14:
                        this.hist_gardener_point = reader.ReadInt32();
                        break;
                    // Any other field number goes to the Lua helper, which reads the value and
                    // stores it in extend. The table is created on the first such field only.
                    default:
                        luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, num);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Separate token variables for the two list loops; each is set by StartSubItem and
            // consumed by the matching EndSubItem.
            ProtoBuf.SubItemToken token;
            ProtoBuf.SubItemToken token2;
            // Fields are written in ascending field-number order, matching the cases in Read.
            if (this.player_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.player_id, writer);
            }
            // The null check only guards against a caller assigning null; an empty list writes
            // nothing.
            if (this.master_list != null)
            {
                using (List<MentorMasterData>.Enumerator enumerator = this.master_list.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        MentorMasterData current = enumerator.Current;
                        // Each element is written with its own field-2 header of wire type String,
                        // never as one combined block.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                        // StartSubItem and EndSubItem frame the child's output with its byte
                        // length, which is the prefix that StartSubItem in Read consumes.
                        token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                        current.Write(writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            // Disciples are written as field 3, after all masters, using the same per-element
            // framing.
            if (this.disciple_list != null)
            {
                using (List<MentorDiscipleData>.Enumerator enumerator2 = this.disciple_list.GetEnumerator())
                {
                    while (enumerator2.MoveNext())
                    {
                        MentorDiscipleData current2 = enumerator2.Current;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                        token2 = ProtoBuf.ProtoWriter.StartSubItem(current2, writer);
                        current2.Write(writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
                    }
                }
            }
            // Scalars are emitted only when non-zero. Example: add_disciple_cd 0 and add_master_cd
            // 30 produce only a field-5 varint holding 30.
            if (this.add_disciple_cd != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.add_disciple_cd, writer);
            }
            if (this.add_master_cd != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.add_master_cd, writer);
            }
            // Strings use wire type String with a length prefix; an empty bill_board produces no
            // bytes.
            if (this.bill_board != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.bill_board, writer);
            }
            if (this.post_card_times != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.post_card_times, writer);
            }
            if (this.last_post_cart_time != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.last_post_cart_time, writer);
            }
            // pic_url is written as field 9 and, like bill_board, skipped when it is empty.
            if (this.pic_url != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.pic_url, writer);
            }
            if (this.total_score != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.total_score, writer);
            }
            if (this.history_total_master_num != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.history_total_master_num, writer);
            }
            if (this.history_total_disciple_num != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.history_total_disciple_num, writer);
            }
            // The last two fields, 13 and 14, are written the same way as the other counters.
            if (this.pic_verify_state != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.pic_verify_state, writer);
            }
            if (this.hist_gardener_point != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.hist_gardener_point, writer);
            }
        }
    }
}
