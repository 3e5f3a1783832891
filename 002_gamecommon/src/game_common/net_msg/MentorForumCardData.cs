using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
	/* message MentorForumCardData {
	optional uint32 player_id = 1;
optional string player_name = 2;		// 玩家的名称
optional string content = 3;			// 描述
optional int32 career = 4;				// 职业
optional string pic_url = 5; 			// 头像url
optional int32 muster_num = 6;			// 花名册数量
optional int32 post_time = 7;			// 发布时间
optional int32 level = 8; 				// 等级
optional int32 type = 9;
optional int32 card_type = 10;
optional string uid = 11;				// 玩家在平台上的唯一id
optional int32 model_id = 12;			// 模型id
repeated uint32 muster_player_id_list = 13;
optional int32 is_online = 14;			//是否在线
 }; */
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MentorForumCardData")]
    public class MentorForumCardData : Msg
    {

        /// <summary>
        /// Lua table of fields whose numbers fall outside 1 through 14 from the last Read; null if
        /// there were none, and never emitted by Write.
        /// </summary>
        public LuaTable extend;

        /// <summary>
        /// Field 1, read with ReadUInt32 and written with WriteUInt32 as an unsigned varint.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(uint)), global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint player_id;

        /// <summary>
        /// String fields (2, 3, 5 and 11) start empty, and Write skips them while they stay empty.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(""), global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string player_name = "";

        [global::System.ComponentModel.DefaultValue(""), global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string content = "";

        /// <summary>
        /// The int fields (4, 6 to 10, 12 and 14) are signed int32 varints, and Write omits them
        /// while they are zero.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(0), global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int career;

        [global::System.ComponentModel.DefaultValue(""), global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"pic_url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string pic_url = "";

        [global::System.ComponentModel.DefaultValue(0), global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"muster_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int muster_num;

        [global::System.ComponentModel.DefaultValue(0), global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"post_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int post_time;

        [global::System.ComponentModel.DefaultValue(0), global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level;

        [global::System.ComponentModel.DefaultValue(0), global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type;

        [global::System.ComponentModel.DefaultValue(0), global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"card_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int card_type;

        [global::System.ComponentModel.DefaultValue(""), global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string uid = "";

        [global::System.ComponentModel.DefaultValue(0), global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int model_id;

        /// <summary>
        /// Field 13 holds unsigned ids and starts as an empty list. Read appends to it without
        /// clearing, so reading into an instance that already has ids adds the new ones after them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, Name = @"muster_player_id_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> muster_player_id_list = new global::System.Collections.Generic.List<uint>();


        [global::System.ComponentModel.DefaultValue(0), global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"is_online", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int is_online;

        public MentorForumCardData()
        {
            // Fixed per-type identifier on the inherited MsgId, passed to LuaProtoUtility with
            // every unknown field.
            this.MsgId = (uint)3039173504;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            int num;
            // Reset so that unknown fields from an earlier read do not remain; scalars absent from
            // the new input keep their old values.
            this.extend = null;
            // ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item,
            // which is what stops the loop when this card is read inside a list message.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                // Holds the field number for the unpacked id loop in case 13.
                int num3;

                LuaEnv luaEnv;
                switch (num)
                {
                    case 1:
                        // Unsigned read to match the uint field; the signed fields below use
                        // ReadInt32 instead.
                        this.player_id = reader.ReadUInt32();
                        break;
                    case 2:
                        this.player_name = reader.ReadString();
                        break;
                    case 3:
                        this.content = reader.ReadString();
                        break;
                    case 4:
                        this.career = reader.ReadInt32();
                        break;
                    case 5:
                        this.pic_url = reader.ReadString();
                        break;
                    case 6:
                        this.muster_num = reader.ReadInt32();
                        break;
                    case 7:
                        this.post_time = reader.ReadInt32();
                        break;
                    case 8:
                        this.level = reader.ReadInt32();
                        break;
                    case 9:
                        this.type = reader.ReadInt32();
                        break;
                    case 10:
                        this.card_type = reader.ReadInt32();
                        break;
                    case 11:
                        this.uid = reader.ReadString();
                        break;
                    case 12:
                        this.model_id = reader.ReadInt32();
                        break;
                    case 13:
                        {
                            ProtoBuf.SubItemToken token;
                            // The wire type tells the two encodings apart. Example: ids 3 and 9
                            // sent unpacked arrive as two field-13 varints, while sent packed they
                            // arrive as one field-13 String block containing the varints 3 and 9.
                            if (reader.WireType != ProtoBuf.WireType.String)
                            {
                                // Unpacked form: the field number is remembered so that
                                // TryReadFieldHeader keeps consuming only further field-13
                                // varints.
                                num3 = reader.FieldNumber;
                                do
                                {
                                    // The first value is read under the header the outer loop
                                    // already consumed, and each later value is read after
                                    // TryReadFieldHeader matches the next header.
                                    this.muster_player_id_list.Add(reader.ReadUInt32());
                                }
                                while (reader.TryReadFieldHeader(num3));
                            }
                            else
                            {
                                // Packed form: StartSubItem reads the block length and limits the
                                // reader to it.
                                token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // HasSubValue reports whether bytes remain inside the block, so
                                // the loop reads varints until the block is used up; an empty
                                // block adds nothing.
                                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                                {
                                    this.muster_player_id_list.Add(reader.ReadUInt32());
                                }
                                // Restores the outer reading limit and must pair with the
                                // StartSubItem above.
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            }
                            break;
                        }
                    case 14:
                        this.is_online = reader.ReadInt32();
                        break;
                    // Any other field number goes to the Lua helper, which reads its value into
                    // extend; the table is created on the first such field only.
                    default:
                        luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Fields are written in ascending field-number order; each scalar is written only when
            // it is non-zero or non-empty.
            if (this.player_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.player_id, writer);
            }
            if (this.player_name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.player_name, writer);
            }
            if (this.content != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.content, writer);
            }
            if (this.career != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.career, writer);
            }
            if (this.pic_url != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.pic_url, writer);
            }
            if (this.muster_num != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.muster_num, writer);
            }
            if (this.post_time != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.post_time, writer);
            }
            if (this.level != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.level, writer);
            }
            if (this.type != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.type, writer);
            }
            if (this.card_type != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.card_type, writer);
            }
            if (this.uid != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.uid, writer);
            }
            if (this.model_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.model_id, writer);
            }
            // The null check guards against a caller assigning null; an empty list writes nothing.
            if (this.muster_player_id_list != null)
            {
                List<uint> muster_player_id_list = this.muster_player_id_list;
                // Writes the unpacked form, giving each id its own field-13 varint header.
                // Example: ids 3 and 9 produce two header-and-value pairs, which Read takes
                // through its non-String branch.
                foreach (uint num in muster_player_id_list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
                }
            }
            // is_online is written last as field 14, after the id list, and is skipped when it is
            // zero.
            if (this.is_online != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.is_online, writer);
            }
        }
    }
}
