/*
 * Adds a request and response pair for server-side draw records, along with Copy and Merge helpers
 * for several record, item and draw-state types, and factory registration for these and a set of
 * dungeon and roll messages. MsgRequestServerRecord sends one draw_id. MsgResponseServerRecord
 * returns OneRecord entries plus the draw_id, decoded with the same header loop as the other
 * messages, where unknown tags go into the Lua-backed extend table. Across the helpers, Copy
 * overwrites every field, Merge takes only non-default scalars and replaces lists wholesale, and
 * nested SyncMap fields are created on demand before work is handed to SyncMapHelper.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using UnityEngine;
using XLua;

namespace game_common.net_msg
{
    /// <summary>
    /// Pairs each id with a type in MsgFactory. Both ids equal the MsgId set by the matching
    /// constructor below, so the two places have to be kept in step.
    /// </summary>
    public class DrawRecordMsg_register
    {
        public static void Register()
        {
            MsgFactory.RegCreator<MsgRequestServerRecord>(1095519083);
            MsgFactory.RegCreator<MsgResponseServerRecord>(2956694320);
        }
    }
    
    /// <summary>
    /// Request for the server records of one draw_id, using the same tag-1 varint layout as the
    /// other draw requests.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestServerRecord")]
    public class MsgRequestServerRecord : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Unknown-tag holder, reset at the start of each Read and created only when such a tag
        /// appears.
        /// </summary>
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"draw_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int draw_id;
    
        public MsgRequestServerRecord()
        {
            this.MsgId = 1095519083;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int field = reader.ReadFieldHeader();
            while (field > 0)
            {
                switch (field)
                {
                    case 1:
                        this.draw_id = reader.ReadInt32();
                        break;
                    default:
                        {
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (this.extend == null)
                            {
                                this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, field);
                            break;
                        }
                }
                field = reader.ReadFieldHeader();
            }
        }
        /// <summary>
        /// Writes nothing when draw_id is 0, so an all-default request serialises to zero bytes.
        /// </summary>
        public override void  Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.draw_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.draw_id, writer);
            }
        }
    
    }
    
    /// <summary>
    /// Unlike the draw-record response, this one puts the list at tag 1 and draw_id at tag 2. The
    /// order in which the members are declared does not follow the tag numbers.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseServerRecord")]
    public class MsgResponseServerRecord : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;


        /// <summary>
        /// Tag 2 even though it is declared before the list. The wire layout follows the number,
        /// not the declaration order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"draw_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int draw_id;

        [global::ProtoBuf.ProtoMember(1, Name = @"record_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<game_common.net_msg.OneRecord> record_list = new System.Collections.Generic.List<game_common.net_msg.OneRecord>();

        public MsgResponseServerRecord()
        {
            this.MsgId = 2956694320;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int field = reader.ReadFieldHeader();
            while (field > 0)
            {
                switch (field)
                {
                    case 1:
                        // Keeps tag 1 so the loop below gathers every adjacent OneRecord entry in
                        // one pass.
                        int recordtagnum = reader.FieldNumber;
                        // Reusing an instance for a second decode drops the previous records here,
                        // before any new entry is added.
                        this.record_list.Clear();
                        do
                        {
                            var subitemtoken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            game_common.net_msg.OneRecord one_recordtagnum = new game_common.net_msg.OneRecord();
                            one_recordtagnum.Read(reader);
                            this.record_list.Add(one_recordtagnum);
                            global::ProtoBuf.ProtoReader.EndSubItem(subitemtoken, reader);
                        } while (reader.TryReadFieldHeader(recordtagnum));
                        break;
                    // Because dispatch goes by tag, draw_id is accepted before or after the list.
                    case 2:
                        draw_id = reader.ReadInt32();
                        break;
                    default:
                        {
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (this.extend == null)
                            {
                                this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, field);
                            break;
                        }
                }
                field = reader.ReadFieldHeader();
            }
        }

        public override void  Write(ProtoBuf.ProtoWriter writer)
        {
            // The list is written before draw_id, so tags still go out in ascending order. A
            // response with two records and draw_id 7 ends with 10 07.
            if (this.record_list != null)
            {
                foreach (var one_recordtagnum in this.record_list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    var tagPosition = ProtoBuf.ProtoWriter.StartSubItem(one_recordtagnum, writer);
                    one_recordtagnum.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(tagPosition, writer);
                }
            }
            if (this.draw_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.draw_id, writer);
            }
        }
    }
    
    /// <summary>
    /// Copy and Merge for the server-record request. Merge keeps dest.draw_id when src.draw_id is
    /// 0.
    /// </summary>
    public class MsgRequestServerRecordHelper
    {
        public static void Copy(game_common.net_msg.MsgRequestServerRecord dest, game_common.net_msg.MsgRequestServerRecord src)
        {
            dest.draw_id = src.draw_id;
        }

        public static void Merge(game_common.net_msg.MsgRequestServerRecord dest, game_common.net_msg.MsgRequestServerRecord src)
        {
            if (src.draw_id != default(int)) {
                dest.draw_id = src.draw_id;
            }
        }
    }
    
    public class MsgResponseServerRecordHelper
    {
        /// <summary>
        /// Each OneRecord is rebuilt through OneRecordHelper.Copy, so dest holds separate objects
        /// from src.
        /// </summary>
        public static void Copy(game_common.net_msg.MsgResponseServerRecord dest, game_common.net_msg.MsgResponseServerRecord src)
        {
            dest.record_list.Clear();
            foreach (var one_record_list in src.record_list)
            {
                var newone_record_list = new game_common.net_msg.OneRecord();
                game_common.net_msg.OneRecordHelper.Copy(newone_record_list, one_record_list);
                dest.record_list.Add(newone_record_list);
            }
            dest.draw_id = src.draw_id;
        }

        public static void Merge(game_common.net_msg.MsgResponseServerRecord dest, game_common.net_msg.MsgResponseServerRecord src)
        {
            // Merge replaces dest's records entirely, even when src has none, while draw_id keeps
            // the skip-if-zero rule.
            dest.record_list.Clear();
            foreach (var one_record_list in src.record_list)
            {
                var newone_record_list = new game_common.net_msg.OneRecord();
                game_common.net_msg.OneRecordHelper.Copy(newone_record_list, one_record_list);
                dest.record_list.Add(newone_record_list);
            }
            if (src.draw_id != default(int)) {
                dest.draw_id = src.draw_id;
            }
        }
    }
    
    public class OneRecordHelper
    {
        /// <summary>
        /// Copy sets all six fields, including zeros and an empty name, so dest ends up equal to
        /// src field by field. name is shared by reference, which is enough because C# strings are
        /// immutable.
        /// </summary>
        public static void Copy(game_common.net_msg.OneRecord dest, game_common.net_msg.OneRecord src)
        {
            dest.pid = src.pid;
            dest.name = src.name;
            dest.item_id = src.item_id;
            dest.num = src.num;
            dest.get_time = src.get_time;
            dest.draw_id = src.draw_id;
        }

        public static void Merge(game_common.net_msg.OneRecord dest, game_common.net_msg.OneRecord src)
        {
            if (src.pid != default(int)) {
                dest.pid = src.pid;
            }
            // Only an empty name counts as unset. A null src.name differs from "" and is copied
            // into dest.
            if (src.name != "") {
                dest.name = src.name;
            }
            if (src.item_id != default(int)) {
                dest.item_id = src.item_id;
            }
            if (src.num != default(int)) {
                dest.num = src.num;
            }
            if (src.get_time != default(int)) {
                dest.get_time = src.get_time;
            }
            if (src.draw_id != default(int)) {
                dest.draw_id = src.draw_id;
            }
        }
    }
    
    /// <summary>
    /// Both methods clear dest.record_list and refill it with copies, so Merge gives the same
    /// result as Copy for this type.
    /// </summary>
    public class ServerRecordDataHelper
    {
        public static void Copy(game_common.net_msg.ServerRecordData dest, game_common.net_msg.ServerRecordData src)
        {
            dest.record_list.Clear();
            foreach (var one_record_list in src.record_list)
            {
                var newone_record_list = new game_common.net_msg.OneRecord();
                game_common.net_msg.OneRecordHelper.Copy(newone_record_list, one_record_list);
                dest.record_list.Add(newone_record_list);
            }
        }

        public static void Merge(game_common.net_msg.ServerRecordData dest, game_common.net_msg.ServerRecordData src)
        {
            dest.record_list.Clear();
            foreach (var one_record_list in src.record_list)
            {
                var newone_record_list = new game_common.net_msg.OneRecord();
                game_common.net_msg.OneRecordHelper.Copy(newone_record_list, one_record_list);
                dest.record_list.Add(newone_record_list);
            }
        }
    }
    
    /// <summary>
    /// Merge skips zero item_id, num and bind: dest {num 5, bind 0} merged with src {num 0, bind 1}
    /// becomes {num 5, bind 1}.
    /// </summary>
    public class ItemInfoHelper
    {
        public static void Copy(game_common.net_msg.ItemInfo dest, game_common.net_msg.ItemInfo src)
        {
            dest.item_id = src.item_id;
            dest.num = src.num;
            dest.bind = src.bind;
        }

        public static void Merge(game_common.net_msg.ItemInfo dest, game_common.net_msg.ItemInfo src)
        {
            if (src.item_id != default(int)) {
                dest.item_id = src.item_id;
            }
            if (src.num != default(int)) {
                dest.num = src.num;
            }
            if (src.bind != default(int)) {
                dest.bind = src.bind;
            }
        }
    }
    
    /// <summary>
    /// RecordInfo holds four ints. Copy takes all of them, and Merge takes only the non-zero ones.
    /// </summary>
    public class RecordInfoHelper
    {
        public static void Copy(game_common.net_msg.RecordInfo dest, game_common.net_msg.RecordInfo src)
        {
            dest.item_id = src.item_id;
            dest.num = src.num;
            dest.get_time = src.get_time;
            dest.draw_id = src.draw_id;
        }

        public static void Merge(game_common.net_msg.RecordInfo dest, game_common.net_msg.RecordInfo src)
        {
            if (src.item_id != default(int)) {
                dest.item_id = src.item_id;
            }
            if (src.num != default(int)) {
                dest.num = src.num;
            }
            if (src.get_time != default(int)) {
                dest.get_time = src.get_time;
            }
            if (src.draw_id != default(int)) {
                dest.draw_id = src.draw_id;
            }
        }
    }
    
    /// <summary>
    /// Helpers for a draw state made of three SyncMap fields, an auto-buy flag and two counters.
    /// The maps are handed to SyncMapHelper rather than copied here.
    /// </summary>
    public class DrawStructHelper
    {
        public static void Copy(game_common.net_msg.DrawStruct dest, game_common.net_msg.DrawStruct src)
        {
            // A null map in src sets dest's map to null. Otherwise dest keeps its existing SyncMap
            // instance, creates one only if it is missing, and SyncMapHelper.Copy fills it.
            if (src.drawitems == null) {
                dest.drawitems = null;
            } else {
                if (dest.drawitems == null) {
                    dest.drawitems = new game_common.net_msg.SyncMap();
                }
                game_common.net_msg.SyncMapHelper.Copy(dest.drawitems, src.drawitems);
            }
            if (src.counterinfo == null) {
                dest.counterinfo = null;
            } else {
                if (dest.counterinfo == null) {
                    dest.counterinfo = new game_common.net_msg.SyncMap();
                }
                game_common.net_msg.SyncMapHelper.Copy(dest.counterinfo, src.counterinfo);
            }
            // Copied unconditionally, so Copy can switch dest's flag from true to false.
            dest.draw_key_auto_buy = src.draw_key_auto_buy;
            if (src.specialrecord == null) {
                dest.specialrecord = null;
            } else {
                if (dest.specialrecord == null) {
                    dest.specialrecord = new game_common.net_msg.SyncMap();
                }
                game_common.net_msg.SyncMapHelper.Copy(dest.specialrecord, src.specialrecord);
            }
            dest.record_num = src.record_num;
            dest.last_index = src.last_index;
        }

        public static void Merge(game_common.net_msg.DrawStruct dest, game_common.net_msg.DrawStruct src)
        {
            // Merge treats a null src map as nothing to merge and never sets dest's map to null.
            if (src.drawitems != null) {
                if (dest.drawitems == null) {
                    dest.drawitems = new game_common.net_msg.SyncMap();
                }
                game_common.net_msg.SyncMapHelper.Merge(dest.drawitems, src.drawitems);
            }
            if (src.counterinfo != null) {
                if (dest.counterinfo == null) {
                    dest.counterinfo = new game_common.net_msg.SyncMap();
                }
                game_common.net_msg.SyncMapHelper.Merge(dest.counterinfo, src.counterinfo);
            }
            // Only true is merged, so a false in src cannot clear a true in dest.
            if (src.draw_key_auto_buy != false) {
                dest.draw_key_auto_buy = src.draw_key_auto_buy;
            }
            if (src.specialrecord != null) {
                if (dest.specialrecord == null) {
                    dest.specialrecord = new game_common.net_msg.SyncMap();
                }
                game_common.net_msg.SyncMapHelper.Merge(dest.specialrecord, src.specialrecord);
            }
            // A zero record_num or last_index in src leaves dest's value in place. For example,
            // src {record_num 0, last_index 4} changes only last_index.
            if (src.record_num != default(int)) {
                dest.record_num = src.record_num;
            }
            if (src.last_index != default(int)) {
                dest.last_index = src.last_index;
            }
        }
    }
    
    /// <summary>
    /// Registers eighteen dungeon and roll message types with MsgFactory, one id per type. Each id
    /// has to match the MsgId that type's constructor assigns.
    /// </summary>
    public class DungeonMsg_register
    {
        public static void Register()
        {
            MsgFactory.RegCreator<MsgRequestJoinDungeon>(2928826429);
            MsgFactory.RegCreator<MsgRequestJoinDungeonResult>(1626213657);
            MsgFactory.RegCreator<MsgRequestLeaveDungeon>(3370057849);
            MsgFactory.RegCreator<DungeonItemInfo>(824486945);
            MsgFactory.RegCreator<MsgPassDungeonResult>(1801878940);
            MsgFactory.RegCreator<MsgResponseDungeonScore>(3434292148);
            MsgFactory.RegCreator<MsgRequestTransfer>(1649246159);
            MsgFactory.RegCreator<MsgResponseTransfer>(2939757886);
            MsgFactory.RegCreator<MsgBrocastStartRoll>(3700652734);
            MsgFactory.RegCreator<MsgRequestRoll>(3293541232);
            MsgFactory.RegCreator<RollPoint>(1563600117);
            MsgFactory.RegCreator<MsgBrocastRollPoint>(2716167797);
            MsgFactory.RegCreator<NewRollInfo>(638865230);
            MsgFactory.RegCreator<MsgBrocastStartNewRoll>(1152458830);
            MsgFactory.RegCreator<MsgRequestNewRoll>(2166865578);
            MsgFactory.RegCreator<MsgResponseNewRoll>(578542687);
            MsgFactory.RegCreator<MsgRequestLastSecond>(1362980497);
            MsgFactory.RegCreator<MsgResponseLastSecond>(3609512947);
        }
    }
}
