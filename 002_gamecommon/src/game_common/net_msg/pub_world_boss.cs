/*
 * Defines protobuf-net message classes for world-boss traffic. Each class encodes and decodes its
 * own fields by tag number in hand-written Read and Write methods, and hands any unrecognised tag
 * to a Lua table through LuaProtoUtility. The static helper classes give each message type a Copy,
 * which overwrites every field, and a Merge, which overwrites only non-zero scalars. List fields
 * in these helpers are rebuilt element by element with the element type's own Copy helper.
 * Register maps numeric ids to creator entries in MsgFactory, and those ids match the MsgId values
 * that the shown constructors assign.
 */
namespace game_common.net_msg {
    using ProtoBuf;
    using ProtoBuf.Net;
    using System.Collections.Generic;
    using System.ComponentModel;
    using XLua;

    /// <summary>
    /// Request message with one optional unsigned id on tag 1. Unknown tags that arrive on the wire
    /// are kept in extend instead of being dropped.
    /// </summary>
    [System.Serializable, ProtoContract(Name="MsgReqWorldBossDropInfo")]
    public class MsgReqWorldBossDropInfo : Msg {
        /// <summary>
        /// Holds the values of tags this class does not declare. It stays null until Read meets
        /// such a tag, so a null here means the last read found only known fields.
        /// </summary>
        public LuaTable extend;
        [ProtoMember(1, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="id"), DefaultValue(0L)]
        public uint id;

        /// <summary>
        /// Sets the MsgId that identifies this type; Read passes the same value to the Lua helpers
        /// when it builds and fills extend.
        /// </summary>
        public MsgReqWorldBossDropInfo() {
            this.MsgId = 0xd5b74329;
        }

        /// <summary>
        /// Reads field headers until the reader reports the end of the current message, and
        /// dispatches on each tag number. Only extend is reset first, so a declared field that is
        /// absent from the input keeps whatever value this instance already had.
        /// </summary>
        public override void Read(ProtoReader reader) {
            // Clears leftovers from an earlier read, so extend reflects only the unknown fields of
            // this payload.
            this.extend = null;
            while (true) {
                // ReadFieldHeader yields the tag number of the next field; a value of zero or less
                // ends the loop, at the end of the stream or of the enclosing sub-item.
                int num = reader.ReadFieldHeader();
                if (num <= 0) {
                    break;
                }
                switch (num) {
                    case 1:
                        // Tag 1 is a varint, matching the WireType.Variant that Write uses for it.
                        this.id = reader.ReadUInt32();
                        break;

                    default:
                    {
                        // Any tag other than 1 lands here, and the Lua environment is fetched only
                        // when such a tag is actually present.
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) {
                            // The table is created once, on the first unknown tag, and later
                            // unknown tags in the same payload go into the same table.
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        // Passes the reader positioned on this field's value, and the tag number,
                        // so the Lua side can read the value into extend and the loop can carry on
                        // from the next header.
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Emits tag 1 only when id is non-zero; a zero id produces an empty body and the reader
        /// sees no field 1. For example, id = 7 writes header byte 0x08 ((1 &lt;&lt; 3) | 0 for a
        /// varint) followed by 0x07.
        /// </summary>
        public override void Write(ProtoWriter writer) {
            if (this.id != 0) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.id, writer);
            }
        }
    }

    /// <summary>
    /// Response message carrying an id and a repeated list of WorldBossDropInfo entries on tag 2.
    /// Unknown tags go to extend the same way as in the request.
    /// </summary>
    [System.Serializable, ProtoContract(Name="MsgWorldBossDropInfo")]
    public class MsgWorldBossDropInfo : Msg {
        /// <summary>
        /// Lua table for tags other than 1 and 2, created lazily by Read.
        /// </summary>
        public LuaTable extend;
        [ProtoMember(1, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="id"), DefaultValue(0L)]
        public uint id;
        /// <summary>
        /// The list starts out non-null, so Read and the helper classes can call Clear and Add on
        /// it without creating it first.
        /// </summary>
        [ProtoMember(2, DataFormat=DataFormat.Default, Name="drops")]
        public List<WorldBossDropInfo> drops = new List<WorldBossDropInfo>();

        public MsgWorldBossDropInfo() {
            this.MsgId = 0xea9c04d0;
        }

        /// <summary>
        /// Same header loop as the request, with one extra case that collects the repeated tag 2
        /// entries.
        /// </summary>
        public override void Read(ProtoReader reader) {
            this.extend = null;
            while (true) {
                int num = reader.ReadFieldHeader();
                if (num <= 0) {
                    break;
                }
                switch (num) {
                    case 1:
                        this.id = reader.ReadUInt32();
                        break;

                    case 2:
                    {
                        // Keeps the current tag so the inner loop can tell whether the following
                        // header is another drops entry.
                        int fieldNumber = reader.FieldNumber;
                        // The list is emptied when tag 2 is first met, so entries from an earlier
                        // read on a reused instance do not mix with the new ones.
                        this.drops.Clear();
                        do {
                            // StartSubItem reads the length prefix and limits the reader to this
                            // one element; it must be paired with EndSubItem using the same token,
                            // or the reader is left inside the element.
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            WorldBossDropInfo item = new WorldBossDropInfo();
                            // The element's own Read runs its header loop until the sub-item
                            // boundary returns a non-positive header.
                            item.Read(reader);
                            this.drops.Add(item);
                            ProtoReader.EndSubItem(token, reader);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                    default:
                    {
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                        break;
                    }
                }
            }
        }

        public override void Write(ProtoWriter writer) {
            // Zero id is left off the wire, as in the request.
            if (this.id != 0) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.id, writer);
            }
            // A null list writes nothing for tag 2, and so does an empty one.
            if (this.drops != null) {
                foreach (WorldBossDropInfo info in this.drops) {
                    // Each element is written as its own length-delimited field, not packed. Three
                    // drops give three 0x12 headers ((2 << 3) | 2), each followed by a length and
                    // the element's bytes.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    // The token links StartSubItem to EndSubItem, which writes the element's
                    // length once its bytes are known.
                    SubItemToken token = ProtoWriter.StartSubItem(info, writer);
                    info.Write(writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }


    /// <summary>
    /// Both methods have empty bodies, so calling them leaves dest unchanged.
    /// </summary>
    public class MsgReqWorldBossInfoHelper {
        public static void Copy(MsgReqWorldBossInfo dest, MsgReqWorldBossInfo src) {
        }

        public static void Merge(MsgReqWorldBossInfo dest, MsgReqWorldBossInfo src) {
        }
    }

    
    /// <summary>
    /// Copy makes dest match src field for field. Merge overwrites a scalar only when src holds a
    /// non-zero value, but still replaces the boss list wholesale.
    /// </summary>
    public class MsgWorldBossInfoHelper {
        public static void Copy(MsgWorldBossInfo dest, MsgWorldBossInfo src) {
            // Copy assigns even zero values; with dest.times = 5 and src.times = 0, dest.times
            // ends at 0.
            dest.times = src.times;
            // dest's list is emptied first, so dest ends with exactly src's entries and in the
            // same order.
            dest.boss.Clear();
            List<WorldBossBaseInfo>.Enumerator enumerator = src.boss.GetEnumerator();
            while (enumerator.MoveNext()) {
                WorldBossBaseInfo current = enumerator.Current;
                // Each entry is a fresh object filled by WorldBossBaseInfoHelper.Copy, so dest and
                // src do not share list elements.
                WorldBossBaseInfo item = new WorldBossBaseInfo();
                WorldBossBaseInfoHelper.Copy(item, current);
                dest.boss.Add(item);
            }
            dest.buy_times = src.buy_times;
        }

        /// <summary>
        /// With dest.times = 5, src.times = 0 and src.buy_times = 2, Merge keeps times at 5 and
        /// sets buy_times to 2. Zero in src therefore cannot be used to clear a dest field through
        /// Merge.
        /// </summary>
        public static void Merge(MsgWorldBossInfo dest, MsgWorldBossInfo src) {
            if (src.times != 0) {
                dest.times = src.times;
            }
            // The list is not combined; an empty src.boss leaves dest.boss empty after Merge.
            dest.boss.Clear();
            List<WorldBossBaseInfo>.Enumerator enumerator = src.boss.GetEnumerator();
            while (enumerator.MoveNext()) {
                WorldBossBaseInfo current = enumerator.Current;
                WorldBossBaseInfo item = new WorldBossBaseInfo();
                WorldBossBaseInfoHelper.Copy(item, current);
                dest.boss.Add(item);
            }
            if (src.buy_times != 0) {
                dest.buy_times = src.buy_times;
            }
        }
    }

    
    /// <summary>
    /// Single-field pair: Copy always assigns times, Merge only when src.times is non-zero.
    /// </summary>
    public class MsgReqWorldBossBuyHelper {
        public static void Copy(MsgReqWorldBossBuy dest, MsgReqWorldBossBuy src) {
            dest.times = src.times;
        }

        public static void Merge(MsgReqWorldBossBuy dest, MsgReqWorldBossBuy src) {
            if (src.times != 0) {
                dest.times = src.times;
            }
        }
    }

    
    /// <summary>
    /// Copy assigns both counters; Merge assigns each one independently, only when its src value is
    /// non-zero.
    /// </summary>
    public class MsgWorldBossBuyHelper {
        public static void Copy(MsgWorldBossBuy dest, MsgWorldBossBuy src) {
            dest.times = src.times;
            dest.buy_times = src.buy_times;
        }

        public static void Merge(MsgWorldBossBuy dest, MsgWorldBossBuy src) {
            if (src.times != 0) {
                dest.times = src.times;
            }
            if (src.buy_times != 0) {
                dest.buy_times = src.buy_times;
            }
        }
    }

    
    /// <summary>
    /// Four scalar fields; Merge treats zero numbers and the empty string as "not set" and skips
    /// them.
    /// </summary>
    public class MsgWorldBossPlayerDeadHelper {
        public static void Copy(MsgWorldBossPlayerDead dest, MsgWorldBossPlayerDead src) {
            dest.times = src.times;
            dest.boss_id = src.boss_id;
            dest.killer_name = src.killer_name;
            dest.fearless = src.fearless;
        }

        public static void Merge(MsgWorldBossPlayerDead dest, MsgWorldBossPlayerDead src) {
            if (src.times != 0) {
                dest.times = src.times;
            }
            if (src.boss_id != 0) {
                dest.boss_id = src.boss_id;
            }
            // The comparison is by value, so only an empty killer_name is skipped; a null
            // src.killer_name is not equal to "" and would be assigned.
            if (src.killer_name != "") {
                dest.killer_name = src.killer_name;
            }
            if (src.fearless != 0) {
                dest.fearless = src.fearless;
            }
        }
    }

    
    /// <summary>
    /// Single time field, copied unconditionally by Copy and only when non-zero by Merge.
    /// </summary>
    public class MsgHomeWorldBossPlayerDeadHelper {
        public static void Copy(MsgHomeWorldBossPlayerDead dest, MsgHomeWorldBossPlayerDead src) {
            dest.time = src.time;
        }

        public static void Merge(MsgHomeWorldBossPlayerDead dest, MsgHomeWorldBossPlayerDead src) {
            if (src.time != 0) {
                dest.time = src.time;
            }
        }
    }

    
    /// <summary>
    /// Two id fields, each merged on its own, so a src with only dungeon_uid set keeps dest's
    /// npc_uid.
    /// </summary>
    public class MsgRequestJoinNpcDungeonHelper {
        public static void Copy(MsgRequestJoinNpcDungeon dest, MsgRequestJoinNpcDungeon src) {
            dest.npc_uid = src.npc_uid;
            dest.dungeon_uid = src.dungeon_uid;
        }

        public static void Merge(MsgRequestJoinNpcDungeon dest, MsgRequestJoinNpcDungeon src) {
            if (src.npc_uid != 0) {
                dest.npc_uid = src.npc_uid;
            }
            if (src.dungeon_uid != 0) {
                dest.dungeon_uid = src.dungeon_uid;
            }
        }
    }

    
    /// <summary>
    /// Same single-field pattern on time as the other one-field helpers.
    /// </summary>
    public class MsgWorldBossLeaveTickHelper {
        public static void Copy(MsgWorldBossLeaveTick dest, MsgWorldBossLeaveTick src) {
            dest.time = src.time;
        }

        public static void Merge(MsgWorldBossLeaveTick dest, MsgWorldBossLeaveTick src) {
            if (src.time != 0) {
                dest.time = src.time;
            }
        }
    }

    
    /// <summary>
    /// roll_uid follows the usual Copy/Merge rule; items is a list of plain uint values, so entries
    /// are copied by value with no per-element helper.
    /// </summary>
    public class MsgWorldBossRollStartHelper {
        public static void Copy(MsgWorldBossRollStart dest, MsgWorldBossRollStart src) {
            dest.roll_uid = src.roll_uid;
            dest.items.Clear();
            List<uint>.Enumerator enumerator = src.items.GetEnumerator();
            while (enumerator.MoveNext()) {
                uint current = enumerator.Current;
                dest.items.Add(current);
            }
        }

        /// <summary>
        /// Merge replaces items entirely even when src.roll_uid is zero and roll_uid is kept.
        /// </summary>
        public static void Merge(MsgWorldBossRollStart dest, MsgWorldBossRollStart src) {
            if (src.roll_uid != 0) {
                dest.roll_uid = src.roll_uid;
            }
            dest.items.Clear();
            List<uint>.Enumerator enumerator = src.items.GetEnumerator();
            while (enumerator.MoveNext()) {
                uint current = enumerator.Current;
                dest.items.Add(current);
            }
        }
    }

    
    /// <summary>
    /// Three scalar fields with no lists; Merge skips each field whose src value is zero.
    /// </summary>
    public class MsgWorldBossRollOpHelper {
        public static void Copy(MsgWorldBossRollOp dest, MsgWorldBossRollOp src) {
            dest.roll_uid = src.roll_uid;
            dest.item_id = src.item_id;
            dest.op = src.op;
        }

        public static void Merge(MsgWorldBossRollOp dest, MsgWorldBossRollOp src) {
            if (src.roll_uid != 0) {
                dest.roll_uid = src.roll_uid;
            }
            if (src.item_id != 0) {
                dest.item_id = src.item_id;
            }
            if (src.op != 0) {
                dest.op = src.op;
            }
        }
    }

    
    /// <summary>
    /// Scalars item_id and num follow the non-zero rule in Merge, while players is cleared and
    /// refilled from src in both methods.
    /// </summary>
    public class WorldBossRollItemHelper {
        public static void Copy(WorldBossRollItem dest, WorldBossRollItem src) {
            dest.item_id = src.item_id;
            dest.num = src.num;
            dest.players.Clear();
            List<uint>.Enumerator enumerator = src.players.GetEnumerator();
            while (enumerator.MoveNext()) {
                uint current = enumerator.Current;
                dest.players.Add(current);
            }
        }

        public static void Merge(WorldBossRollItem dest, WorldBossRollItem src) {
            if (src.item_id != 0) {
                dest.item_id = src.item_id;
            }
            if (src.num != 0) {
                dest.num = src.num;
            }
            dest.players.Clear();
            List<uint>.Enumerator enumerator = src.players.GetEnumerator();
            while (enumerator.MoveNext()) {
                uint current = enumerator.Current;
                dest.players.Add(current);
            }
        }
    }

    
    /// <summary>
    /// items holds nested WorldBossRollItem objects, each rebuilt with
    /// WorldBossRollItemHelper.Copy, so the nested players lists are copied too, not shared.
    /// </summary>
    public class WorldBossRollHelper {
        public static void Copy(WorldBossRoll dest, WorldBossRoll src) {
            dest.id = src.id;
            dest.items.Clear();
            List<WorldBossRollItem>.Enumerator enumerator = src.items.GetEnumerator();
            while (enumerator.MoveNext()) {
                WorldBossRollItem current = enumerator.Current;
                WorldBossRollItem item = new WorldBossRollItem();
                WorldBossRollItemHelper.Copy(item, current);
                dest.items.Add(item);
            }
            dest.boss_id = src.boss_id;
        }

        /// <summary>
        /// Even in Merge the nested items are filled with the element Copy, not Merge, so each item
        /// in dest mirrors its src counterpart exactly.
        /// </summary>
        public static void Merge(WorldBossRoll dest, WorldBossRoll src) {
            if (src.id != 0) {
                dest.id = src.id;
            }
            dest.items.Clear();
            List<WorldBossRollItem>.Enumerator enumerator = src.items.GetEnumerator();
            while (enumerator.MoveNext()) {
                WorldBossRollItem current = enumerator.Current;
                WorldBossRollItem item = new WorldBossRollItem();
                WorldBossRollItemHelper.Copy(item, current);
                dest.items.Add(item);
            }
            if (src.boss_id != 0) {
                dest.boss_id = src.boss_id;
            }
        }
    }

    
    /// <summary>
    /// One npc_uid field; Merge leaves dest alone when src.npc_uid is zero.
    /// </summary>
    public class MsgResponseRemoveNpcHelper {
        public static void Copy(MsgResponseRemoveNpc dest, MsgResponseRemoveNpc src) {
            dest.npc_uid = src.npc_uid;
        }

        public static void Merge(MsgResponseRemoveNpc dest, MsgResponseRemoveNpc src) {
            if (src.npc_uid != 0) {
                dest.npc_uid = src.npc_uid;
            }
        }
    }

    
    /// <summary>
    /// One boss_id field, following the same non-zero rule in Merge.
    /// </summary>
    public class MsgWorldBossBackTeamHelper {
        public static void Copy(MsgWorldBossBackTeam dest, MsgWorldBossBackTeam src) {
            dest.boss_id = src.boss_id;
        }

        public static void Merge(MsgWorldBossBackTeam dest, MsgWorldBossBackTeam src) {
            if (src.boss_id != 0) {
                dest.boss_id = src.boss_id;
            }
        }
    }

    
    /// <summary>
    /// Both methods have empty bodies and change nothing in dest.
    /// </summary>
    public class MsgWorldBossDropPlayerListRequestHelper {
        public static void Copy(MsgWorldBossDropPlayerListRequest dest, MsgWorldBossDropPlayerListRequest src) {
        }

        public static void Merge(MsgWorldBossDropPlayerListRequest dest, MsgWorldBossDropPlayerListRequest src) {
        }
    }

    
    /// <summary>
    /// Three id fields; Merge updates each one only when its src value is non-zero.
    /// </summary>
    public class WorldBossDropAwardObjHelper {
        public static void Copy(WorldBossDropAwardObj dest, WorldBossDropAwardObj src) {
            dest.boss_uid = src.boss_uid;
            dest.obj_uid = src.obj_uid;
            dest.team_id = src.team_id;
        }

        public static void Merge(WorldBossDropAwardObj dest, WorldBossDropAwardObj src) {
            if (src.boss_uid != 0) {
                dest.boss_uid = src.boss_uid;
            }
            if (src.obj_uid != 0) {
                dest.obj_uid = src.obj_uid;
            }
            if (src.team_id != 0) {
                dest.team_id = src.team_id;
            }
        }
    }

    
    /// <summary>
    /// Message with a single list field, so Copy and Merge do the same thing: both rebuild obj_list
    /// from src through WorldBossDropAwardObjHelper.Copy.
    /// </summary>
    public class MsgWorldBossDropPlayerListResponseHelper {
        public static void Copy(MsgWorldBossDropPlayerListResponse dest, MsgWorldBossDropPlayerListResponse src) {
            dest.obj_list.Clear();
            List<WorldBossDropAwardObj>.Enumerator enumerator = src.obj_list.GetEnumerator();
            while (enumerator.MoveNext()) {
                WorldBossDropAwardObj current = enumerator.Current;
                WorldBossDropAwardObj item = new WorldBossDropAwardObj();
                WorldBossDropAwardObjHelper.Copy(item, current);
                dest.obj_list.Add(item);
            }
        }

        public static void Merge(MsgWorldBossDropPlayerListResponse dest, MsgWorldBossDropPlayerListResponse src) {
            dest.obj_list.Clear();
            List<WorldBossDropAwardObj>.Enumerator enumerator = src.obj_list.GetEnumerator();
            while (enumerator.MoveNext()) {
                WorldBossDropAwardObj current = enumerator.Current;
                WorldBossDropAwardObj item = new WorldBossDropAwardObj();
                WorldBossDropAwardObjHelper.Copy(item, current);
                dest.obj_list.Add(item);
            }
        }
    }

    
    /// <summary>
    /// Handles a nullable nested boss object instead of a list.
    /// </summary>
    public class MsgWorldBossChangeHelper {
        public static void Copy(MsgWorldBossChange dest, MsgWorldBossChange src) {
            // A null src.boss makes dest.boss null too, so Copy can remove a nested object.
            if (src.boss == null) {
                dest.boss = null;
            }
            else {
                // An existing dest.boss instance is reused and overwritten in place, so other
                // holders of that reference see the new values.
                if (dest.boss == null) {
                    dest.boss = new WorldBossBaseInfo();
                }
                WorldBossBaseInfoHelper.Copy(dest.boss, src.boss);
            }
        }

        /// <summary>
        /// A null src.boss leaves dest.boss untouched. Otherwise the nested object is merged field
        /// by field through WorldBossBaseInfoHelper.Merge, not replaced.
        /// </summary>
        public static void Merge(MsgWorldBossChange dest, MsgWorldBossChange src) {
            if (src.boss != null) {
                if (dest.boss == null) {
                    dest.boss = new WorldBossBaseInfo();
                }
                WorldBossBaseInfoHelper.Merge(dest.boss, src.boss);
            }
        }
    }

    
    /// <summary>
    /// Two scalars; Merge updates id and type independently, each only when non-zero.
    /// </summary>
    public class MsgReqEnterWorldBossHelper {
        public static void Copy(MsgReqEnterWorldBoss dest, MsgReqEnterWorldBoss src) {
            dest.id = src.id;
            dest.type = src.type;
        }

        public static void Merge(MsgReqEnterWorldBoss dest, MsgReqEnterWorldBoss src) {
            if (src.id != 0) {
                dest.id = src.id;
            }
            if (src.type != 0) {
                dest.type = src.type;
            }
        }
    }

    
    public class MsgReqWorldBossKillInfoHelper {
        public static void Copy(MsgReqWorldBossKillInfo dest, MsgReqWorldBossKillInfo src) {
            dest.id = src.id;
        }

        public static void Merge(MsgReqWorldBossKillInfo dest, MsgReqWorldBossKillInfo src) {
            if (src.id != 0) {
                dest.id = src.id;
            }
        }
    }

    
    /// <summary>
    /// kills is rebuilt from src in both methods, each element through
    /// WorldBossKillInfoHelper.Copy; only id differs between Copy and Merge.
    /// </summary>
    public class MsgWorldBossKillInfoHelper {
        public static void Copy(MsgWorldBossKillInfo dest, MsgWorldBossKillInfo src) {
            dest.id = src.id;
            dest.kills.Clear();
            List<WorldBossKillInfo>.Enumerator enumerator = src.kills.GetEnumerator();
            while (enumerator.MoveNext()) {
                WorldBossKillInfo current = enumerator.Current;
                WorldBossKillInfo item = new WorldBossKillInfo();
                WorldBossKillInfoHelper.Copy(item, current);
                dest.kills.Add(item);
            }
        }

        public static void Merge(MsgWorldBossKillInfo dest, MsgWorldBossKillInfo src) {
            if (src.id != 0) {
                dest.id = src.id;
            }
            dest.kills.Clear();
            List<WorldBossKillInfo>.Enumerator enumerator = src.kills.GetEnumerator();
            while (enumerator.MoveNext()) {
                WorldBossKillInfo current = enumerator.Current;
                WorldBossKillInfo item = new WorldBossKillInfo();
                WorldBossKillInfoHelper.Copy(item, current);
                dest.kills.Add(item);
            }
        }
    }

    
    /// <summary>
    /// Helper for the request class at the top; it copies id and nothing else, so extend is not
    /// carried over.
    /// </summary>
    public class MsgReqWorldBossDropInfoHelper {
        public static void Copy(MsgReqWorldBossDropInfo dest, MsgReqWorldBossDropInfo src) {
            dest.id = src.id;
        }

        public static void Merge(MsgReqWorldBossDropInfo dest, MsgReqWorldBossDropInfo src) {
            if (src.id != 0) {
                dest.id = src.id;
            }
        }
    }

    
    /// <summary>
    /// Copies id and rebuilds drops with WorldBossDropInfoHelper.Copy; as in the other helpers,
    /// extend is not copied.
    /// </summary>
    public class MsgWorldBossDropInfoHelper {
        public static void Copy(MsgWorldBossDropInfo dest, MsgWorldBossDropInfo src) {
            dest.id = src.id;
            dest.drops.Clear();
            List<WorldBossDropInfo>.Enumerator enumerator = src.drops.GetEnumerator();
            while (enumerator.MoveNext()) {
                WorldBossDropInfo current = enumerator.Current;
                WorldBossDropInfo item = new WorldBossDropInfo();
                WorldBossDropInfoHelper.Copy(item, current);
                dest.drops.Add(item);
            }
        }

        public static void Merge(MsgWorldBossDropInfo dest, MsgWorldBossDropInfo src) {
            if (src.id != 0) {
                dest.id = src.id;
            }
            dest.drops.Clear();
            List<WorldBossDropInfo>.Enumerator enumerator = src.drops.GetEnumerator();
            while (enumerator.MoveNext()) {
                WorldBossDropInfo current = enumerator.Current;
                WorldBossDropInfo item = new WorldBossDropInfo();
                WorldBossDropInfoHelper.Copy(item, current);
                dest.drops.Add(item);
            }
        }
    }

    /// <summary>
    /// Register adds four creators to MsgFactory, each keyed by a numeric id.
    /// </summary>
    public class WorldBossPub_register {
        public static void Register() {
            // The ids given for WorldBossBaseInfo, WorldBossKillInfo and WorldBossDropInfo are the
            // same constants their constructors store in MsgId, so the registration key and the
            // instance's MsgId agree.
            MsgFactory.RegCreator<WorldBossBaseInfo>((uint)0x7afb40cb);
            MsgFactory.RegCreator<WorldBossKillInfo>((uint)0xa9cbc7b8);
            MsgFactory.RegCreator<WorldBossDropInfo>((uint)0x36b6150d);
            MsgFactory.RegCreator<WorldBossInfo>((uint)0x6261b690);
        }
    }

    /// <summary>
    /// Boss status record with an unsigned id and two signed ints, state and next_time, on tags 1
    /// to 3.
    /// </summary>
    [System.Serializable, ProtoContract(Name="WorldBossBaseInfo")]
    public class WorldBossBaseInfo : Msg {
        public LuaTable extend;
        [DefaultValue(0L), ProtoMember(1, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="id")]
        public uint id;
        /// <summary>
        /// state is a signed int read with ReadInt32, unlike id, which is read with ReadUInt32.
        /// </summary>
        [ProtoMember(2, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="state"), DefaultValue(0)]
        public int state;
        [ProtoMember(3, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="next_time"), DefaultValue(0)]
        public int next_time;

        public WorldBossBaseInfo() {
            this.MsgId = 0x7afb40cb;
        }

        /// <summary>
        /// Same header loop as the other classes; declared fields absent from the input keep their
        /// earlier values, since only extend is reset.
        /// </summary>
        public override void Read(ProtoReader reader) {
            this.extend = null;
            while (true) {
                int num = reader.ReadFieldHeader();
                if (num <= 0) {
                    break;
                }
                switch (num) {
                    case 1:
                        this.id = reader.ReadUInt32();
                        break;

                    case 2:
                        this.state = reader.ReadInt32();
                        break;

                    case 3:
                        this.next_time = reader.ReadInt32();
                        break;

                    default:
                    {
                        // Tags above 3, or any other unlisted tag, are routed into extend.
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes fields in tag order 1, 2, 3 and leaves out any that are zero. For example, state
        /// = 0 and next_time = 30 write only tags 1 (if id is non-zero) and 3.
        /// </summary>
        public override void Write(ProtoWriter writer) {
            if (this.id != 0) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.id, writer);
            }
            if (this.state != 0) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.state, writer);
            }
            if (this.next_time != 0) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.next_time, writer);
            }
        }
    }

    /// <summary>
    /// Kill record with id on tag 1, name on tag 2 and time on tag 3; the fields are declared in a
    /// different order from their tags, and Read and Write go by the tag numbers.
    /// </summary>
    [System.Serializable, ProtoContract(Name="WorldBossKillInfo")]
    public class WorldBossKillInfo : Msg {
        public LuaTable extend;
        [DefaultValue(0L), ProtoMember(1, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="id")]
        public uint id;
        [DefaultValue(0), ProtoMember(3, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="time")]
        public int time;
        /// <summary>
        /// Starts as "" so the comparison in Write has a value to test before any read.
        /// </summary>
        [ProtoMember(2, DataFormat=DataFormat.Default, IsRequired=false, Name="name"), DefaultValue("")]
        public string name = "";

        public WorldBossKillInfo() {
            this.MsgId = 0xa9cbc7b8;
        }

        public override void Read(ProtoReader reader) {
            this.extend = null;
            while (true) {
                int num = reader.ReadFieldHeader();
                if (num <= 0) {
                    break;
                }
                switch (num) {
                    case 1:
                        this.id = reader.ReadUInt32();
                        break;

                    case 2:
                        // Tag 2 is a length-delimited string, matching the WireType.String that
                        // Write uses.
                        this.name = reader.ReadString();
                        break;

                    case 3:
                        this.time = reader.ReadInt32();
                        break;

                    default:
                    {
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes in tag order 1, 2, 3. name is left out when equal to "", and the numeric fields
        /// are left out when zero.
        /// </summary>
        public override void Write(ProtoWriter writer) {
            if (this.id != 0) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.id, writer);
            }
            if (this.name != "") {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(this.name, writer);
            }
            if (this.time != 0) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.time, writer);
            }
        }
    }

    /// <summary>
    /// Drop record with five fields on tags 1 to 5, where name is the only length-delimited one.
    /// </summary>
    [System.Serializable, ProtoContract(Name="WorldBossDropInfo")]
    public class WorldBossDropInfo : Msg {
        public LuaTable extend;
        [ProtoMember(1, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="id"), DefaultValue(0L)]
        public uint id;
        [ProtoMember(3, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="time"), DefaultValue(0)]
        public int time;
        [ProtoMember(4, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="item_id"), DefaultValue(0L)]
        public uint item_id;
        [ProtoMember(5, DataFormat=DataFormat.TwosComplement, IsRequired=false, Name="boss_id"), DefaultValue(0L)]
        public uint boss_id;
        [ProtoMember(2, DataFormat=DataFormat.Default, IsRequired=false, Name="name"), DefaultValue("")]
        public string name = "";

        public WorldBossDropInfo() {
            this.MsgId = 0x36b6150d;
        }

        /// <summary>
        /// Dispatches tags 1 to 5 to their typed readers, and sends anything else to extend.
        /// </summary>
        public override void Read(ProtoReader reader) {
            this.extend = null;
            while (true) {
                int num = reader.ReadFieldHeader();
                if (num <= 0) {
                    break;
                }
                switch (num) {
                    case 1:
                        this.id = reader.ReadUInt32();
                        break;

                    case 2:
                        this.name = reader.ReadString();
                        break;

                    case 3:
                        this.time = reader.ReadInt32();
                        break;

                    case 4:
                        // item_id and boss_id are unsigned and read with ReadUInt32; time is
                        // signed and read with ReadInt32.
                        this.item_id = reader.ReadUInt32();
                        break;

                    case 5:
                        this.boss_id = reader.ReadUInt32();
                        break;

                    default:
                    {
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null) {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes tags in ascending order 1 to 5, leaving out zero numbers and an empty name. For
        /// example, a record with only boss_id = 4 set encodes as header 0x28 ((5 &lt;&lt; 3) | 0)
        /// followed by 0x04.
        /// </summary>
        public override void Write(ProtoWriter writer) {
            if (this.id != 0) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.id, writer);
            }
            if (this.name != "") {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(this.name, writer);
            }
            if (this.time != 0) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.time, writer);
            }
            if (this.item_id != 0) {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.item_id, writer);
            }
            if (this.boss_id != 0) {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.boss_id, writer);
            }
        }
    }
}
