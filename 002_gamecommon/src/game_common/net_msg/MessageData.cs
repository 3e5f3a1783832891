/*
 * Defines the season rank list message with hand-written protobuf Read and Write methods. It also
 * holds static Copy and Merge helpers for that message, for its per-player entry type and for the
 * rank-list request, plus the call that pairs message ids with classes. Read walks field headers
 * until the stream ends. It decodes fields 1 to 3 into typed members and hands every other field
 * number to the Lua layer, which gathers them in the extend table. Write emits only non-zero
 * scalars and non-null sub-messages. Copy overwrites all fields of dest, while Merge takes only
 * the fields of src that differ from their defaults, except the rank list, which both replace.
 */
namespace game_common.net_msg
{
    using System.ComponentModel;

    /// <summary>
    /// Season rank list message: a rank type id, the ranked entries and an optional entry for the
    /// local player, each read and written by explicit field number.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"MsgSeasonRankList")]
    [System.Serializable]
    public class MsgSeasonRankList : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Receives field numbers this class does not decode; Read resets it to null, so it holds
        /// only the unknown fields of the last message read.
        /// </summary>
        public XLua.LuaTable extend;
        /// <summary>
        ///  Rank Type
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"rank_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rank_id;
        /// <summary>
        /// Repeated sub-message field; the list starts empty, and Read clears it before filling it,
        /// so it is never null after construction.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SeasonPlayerRankData> rank = new System.Collections.Generic.List<SeasonPlayerRankData>();
        
        [DefaultValue(default(string))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"self", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::game_common.net_msg.SeasonPlayerRankData self;
        public MsgSeasonRankList() 
        {
            // Identifier that tags this type; the same number is used when creating the Lua table
            // for unknown fields.
            MsgId = 292433854;
        }

        /// <summary>
        /// Loops until ReadFieldHeader returns 0 at the end of the message or sub-item. Each case
        /// consumes exactly one field value, which keeps the reader aligned for the next header.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Cleared first so that unknown fields from an earlier message read into the same
            // instance do not carry over.
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                case 1:
                    rank_id = reader.ReadInt32();
                    break;
                case 2:
                {
                    int num1 = reader.FieldNumber;
                    rank.Clear();
                    // Each entry is a length-delimited sub-message. TryReadFieldHeader only
                    // consumes the next header when it carries the same field number, so one pass
                    // drains a run of adjacent field-2 entries. A later run of field 2 would clear
                    // the list again before it is filled.
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        SeasonPlayerRankData mem = new SeasonPlayerRankData();
                        mem.Read(reader);
                        rank.Add(mem);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    while(reader.TryReadFieldHeader(num1));
                    break;
                }
                case 3:
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // An existing self object is reused, so fields not present in this message
                    // keep their earlier values.
                    if (self == null)
                    {
                        self = new SeasonPlayerRankData();
                    }
                    self.Read(reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    break;
                }
                default:
                {
                    // Unknown fields are read through the Lua environment of LuaManager.Instance.
                    // The table is created on the first unknown field only, so a message with none
                    // leaves extend null.
                    var luaEnv = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                    {
                        extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                    }

                    LuaProtoUtility.ReadFieldItem(luaEnv.L,reader,luaEnv.translator, extend, MsgId, num);
                    break;
                }
                }
            }
        }
        
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Zero is the default and is skipped, so a zero rank_id is not written and still reads
            // back as zero. A negative value such as -1 is written as a ten-byte varint under the
            // standard protobuf rule for signed 32-bit fields.
            if (rank_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(rank_id, writer);
            }
            
            if (rank != null)
            {
                var __iterator = rank;
                foreach (var __filed in __iterator)
                {
                    // Each entry gets its own field header and length-delimited body; EndSubItem
                    // closes the length that StartSubItem opened.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    var tokenRank = ProtoBuf.ProtoWriter.StartSubItem(__filed, writer);
                    __filed.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(tokenRank, writer);
                }
            }
            if (self != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                var tokenSelf = ProtoBuf.ProtoWriter.StartSubItem(self, writer);
                self.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(tokenSelf, writer);
            }
        }
    }

    /// <summary>
    /// Helpers for the rank-list request, whose only field here is rank_id.
    /// </summary>
    public class MsgGetSeasonRankListHelper
    {
        public static void Copy(MsgGetSeasonRankList dest, MsgGetSeasonRankList src)
        {
            dest.rank_id = src.rank_id;

        }
        public static void Merge(MsgGetSeasonRankList dest, MsgGetSeasonRankList src)
        {
            // Zero in src counts as unset, so Merge cannot reset rank_id to zero; Copy can.
            if (src.rank_id != default(int))
            {
                dest.rank_id = src.rank_id;
            }
            
        }
    }

    public class SeasonPlayerRankDataHelper
    {
        /// <summary>
        /// Field-by-field assignment; every member copied here is a value type or a string, so dest
        /// shares no mutable object with src.
        /// </summary>
        public static void Copy(SeasonPlayerRankData dest, SeasonPlayerRankData src)
        {
            dest.playerid = src.playerid;
            dest.value = src.value;
            dest.name = src.name;
            dest.career = src.career;
            dest.model_id = src.model_id;
            dest.vip = src.vip;
            dest.guild_name = src.guild_name;
            dest.transfer_level = src.transfer_level;
            dest.sex = src.sex;
            dest.combat = src.combat;
            dest.fore_id = src.fore_id;
        }
        /// <summary>
        /// Each field of src overwrites dest only when it differs from its default. Example:
        /// dest.vip 3 with src.vip 0 keeps 3, and src.vip 5 makes it 5.
        /// </summary>
        public static void Merge(SeasonPlayerRankData dest, SeasonPlayerRankData src)
        {
            if (src.playerid != default(uint))
            {
                dest.playerid = src.playerid;
            }
            if (src.value != default(int))
            {
                dest.value = src.value;
            }
            // Strings count as unset only when equal to the empty string; a null name is not equal
            // to "", so it is copied into dest.
            if (src.name != "")
            {
                dest.name = src.name;
            }
            if (src.career != default(int))
            {
                dest.career = src.career;
            }
            if (src.model_id != default(int))
            {
                dest.model_id = src.model_id;
            }
            if (src.vip != default(int))
            {
                dest.vip = src.vip;
            }
            if (src.guild_name != "")
            {
                dest.guild_name = src.guild_name;
            }
            if (src.transfer_level != default(int))
            {
                dest.transfer_level = src.transfer_level;
            }
            if (src.sex != default(int))
            {
                dest.sex = src.sex;
            }
            if (src.combat != default(int))
            {
                dest.combat = src.combat;
            }
            if (src.fore_id != default(int))
            {
                dest.fore_id = src.fore_id;
            }

        }
    }

    public class MsgSeasonRankListHelper
    {
        /// <summary>
        /// Deep copy: the rank entries are rebuilt as new objects, so later edits to dest entries
        /// leave src untouched.
        /// </summary>
        public static void Copy(MsgSeasonRankList dest, MsgSeasonRankList src)
        {
            dest.rank_id = src.rank_id;
            dest.rank.Clear();
            {
                var __iterator = src.rank;
                foreach (var __field in __iterator)
                {
                    SeasonPlayerRankData class_new=new SeasonPlayerRankData();
                    SeasonPlayerRankDataHelper.Copy(class_new, __field);
                    dest.rank.Add(class_new);
                }
            }
            // A null self in src also clears self in dest, unlike Merge, which keeps dest.self in
            // that case.
            if (src.self == null)
            {
                dest.self = null;
            }
            else
            {
                // The existing dest.self object is reused, so other references to it see the
                // copied values.
                if (dest.self == null)
                {
                    dest.self = new SeasonPlayerRankData();
                }
                SeasonPlayerRankDataHelper.Copy(dest.self, src.self);
            }
        }
        public static void Merge(MsgSeasonRankList dest, MsgSeasonRankList src)
        {
            if (src.rank_id != default(int))
            {
                dest.rank_id = src.rank_id;
            }
            // The rank list is not merged entry by entry: dest ends with copies of the entries in
            // src, and an empty src list empties dest.
            dest.rank.Clear();
            {
                var __iterator = src.rank;
                foreach (var __field in __iterator)
                {
                    SeasonPlayerRankData class_new=new SeasonPlayerRankData();
                    SeasonPlayerRankDataHelper.Copy(class_new, __field);
                    dest.rank.Add(class_new);
                }
            }
            // Only a present self in src is merged, field by field, under the same non-default
            // rule as the scalar fields.
            if (src.self != null)
            {
                if (dest.self == null)
                {
                    dest.self = new SeasonPlayerRankData();
                }
                SeasonPlayerRankDataHelper.Merge(dest.self, src.self);
            }
        }
    }

} namespace game_common.net_msg
{
    public class ServerMsg_register
    {
        /// <summary>
        /// Pairs each message class with its numeric id in MsgFactory. Each id must equal the MsgId
        /// that the class sets in its constructor, as the ten classes in myServerMsg.cs do.
        /// </summary>
        public static void Register ()
        {
	       MsgFactory.RegCreator<game_common.net_msg.MsgResiterGameStart>(1797654049);
	       MsgFactory.RegCreator<game_common.net_msg.MsgResponseGameStart>(2992813089);
	       MsgFactory.RegCreator<game_common.net_msg.MsgNotifyGGGameDown>(2732541640);
	       MsgFactory.RegCreator<game_common.net_msg.MsgOrderGameToRegister>(3648157739);
	       MsgFactory.RegCreator<game_common.net_msg.MsgPlayerLoginCheck>(224177174);
	       MsgFactory.RegCreator<game_common.net_msg.MsgPlayerJoinScene>(4215297548);
	       MsgFactory.RegCreator<game_common.net_msg.MsgNotifyGlGLoginSceneSuscess>(2765487090);
	       MsgFactory.RegCreator<game_common.net_msg.MsgNotifyGlGPlayerOffline>(2300942703);
	       MsgFactory.RegCreator<game_common.net_msg.MsgNotifyPlayerDisconnect>(3992414495);
	       MsgFactory.RegCreator<game_common.net_msg.MsgNotifyPlayerChangeLine>(10830497);
	       MsgFactory.RegCreator<game_common.net_msg.MsgPlayerRequestChangeLineJoin>(305061045);
	       MsgFactory.RegCreator<game_common.net_msg.MsgPlayerJumpLine>(1834251061);
	       MsgFactory.RegCreator<game_common.net_msg.MsgPlayerWillChangeLine>(3066900162);
	       MsgFactory.RegCreator<game_common.net_msg.MsgClientDirectRelogin>(3940213491);
	       MsgFactory.RegCreator<game_common.net_msg.MsgNotfiyGGSecurityLogin>(2429927048);
	       MsgFactory.RegCreator<game_common.net_msg.MsgNoticeServerBeBak>(2799983304);
	       MsgFactory.RegCreator<game_common.net_msg.MsgRequestPay>(3515459000);
	       MsgFactory.RegCreator<game_common.net_msg.MsgRelyPay>(1433939620);
	       MsgFactory.RegCreator<game_common.net_msg.MsgTellPayServerPlayerJoin>(2124574738);
	       MsgFactory.RegCreator<game_common.net_msg.MsgBroadcastServerTime>(1471738639);
	       MsgFactory.RegCreator<game_common.net_msg.MsgBroadcastServerUseWorldCelebrate>(2697327443);
	       MsgFactory.RegCreator<game_common.net_msg.MsgBroadcastServerUseWorldCelebrateRep>(1653856538);
	       MsgFactory.RegCreator<game_common.net_msg.MsgOperateCmd>(3357489537);
	       MsgFactory.RegCreator<game_common.net_msg.MsgGGNotifyGameUpdateWaterMark>(493359784);
	       MsgFactory.RegCreator<game_common.net_msg.MsgGameRequestGGFlowRouter>(1370555198);
	       MsgFactory.RegCreator<game_common.net_msg.MsgCrossLoginToScene>(2002836956);
	       MsgFactory.RegCreator<game_common.net_msg.MsgCrossServerStartUp>(3431885382);
        }
    }
}
