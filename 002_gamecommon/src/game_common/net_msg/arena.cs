/*
 * Copies, merges and encodes network message objects for arena data, ping and RPC traffic, and
 * Asgard rewards. Each helper class pairs Copy, which overwrites the destination's fields and
 * rebuilds its lists from the source, with Merge, which overwrites only the source fields that are
 * set (non-zero, non-empty or non-null) and still replaces list contents wholesale. Each message
 * class fixes its MsgId in its constructor, and the register classes pass the same id to
 * MsgFactory.RegCreator for that type. Read walks protobuf field headers, fills the known fields
 * and hands any unknown field to a lazily built Lua table in extend. Write emits only the fields
 * that differ from their default.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    /// <summary>
    /// Keeps mirror_id in step between two challenge requests; the class holds no state, only
    /// static methods.
    /// </summary>
    public class MsgReqChallengeArenaEnemyHelper
    {
            /// <summary>
            /// Unconditional overwrite, so a source mirror_id of 0 does reach dest, unlike in
            /// Merge.
            /// </summary>
            public static void Copy(MsgReqChallengeArenaEnemy dest, MsgReqChallengeArenaEnemy src)
        {
            dest.mirror_id = src.mirror_id;
        }

        /// <summary>
        /// Treats 0 as "not set". For example, dest.mirror_id 7 with src.mirror_id 0 stays 7, while
        /// src.mirror_id 9 gives 9. Merge therefore never resets the id to 0; Copy does.
        /// </summary>
        public static void Merge(MsgReqChallengeArenaEnemy dest, MsgReqChallengeArenaEnemy src)
        {
                        if( src.mirror_id != 0 )
            {
                dest.mirror_id = src.mirror_id;
            }
        }
    }

    public class MsgRespChallengeArenaEnemyHelper
    {
            /// <summary>
            /// Overwrites result even when the source holds 0.
            /// </summary>
            public static void Copy(MsgRespChallengeArenaEnemy dest, MsgRespChallengeArenaEnemy src)
        {
            dest.result = src.result;
        }

        /// <summary>
        /// A source result of 0 leaves dest.result as it was. For example, dest 3 merged with src 0
        /// stays 3, and src 5 gives 5.
        /// </summary>
        public static void Merge(MsgRespChallengeArenaEnemy dest, MsgRespChallengeArenaEnemy src)
        {
                        if( src.result != 0 )
            {
                dest.result = src.result;
            }
        }
    }

    public class MsgReqArenaGetAwardHelper
    {
            /// <summary>
            /// Plain overwrite of the single config_id field.
            /// </summary>
            public static void Copy(MsgReqArenaGetAward dest, MsgReqArenaGetAward src)
        {
            dest.config_id = src.config_id;
        }

        /// <summary>
        /// config_id 0 counts as absent and keeps the destination value.
        /// </summary>
        public static void Merge(MsgReqArenaGetAward dest, MsgReqArenaGetAward src)
        {
                        if( src.config_id != 0 )
            {
                dest.config_id = src.config_id;
            }
        }
    }

    public class MsgRespArenaGetAwardHelper
    {
            public static void Copy(MsgRespArenaGetAward dest, MsgRespArenaGetAward src)
        {
            dest.config_id = src.config_id;
        }

        /// <summary>
        /// Same rule as the request side: a zero source config_id never replaces a set destination
        /// value.
        /// </summary>
        public static void Merge(MsgRespArenaGetAward dest, MsgRespArenaGetAward src)
        {
                        if( src.config_id != 0 )
            {
                dest.config_id = src.config_id;
            }
        }
    }

    /// <summary>
    /// MsgArenaSkipBattle exposes no fields to these helpers, so both bodies are empty.
    /// </summary>
    public class MsgArenaSkipBattleHelper
    {
            public static void Copy(MsgArenaSkipBattle dest, MsgArenaSkipBattle src)
        {
        }

        public static void Merge(MsgArenaSkipBattle dest, MsgArenaSkipBattle src)
        {
        }
    }

    /// <summary>
    /// No fields to carry, so Copy and Merge both leave dest unchanged.
    /// </summary>
    public class MsgReqArenaFightReportHelper
    {
            public static void Copy(MsgReqArenaFightReport dest, MsgReqArenaFightReport src)
        {
        }

        public static void Merge(MsgReqArenaFightReport dest, MsgReqArenaFightReport src)
        {
        }
    }

    public class MsgRespArenaFightReportHelper
    {
            /// <summary>
            /// Clears first so dest ends with exactly src's records. Each entry is a new
            /// ArenaFightRecord filled by ArenaFightRecordHelper.Copy rather than the source object
            /// itself, so dest and src do not share record instances.
            /// </summary>
            public static void Copy(MsgRespArenaFightReport dest, MsgRespArenaFightReport src)
        {
            dest.reports.Clear();
            foreach (var src_report in src.reports)
            {
                var dest_report = new ArenaFightRecord();
                ArenaFightRecordHelper.Copy(dest_report, src_report);
                dest.reports.Add(dest_report);
            }
        }

        /// <summary>
        /// Behaves the same as Copy for this message: the list is replaced, not combined. An empty
        /// src.reports leaves dest.reports empty.
        /// </summary>
        public static void Merge(MsgRespArenaFightReport dest, MsgRespArenaFightReport src)
        {
                                    dest.reports.Clear();
            foreach (var src_report in src.reports)
            {
                var dest_report = new ArenaFightRecord();
                ArenaFightRecordHelper.Copy(dest_report, src_report);
                dest.reports.Add(dest_report);
            }
                    }
    }

    public class ArenaPetDataHelper
    {
            /// <summary>
            /// Field-for-field overwrite, including zero, empty and null values. Afterwards dest
            /// matches src regardless of what dest held before.
            /// </summary>
            public static void Copy(ArenaPetData dest, ArenaPetData src)
        {
            dest.pet_id = src.pet_id;
            dest.uid = src.uid;
            dest.model_id = src.model_id;
            dest.level = src.level;
            dest.name = src.name;
            dest.base_fight_attr_bytes = src.base_fight_attr_bytes;
            dest.combat_fight_attr_bytes = src.combat_fight_attr_bytes;
            dest.skill_sync_data_bytes = src.skill_sync_data_bytes;
            dest.extend_fight_attr_bytes = src.extend_fight_attr_bytes;
        }

        /// <summary>
        /// Takes each field from src only when it is set: numbers when non-zero, name when not
        /// equal to "", and the byte fields when non-null. For example, src {level 0, name "A"}
        /// over dest {level 30, name "B"} gives level 30, name "A".
        /// </summary>
        public static void Merge(ArenaPetData dest, ArenaPetData src)
        {
                        if( src.pet_id != 0 )
            {
                dest.pet_id = src.pet_id;
            }

            if( src.uid != 0 )
            {
                dest.uid = src.uid;
            }

            if( src.model_id != 0 )
            {
                dest.model_id = src.model_id;
            }

            if( src.level != 0 )
            {
                dest.level = src.level;
            }

            // The check compares against "" only, so a null src.name is not equal to "" and does
            // overwrite dest.name.
            if( src.name != "" )
            {
                dest.name = src.name;
            }

            // Null means absent here. A non-null array of any length, even zero, replaces dest's
            // value.
            if( src.base_fight_attr_bytes != null )
            {
                dest.base_fight_attr_bytes = src.base_fight_attr_bytes;
            }

            if( src.combat_fight_attr_bytes != null )
            {
                dest.combat_fight_attr_bytes = src.combat_fight_attr_bytes;
            }

            if( src.skill_sync_data_bytes != null )
            {
                dest.skill_sync_data_bytes = src.skill_sync_data_bytes;
            }

            if( src.extend_fight_attr_bytes != null )
            {
                dest.extend_fight_attr_bytes = src.extend_fight_attr_bytes;
            }

        }
    }

    public class ArenaAttendantDataHelper
    {
            /// <summary>
            /// Overwrites the id and all three attribute fields, nulls included.
            /// </summary>
            public static void Copy(ArenaAttendantData dest, ArenaAttendantData src)
        {
            dest.attendant_id = src.attendant_id;
            dest.base_fight_attr_bytes = src.base_fight_attr_bytes;
            dest.combat_fight_attr_bytes = src.combat_fight_attr_bytes;
            dest.extend_fight_attr_bytes = src.extend_fight_attr_bytes;
        }

        /// <summary>
        /// Same set-only rule as the pet merge: attendant_id when non-zero, and each attribute
        /// field when non-null.
        /// </summary>
        public static void Merge(ArenaAttendantData dest, ArenaAttendantData src)
        {
                        if( src.attendant_id != 0 )
            {
                dest.attendant_id = src.attendant_id;
            }

            if( src.base_fight_attr_bytes != null )
            {
                dest.base_fight_attr_bytes = src.base_fight_attr_bytes;
            }

            if( src.combat_fight_attr_bytes != null )
            {
                dest.combat_fight_attr_bytes = src.combat_fight_attr_bytes;
            }

            if( src.extend_fight_attr_bytes != null )
            {
                dest.extend_fight_attr_bytes = src.extend_fight_attr_bytes;
            }

        }
    }

    public class MirrorArenaDataHelper
    {
            /// <summary>
            /// Builds a full replica of src in dest. Scalars and byte fields are assigned directly,
            /// pet_data is handled by null state, and the three lists are cleared and refilled.
            /// </summary>
            public static void Copy(MirrorArenaData dest, MirrorArenaData src)
        {
            dest.mirror_id = src.mirror_id;
            dest.name = src.name;
            dest.combat = src.combat;
            dest.level = src.level;
            dest.career = src.career;
            dest.model_id = src.model_id;
            dest.head_id = src.head_id;
            dest.base_fight_attr_bytes = src.base_fight_attr_bytes;
            dest.combat_fight_attr_bytes = src.combat_fight_attr_bytes;
            dest.skill_sync_data_bytes = src.skill_sync_data_bytes;
            dest.extend_fight_attr_bytes = src.extend_fight_attr_bytes;
            dest.cur_dye_bytes = src.cur_dye_bytes;
            // pet_data follows src's null state: a null source clears dest.pet_data. Otherwise an
            // existing dest object is reused and overwritten in place, so any holder of that
            // dest.pet_data reference sees the new values.
            if (src.pet_data == null)
            {
                dest.pet_data = null;
            }
            else
            {
                if (dest.pet_data == null)
                {
                    dest.pet_data = new ArenaPetData();
                }
                ArenaPetDataHelper.Copy(dest.pet_data, src.pet_data);
            }
            // Each attendant is rebuilt as a new ArenaAttendantData via its helper, so dest never
            // holds src's attendant objects.
            dest.attendant_datas.Clear();
            foreach (var src_attendant_datas in src.attendant_datas)
            {
                var dest_attendant_datas = new ArenaAttendantData();
                ArenaAttendantDataHelper.Copy(dest_attendant_datas, src_attendant_datas);
                dest.attendant_datas.Add(dest_attendant_datas);
            }
            // Fight records are rebuilt the same way, through ArenaFightRecordHelper.Copy into
            // fresh objects.
            dest.fight_records.Clear();
            foreach (var src_fight_records in src.fight_records)
            {
                var dest_fight_records = new ArenaFightRecord();
                ArenaFightRecordHelper.Copy(dest_fight_records, src_fight_records);
                dest.fight_records.Add(dest_fight_records);
            }
            // Enemy entries are added as they are, with no per-item helper, unlike the two lists
            // above.
            dest.enemys.Clear();
            foreach (var src_enemys in src.enemys)
            {
                dest.enemys.Add(src_enemys);
            }
        }

        /// <summary>
        /// Scalar and byte fields follow the set-only rule; pet_data is merged recursively. The
        /// lists are still cleared and refilled from src, so they end up exactly as in src rather
        /// than combined.
        /// </summary>
        public static void Merge(MirrorArenaData dest, MirrorArenaData src)
        {
                        if( src.mirror_id != 0 )
            {
                dest.mirror_id = src.mirror_id;
            }

            // Same "" comparison as the pet merge: an empty name keeps dest's name, and a null one
            // replaces it.
            if( src.name != "" )
            {
                dest.name = src.name;
            }

            if( src.combat != 0 )
            {
                dest.combat = src.combat;
            }

            if( src.level != 0 )
            {
                dest.level = src.level;
            }

            if( src.career != 0 )
            {
                dest.career = src.career;
            }

            if( src.model_id != 0 )
            {
                dest.model_id = src.model_id;
            }

            if( src.head_id != 0 )
            {
                dest.head_id = src.head_id;
            }

            if( src.base_fight_attr_bytes != null )
            {
                dest.base_fight_attr_bytes = src.base_fight_attr_bytes;
            }

            if( src.combat_fight_attr_bytes != null )
            {
                dest.combat_fight_attr_bytes = src.combat_fight_attr_bytes;
            }

            if( src.skill_sync_data_bytes != null )
            {
                dest.skill_sync_data_bytes = src.skill_sync_data_bytes;
            }

            if( src.extend_fight_attr_bytes != null )
            {
                dest.extend_fight_attr_bytes = src.extend_fight_attr_bytes;
            }

            if( src.cur_dye_bytes != null )
            {
                dest.cur_dye_bytes = src.cur_dye_bytes;
            }

            // A null src.pet_data leaves dest.pet_data as it was. Otherwise dest gets a pet object
            // if it lacks one, and only the pet's set fields are merged in. For example, a src pet
            // holding just level 5 changes only dest.pet_data.level.
            if( src.pet_data != null )
            {
                if( dest.pet_data == null )
                {
                    dest.pet_data = new ArenaPetData();
                }
                    ArenaPetDataHelper.Merge(dest.pet_data, src.pet_data);
            }
                                    // From here Merge matches Copy: a source whose lists are empty
                                    // empties all three destination lists.
                                    dest.attendant_datas.Clear();
            foreach (var src_attendant_datas in src.attendant_datas)
            {
                var dest_attendant_datas = new ArenaAttendantData();
                ArenaAttendantDataHelper.Copy(dest_attendant_datas, src_attendant_datas);
                dest.attendant_datas.Add(dest_attendant_datas);
            }
                            dest.fight_records.Clear();
            foreach (var src_fight_records in src.fight_records)
            {
                var dest_fight_records = new ArenaFightRecord();
                ArenaFightRecordHelper.Copy(dest_fight_records, src_fight_records);
                dest.fight_records.Add(dest_fight_records);
            }
            dest.enemys.Clear();
            foreach (var src_enemys in src.enemys)
            {
                dest.enemys.Add(src_enemys);
            }
        }
    }

    public class BaseArenaRankHelper
    {
            /// <summary>
            /// Overwrites all nine rank fields unconditionally.
            /// </summary>
            public static void Copy(BaseArenaRank dest, BaseArenaRank src)
        {
            dest.id = src.id;
            dest.rank = src.rank;
            dest.name = src.name;
            dest.career = src.career;
            dest.value = src.value;
            dest.model_id = src.model_id;
            dest.combat = src.combat;
            dest.level = src.level;
            dest.head_id = src.head_id;
        }

        /// <summary>
        /// A zero in src keeps dest's old value for each numeric field. For example, dest.value 120
        /// with src.value 0 stays 120, while dest.rank 4 with src.rank 2 becomes 2.
        /// </summary>
        public static void Merge(BaseArenaRank dest, BaseArenaRank src)
        {
                        if( src.id != 0 )
            {
                dest.id = src.id;
            }

            if( src.rank != 0 )
            {
                dest.rank = src.rank;
            }

            if( src.name != "" )
            {
                dest.name = src.name;
            }

            if( src.career != 0 )
            {
                dest.career = src.career;
            }

            if( src.value != 0 )
            {
                dest.value = src.value;
            }

            if( src.model_id != 0 )
            {
                dest.model_id = src.model_id;
            }

            if( src.combat != 0 )
            {
                dest.combat = src.combat;
            }

            if( src.level != 0 )
            {
                dest.level = src.level;
            }

            if( src.head_id != 0 )
            {
                dest.head_id = src.head_id;
            }

        }
    }

    public class ArenaFightInfoRecordHelper
    {
            /// <summary>
            /// Overwrites both ranks, both combat values, the enemy id and the start time.
            /// </summary>
            public static void Copy(ArenaFightInfoRecord dest, ArenaFightInfoRecord src)
        {
            dest.enemy_id = src.enemy_id;
            dest.self_rank = src.self_rank;
            dest.enemy_rank = src.enemy_rank;
            dest.start_time = src.start_time;
            dest.self_combat = src.self_combat;
            dest.enemy_combat = src.enemy_combat;
        }

        /// <summary>
        /// Each of the six numeric fields is taken only when non-zero. A src with only start_time
        /// set updates just dest.start_time.
        /// </summary>
        public static void Merge(ArenaFightInfoRecord dest, ArenaFightInfoRecord src)
        {
                        if( src.enemy_id != 0 )
            {
                dest.enemy_id = src.enemy_id;
            }

            if( src.self_rank != 0 )
            {
                dest.self_rank = src.self_rank;
            }

            if( src.enemy_rank != 0 )
            {
                dest.enemy_rank = src.enemy_rank;
            }

            if( src.start_time != 0 )
            {
                dest.start_time = src.start_time;
            }

            if( src.self_combat != 0 )
            {
                dest.self_combat = src.self_combat;
            }

            if( src.enemy_combat != 0 )
            {
                dest.enemy_combat = src.enemy_combat;
            }

        }
    }

    /// <summary>
    /// Ties each of the six message types below to a numeric id in MsgFactory. Each id equals the
    /// MsgId that the type's constructor assigns, so the id a factory lookup uses and the one an
    /// instance carries are the same.
    /// </summary>
    public class Artemis_register
    {
        public static void Register()
        {
            MsgFactory.RegCreator<MsgPingPackage>(2967996528u);
            MsgFactory.RegCreator<MsgStartPing>(3007742194u);
            MsgFactory.RegCreator<MsgResponseStartPing>(2651670018u);
            MsgFactory.RegCreator<MsgPongPackage>(3187046455u);
            MsgFactory.RegCreator<MsgRpc>(2518982972u);
            MsgFactory.RegCreator<MsgBase>(3340545781u);
        }
    }

    /// <summary>
    /// Ping message with two int fields. Unknown fields read from the wire are kept in extend.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgPingPackage")]
    public class MsgPingPackage : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds fields Read does not recognise, as a Lua table created on first need. It stays
        /// null when every field read was a known one.
        /// </summary>
        public LuaTable extend = null;
        /// <summary>
        /// Field 1 uses TwosComplement, which matches the Variant header and WriteInt32 used in
        /// Write.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"PingTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int PingTime;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"ElapsedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ElapsedTime;

        /// <summary>
        /// Fixes MsgId at the same id Artemis_register passes for this type.
        /// </summary>
        public MsgPingPackage()
        {
            MsgId = 2967996528;
        }

        /// <summary>
        /// Loops until ReadFieldHeader returns 0 at the end of the message. Numbers 1 and 2 fill
        /// fields, and any other number is parsed into extend by LuaProtoUtility, keyed by MsgId.
        /// Fields the class does not declare are therefore kept in a Lua table instead of being
        /// dropped.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Reset so unknown fields from an earlier Read on the same object are not carried
            // over.
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        PingTime = reader.ReadInt32();
                        break;
                    case 2:
                        ElapsedTime = reader.ReadInt32();
                        break;
                    default:
                        
                        // The Lua environment is fetched only when an unknown field appears, so
                        // messages with only known fields never touch LuaManager.
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        // Creates the table once and reuses it for every further unknown field in
                        // the same message.
                        if (extend == null) {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, (uint)MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, (uint)MsgId, num);
                        break;
                }
            }
        }

        /// <summary>
        /// Zero-valued fields are skipped; a reader then leaves them at their default 0, so a round
        /// trip preserves the values. Negative values are encoded as ten-byte varints under Variant
        /// with WriteInt32. Entries held in extend are not written back.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (PingTime != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(PingTime, writer);
            }
            if (ElapsedTime != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(ElapsedTime, writer);
            }
        }

    }

    /// <summary>
    /// Message with no fields. Read and Write do nothing and MsgId is its only content.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgStartPing")]
    public class MsgStartPing : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend = null;
		
        /// <summary>
        /// Same id that Artemis_register passes for this type.
        /// </summary>
        public MsgStartPing()
        {
			MsgId = 3007742194;
        }

        /// <summary>
        /// Consumes nothing from the reader and leaves extend untouched.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
		}

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
		}

    }

    /// <summary>
    /// Single int field, time, plus the same extend handling for unknown fields as the ping
    /// message.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgResponseStartPing")]
    public class MsgResponseStartPing : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int time;
		
        public MsgResponseStartPing()
        {
			MsgId = 2651670018;
        }

        /// <summary>
        /// Field 1 fills time, and every other field number is routed to extend.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        time = reader.ReadInt32();
                        break;
                    default:
                        
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null) {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, (uint)MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, (uint)MsgId, num);
                        break;
                }
            }
		}

        /// <summary>
        /// time is sent only when non-zero, so a value of 0 produces an empty body.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
			if(time != default(int))
			{
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(time, writer);
			}
		}

    }

    /// <summary>
    /// Four int fields: the echoed ping time, the pong time, and two utc values. Unknown fields go
    /// to extend.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgPongPackage")]
    public class MsgPongPackage : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"PingTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int PingTime;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"PongTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int PongTime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"utcsec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int utcsec;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"utcmsec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int utcmsec;
		
		public MsgPongPackage()
        {
			MsgId = 3187046455;
        }

        /// <summary>
        /// Fields 1 to 4 map to PingTime, PongTime, utcsec and utcmsec in that order; any other
        /// number is kept in extend.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        PingTime = reader.ReadInt32();
                        break;
                    case 2:
                        PongTime = reader.ReadInt32();
                        break;
                    case 3:
                        utcsec = reader.ReadInt32();
                        break;
                    case 4:
                        utcmsec = reader.ReadInt32();
                        break;
                    default:
                        
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null) {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, (uint)MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, (uint)MsgId, num);
                        break;
                }
            }
		}

        /// <summary>
        /// Each field is written only when non-zero. For example, PongTime 0 with the other three
        /// set emits headers 1, 3 and 4 only.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
			if(PingTime != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(PingTime, writer);
			}
			if(PongTime != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(PongTime, writer);
			}
			if(utcsec != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(utcsec, writer);
			}
			if(utcmsec != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(utcmsec, writer);
			}
		}
    }

    /// <summary>
    /// Carries two repeated string lists, calls and returns, as protobuf fields 1 and 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRpc")]
    public class MsgRpc : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend = null;
        /// <summary>
        /// The list exists from construction, so Read and the helpers can Clear and Add without
        /// null checks.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"calls", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> calls = new List<string>();

        [global::ProtoBuf.ProtoMember(2, Name = @"returns", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> returns = new List<string>();

        public MsgRpc()
        {
            MsgId = 2518982972;
        }

        /// <summary>
        /// Repeated fields arrive as one header per element; each case drains a run of
        /// same-numbered elements before returning to the outer loop.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // Remembers this field number so the do/while keeps reading while the next
                        // header repeats it. TryReadFieldHeader only consumes a matching header,
                        // so a different number is left for the outer loop.
                        int callsfieldNumber = reader.FieldNumber;
                        // Drops entries left from an earlier Read on this object before the new
                        // run is added.
                        calls.Clear();
                        do { calls.Add(reader.ReadString()); } while (reader.TryReadFieldHeader(callsfieldNumber));
                        break;
                    case 2:
                        int returnsfieldNumber = reader.FieldNumber;
                        returns.Clear();
                        do { returns.Add(reader.ReadString()); } while (reader.TryReadFieldHeader(returnsfieldNumber));
                        break;
                    default:
                        
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null) {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, (uint)MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, (uint)MsgId, num);
                        break;
                }
            }
        }

        /// <summary>
        /// Each element gets its own field header and is not packed, which is the form the reader
        /// above expects. For example, calls ["a","b"] writes two field-1 entries. An empty list
        /// writes nothing.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
			if(calls != null)
			{
				foreach (var value_calls in calls)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(value_calls, writer);
				}
			}
			if(returns != null)
			{
				foreach (var value_returns in returns)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(value_returns, writer);
				}
			}
		}
    }

    /// <summary>
    /// Message with no fields; its Read and Write are empty.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgBase")]
    public class MsgBase : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend = null;
        /// <summary>
        /// Same id that Artemis_register passes for this type.
        /// </summary>
        public MsgBase()
        {
            MsgId = 3340545781;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }

    }

    /// <summary>
    /// Copy and Merge for the ping message, following the same zero-means-absent rule as the arena
    /// helpers.
    /// </summary>
    public class MsgPingPackageHelper
    {
        public static void Copy(MsgPingPackage dest, MsgPingPackage src)
        {
            dest.PingTime = src.PingTime;
            dest.ElapsedTime = src.ElapsedTime;
        }

        /// <summary>
        /// A zero PingTime or ElapsedTime in src keeps dest's value. For example, src {PingTime 0,
        /// ElapsedTime 12} changes only ElapsedTime.
        /// </summary>
        public static void Merge(MsgPingPackage dest, MsgPingPackage src)
        {
            if (src.PingTime != default(int))
            {
                dest.PingTime = src.PingTime;
            }
            if (src.ElapsedTime != default(int))
            {
                dest.ElapsedTime = src.ElapsedTime;
            }
        }
    }

    /// <summary>
    /// MsgStartPing has no fields, so both methods are empty.
    /// </summary>
    public class MsgStartPingHelper
    {
        public static void Copy(MsgStartPing dest, MsgStartPing src)
        {
        }

        public static void Merge(MsgStartPing dest, MsgStartPing src)
        {
        }
    }

    public class MsgResponseStartPingHelper
    {
        public static void Copy(MsgResponseStartPing dest, MsgResponseStartPing src)
        {
            dest.time = src.time;
        }

        /// <summary>
        /// time is taken only when non-zero.
        /// </summary>
        public static void Merge(MsgResponseStartPing dest, MsgResponseStartPing src)
        {
            if (src.time != default(int))
            {
                dest.time = src.time;
            }
        }
    }

    public class MsgPongPackageHelper
    {
        public static void Copy(MsgPongPackage dest, MsgPongPackage src)
        {
            dest.PingTime = src.PingTime;
            dest.PongTime = src.PongTime;
            dest.utcsec = src.utcsec;
            dest.utcmsec = src.utcmsec;
        }

        /// <summary>
        /// Each of the four fields is overwritten only when non-zero in src, independently of the
        /// others.
        /// </summary>
        public static void Merge(MsgPongPackage dest, MsgPongPackage src)
        {
            if (src.PingTime != default(int))
            {
                dest.PingTime = src.PingTime;
            }
            if (src.PongTime != default(int))
            {
                dest.PongTime = src.PongTime;
            }
            if (src.utcsec != default(int))
            {
                dest.utcsec = src.utcsec;
            }
            if (src.utcmsec != default(int))
            {
                dest.utcmsec = src.utcmsec;
            }
        }
    }

    public class MsgRpcHelper
    {
        /// <summary>
        /// Clears and refills both lists so dest ends with src's strings in the same order.
        /// </summary>
        public static void Copy(MsgRpc dest, MsgRpc src)
        {
            dest.calls.Clear();
            foreach (var src_calls in src.calls)
            {
                dest.calls.Add(src_calls);
            }
            dest.returns.Clear();
            foreach (var src_returns in src.returns)
            {
                dest.returns.Add(src_returns);
            }
        }

        /// <summary>
        /// Identical to Copy: the lists are replaced, not appended, so merging empty lists clears
        /// dest's.
        /// </summary>
        public static void Merge(MsgRpc dest, MsgRpc src)
        {
            dest.calls.Clear();
            foreach (var src_calls in src.calls)
            {
                dest.calls.Add(src_calls);
            }
            dest.returns.Clear();
            foreach (var src_returns in src.returns)
            {
                dest.returns.Add(src_returns);
            }
        }
    }

    /// <summary>
    /// MsgBase has no fields, so both methods do nothing.
    /// </summary>
    public class MsgBaseHelper
    {
        public static void Copy(MsgBase dest, MsgBase src)
        {
        }

        public static void Merge(MsgBase dest, MsgBase src)
        {
        }
    }


    /// <summary>
    /// Registers the Asgard message types with MsgFactory. For each type whose constructor appears
    /// below, the id passed here is the one that constructor assigns to MsgId.
    /// </summary>
    public class AsgardMsg_register
    {
        public static void Register()
        {
             MsgFactory.RegCreator<MsgRequestEnterAsgard>(114677131u);
             MsgFactory.RegCreator<MsgRequestTakeRewardAsgard>(335098883u);
             MsgFactory.RegCreator<MsgResponseTakeRewardAsgard>(648803731u);
             MsgFactory.RegCreator<MsgResponseAsgardBoss>(4166678703u);
             MsgFactory.RegCreator<MsgResponseAsgardBossDead>(4056881489u);
             MsgFactory.RegCreator<MsgResponseAsgardClose>(2476884497u);
        }
    }

    /// <summary>
    /// Message with no fields; Read and Write are empty.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgRequestEnterAsgard")]
    public class MsgRequestEnterAsgard : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend = null;
        /// <summary>
        /// Same id AsgardMsg_register passes for this type.
        /// </summary>
        public MsgRequestEnterAsgard()
        {
            MsgId = 114677131;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }

    }

    /// <summary>
    /// Carries one int, floor, plus extend for unknown fields.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgRequestTakeRewardAsgard")]
    public class MsgRequestTakeRewardAsgard : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"floor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int floor;
        public MsgRequestTakeRewardAsgard()
        {
            MsgId = 335098883;
        }

        /// <summary>
        /// Field 1 fills floor; any other field number is parsed into extend.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        floor = reader.ReadInt32();
                        break;
                    default:
                        
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null) {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, (uint)MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, (uint)MsgId, num);
                        break;
                }
            }
		}

        /// <summary>
        /// floor 0 is omitted on the wire and reads back as 0.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
			if(floor != default(int))
			{
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(floor, writer);
			}
		}

    }

    /// <summary>
    /// Reply with a result code, a floor and a repeated list of DungeonItemInfo entries, each sent
    /// as a length-delimited sub-message.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgResponseTakeRewardAsgard")]
    public class MsgResponseTakeRewardAsgard : global::ProtoBuf.Net.Msg
    {
        public LuaTable extend = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"floor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int floor;
        /// <summary>
        /// Created at construction so Read can Clear and Add, and Write can iterate, without a null
        /// check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<DungeonItemInfo> items = new List<DungeonItemInfo>();

        public MsgResponseTakeRewardAsgard()
        {
            MsgId = 648803731;
        }

        /// <summary>
        /// Fields 1 and 2 are plain ints. Field 3 repeats once per item and is read as nested
        /// messages; other numbers go to extend.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    case 2:
                        floor = reader.ReadInt32();
                        break;
                    case 3:
                        // Holds the field number so the do/while keeps reading consecutive item
                        // entries with the same number.
                        int itemsfieldNumber = reader.FieldNumber;
                        items.Clear();
                        // StartSubItem reads the length prefix and limits the reader to one item.
                        // DungeonItemInfo.Read parses inside that limit, and EndSubItem, given the
                        // same token, returns the reader to the outer message.
                        do {global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            var instance = new DungeonItemInfo();
                            instance.Read(reader); items.Add(instance);
                            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        } while (reader.TryReadFieldHeader(itemsfieldNumber));
                        break;
                    default:
                        
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null) {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, (uint)MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, (uint)MsgId, num);
                        break;
                }
            }
        }

        /// <summary>
        /// result and floor are skipped at 0. Each item is written as its own length-delimited
        /// field 3 entry.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
			if(result != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
			}
			if(floor != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(floor, writer);
			}
			if(items != null)
			{
				foreach (var value_items in items)
				{
					// WireType.String marks a length-delimited entry. The writer's StartSubItem
					// and EndSubItem wrap value_items.Write so the item's length can be placed in
					// front of its bytes.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(value_items, writer);
					value_items.Write(writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, writer);
				}
			}
		}
    }
}
