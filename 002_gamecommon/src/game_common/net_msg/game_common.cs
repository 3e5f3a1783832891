/*
 * Reads and writes a group of protobuf messages by hand and provides helper classes that copy or
 * merge message contents. Each Read loops over field headers until the message or the enclosing
 * sub-item ends. Known field numbers go into typed public fields. Any other field number is handed
 * to LuaProtoUtility, together with the message id and a Lua table kept per instance in extend.
 * Each Write emits only fields that differ from their initial value, and writes a repeated message
 * field as one length-delimited sub-item per element. Helper Copy methods overwrite every field
 * and rebuild lists from fresh element copies; Merge methods overwrite scalars only when the
 * source is non-zero.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace game_common.net_msg
{
    /// <summary>
    /// Holds an int at field 1, a repeated NoticePlayer sub-message at field 2 and an int at field
    /// 3. The id set in the constructor is also what the Lua helpers receive whenever an unknown
    /// field is stored.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"NoticeEnterResponse")]
    [Serializable]
    public class NoticeEnterResponse : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Receives every field whose number Read does not recognise. It stays null when all fields
        /// read were known, and each Read resets it to null first.
        /// </summary>
        public XLua.LuaTable extend;
        public NoticeEnterResponse()
        {
            // Each message class fixes its own id in its constructor; the same value is passed as
            // MsgId to LuaProtoUtility by the default branch of Read.
            MsgId = 1011052858u;
        }
        /// <summary>
        /// Consumes headers until ReadFieldHeader returns 0, which marks the end of the message or
        /// of the sub-item the reader is limited to. Only extend is reset here, so a field absent
        /// from the input keeps whatever value this instance already held.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            // Dropping the previous table keeps unknown fields of an earlier message out of this
            // one when the same instance is read again.
            extend = null;
            // ReadFieldHeader also sets reader.FieldNumber and the wire type that the typed Read
            // calls in the switch depend on.
            while (reader.ReadFieldHeader() > 0)
            {
                switch (reader.FieldNumber)
                {
                    case 1:
                        // Field 1 is a varint; for example the bytes 0x08 0x05 (tag for field 1,
                        // wire type 0, then value 5) set dungeonid to 5.
                        dungeonid = reader.ReadInt32();
                        break;
                    case 2:
                        {
                            // The number is kept so the loop below goes on consuming entries only
                            // while the next header repeats the same field.
                            int fieldOrgId = reader.FieldNumber;
                            // The list is started afresh each time a run of field-2 entries
                            // begins, so entries left from an earlier Read on this instance are
                            // dropped.
                            this.playerlist.Clear();
                            // TryReadFieldHeader consumes the next header only when it carries the
                            // same field number; otherwise the header is left for the outer while
                            // loop. Three consecutive field-2 entries therefore become three list
                            // items in one pass through this case.
                            do
                            {
                                // StartSubItem reads the element's length prefix and limits the
                                // reader to it, so the nested Read stops at the element boundary
                                // instead of running on into this message's later fields.
                                var sub_token = ProtoReader.StartSubItem(reader);
                                var tmp = new NoticePlayer();
                                tmp.Read(reader);
                                playerlist.Add(tmp);
                                // EndSubItem has to follow the nested Read to restore the outer
                                // limit; without it the reader would stay bounded by the finished
                                // element.
                                ProtoReader.EndSubItem(sub_token, reader);
                            } while (reader.TryReadFieldHeader(fieldOrgId));
                        }
                        break;
                    case 3:
                        isinit = reader.ReadInt32();
                        break;
                    default:
                        {
                            // Unknown field numbers are not skipped; the Lua environment is
                            // fetched only in this branch, so a message containing only known
                            // fields never touches it.
                            XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                // The table is created on the first unknown field and reused for
                                // any later ones in the same Read.
                                extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                            }
                            // The field number and message id go along with the reader, so the
                            // value is read from the current position and stored in extend.
                            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, reader.FieldNumber);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Fields are written in field-number order and only when non-default, so a freshly
        /// constructed instance writes no bytes at all.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            // A zero is left out; a reader then sees the field as absent and keeps its current
            // value, so a 0 arrives as 0 only in an instance that already holds 0.
            if (this.dungeonid != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                // Under a Variant header a negative int is written sign-extended to ten bytes, so
                // -1 takes eleven bytes including the tag.
                ProtoWriter.WriteInt32(this.dungeonid, writer);
            }
            // The null check lets a list that was set to null serialise as no entries; Read itself
            // only clears and adds, so it never leaves the list null.
            if (playerlist != null)
            {
                foreach (var tmp in playerlist)
                {
                    // Each element gets its own header (field 2, wire type 2, tag byte 0x12); the
                    // entries are not packed into one block.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    // StartSubItem reserves room for the length prefix and EndSubItem fills it in
                    // once the element's own Write has produced its bytes.
                    var sub_token = ProtoWriter.StartSubItem(tmp, writer);
                    tmp.Write(writer);
                    ProtoWriter.EndSubItem(sub_token, writer);
                }
            }
            if (this.isinit != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.isinit, writer);
            }
        }

        #region 字段
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"dungeonid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dungeonid = default(int);
        /// <summary>
        /// The list exists from construction, which Read relies on when it calls Clear and Add
        /// without a null check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"playerlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<NoticePlayer> playerlist = new List<NoticePlayer>();
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"isinit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isinit = default(int);
        #endregion
    }

    /// <summary>
    /// Seven scalar fields numbered 1 to 7: an unsigned int, a string and five ints. Also used as
    /// the element type of TeamPveResultResponse.playerlist.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"TeamPvePlayerData")]
    [Serializable]
    public class TeamPvePlayerData : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public TeamPvePlayerData()
        {
            MsgId = 2993458474u;
        }
        public override void Read(ProtoReader reader)
        {
            extend = null;
            // A TeamPvePlayerData read as a list element runs this loop inside its parent's
            // sub-item, and the loop ends when that sub-item's limit is reached.
            while (reader.ReadFieldHeader() > 0)
            {
                switch (reader.FieldNumber)
                {
                    case 1:
                        // Field 1 is read as unsigned, so a value such as 3000000000 above
                        // int.MaxValue comes back intact.
                        playerid = reader.ReadUInt32();
                        break;
                    case 2:
                        // The length-delimited bytes are decoded as UTF-8 and replace the whole
                        // previous string.
                        name = reader.ReadString();
                        break;
                    case 3:
                        modelid = reader.ReadInt32();
                        break;
                    case 4:
                        level = reader.ReadInt32();
                        break;
                    case 5:
                        career = reader.ReadInt32();
                        break;
                    case 6:
                        hurtcout = reader.ReadInt32();
                        break;
                    case 7:
                        hurttype = reader.ReadInt32();
                        break;
                    default:
                        {
                            XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, reader.FieldNumber);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Same rule as the other Write methods: a field equal to its initial value is not written,
        /// so initialisers and skip checks must change together.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.playerid != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.playerid, writer);
            }
            // A zero-length name is treated like the zero ints and left out, matching the value
            // the field is initialised with.
            if (this.name != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(this.name, writer);
            }
            if (this.modelid != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.modelid, writer);
            }
            if (this.level != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.level, writer);
            }
            if (this.career != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.career, writer);
            }
            if (this.hurtcout != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.hurtcout, writer);
            }
            if (this.hurttype != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.hurttype, writer);
            }
        }

        #region 字段
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid = default(uint);
        /// <summary>
        /// The empty initial value here is what the check in Write and the test in
        /// TeamPvePlayerDataHelper.Merge both compare against.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"modelid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int modelid = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int career = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"hurtcout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hurtcout = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"hurttype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hurttype = default(int);
        #endregion
    }

    /// <summary>
    /// Same layout as NoticeEnterResponse: an int at field 1, repeated TeamPvePlayerData
    /// sub-messages at field 2 and an int at field 3.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"TeamPveResultResponse")]
    [Serializable]
    public class TeamPveResultResponse : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public TeamPveResultResponse()
        {
            MsgId = 4262772631u;
        }
        public override void Read(ProtoReader reader)
        {
            extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                switch (reader.FieldNumber)
                {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    case 2:
                        {
                            int fieldOrgId = reader.FieldNumber;
                            // As in NoticeEnterResponse, each run of field 2 starts from an empty
                            // list.
                            this.playerlist.Clear();
                            do
                            {
                                var sub_token = ProtoReader.StartSubItem(reader);
                                // A fresh instance per element means list items never share fields
                                // or extend tables.
                                var tmp = new TeamPvePlayerData();
                                tmp.Read(reader);
                                playerlist.Add(tmp);
                                ProtoReader.EndSubItem(sub_token, reader);
                            } while (reader.TryReadFieldHeader(fieldOrgId));
                        }
                        break;
                    case 3:
                        dungeon_id = reader.ReadInt32();
                        break;
                    default:
                        {
                            XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, reader.FieldNumber);
                        }
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // With result 0, no players and dungeon_id 0, this message serialises to zero bytes.
            if (this.result != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.result, writer);
            }
            if (playerlist != null)
            {
                foreach (var tmp in playerlist)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    var sub_token = ProtoWriter.StartSubItem(tmp, writer);
                    tmp.Write(writer);
                    ProtoWriter.EndSubItem(sub_token, writer);
                }
            }
            if (this.dungeon_id != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.dungeon_id, writer);
            }
        }

        #region 字段
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result = default(int);
        [global::ProtoBuf.ProtoMember(2, Name = @"playerlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<TeamPvePlayerData> playerlist = new List<TeamPvePlayerData>();
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dungeon_id = default(int);
        #endregion
    }

    /// <summary>
    /// Pairs an int at field 1 with a double at field 2 carried as a fixed 64-bit value rather than
    /// a varint.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"PveAwardItemData")]
    [Serializable]
    public class PveAwardItemData : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public PveAwardItemData()
        {
            MsgId = 1138436569u;
        }
        public override void Read(ProtoReader reader)
        {
            extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                switch (reader.FieldNumber)
                {
                    case 1:
                        itemid = reader.ReadInt32();
                        break;
                    case 2:
                        // ReadDouble takes the next eight bytes, as written by the Fixed64 header
                        // in Write.
                        num = reader.ReadDouble();
                        break;
                    default:
                        {
                            XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, reader.FieldNumber);
                        }
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            if (this.itemid != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.itemid, writer);
            }
            // Comparing a double with 0 also skips -0.0, which a fresh reader then holds as +0.0;
            // NaN compares unequal to 0 and is written.
            if (this.num != 0)
            {
                // The tag for field 2 with wire type Fixed64 is the byte 0x11, followed by eight
                // bytes of the double.
                ProtoWriter.WriteFieldHeader(2, WireType.Fixed64, writer);
                ProtoWriter.WriteDouble(this.num, writer);
            }
        }

        #region 字段
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int itemid = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double num = default(double);
        #endregion
    }

    /// <summary>
    /// Carries only a repeated PveAwardItemData list at field 1; with an empty list Write emits
    /// nothing.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"TeamPvePlayerAwardResponse")]
    [Serializable]
    public class TeamPvePlayerAwardResponse : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public TeamPvePlayerAwardResponse()
        {
            MsgId = 1819203446u;
        }
        public override void Read(ProtoReader reader)
        {
            extend = null;
            // Field 1 is the only known number here; any other number lands in extend.
            while (reader.ReadFieldHeader() > 0)
            {
                switch (reader.FieldNumber)
                {
                    case 1:
                        {
                            int fieldOrgId = reader.FieldNumber;
                            // Each run of field-1 entries replaces the list contents.
                            this.itemlist.Clear();
                            do
                            {
                                var sub_token = ProtoReader.StartSubItem(reader);
                                var tmp = new PveAwardItemData();
                                tmp.Read(reader);
                                itemlist.Add(tmp);
                                ProtoReader.EndSubItem(sub_token, reader);
                            } while (reader.TryReadFieldHeader(fieldOrgId));
                        }
                        break;
                    default:
                        {
                            XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, reader.FieldNumber);
                        }
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            if (itemlist != null)
            {
                foreach (var tmp in itemlist)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    var sub_token = ProtoWriter.StartSubItem(tmp, writer);
                    tmp.Write(writer);
                    ProtoWriter.EndSubItem(sub_token, writer);
                }
            }
        }

        #region 字段
        [global::ProtoBuf.ProtoMember(1, Name = @"itemlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PveAwardItemData> itemlist = new List<PveAwardItemData>();
        #endregion
    }

    /// <summary>
    /// Two floats at fields 1 and 2, each sent as four fixed bytes instead of a varint.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"MoveToPos")]
    [Serializable]
    public class MoveToPos : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MoveToPos()
        {
            MsgId = 2477745952u;
        }
        public override void Read(ProtoReader reader)
        {
            extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                switch (reader.FieldNumber)
                {
                    case 1:
                        // Field 1 arrives with tag byte 0x0D (field 1, wire type 5) followed by
                        // the float's four bytes.
                        x = reader.ReadSingle();
                        break;
                    case 2:
                        y = reader.ReadSingle();
                        break;
                    default:
                        {
                            XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, reader.FieldNumber);
                        }
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // A coordinate of exactly 0 is not written; a reader using a fresh instance gets 0
            // anyway, while one reused from an earlier Read keeps the old coordinate.
            if (this.x != 0)
            {
                // Fixed32 is required for ReadSingle on the other side; a varint header here would
                // not match what Read expects.
                ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(this.x, writer);
            }
            if (this.y != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(this.y, writer);
            }
        }

        #region 字段
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float x = default(float);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float y = default(float);
        #endregion
    }

    /// <summary>
    /// Seven scalar fields: six ints and one double at field 4, which alone uses the Fixed64 wire
    /// type.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"MsgResponseExpPveDungeonInfo")]
    [Serializable]
    public class MsgResponseExpPveDungeonInfo : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgResponseExpPveDungeonInfo()
        {
            MsgId = 1349259882u;
        }
        public override void Read(ProtoReader reader)
        {
            extend = null;
            // The cases follow field numbers 1 to 7 in order, mirroring the order Write emits
            // them.
            while (reader.ReadFieldHeader() > 0)
            {
                switch (reader.FieldNumber)
                {
                    case 1:
                        wave_num = reader.ReadInt32();
                        break;
                    case 2:
                        all_wave_num = reader.ReadInt32();
                        break;
                    case 3:
                        all_kill_num = reader.ReadInt32();
                        break;
                    case 4:
                        // Field 4 carries eight raw bytes, so any double value, including
                        // fractions, survives unchanged.
                        exp_sum = reader.ReadDouble();
                        break;
                    case 5:
                        sliver_num = reader.ReadInt32();
                        break;
                    case 6:
                        yuanbao_num = reader.ReadInt32();
                        break;
                    case 7:
                        end_time = reader.ReadInt32();
                        break;
                    default:
                        {
                            XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, reader.FieldNumber);
                        }
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            if (this.wave_num != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.wave_num, writer);
            }
            if (this.all_wave_num != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.all_wave_num, writer);
            }
            if (this.all_kill_num != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.all_kill_num, writer);
            }
            if (this.exp_sum != 0)
            {
                // Tag byte 0x21 (field 4, wire type 1) precedes the eight-byte double.
                ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, writer);
                ProtoWriter.WriteDouble(this.exp_sum, writer);
            }
            if (this.sliver_num != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.sliver_num, writer);
            }
            if (this.yuanbao_num != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.yuanbao_num, writer);
            }
            if (this.end_time != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.end_time, writer);
            }
        }

        #region 字段
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"wave_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int wave_num = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"all_wave_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int all_wave_num = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"all_kill_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int all_kill_num = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"exp_sum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double exp_sum = default(double);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"sliver_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sliver_num = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"yuanbao_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int yuanbao_num = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int end_time = default(int);
        #endregion
    }

    /// <summary>
    /// Carries a single int at field 1; an inspire_type of 0 gives an empty body.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"MsgRequestAddExpPveDungeonInspire")]
    [Serializable]
    public class MsgRequestAddExpPveDungeonInspire : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgRequestAddExpPveDungeonInspire()
        {
            MsgId = 3839817619u;
        }
        public override void Read(ProtoReader reader)
        {
            extend = null;
            // Field 1 is the only known number; anything else goes to extend.
            while (reader.ReadFieldHeader() > 0)
            {
                switch (reader.FieldNumber)
                {
                    case 1:
                        inspire_type = reader.ReadInt32();
                        break;
                    default:
                        {
                            XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, reader.FieldNumber);
                        }
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            if (this.inspire_type != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.inspire_type, writer);
            }
        }

        #region 字段
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"inspire_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int inspire_type = default(int);
        #endregion
    }

    /// <summary>
    /// Same fields and encoding as MsgRequestAddExpPveDungeonInspire; the two classes differ only
    /// in the id their constructors set.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"MsgRequestAddExpPveDungeonInspireAuto")]
    [Serializable]
    public class MsgRequestAddExpPveDungeonInspireAuto : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgRequestAddExpPveDungeonInspireAuto()
        {
            MsgId = 1630170923u;
        }
        public override void Read(ProtoReader reader)
        {
            extend = null;
            // Identical loop to the one above; a change to field numbering here needs the matching
            // change in Write.
            while (reader.ReadFieldHeader() > 0)
            {
                switch (reader.FieldNumber)
                {
                    case 1:
                        inspire_type = reader.ReadInt32();
                        break;
                    default:
                        {
                            XLua.LuaEnv env = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, reader.FieldNumber);
                        }
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            if (this.inspire_type != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.inspire_type, writer);
            }
        }

        #region 字段
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"inspire_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int inspire_type = default(int);
        #endregion
    }

    /// <summary>
    /// A message with no fields: Write adds no bytes and Read consumes nothing from the reader.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"MsgRequestExpPveDungeonInfo")]
    [Serializable]
    public class MsgRequestExpPveDungeonInfo : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgRequestExpPveDungeonInfo()
        {
            MsgId = 2690044911u;
        }
        /// <summary>
        /// Unlike the other classes, no header loop runs here, so extend is never reset or filled.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
        }

        public override void Write(ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// Copy always overwrites; Merge overwrites only for a non-zero source, so Merge can never set
    /// dungeonid back to 0.
    /// </summary>
    public class LeaderEnterDungeonRequestHelper
    {
        public static void Copy(LeaderEnterDungeonRequest dest, LeaderEnterDungeonRequest src)
        {
            dest.dungeonid = src.dungeonid;
        }
        public static void Merge(LeaderEnterDungeonRequest dest, LeaderEnterDungeonRequest src)
        {
            if (src.dungeonid != 0)
            {
                dest.dungeonid = src.dungeonid;
            }
        }
    }

    /// <summary>
    /// For example, with dest.isagree 1 and src.isagree 0, Copy leaves dest at 0 while Merge keeps
    /// 1.
    /// </summary>
    public class EnterDungeonRequestHelper
    {
        public static void Copy(EnterDungeonRequest dest, EnterDungeonRequest src)
        {
            dest.isagree = src.isagree;
        }
        public static void Merge(EnterDungeonRequest dest, EnterDungeonRequest src)
        {
            if (src.isagree != 0)
            {
                dest.isagree = src.isagree;
            }
        }
    }

    /// <summary>
    /// Used by the NoticeEnterResponse helpers to copy each list element field by field; Merge
    /// treats a zero playerid or state as absent.
    /// </summary>
    public class NoticePlayerHelper
    {
        public static void Copy(NoticePlayer dest, NoticePlayer src)
        {
            dest.playerid = src.playerid;
            dest.state = src.state;
        }
        public static void Merge(NoticePlayer dest, NoticePlayer src)
        {
            if (src.playerid != 0)
            {
                dest.playerid = src.playerid;
            }
            if (src.state != 0)
            {
                dest.state = src.state;
            }
        }
    }

    /// <summary>
    /// Keeps NoticeEnterResponse instances in step without sharing NoticePlayer objects between
    /// them.
    /// </summary>
    public class NoticeEnterResponseHelper
    {
        /// <summary>
        /// New NoticePlayer instances are built for dest rather than adding src's objects, so later
        /// edits to an element in one list do not reach the other.
        /// </summary>
        public static void Copy(NoticeEnterResponse dest, NoticeEnterResponse src)
        {
            dest.dungeonid = src.dungeonid;
            // Clearing first makes dest's list match src's exactly; without it src's entries would
            // be appended after dest's old ones.
            dest.playerlist.Clear();
            foreach (var tmp in src.playerlist)
            {
                var d = new NoticePlayer();
                NoticePlayerHelper.Copy(d, tmp);
                dest.playerlist.Add(d);
            }
            dest.isinit = src.isinit;
        }
        /// <summary>
        /// Scalars follow the non-zero rule, but the list is replaced outright: if dest holds two
        /// players and src holds none, dest ends with none.
        /// </summary>
        public static void Merge(NoticeEnterResponse dest, NoticeEnterResponse src)
        {
            if (src.dungeonid != 0)
            {
                dest.dungeonid = src.dungeonid;
            }
            dest.playerlist.Clear();
            foreach (var tmp in src.playerlist)
            {
                var d = new NoticePlayer();
                // Elements are copied with Copy, not Merge, so each new element takes every field
                // from src, zeros included.
                NoticePlayerHelper.Copy(d, tmp);
                dest.playerlist.Add(d);
            }
            if (src.isinit != 0)
            {
                dest.isinit = src.isinit;
            }
        }
    }

    /// <summary>
    /// Copy makes dest equal to src field by field; Merge applies only the fields src sets to
    /// non-default values.
    /// </summary>
    public class TeamPvePlayerDataHelper
    {
        public static void Copy(TeamPvePlayerData dest, TeamPvePlayerData src)
        {
            dest.playerid = src.playerid;
            // The string reference is shared, which is harmless because strings are immutable.
            dest.name = src.name;
            dest.modelid = src.modelid;
            dest.level = src.level;
            dest.career = src.career;
            dest.hurtcout = src.hurtcout;
            dest.hurttype = src.hurttype;
        }
        /// <summary>
        /// Example: dest.level 10 and src.level 0 leaves 10; src.level 12 gives 12. A zero-length
        /// src.name leaves dest.name unchanged.
        /// </summary>
        public static void Merge(TeamPvePlayerData dest, TeamPvePlayerData src)
        {
            if (src.playerid != 0)
            {
                dest.playerid = src.playerid;
            }
            if (src.name != "")
            {
                dest.name = src.name;
            }
            if (src.modelid != 0)
            {
                dest.modelid = src.modelid;
            }
            if (src.level != 0)
            {
                dest.level = src.level;
            }
            if (src.career != 0)
            {
                dest.career = src.career;
            }
            if (src.hurtcout != 0)
            {
                dest.hurtcout = src.hurtcout;
            }
            if (src.hurttype != 0)
            {
                dest.hurttype = src.hurttype;
            }
        }
    }

    /// <summary>
    /// Copies the whole TeamPveResultResponse, rebuilding playerlist from fresh TeamPvePlayerData
    /// copies.
    /// </summary>
    public class TeamPveResultResponseHelper
    {
        public static void Copy(TeamPveResultResponse dest, TeamPveResultResponse src)
        {
            dest.result = src.result;
            dest.playerlist.Clear();
            foreach (var tmp in src.playerlist)
            {
                var d = new TeamPvePlayerData();
                TeamPvePlayerDataHelper.Copy(d, tmp);
                dest.playerlist.Add(d);
            }
            dest.dungeon_id = src.dungeon_id;
        }
        /// <summary>
        /// result and dungeon_id are merged by the non-zero rule, while playerlist is always
        /// rebuilt from src, even when src's list is empty.
        /// </summary>
        public static void Merge(TeamPveResultResponse dest, TeamPveResultResponse src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
            dest.playerlist.Clear();
            foreach (var tmp in src.playerlist)
            {
                var d = new TeamPvePlayerData();
                TeamPvePlayerDataHelper.Copy(d, tmp);
                dest.playerlist.Add(d);
            }
            if (src.dungeon_id != 0)
            {
                dest.dungeon_id = src.dungeon_id;
            }
        }
    }

    /// <summary>
    /// Merge uses the same != 0 test as Write, so a num of -0.0 is ignored like 0 while NaN
    /// overwrites dest.
    /// </summary>
    public class PveAwardItemDataHelper
    {
        public static void Copy(PveAwardItemData dest, PveAwardItemData src)
        {
            dest.itemid = src.itemid;
            dest.num = src.num;
        }
        public static void Merge(PveAwardItemData dest, PveAwardItemData src)
        {
            if (src.itemid != 0)
            {
                dest.itemid = src.itemid;
            }
            if (src.num != 0)
            {
                dest.num = src.num;
            }
        }
    }

    /// <summary>
    /// Because this message has no scalar fields, Copy and Merge behave the same: both rebuild
    /// dest.itemlist from copies of src's items.
    /// </summary>
    public class TeamPvePlayerAwardResponseHelper
    {
        public static void Copy(TeamPvePlayerAwardResponse dest, TeamPvePlayerAwardResponse src)
        {
            // Without this Clear, repeated Copy calls into the same dest would keep adding the
            // same items again.
            dest.itemlist.Clear();
            foreach (var tmp in src.itemlist)
            {
                var d = new PveAwardItemData();
                PveAwardItemDataHelper.Copy(d, tmp);
                dest.itemlist.Add(d);
            }
        }
        public static void Merge(TeamPvePlayerAwardResponse dest, TeamPvePlayerAwardResponse src)
        {
            dest.itemlist.Clear();
            foreach (var tmp in src.itemlist)
            {
                var d = new PveAwardItemData();
                PveAwardItemDataHelper.Copy(d, tmp);
                dest.itemlist.Add(d);
            }
        }
    }
}
