/*
 * Defines wire messages for a player's draw records and draw counts, plus the OneRecord and
 * ServerRecordData record containers. Alongside the ProtoMember attributes, each class overrides
 * Read and Write to walk the protobuf wire format itself. Read loops over field headers, decodes
 * known tags into typed fields and routes every other tag into a Lua table in extend, so a decode
 * touches LuaManager.Instance only when an unknown field arrives. Write emits only non-default
 * values, in ascending tag order. Static Copy and Merge helpers duplicate messages between
 * instances, and DrawRecord_register binds two message ids to factory creators.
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
    /// Request carrying a single draw_id. Its constructor stamps a fixed MsgId, which Read also
    /// passes to LuaProtoUtility when it handles unknown fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestPlayerDrawRecord")]
    public class MsgRequestPlayerDrawRecord : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds fields whose tags this class does not decode. It stays null unless Read meets such
        /// a tag, and Read resets it to null first, so extras from an earlier decode never carry
        /// into a new one.
        /// </summary>
        public XLua.LuaTable extend;
        /// <summary>
        /// Tag 1, written as a varint. Zero is the default and is never written, so a reader finds
        /// no field and keeps 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"draw_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int draw_id;
    
        public MsgRequestPlayerDrawRecord()
        {
			// Read hands this id to LuaProtoUtility when it builds or fills extend, so it has to
			// be set before any decode.
			this.MsgId = 2108006063;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item,
            // and that 0 ends the loop.
            int field = reader.ReadFieldHeader();
            while (field > 0)
            {
                switch (field)
                {
                    case 1:
                        // Decodes a varint into a signed 32-bit int. A negative value such as -1
                        // arrives as a ten-byte varint and comes back as -1.
                        this.draw_id = reader.ReadInt32();
                        break;
                    default:
                        {
                            // The Lua environment is fetched only on the unknown-tag path, so a
                            // message with known tags only decodes without the Lua runtime.
                            var luaEnv = LuaManager.Instance.LuaEnv;
                            if (this.extend == null)
                            {
                                // The table is created once per Read, at the first unknown tag,
                                // and later unknown tags in the same message reuse it.
                                this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                            }
                            // The loop relies on ReadFieldItem consuming this field's payload.
                            // Otherwise the next ReadFieldHeader would start reading in the middle
                            // of a value.
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, field);
                            break;
                        }
                }
                field = reader.ReadFieldHeader();

            }

        }
        public override void  Write(ProtoBuf.ProtoWriter writer)
        {
            // Skipping the default leaves the message empty when draw_id is 0. For draw_id 5 the
            // output is tag byte 0x08 (field 1, wire type 0) followed by 0x05.
            if (this.draw_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.draw_id, writer);
            }
        }
    
    }
    
    /// <summary>
    /// Response pairing a draw_id with a list of RecordInfo entries. Read decodes each entry into a
    /// new RecordInfo object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponsePlayerDrawRecord")]
    public class MsgResponsePlayerDrawRecord : global::ProtoBuf.Net.Msg
    {

        /// <summary>
        /// Collects unknown fields the same way as the request's extend.
        /// </summary>
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"draw_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int draw_id;

        /// <summary>
        /// Tag 2, repeated, and each entry is a length-prefixed RecordInfo. It starts as an empty
        /// list, so Read and the helpers can Clear and Add without null checks.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"record_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<game_common.net_msg.RecordInfo> record_list = new System.Collections.Generic.List<game_common.net_msg.RecordInfo>();

        public MsgResponsePlayerDrawRecord()
        {
			this.MsgId = 1224171327;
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
                    case 2:
                        // Keeps the tag so the do-while below can keep pulling consecutive entries
                        // that carry the same number.
                        int recordtagnum = reader.FieldNumber;
                        // Clearing on the first tag-2 header makes a decode into a reused instance
                        // replace the earlier records instead of appending to them.
                        this.record_list.Clear();
                        do
                        {
                            // StartSubItem reads the length prefix and limits the nested Read to
                            // this entry. EndSubItem has to be paired with it to restore the outer
                            // limit.
                            var subitemtoken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            game_common.net_msg.RecordInfo one_recordtagnum = new game_common.net_msg.RecordInfo();
                            // The element's own header loop ends when it reaches the sub-item
                            // boundary, so it cannot consume the parent's next field.
                            one_recordtagnum.Read(reader);
                           this.record_list.Add(one_recordtagnum);
                            global::ProtoBuf.ProtoReader.EndSubItem(subitemtoken, reader);
                        } while (reader.TryReadFieldHeader(recordtagnum));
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
            // Written first so that tags go out in ascending order, 1 then 2.
            if (this.draw_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.draw_id, writer);
            }
            // Each element becomes its own tag-2 record. Three entries produce three 0x12 headers,
            // each followed by a length and the RecordInfo bytes, and an empty list writes
            // nothing.
            if (this.record_list != null)
            {
                foreach (var one_recordtagnum in this.record_list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    // StartSubItem reserves the length prefix, and EndSubItem fills it in once the
                    // element's bytes have been written.
                    var tagPosition = ProtoBuf.ProtoWriter.StartSubItem(one_recordtagnum, writer);
                    one_recordtagnum.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(tagPosition, writer);
                }
            }
        }

    }
    
    /// <summary>
    /// Request with only a draw_id. Its layout and decoding match MsgRequestPlayerDrawRecord, and
    /// only the MsgId differs.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestPlayerDrawCnt")]
    public class MsgRequestPlayerDrawCnt : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"draw_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int draw_id;
    
        public MsgRequestPlayerDrawCnt()
        {
            MsgId = 2478952897;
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
    /// Response holding draw_id at tag 1 and draw_cnt at tag 2, both varints. Read accepts them in
    /// either order because it dispatches on the tag.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponsePlayerDrawCnt")]
    public class MsgResponsePlayerDrawCnt : global::ProtoBuf.Net.Msg
    {

        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"draw_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int draw_id;

        /// <summary>
        /// A count of 0 is never written, so on the wire a zero count looks the same as a missing
        /// one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"draw_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int draw_cnt;

        public MsgResponsePlayerDrawCnt()
        {
            MsgId = 1871261285;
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
                        draw_id = reader.ReadInt32();
                        break;
                    case 2:
                        draw_cnt = reader.ReadInt32();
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
            if (this.draw_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.draw_id, writer);
            }
            // For draw_id 4 and draw_cnt 3, Write emits 08 04 10 03. With draw_cnt 0, only 08 04
            // is emitted.
            if (this.draw_cnt != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.draw_cnt, writer);
            }
        }
    }
    
    /// <summary>
    /// Copy overwrites both ints. Merge takes only non-zero values, so dest {draw_id 3, times 10}
    /// merged with src {draw_id 0, times 1} becomes {draw_id 3, times 1}.
    /// </summary>
    public class MsgRequestPlayerDrawHelper
    {
        public static void Copy(game_common.net_msg.MsgRequestPlayerDraw dest, game_common.net_msg.MsgRequestPlayerDraw src)
        {
            dest.draw_id = src.draw_id;
            dest.times = src.times;
        }

        public static void Merge(game_common.net_msg.MsgRequestPlayerDraw dest, game_common.net_msg.MsgRequestPlayerDraw src)
        {
            if (src.draw_id != default(int)) {
                dest.draw_id = src.draw_id;
            }
            if (src.times != default(int)) {
                dest.times = src.times;
            }
        }
    }
    
    /// <summary>
    /// Merge cannot set index back to 0, because a zero index in src counts as unset.
    /// </summary>
    public class MsgRequestAddOneItemToBagHelper
    {
        public static void Copy(game_common.net_msg.MsgRequestAddOneItemToBag dest, game_common.net_msg.MsgRequestAddOneItemToBag src)
        {
            dest.index = src.index;
        }

        public static void Merge(game_common.net_msg.MsgRequestAddOneItemToBag dest, game_common.net_msg.MsgRequestAddOneItemToBag src)
        {
            if (src.index != default(int)) {
                dest.index = src.index;
            }
        }
    }
    
    /// <summary>
    /// The helpers assign no fields here, so calling either one leaves dest as it was.
    /// </summary>
    public class MsgRequestAddAllItemToBagHelper
    {
        public static void Copy(game_common.net_msg.MsgRequestAddAllItemToBag dest, game_common.net_msg.MsgRequestAddAllItemToBag src)
        {
        }

        public static void Merge(game_common.net_msg.MsgRequestAddAllItemToBag dest, game_common.net_msg.MsgRequestAddAllItemToBag src)
        {
        }
    }
    
    /// <summary>
    /// Both bodies are empty, so Copy and Merge leave dest unchanged.
    /// </summary>
    public class MsgRequestChangeAutoBuyDrawKeyStateHelper
    {
        public static void Copy(game_common.net_msg.MsgRequestChangeAutoBuyDrawKeyState dest, game_common.net_msg.MsgRequestChangeAutoBuyDrawKeyState src)
        {
        }

        public static void Merge(game_common.net_msg.MsgRequestChangeAutoBuyDrawKeyState dest, game_common.net_msg.MsgRequestChangeAutoBuyDrawKeyState src)
        {
        }
    }
    
    /// <summary>
    /// Both methods rebuild dest.items from scratch and copy each element into a new item through
    /// itemHelper.Copy, so dest never shares element objects with src.
    /// </summary>
    public class MsgResponsePlayerDrawHelper
    {
        public static void Copy(game_common.net_msg.MsgResponsePlayerDraw dest, game_common.net_msg.MsgResponsePlayerDraw src)
        {
            dest.items.Clear();
            foreach (var one_items in src.items)
            {
                var newone_items = new game_common.net_msg.item();
                game_common.net_msg.itemHelper.Copy(newone_items, one_items);
                dest.items.Add(newone_items);
            }
            dest.point = src.point;
        }

        public static void Merge(game_common.net_msg.MsgResponsePlayerDraw dest, game_common.net_msg.MsgResponsePlayerDraw src)
        {
            // Merge also clears the list, so an empty src.items empties dest.items instead of
            // keeping it. Only point follows the skip-if-zero rule.
            dest.items.Clear();
            foreach (var one_items in src.items)
            {
                var newone_items = new game_common.net_msg.item();
                game_common.net_msg.itemHelper.Copy(newone_items, one_items);
                dest.items.Add(newone_items);
            }
            if (src.point != default(int)) {
                dest.point = src.point;
            }
        }
    }
    
    /// <summary>
    /// Copy and Merge for the draw-record request. Merge keeps dest.draw_id when src.draw_id is 0.
    /// </summary>
    public class MsgRequestPlayerDrawRecordHelper
    {
        public static void Copy(game_common.net_msg.MsgRequestPlayerDrawRecord dest, game_common.net_msg.MsgRequestPlayerDrawRecord src)
        {
            dest.draw_id = src.draw_id;
        }

        public static void Merge(game_common.net_msg.MsgRequestPlayerDrawRecord dest, game_common.net_msg.MsgRequestPlayerDrawRecord src)
        {
            if (src.draw_id != default(int)) {
                dest.draw_id = src.draw_id;
            }
        }
    }
    
    public class MsgResponsePlayerDrawRecordHelper
    {
        /// <summary>
        /// Each RecordInfo is duplicated through RecordInfoHelper.Copy, so dest gets its own
        /// entries and later changes to src's entries do not reach it.
        /// </summary>
        public static void Copy(game_common.net_msg.MsgResponsePlayerDrawRecord dest, game_common.net_msg.MsgResponsePlayerDrawRecord src)
        {
            dest.draw_id = src.draw_id;
            dest.record_list.Clear();
            foreach (var one_record_list in src.record_list)
            {
                var newone_record_list = new game_common.net_msg.RecordInfo();
                game_common.net_msg.RecordInfoHelper.Copy(newone_record_list, one_record_list);
                dest.record_list.Add(newone_record_list);
            }
        }

        public static void Merge(game_common.net_msg.MsgResponsePlayerDrawRecord dest, game_common.net_msg.MsgResponsePlayerDrawRecord src)
        {
            if (src.draw_id != default(int)) {
                dest.draw_id = src.draw_id;
            }
            // The list is replaced, not appended to: merging a src with two records into a dest
            // with five leaves dest with two.
            dest.record_list.Clear();
            foreach (var one_record_list in src.record_list)
            {
                var newone_record_list = new game_common.net_msg.RecordInfo();
                game_common.net_msg.RecordInfoHelper.Copy(newone_record_list, one_record_list);
                dest.record_list.Add(newone_record_list);
            }
        }
    }
    
    /// <summary>
    /// Single-field helpers for the draw-count request, following the same zero-means-unset rule.
    /// </summary>
    public class MsgRequestPlayerDrawCntHelper
    {
        public static void Copy(game_common.net_msg.MsgRequestPlayerDrawCnt dest, game_common.net_msg.MsgRequestPlayerDrawCnt src)
        {
            dest.draw_id = src.draw_id;
        }

        public static void Merge(game_common.net_msg.MsgRequestPlayerDrawCnt dest, game_common.net_msg.MsgRequestPlayerDrawCnt src)
        {
            if (src.draw_id != default(int)) {
                dest.draw_id = src.draw_id;
            }
        }
    }
    
    public class MsgResponsePlayerDrawCntHelper
    {
        public static void Copy(game_common.net_msg.MsgResponsePlayerDrawCnt dest, game_common.net_msg.MsgResponsePlayerDrawCnt src)
        {
            dest.draw_id = src.draw_id;
            dest.draw_cnt = src.draw_cnt;
        }

        /// <summary>
        /// Merge with src {draw_id 0, draw_cnt 0} leaves dest untouched, so it cannot reset a count
        /// to zero. Use Copy for that.
        /// </summary>
        public static void Merge(game_common.net_msg.MsgResponsePlayerDrawCnt dest, game_common.net_msg.MsgResponsePlayerDrawCnt src)
        {
            if (src.draw_id != default(int)) {
                dest.draw_id = src.draw_id;
            }
            if (src.draw_cnt != default(int)) {
                dest.draw_cnt = src.draw_cnt;
            }
        }
    }
    
    /// <summary>
    /// Registers OneRecord and ServerRecordData under the same ids their constructors assign. If
    /// either id changes, the constructor and this registration have to change together.
    /// </summary>
    public class DrawRecord_register
    {
        public static void Register()
        {
            MsgFactory.RegCreator<OneRecord>(3148192646);
            MsgFactory.RegCreator<ServerRecordData>(3619960068);
        }
    }
    
    
    /// <summary>
    /// A single record entry with six scalar fields at tags 1 to 6. name is the only
    /// length-delimited field among them.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"OneRecord")]
    public class OneRecord : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pid;

        /// <summary>
        /// Starts as the empty string rather than null, because Write and OneRecordHelper.Merge
        /// compare it against "" to decide whether it is set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_id;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int num;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"get_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int get_time;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"draw_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int draw_id;

        public OneRecord()
        {
            this.MsgId = 3148192646;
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
                        pid = reader.ReadInt32();
                        break;
                    case 2:
                        // ReadString decodes the length-prefixed UTF-8 payload.
                        name = reader.ReadString();
                        break;
                    case 3:
                        item_id = reader.ReadInt32();
                        break;
                    case 4:
                        num = reader.ReadInt32();
                        break;
                    case 5:
                        get_time = reader.ReadInt32();
                        break;
                    case 6:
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
            if (this.pid != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.pid, writer);
            }
            // An empty name is skipped like the zero ints. Only non-empty text emits tag 2 with
            // wire type String (header 0x12).
            if (this.name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.name, writer);
            }
            if (this.item_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.item_id, writer);
            }
            if (this.num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.num, writer);
            }
            if (this.get_time != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.get_time, writer);
            }
            if (this.draw_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.draw_id, writer);
            }
        }
    
    }
    
    /// <summary>
    /// Message whose only declared field is the repeated OneRecord list at tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ServerRecordData")]
    public class ServerRecordData : global::ProtoBuf.Net.Msg
    {

        public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, Name = @"record_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<game_common.net_msg.OneRecord> record_list = new System.Collections.Generic.List<game_common.net_msg.OneRecord>();

        public ServerRecordData()
        {
            MsgId = 3619960068;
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
                        int recordtagnum = reader.FieldNumber;
                        // Same clear-then-fill rule as MsgResponsePlayerDrawRecord: the first
                        // tag-1 header drops any earlier contents before entries are added.
                        this.record_list.Clear();
                        do
                        {
                            var subitemtoken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            game_common.net_msg.OneRecord one_recordtagnum = new game_common.net_msg.OneRecord();
                            one_recordtagnum.Read(reader);
                            record_list.Add(one_recordtagnum);
                            global::ProtoBuf.ProtoReader.EndSubItem(subitemtoken, reader);
                        } while (reader.TryReadFieldHeader(recordtagnum));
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
            // Entries are written in list order and Read appends them in that same order, so the
            // order survives a round trip.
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
        }
    
    }
}
