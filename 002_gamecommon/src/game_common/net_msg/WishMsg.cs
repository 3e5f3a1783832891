/*
 * Defines the wire messages of a wish feature and encodes them to protobuf by hand. Each message
 * class stores a fixed id in MsgId from its constructor. Read switches on each field number and
 * fills the typed fields, and Write emits only the fields that are not at their default value. In
 * classes with fields, Read puts any field number it does not know into a Lua table held in
 * extend. MsgResponseWish and MsgResponseGatherFruit nest WishItemInfo and FruitItem entries as
 * length-delimited sub-messages, calling the child's Read or Write between StartSubItem and
 * EndSubItem. The Helper classes at the end copy or merge two instances of one type and build new
 * nested items, so dest never shares an item object with src.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using XLua;

namespace game_common.net_msg
{
    /// <summary>
    /// Holds the registration entry point for the message types declared below.
    /// </summary>
    public class WishMsg_register
    {
        /// <summary>
        /// Registers a creator for all fourteen message classes declared below. Each id passed here
        /// is the same value that class's constructor stores in MsgId, so an id that is edited has
        /// to be edited in both places to stay consistent.
        /// </summary>
        public static void Register()
        {
            MsgFactory.RegCreator<MsgRequestWish>(1026241911u);
            // WishItemInfo and FruitItem are registered too, although in this file they only
            // appear as entries of an item_list.
            MsgFactory.RegCreator<WishItemInfo>(759191554u);
            MsgFactory.RegCreator<MsgResponseWish>(3893036041u);
            MsgFactory.RegCreator<MsgRequestBuyWish>(50671139u);
            MsgFactory.RegCreator<MsgRequestLoverBuyWish>(1258554351u);
            MsgFactory.RegCreator<MsgResponseLoverBuyWish>(3128155060u);
            MsgFactory.RegCreator<MsgRequestGatherFruit>(3045635420u);
            MsgFactory.RegCreator<FruitItem>(3411207122u);
            MsgFactory.RegCreator<MsgResponseGatherFruit>(380808333u);
            MsgFactory.RegCreator<MsgResponseWaitForConfirm>(346000563u);
            MsgFactory.RegCreator<MsgRequestConfirmWish>(1622276957u);
            MsgFactory.RegCreator<MsgResponseAnswerWish>(1098254686u);
            MsgFactory.RegCreator<MsgRequestAnswerWish>(3345984572u);
            MsgFactory.RegCreator<MsgResponseStopWish>(3858784887u);
        }
    }

    /// <summary>
    /// Request with no declared fields: Write emits nothing, so the body is empty and only MsgId
    /// identifies the message.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgRequestWish")]
    public class MsgRequestWish :  ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Never assigned in this class, so it stays null; in the classes with fields it collects
        /// fields whose numbers Read does not recognise.
        /// </summary>
        public LuaTable extend;
        public MsgRequestWish() { MsgId = 1026241911u; }
    
        /// <summary>
        /// Consumes nothing from the reader and leaves extend as it is.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }
  
    /// <summary>
    /// One item entry, an id and a count, carried as a length-delimited sub-message inside
    /// MsgResponseWish.item_list.
    /// </summary>
    [Serializable, ProtoContract(Name = @"WishItemInfo")]
    public class WishItemInfo :  ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Created lazily on the first unrecognised field number and reset to null at the start of
        /// every Read, so it only reflects the most recent message read into this instance.
        /// </summary>
        public LuaTable extend;
        public WishItemInfo() { MsgId = 759191554u; }
            
        /// <summary>
        /// 道具ID
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint item_id;

        /// <summary>
        /// 道具数量
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint num;
    
        /// <summary>
        /// Loops over field headers until ReadFieldHeader returns 0, which happens at the end of
        /// the message or, when nested, at the end of the sub-item. Only extend is reset
        /// beforehand, so a field absent from the stream keeps whatever value the instance already
        /// held.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // If field 1 appears more than once, each read overwrites the previous
                        // one, so the last value wins.
                        item_id = reader.ReadUInt32();
                        break;
                    case 2:
                        num = reader.ReadUInt32();
                        break;
                    default:
                        // The Lua environment is fetched only when an unknown field turns up, so a
                        // message whose fields are all known never touches LuaManager.
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        // ReadFieldItem is given the reader, the table, MsgId and the field
                        // number, and is left to consume this field's value before the loop asks
                        // for the next header.
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                        break;
                }
            }
        }

        /// <summary>
        /// Emits fields in ascending number order and skips any that equal zero, so item_id 0 and
        /// num 0 produce no bytes at all. Nothing stored in extend is written back.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (item_id != default(uint))
            {
                // Variant is the varint wire type; item_id 300, for example, follows the header as
                // the two bytes 0xAC 0x02.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(item_id, writer);
            }
            if (num != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
            }
        }
    }
  
    /// <summary>
    /// Result of a wish: three unsigned counters as fields 1 to 3 and a repeated list of
    /// WishItemInfo entries as field 4.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgResponseWish")]
    public class MsgResponseWish :  ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgResponseWish() { MsgId = 3893036041u; }
            
        /// <summary>
        /// 增加的成长值
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"add_growth_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint add_growth_value;
        /// <summary>
        /// 队长的答案
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"leader_answer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint leader_answer;
        /// <summary>
        /// 队员的答案
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"teamer_answer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint teamer_answer;
        /// <summary>
        /// Starts as an empty list; Read clears it when field 4 arrives, and Write tolerates a null
        /// list by writing no entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<WishItemInfo> item_list = new List<WishItemInfo>();
    
        /// <summary>
        /// Fields 1 to 3 are plain varints. Field 4 is a repeated sub-message and is consumed as
        /// one block of consecutive entries inside a single switch case.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        add_growth_value = reader.ReadUInt32();
                        break;
                    case 2:
                        leader_answer = reader.ReadUInt32();
                        break;
                    case 3:
                        teamer_answer = reader.ReadUInt32();
                        break;
                    case 4:
                        // The field number is captured before the loop so TryReadFieldHeader keeps
                        // consuming headers only while they repeat field 4. A different number
                        // ends the block and goes back to the outer while loop.
                        int originalFieldNumber4 = reader.FieldNumber;
                        // Clearing at the start of each block means that if field 4 arrives in two
                        // separated runs, only the entries of the last run remain.
                        item_list.Clear();
                        {
                            do {
                                // StartSubItem reads the length prefix and limits the reader to
                                // that many bytes, so newMsg.Read stops at the entry's end instead
                                // of running into the parent's later fields. EndSubItem must
                                // follow to restore the outer limit.
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // A fresh WishItemInfo is made for each entry, so no entry
                                // inherits values from another, and each entry's own unknown
                                // fields land in its own extend.
                                WishItemInfo newMsg = new WishItemInfo();
                                newMsg.Read(reader);
                                item_list.Add(newMsg);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            } while (reader.TryReadFieldHeader(originalFieldNumber4));
                        }
                        break;
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (add_growth_value != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(add_growth_value, writer);
            }
            if (leader_answer != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(leader_answer, writer);
            }
            if (teamer_answer != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(teamer_answer, writer);
            }
            // Each entry is written as header 4 with the length-delimited wire type, then its body
            // framed by StartSubItem and EndSubItem, which supply the length prefix. An empty list
            // writes nothing.
            if (item_list != null)
            {
                // Count is taken once before the loop, so the list must not change while it is
                // being written.
                for (int i = 0, count = item_list.Count; i < count; ++i)
                {
                    WishItemInfo msg = item_list[i];
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(msg, writer);
                    msg.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }
  
    /// <summary>
    /// Request carrying a single purchase count.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgRequestBuyWish")]
    public class MsgRequestBuyWish :  ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgRequestBuyWish() { MsgId = 50671139u; }
            
        /// <summary>
        /// 购买次数
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint num;
    
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // The count is read as an unsigned varint, matching the TwosComplement
                        // format declared on the field.
                        num = reader.ReadUInt32();
                        break;
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // A count of 0 sends an empty body; a count of 3 sends header byte 0x08 (field 1,
            // varint) followed by 0x03.
            if (num != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
            }
        }
    }
  
    /// <summary>
    /// Field-less request identified only by its MsgId; Read and Write are both empty.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgRequestLoverBuyWish")]
    public class MsgRequestLoverBuyWish :  ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgRequestLoverBuyWish() { MsgId = 1258554351u; }
    
        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }
  
    /// <summary>
    /// Field-less response like MsgRequestLoverBuyWish, with no payload to read or write.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgResponseLoverBuyWish")]
    public class MsgResponseLoverBuyWish :  ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgResponseLoverBuyWish() { MsgId = 3128155060u; }
    
        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }
  
    /// <summary>
    /// Request carrying a single signed gather_type value as field 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgRequestGatherFruit")]
    public class MsgRequestGatherFruit :  ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgRequestGatherFruit() { MsgId = 3045635420u; }
            
        /// <summary>
        /// 采集的次数 0:表示一次 1:表示多次(此时取最低一颗果实的等级随即取一站等级比他低或者相等的物品分配给房间的成员)
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gather_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int gather_type;
    
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // ReadInt32 matches the signed TwosComplement format declared on
                        // gather_type, so negative values read back as the same int.
                        gather_type = reader.ReadInt32();
                        break;
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Only a non-zero gather_type is sent, so the 0 case is conveyed by omission. Under
            // this format a negative value is sign-extended and takes ten varint bytes.
            if (gather_type != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(gather_type, writer);
            }
        }
    }
  
    /// <summary>
    /// Same layout as WishItemInfo, item id and count as fields 1 and 2, but a separate type with
    /// its own MsgId, nested inside MsgResponseGatherFruit.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FruitItem")]
    public class FruitItem :  ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public FruitItem() { MsgId = 3411207122u; }
            
        /// <summary>
        /// 道具ID
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint item_id;

        /// <summary>
        /// 道具数量
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint num;
    
        /// <summary>
        /// Same loop as WishItemInfo.Read. When the item is nested, the loop ends at the sub-item
        /// limit set by the caller's StartSubItem.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        item_id = reader.ReadUInt32();
                        break;
                    case 2:
                        num = reader.ReadUInt32();
                        break;
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                        break;
                }
            }
        }

        /// <summary>
        /// Zero-valued fields are omitted; an item with id 0 and count 0 is written as an empty
        /// sub-message with only its length prefix.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (item_id != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(item_id, writer);
            }
            if (num != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
            }
        }
    }
  
    /// <summary>
    /// Field numbers here run opposite to declaration order: item_list is field 1 and gather_type
    /// is field 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgResponseGatherFruit")]
    public class MsgResponseGatherFruit :  ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgResponseGatherFruit() { MsgId = 380808333u; }
            
        /// <summary>
        /// 采集的次数 0:表示一次 1:表示多次
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gather_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int gather_type;
        /// <summary>
        /// Repeated FruitItem entries under field 1, each a length-delimited sub-message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<FruitItem> item_list = new List<FruitItem>();
    
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    // Field 1 is read as a block exactly as item_list is in MsgResponseWish. Three
                    // consecutive field-1 entries, for example, become three FruitItem objects in
                    // arrival order.
                    case 1:
                        // Captured so TryReadFieldHeader accepts only further headers for field 1.
                        int originalFieldNumber1 = reader.FieldNumber;
                        item_list.Clear();
                        {
                            do {
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                FruitItem newMsg = new FruitItem();
                                newMsg.Read(reader);
                                item_list.Add(newMsg);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            } while (reader.TryReadFieldHeader(originalFieldNumber1));
                        }
                        break;
                    case 2:
                        // gather_type can come before or after the list on the wire, since each
                        // header is dispatched on its own.
                        gather_type = reader.ReadInt32();
                        break;
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes item_list first because it is field 1, keeping output in ascending field order.
        /// Read does not depend on that order.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (item_list != null)
            {
                for (int i = 0, count = item_list.Count; i < count; ++i)
                {
                    FruitItem msg = item_list[i];
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(msg, writer);
                    msg.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // As in MsgRequestGatherFruit, a zero gather_type is left off the wire.
            if (gather_type != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(gather_type, writer);
            }
        }
    }
  
    /// <summary>
    /// Carries a team member's name and an unsigned is_leader value, fields 1 and 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgResponseWaitForConfirm")]
    public class MsgResponseWaitForConfirm :  ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgResponseWaitForConfirm() { MsgId = 346000563u; }
            
        /// <summary>
        /// 队员的名字 
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"teamer_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string teamer_name = "";
        /// <summary>
        /// Sent as a varint and omitted when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_leader", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint is_leader;
    
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // ReadString decodes the length-delimited bytes as UTF-8.
                        teamer_name = reader.ReadString();
                        break;
                    case 2:
                        is_leader = reader.ReadUInt32();
                        break;
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Compares against the empty string, matching the field initializer, so an empty name
            // is omitted and any other name is written with the length-delimited wire type.
            if (teamer_name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(teamer_name, writer);
            }
            if (is_leader != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(is_leader, writer);
            }
        }
    }
  
    /// <summary>
    /// Request carrying a single confirm_type value.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgRequestConfirmWish")]
    public class MsgRequestConfirmWish :  ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgRequestConfirmWish() { MsgId = 1622276957u; }
            
        /// <summary>
        /// 1确认 0取消
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"confirm_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint confirm_type;
    
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        confirm_type = reader.ReadUInt32();
                        break;
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Cancel (0) is never put on the wire, so the body is empty, while confirm (1) sends
            // 0x08 0x01.
            if (confirm_type != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(confirm_type, writer);
            }
        }
    }
  
    /// <summary>
    /// Carries an is_leader value and a list of question ids in field 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgResponseAnswerWish")]
    public class MsgResponseAnswerWish :  ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgResponseAnswerWish() { MsgId = 1098254686u; }
            
        /// <summary>
        /// Unsigned varint, omitted from the output when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_leader", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint is_leader;
        /// <summary>
        /// 题目ID
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"questions", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<uint> questions = new List<uint>();
    
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        is_leader = reader.ReadUInt32();
                        break;
                    case 2:
                        // Field 2 may arrive in either repeated encoding: separate varints each
                        // with its own header, or one packed length-delimited block. The wire type
                        // of the current header decides which branch runs.
                        if (reader.WireType != ProtoBuf.WireType.String)
                        {
                            // Unpacked form: keeps reading varints while the next header is again
                            // field 2.
                            int originalFieldNumber2 = reader.FieldNumber;
                            do {
                                // questions is never cleared in Read, so values are appended to
                                // whatever the list already held, across both encodings and
                                // several runs. A packed block of 4 and 9 followed by a lone 12
                                // leaves [4, 9, 12] on a fresh instance.
                                questions.Add(reader.ReadUInt32());
                            } while (reader.TryReadFieldHeader(originalFieldNumber2));
                        }
                        else
                        {
                            // Packed form: StartSubItem bounds the reader to the block's length,
                            // and HasSubValue stays true while varint data remains inside it.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                                questions.Add(reader.ReadUInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        break;
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (is_leader != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(is_leader, writer);
            }
            // Writes the unpacked form, one header per value; Read accepts this as readily as the
            // packed form.
            if (questions != null)
            {
                for (int i = 0, count = questions.Count; i < count; ++i)
                {
                    uint val = questions[i];
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
        }
    }
  
    /// <summary>
    /// Request carrying one question id as field 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgRequestAnswerWish")]
    public class MsgRequestAnswerWish :  ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgRequestAnswerWish() { MsgId = 3345984572u; }
            
        /// <summary>
        /// 题目ID 0表示结束
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"question_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint question_id;
    
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // Read as an unsigned varint; if the field is absent, the instance keeps
                        // its current value.
                        question_id = reader.ReadUInt32();
                        break;
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // A question_id of 0 is sent as an empty body, so the receiver only sees 0 through the
            // field being absent.
            if (question_id != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(question_id, writer);
            }
        }
    }
  
    /// <summary>
    /// Field-less message distinguished only by its MsgId.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgResponseStopWish")]
    public class MsgResponseStopWish :  ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgResponseStopWish() { MsgId = 3858784887u; }
    
        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }
  

    /// <summary>
    /// Both methods have empty bodies because the type has no fields; extend is not touched.
    /// </summary>
    public class MsgRequestWishHelper
    {
        public static void Copy(MsgRequestWish dest, MsgRequestWish src)
        {
        }
        
        public static void Merge(MsgRequestWish dest, MsgRequestWish src)
        {
        }
    }
      
    /// <summary>
    /// Copy and Merge for WishItemInfo; both leave dest.extend unchanged.
    /// </summary>
    public class WishItemInfoHelper
    {
        /// <summary>
        /// Overwrites both fields unconditionally, zeros included.
        /// </summary>
        public static void Copy(WishItemInfo dest, WishItemInfo src)
        {
            dest.item_id = src.item_id;
            dest.num = src.num;
        }
        
        /// <summary>
        /// Takes a value from src only when it is non-zero, so zero can never clear dest. With dest
        /// num 5 and src num 0, dest keeps 5, whereas Copy would set it to 0.
        /// </summary>
        public static void Merge(WishItemInfo dest, WishItemInfo src)
        {
            if (src.item_id != default(uint))
            {
                dest.item_id = src.item_id;
            }
            if (src.num != default(uint))
            {
                dest.num = src.num;
            }
        }
    }
      
    /// <summary>
    /// Copy and Merge for MsgResponseWish; the item list is rebuilt in both.
    /// </summary>
    public class MsgResponseWishHelper
    {
        /// <summary>
        /// Scalars are overwritten, and item_list is rebuilt from new WishItemInfo objects, so
        /// later changes to src's entries do not show in dest.
        /// </summary>
        public static void Copy(MsgResponseWish dest, MsgResponseWish src)
        {
            dest.add_growth_value = src.add_growth_value;
            dest.leader_answer = src.leader_answer;
            dest.teamer_answer = src.teamer_answer;
            // Clearing first makes dest hold exactly src's entries, while dest keeps its own list
            // object.
            dest.item_list.Clear();
            for (int i = 0, count = src.item_list.Count; i < count; ++i)
            {
                WishItemInfo temp = new WishItemInfo();
                WishItemInfoHelper.Copy(temp, src.item_list[i]);
                dest.item_list.Add(temp);
            }
        }
        
        /// <summary>
        /// Scalars merge only when non-zero, but item_list is replaced rather than combined, so an
        /// empty src list empties dest. For example, dest with two items merged with a src holding
        /// one item ends with that one item.
        /// </summary>
        public static void Merge(MsgResponseWish dest, MsgResponseWish src)
        {
            if (src.add_growth_value != default(uint))
            {
                dest.add_growth_value = src.add_growth_value;
            }
            if (src.leader_answer != default(uint))
            {
                dest.leader_answer = src.leader_answer;
            }
            if (src.teamer_answer != default(uint))
            {
                dest.teamer_answer = src.teamer_answer;
            }
            dest.item_list.Clear();
            for (int i = 0, count = src.item_list.Count; i < count; ++i)
            {
                // Each entry is a new WishItemInfo filled by WishItemInfoHelper.Copy, so
                // zero-valued fields of src entries are carried over as well.
                WishItemInfo temp = new WishItemInfo();
                WishItemInfoHelper.Copy(temp, src.item_list[i]);
                dest.item_list.Add(temp);
            }
        }
    }
      
    /// <summary>
    /// Copy and Merge for MsgRequestBuyWish's single count.
    /// </summary>
    public class MsgRequestBuyWishHelper
    {
        public static void Copy(MsgRequestBuyWish dest, MsgRequestBuyWish src)
        {
            dest.num = src.num;
        }
        
        /// <summary>
        /// A src count of 0 leaves dest's count unchanged.
        /// </summary>
        public static void Merge(MsgRequestBuyWish dest, MsgRequestBuyWish src)
        {
            if (src.num != default(uint))
            {
                dest.num = src.num;
            }
        }
    }
      
    /// <summary>
    /// No fields, so both methods are empty.
    /// </summary>
    public class MsgRequestLoverBuyWishHelper
    {
        public static void Copy(MsgRequestLoverBuyWish dest, MsgRequestLoverBuyWish src)
        {
        }
        
        public static void Merge(MsgRequestLoverBuyWish dest, MsgRequestLoverBuyWish src)
        {
        }
    }
      
    /// <summary>
    /// No fields, so both methods are empty.
    /// </summary>
    public class MsgResponseLoverBuyWishHelper
    {
        public static void Copy(MsgResponseLoverBuyWish dest, MsgResponseLoverBuyWish src)
        {
        }
        
        public static void Merge(MsgResponseLoverBuyWish dest, MsgResponseLoverBuyWish src)
        {
        }
    }
      
    /// <summary>
    /// Copy and Merge for MsgRequestGatherFruit's single gather_type.
    /// </summary>
    public class MsgRequestGatherFruitHelper
    {
        public static void Copy(MsgRequestGatherFruit dest, MsgRequestGatherFruit src)
        {
            dest.gather_type = src.gather_type;
        }
        
        /// <summary>
        /// A src gather_type of 0 is skipped, so merging can never switch dest back to the 0 case;
        /// only Copy carries a 0.
        /// </summary>
        public static void Merge(MsgRequestGatherFruit dest, MsgRequestGatherFruit src)
        {
            if (src.gather_type != default(int))
            {
                dest.gather_type = src.gather_type;
            }
        }
    }
      
    /// <summary>
    /// Mirrors WishItemInfoHelper for FruitItem: Copy takes both fields, and Merge takes only the
    /// non-zero ones.
    /// </summary>
    public class FruitItemHelper
    {
        public static void Copy(FruitItem dest, FruitItem src)
        {
            dest.item_id = src.item_id;
            dest.num = src.num;
        }
        
        public static void Merge(FruitItem dest, FruitItem src)
        {
            if (src.item_id != default(uint))
            {
                dest.item_id = src.item_id;
            }
            if (src.num != default(uint))
            {
                dest.num = src.num;
            }
        }
    }
      
    /// <summary>
    /// Copy and Merge for MsgResponseGatherFruit; the list is handled before gather_type in both.
    /// </summary>
    public class MsgResponseGatherFruitHelper
    {
        /// <summary>
        /// Rebuilds item_list from new FruitItem objects, then overwrites gather_type even when it
        /// is 0.
        /// </summary>
        public static void Copy(MsgResponseGatherFruit dest, MsgResponseGatherFruit src)
        {
            dest.item_list.Clear();
            for (int i = 0, count = src.item_list.Count; i < count; ++i)
            {
                FruitItem temp = new FruitItem();
                FruitItemHelper.Copy(temp, src.item_list[i]);
                dest.item_list.Add(temp);
            }
            dest.gather_type = src.gather_type;
        }
        
        /// <summary>
        /// The list is always replaced by fresh copies of src's entries, while gather_type is taken
        /// only when it is non-zero.
        /// </summary>
        public static void Merge(MsgResponseGatherFruit dest, MsgResponseGatherFruit src)
        {
            dest.item_list.Clear();
            for (int i = 0, count = src.item_list.Count; i < count; ++i)
            {
                FruitItem temp = new FruitItem();
                FruitItemHelper.Copy(temp, src.item_list[i]);
                dest.item_list.Add(temp);
            }
            if (src.gather_type != default(int))
            {
                dest.gather_type = src.gather_type;
            }
        }
    }
      
    /// <summary>
    /// Copy and Merge for MsgResponseWaitForConfirm.
    /// </summary>
    public class MsgResponseWaitForConfirmHelper
    {
        public static void Copy(MsgResponseWaitForConfirm dest, MsgResponseWaitForConfirm src)
        {
            dest.teamer_name = src.teamer_name;
            dest.is_leader = src.is_leader;
        }
        
        /// <summary>
        /// An empty teamer_name in src keeps dest's name. A null name is not equal to the empty
        /// string, so it is assigned.
        /// </summary>
        public static void Merge(MsgResponseWaitForConfirm dest, MsgResponseWaitForConfirm src)
        {
            if (src.teamer_name != "")
            {
                dest.teamer_name = src.teamer_name;
            }
            if (src.is_leader != default(uint))
            {
                dest.is_leader = src.is_leader;
            }
        }
    }
      
    /// <summary>
    /// Copy and Merge for MsgRequestConfirmWish.
    /// </summary>
    public class MsgRequestConfirmWishHelper
    {
        public static void Copy(MsgRequestConfirmWish dest, MsgRequestConfirmWish src)
        {
            dest.confirm_type = src.confirm_type;
        }
        
        /// <summary>
        /// Merge cannot turn a confirm into a cancel, since a 0 in src is skipped; only Copy
        /// carries a 0.
        /// </summary>
        public static void Merge(MsgRequestConfirmWish dest, MsgRequestConfirmWish src)
        {
            if (src.confirm_type != default(uint))
            {
                dest.confirm_type = src.confirm_type;
            }
        }
    }
      
    /// <summary>
    /// Copy and Merge for MsgResponseAnswerWish.
    /// </summary>
    public class MsgResponseAnswerWishHelper
    {
        /// <summary>
        /// Copies the uint values one by one into dest's own list after clearing it, so the two
        /// lists stay independent.
        /// </summary>
        public static void Copy(MsgResponseAnswerWish dest, MsgResponseAnswerWish src)
        {
            dest.is_leader = src.is_leader;
            dest.questions.Clear();
            for (int i = 0, count = src.questions.Count; i < count; ++i)
            {
                dest.questions.Add(src.questions[i]);
            }
        }
        
        /// <summary>
        /// is_leader merges only when it is non-zero, but questions is always replaced, so an empty
        /// src list empties dest.
        /// </summary>
        public static void Merge(MsgResponseAnswerWish dest, MsgResponseAnswerWish src)
        {
            if (src.is_leader != default(uint))
            {
                dest.is_leader = src.is_leader;
            }
            dest.questions.Clear();
            for (int i = 0, count = src.questions.Count; i < count; ++i)
            {
                dest.questions.Add(src.questions[i]);
            }
        }
    }
      
    /// <summary>
    /// Copy and Merge for MsgRequestAnswerWish.
    /// </summary>
    public class MsgRequestAnswerWishHelper
    {
        public static void Copy(MsgRequestAnswerWish dest, MsgRequestAnswerWish src)
        {
            dest.question_id = src.question_id;
        }
        
        /// <summary>
        /// A src question_id of 0 leaves dest's id as it was.
        /// </summary>
        public static void Merge(MsgRequestAnswerWish dest, MsgRequestAnswerWish src)
        {
            if (src.question_id != default(uint))
            {
                dest.question_id = src.question_id;
            }
        }
    }
      
    /// <summary>
    /// No fields, so both methods are empty and extend is not touched.
    /// </summary>
    public class MsgResponseStopWishHelper
    {
        public static void Copy(MsgResponseStopWish dest, MsgResponseStopWish src)
        {
        }
        
        public static void Merge(MsgResponseStopWish dest, MsgResponseStopWish src)
        {
        }
    }
      
}
