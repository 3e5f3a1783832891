/*
 * Defines protobuf messages that read and write their own fields through ProtoReader and
 * ProtoWriter, helper classes that copy or merge message fields, and a registrar that pairs
 * message classes with numeric ids in MsgFactory. Each message constructor stamps a fixed MsgId.
 * Read loops over field headers, fills the declared fields and sends unknown field numbers into a
 * Lua table in extend, which it creates on first need. Write emits only fields that differ from
 * their defaults. Repeated fields hold nested messages, and each one is encoded as its own
 * length-delimited sub-item: the parent calls the child's Read or Write between StartSubItem and
 * EndSubItem.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace game_common.net_msg {
    /// <summary>
    /// Carries a limit type and a list of LimitPerData entries. Reading a nested entry delegates to
    /// LimitPerData.Read, and writing one delegates to LimitPerData.Write.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"MsgReponseLimitData")]
    public class MsgReponseLimitData : ProtoBuf.Net.Msg {
        /// <summary>
        /// Holds the values of field numbers this class does not declare, stored through
        /// LuaProtoUtility. It stays null when every field in the input is known. Write never emits
        /// it, so those values are dropped when the message is encoded again.
        /// </summary>
        public XLua.LuaTable extend;
        /// <summary>
        /// Field 1 is encoded as a varint. Write leaves out a value of 0, so a decoded message
        /// cannot tell an explicit 0 from an absent field; both leave limit_type at 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"limit_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int limit_type;
        /// <summary>
        /// Field 2 is repeated. The list starts empty so that Read can call Clear and Add without a
        /// null check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<LimitPerData> datas = new List<LimitPerData>();

        public MsgReponseLimitData() {
            // Every instance carries this fixed id. Read passes it to LuaProtoUtility when it
            // creates or fills the extend table.
            this.MsgId = 1283678312;
        }

        public override void Read(ProtoBuf.ProtoReader reader) {
            // Clearing extend first stops unknown fields from an earlier Read of the same instance
            // from surviving into this decode.
            extend = null;
            while (true) {
                // A header of 0 marks the end of the current message or sub-item and ends the
                // loop. Fields may arrive in any order, and a later value of a scalar field
                // overwrites an earlier one.
                int fieldNumber = reader.ReadFieldHeader();
                if (fieldNumber <= 0)
                    break;
                switch (fieldNumber) {
                    case 1:
                        this.limit_type =reader.ReadInt32();
                        break;
                    case 2:
                        // The field number is kept so that TryReadFieldHeader below consumes only
                        // consecutive field-2 headers. When a different field number follows, the
                        // loop stops and the outer loop handles that field.
                        var mainField = reader.FieldNumber;
                        // Clear runs at the start of every run of field-2 entries. If another
                        // field splits the entries, only the last run remains in the list.
                        this.datas.Clear();
                        do {
                            // StartSubItem limits the reader to this entry's length, so
                            // subobj.Read stops at the entry's end. EndSubItem must follow with
                            // the same token to restore the outer limit before the next header is
                            // read.
                            ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                            game_common.net_msg.LimitPerData subobj = new game_common.net_msg.LimitPerData();
                            subobj.Read(reader);
                            this.datas.Add(subobj);
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        } while (reader.TryReadFieldHeader(mainField));
                        break;
                    default:
                        {
                            // Unknown field numbers go to the Lua side. The table is created only
                            // for the first unknown field in this Read, and each unknown field is
                            // then passed to ReadFieldItem together with the reader and its field
                            // number.
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null) {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                            break;
                        }
                }
            }

        }

        public override void Write(ProtoBuf.ProtoWriter writer) {
            // Fields are written in ascending order. A limit_type of 0 is skipped, so a message
            // with limit_type 0 and no entries encodes to zero bytes.
            if (this.limit_type != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.limit_type, writer);
            }
            // Each entry gets its own field-2 header with wire type String (length-delimited)
            // rather than one packed block, which matches the run-by-run loop in Read. An empty
            // list writes nothing.
            if (this.datas != null) {
                List<game_common.net_msg.LimitPerData> i_datas = this.datas;
                foreach (var item_datas in i_datas) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    // StartSubItem and EndSubItem bracket the entry's body so the writer can
                    // prefix it with its byte length. The two calls must stay paired around
                    // item_datas.Write in this order.
                    ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(item_datas, writer);
                    item_datas.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
                }
            }
        }
    }


    /// <summary>
    /// Copy assigns limit_type unconditionally, but Merge assigns it only when the source value is
    /// non-zero. With dest 5 and src 0, Copy sets dest to 0 and Merge keeps 5.
    /// </summary>
    public class MsgRequestLimitDataHelper {
        public static void Copy(MsgRequestLimitData dest, MsgRequestLimitData src) {
            dest.limit_type = src.limit_type;
        }
        public static void Merge(MsgRequestLimitData dest, MsgRequestLimitData src) {
            if (src.limit_type != default(int)) {
                dest.limit_type = src.limit_type;
            }
        }
    }

    /// <summary>
    /// Follows the same scalar rule as the request helper. Copy and Merge handle the datas list in
    /// exactly the same way.
    /// </summary>
    public class MsgReponseLimitDataHelper {
        public static void Copy(MsgReponseLimitData dest, MsgReponseLimitData src) {
            dest.limit_type = src.limit_type;
            // The destination list is emptied and refilled with new LimitPerData objects copied
            // field by field. Afterwards dest and src share no entry objects, so editing an entry
            // in one leaves the other unchanged.
            dest. datas.Clear();
            foreach (var item in src.datas) {
                game_common.net_msg.LimitPerData temp;
                temp = new game_common.net_msg.LimitPerData();
                game_common.net_msg.LimitPerDataHelper.Copy(temp, item);
                dest.datas.Add(temp);
            }
        }
        public static void Merge(MsgReponseLimitData dest, MsgReponseLimitData src) {
            if (src.limit_type != default(int)) {
                dest.limit_type = src.limit_type;
            }
            // Unlike limit_type, the list is replaced rather than merged. An empty src.datas
            // leaves dest.datas empty, and existing dest entries are never combined with src
            // entries.
            dest. datas.Clear();
            foreach (var item in src.datas) {
                game_common.net_msg.LimitPerData temp;
                temp = new game_common.net_msg.LimitPerData();
                game_common.net_msg.LimitPerDataHelper.Copy(temp, item);
                dest.datas.Add(temp);
            }
        }
    }
    /// <summary>
    /// Merge skips any source field equal to 0. With dest (limit_id 7, num 3) and src (0, 9), Merge
    /// gives (7, 9) and Copy gives (0, 9).
    /// </summary>
    public class LimitPerDataHelper {
        public static void Copy(LimitPerData dest, LimitPerData src) {
            dest.limit_id = src.limit_id;
            dest.num = src.num;
        }
        public static void Merge(LimitPerData dest, LimitPerData src) {
            if (src.limit_id != default(uint)) {
                dest.limit_id = src.limit_id;
            }
            if (src.num != default(uint)) {
                dest.num = src.num;
            }
        }
    }
    /// <summary>
    /// Both methods do the same deep copy of datas and replace whatever dest held. This type has no
    /// scalar field to treat differently between Copy and Merge.
    /// </summary>
    public class LimitAllDataHelper {
        public static void Copy(LimitAllData dest, LimitAllData src) {
            dest. datas.Clear();
            foreach (var item in src.datas) {
                game_common.net_msg.LimitPerData temp;
                temp = new game_common.net_msg.LimitPerData();
                game_common.net_msg.LimitPerDataHelper.Copy(temp, item);
                dest.datas.Add(temp);
            }
        }
        public static void Merge(LimitAllData dest, LimitAllData src) {
            dest. datas.Clear();
            foreach (var item in src.datas) {
                game_common.net_msg.LimitPerData temp;
                temp = new game_common.net_msg.LimitPerData();
                game_common.net_msg.LimitPerDataHelper.Copy(temp, item);
                dest.datas.Add(temp);
            }
        }
    }

    /// <summary>
    /// Register pairs each message class with a numeric id through MsgFactory.RegCreator. For the
    /// classes whose constructors appear here, the number passed matches the MsgId that constructor
    /// sets, so the two must be kept equal whenever either one changes.
    /// </summary>
    public class Log_register {
        public static void Register() {
            MsgFactory.RegCreator<game_common.net_msg.LogRecordItem>(2006814494);
            MsgFactory.RegCreator<game_common.net_msg.MsgLogSaver>(647572511);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_player>(3317323766);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_level_up>(3165592200);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_role>(4979930);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_event>(4036533085);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_pay>(3024926536);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_login>(1631476458);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_quit>(344498469);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_online>(3281097593);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_online_server>(3384970280);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_shop>(4215814674);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_items>(707295415);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_gold>(277572577);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_function>(3575500338);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_activity>(3016216917);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_fb>(3455249358);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_task>(89959829);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_pvp>(3356724090);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_skill>(2500556173);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_checkin>(2285403458);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_error>(2531995019);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_chat>(851411994);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_user_item>(4114270110);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_equipment>(1134066634);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_map_online>(3576052812);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_deal>(3034363814);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_sale>(2993272501);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_buy>(2235569923);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_mail>(100981496);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_auction>(3082785856);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_complaints>(2949314208);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_box>(1114299726);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_weal>(4134555607);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_user_team>(784417951);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_user_friend>(543776095);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_guild>(3195464785);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_merry>(65780984);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_send>(4031859837);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_double>(2269437820);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_competition>(2782906034);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_tnp>(1291959295);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_use_gm_order>(1566350234);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_reserveInfo>(106346672);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_serverInfo>(394908755);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_activateInfo>(1527753125);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_PetCreateLog>(1531160368);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_PetSkillUseLog>(3346919821);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_online_time>(1971352288);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_break_law_inform>(587296978);
            MsgFactory.RegCreator<game_common.net_msg.t_log_report>(389791932);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_auto_ban>(1568727431);
            MsgFactory.RegCreator<game_common.net_msg.report_sys_type_define>(748235163);
            MsgFactory.RegCreator<game_common.net_msg.dict_item>(3957419280);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_equip_info>(2638087196);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_combat_log>(775756959);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_world_boss_drop_log>(1245491228);
            MsgFactory.RegCreator<game_common.net_msg.tbllog_player_change_uid>(877111085);
        }
    }
    /// <summary>
    /// Pairs a numeric id with an opaque byte payload. Read stores the bytes returned by ReadBytes
    /// without interpreting them, and Write passes them back out unchanged.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"LogRecordItem")]
    public class LogRecordItem : ProtoBuf.Net.Msg {
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"msgid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint msgid;
        /// <summary>
        /// Starts as null, and Read leaves it null when field 2 is absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"msgstream", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte[]))]
        public byte[] msgstream;

        public LogRecordItem() {
            this.MsgId = 2006814494;
        }

        public override void Read(ProtoBuf.ProtoReader reader) {
            // As in the other Read methods, extend is cleared so a reused instance does not keep
            // unknown fields from a previous decode.
            extend = null;
            while (true) {
                int fieldNumber = reader.ReadFieldHeader();
                if (fieldNumber <= 0)
                    break;
                switch (fieldNumber) {
                    case 1:
                        this.msgid = reader.ReadUInt32();
                        break;
                    case 2:
                        // The whole length-delimited payload is read in one call. Nested content
                        // inside it is not parsed at this level.
                        this.msgstream = reader.ReadBytes();
                        break;
                    default:
                        {
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null) {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                            break;
                        }
                }
            }

        }

        public override void Write(ProtoBuf.ProtoWriter writer) {
            // A msgid of 0 is omitted, so a record with id 0 and a null payload encodes to zero
            // bytes.
            if (this.msgid != default(uint)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.msgid, writer);
            }
            // Only null is treated as absent. A non-null empty array is still written, as a
            // field-2 header followed by a zero length.
            if (this.msgstream != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteBytes(this.msgstream, writer);
            }
        }
    }
    /// <summary>
    /// Batches LogRecordItem entries under field 1. Read and Write use the same repeated
    /// sub-message pattern as MsgReponseLimitData.datas, with each record nested as a
    /// length-delimited sub-item.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"MsgLogSaver")]
    public class MsgLogSaver : ProtoBuf.Net.Msg {
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, Name = @"records", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<LogRecordItem> records = new List<LogRecordItem>();

        public MsgLogSaver() {
            this.MsgId = 647572511;
        }

        public override void Read(ProtoBuf.ProtoReader reader) {
            extend = null;
            while (true) {
                int fieldNumber = reader.ReadFieldHeader();
                if (fieldNumber <= 0)
                    break;
                switch (fieldNumber) {
                    case 1:
                        var mainField = reader.FieldNumber;
                        // The list is cleared for each run of field-1 entries, so records from an
                        // earlier run are dropped if another field number interrupts the sequence.
                        this.records.Clear();
                        do {
                            ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                            game_common.net_msg.LogRecordItem subobj = new game_common.net_msg.LogRecordItem();
                            // The nested LogRecordItem.Read resets its own extend and reads until
                            // the limit set by StartSubItem, which leaves the outer reader ready
                            // for the next header.
                            subobj.Read(reader);
                            this.records.Add(subobj);
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        } while (reader.TryReadFieldHeader(mainField));
                        break;
                    default:
                        {
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null) {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                            break;
                        }
                }
            }

        }

        public override void Write(ProtoBuf.ProtoWriter writer) {
            // Records are written in list order, each with its own header. A null list is skipped;
            // on reading, the field initializer supplies an empty list instead.
            if (this.records != null) {
                List<game_common.net_msg.LogRecordItem> i_records = this.records;
                foreach (var item_records in i_records) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(item_records, writer);
                    item_records.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
                }
            }
        }
    }
    /// <summary>
    /// A flat record of 28 fields numbered 1 to 28, with no nested messages. Every integer field is
    /// a varint, and every string field starts empty rather than null.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"tbllog_player")]
    public class tbllog_player : ProtoBuf.Net.Msg {
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint role_id;
        /// <summary>
        /// String fields start empty because Write decides whether to emit a string by comparing it
        /// with the empty string, not by testing for null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"role_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string role_name = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string platform = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"account_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string account_name = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string user_name = "";
        /// <summary>
        /// Signed fields like this one are written with WriteInt32 as a varint. A negative value
        /// takes ten bytes on the wire, while values from 0 to 127 take one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"dim_nation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dim_nation;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"dim_prof", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dim_prof;
        /// <summary>
        /// Unlike the signed fields around it, this field is unsigned, so Read uses ReadUInt32 and
        /// Write uses WriteUInt32.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"dim_sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dim_sex;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"reg_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reg_time;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"reg_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string reg_ip = "";
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"did", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string did = "";
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"dim_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dim_level;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"dim_vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dim_vip_level;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"dim_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dim_exp;
        /// <summary>
        /// Fields numbered 16 and above need a two-byte header. For field 16 with wire type String,
        /// (16 &lt;&lt; 3) | 2 = 130; that is above 127, so it spills into a second varint byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"dim_guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string dim_guild = "";
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"dim_power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dim_power;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"gold_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gold_number;
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"bgold_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int bgold_number;
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"coin_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int coin_number;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"bcoin_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int bcoin_number;
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"pay_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pay_money;
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"first_pay_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int first_pay_time;
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"last_pay_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int last_pay_time;
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"last_login_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int last_login_time;
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"device", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string device = "";
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"nei_gong", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nei_gong;
        /// <summary>
        /// The last field. It is unsigned like id and role_id, and Write emits it last.
        /// </summary>
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"happend_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint happend_time;

        public tbllog_player() {
            this.MsgId = 3317323766;
        }

        public override void Read(ProtoBuf.ProtoReader reader) {
            extend = null;
            while (true) {
                int fieldNumber = reader.ReadFieldHeader();
                if (fieldNumber <= 0)
                    break;
                // Each case stores exactly one field. The order of the cases puts no constraint on
                // the order of fields in the input.
                switch (fieldNumber) {
                    case 1:
                        this.id = reader.ReadUInt32();
                        break;
                    case 2:
                        this.role_id = reader.ReadUInt32();
                        break;
                    case 3:
                        this.role_name = reader.ReadString();
                        break;
                    case 4:
                        this.platform = reader.ReadString();
                        break;
                    case 5:
                        this.account_name = reader.ReadString();
                        break;
                    case 6:
                        this.user_name = reader.ReadString();
                        break;
                    case 7:
                        this.dim_nation =reader.ReadInt32();
                        break;
                    case 8:
                        this.dim_prof =reader.ReadInt32();
                        break;
                    case 9:
                        this.dim_sex =reader.ReadUInt32();
                        break;
                    case 10:
                        this.reg_time =reader.ReadInt32();
                        break;
                    case 11:
                        this.reg_ip = reader.ReadString();
                        break;
                    case 12:
                        this.did = reader.ReadString();
                        break;
                    case 13:
                        this.dim_level =reader.ReadInt32();
                        break;
                    case 14:
                        this.dim_vip_level =reader.ReadInt32();
                        break;
                    case 15:
                        this.dim_exp =reader.ReadInt32();
                        break;
                    case 16:
                        this.dim_guild = reader.ReadString();
                        break;
                    case 17:
                        this.dim_power =reader.ReadInt32();
                        break;
                    case 18:
                        this.gold_number =reader.ReadInt32();
                        break;
                    case 19:
                        this.bgold_number =reader.ReadInt32();
                        break;
                    case 20:
                        this.coin_number =reader.ReadInt32();
                        break;
                    case 21:
                        this.bcoin_number =reader.ReadInt32();
                        break;
                    case 22:
                        this.pay_money =reader.ReadInt32();
                        break;
                    case 23:
                        this.first_pay_time =reader.ReadInt32();
                        break;
                    case 24:
                        this.last_pay_time =reader.ReadInt32();
                        break;
                    case 25:
                        this.last_login_time =reader.ReadInt32();
                        break;
                    case 26:
                        this.device = reader.ReadString();
                        break;
                    case 27:
                        this.nei_gong =reader.ReadInt32();
                        break;
                    case 28:
                        this.happend_time =reader.ReadUInt32();
                        break;
                    default:
                        {
                            // Field numbers above 28, or any number not listed above, reach this
                            // branch and are stored in extend instead of in a typed field.
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (extend == null) {
                                extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                            break;
                        }
                }
            }

        }

        /// <summary>
        /// Only non-default values are written. For example, dim_level 5 gives the header byte (13
        /// &lt;&lt; 3) | 0 = 104 followed by 5, while dim_level 0 writes nothing; reading that
        /// message back leaves dim_level at 0.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer) {
            if (this.id != default(uint)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.id, writer);
            }
            if (this.role_id != default(uint)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.role_id, writer);
            }
            // An empty role_name is skipped. A name that was empty when written and a name that
            // was never written both decode to the same empty value.
            if (this.role_name != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.role_name, writer);
            }
            if (this.platform != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.platform, writer);
            }
            if (this.account_name != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.account_name, writer);
            }
            if (this.user_name != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.user_name, writer);
            }
            if (this.dim_nation != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.dim_nation, writer);
            }
            if (this.dim_prof != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.dim_prof, writer);
            }
            if (this.dim_sex != default(uint)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.dim_sex, writer);
            }
            if (this.reg_time != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.reg_time, writer);
            }
            if (this.reg_ip != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.reg_ip, writer);
            }
            if (this.did != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.did, writer);
            }
            if (this.dim_level != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.dim_level, writer);
            }
            if (this.dim_vip_level != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.dim_vip_level, writer);
            }
            if (this.dim_exp != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.dim_exp, writer);
            }
            if (this.dim_guild != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.dim_guild, writer);
            }
            if (this.dim_power != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.dim_power, writer);
            }
            // The four balance fields from 18 to 21 each follow the skip-when-zero rule on their
            // own, so a record may carry any subset of them.
            if (this.gold_number != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.gold_number, writer);
            }
            if (this.bgold_number != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.bgold_number, writer);
            }
            if (this.coin_number != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.coin_number, writer);
            }
            if (this.bcoin_number != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.bcoin_number, writer);
            }
            if (this.pay_money != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.pay_money, writer);
            }
            if (this.first_pay_time != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.first_pay_time, writer);
            }
            if (this.last_pay_time != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.last_pay_time, writer);
            }
            if (this.last_login_time != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.last_login_time, writer);
            }
            if (this.device != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.device, writer);
            }
            if (this.nei_gong != default(int)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.nei_gong, writer);
            }
            // The header for field 28 is (28 << 3) | 0 = 224, which takes two bytes, as do all
            // headers from field 16 onward.
            if (this.happend_time != default(uint)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.happend_time, writer);
            }
        }
    }
}
