/*
 * Registers skill and life-skill network messages with MsgFactory under fixed uint ids, and
 * defines hand-written protobuf Read and Write routines for the skill request and response
 * classes. Each class's constructor sets MsgId to the same number that Register passes for it.
 * Read walks field headers until the message ends and fills the known int fields and int lists. It
 * sends every other field number into a Lua table in extend, which it creates on demand through
 * LuaManager's Lua environment using MsgId. Write emits non-zero scalars and every list element in
 * ascending field order, and it never writes extend.
 */
using ProtoBuf;
using ProtoBuf.Net;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace game_common.net_msg
{
    /// <summary>
    /// Holds only the static Register step; it has no fields or instances.
    /// </summary>
    public class SkillMsg_register
    {
        /// <summary>
        /// Passes each message type with its uint id to MsgFactory.RegCreator, one call per type.
        /// For every class defined below, the number given here equals the MsgId its constructor
        /// assigns. If one of them changes, the other must change with it, or the registered id
        /// will disagree with the id that a new instance carries.
        /// </summary>
        public static void Register()
        {
            // The ids are unrelated 32-bit values rather than a sequence, so a new message cannot
            // take its id from its neighbours; each request and its response still have different
            // numbers.
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestSelectSkill>(1710143248u);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseSelectSkill>(3335827137u);
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestUpgradeSkill>(1094886191u);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseUpgradeSkill>(2956295028u);
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestOpenSkill>(3954220544u);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseOpenSkill>(566700240u);
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestBatchUpgradeSkill>(3106360010u);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseBatchUpgradeSkill>(1226672975u);
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestUpgradeLifeSkill>(616092178u);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseUpgradeLifeSkill>(300553090u);
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestBatchUpgradeLifeSkill>(3368447483u);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseBatchUpgradeLifeSkill>(439942112u);
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestBatchUpgradeLifeSkillInit>(2133965013u);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseBatchUpgradeLifeSkillInit>(3814052802u);
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestLifeSkillProduce>(3236037239u);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseLifeSkillProduce>(4122002407u);
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestTrainNeiGong>(3018979597u);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseTrainNeiGong>(1116086614u);
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestUpgradeNeiGong>(2110005576u);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseUpgradeNeiGong>(2894270022u);
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestUpgradeNeiGongOneKey>(2449928123u);
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestUpgradeSkillType>(3424123079u);
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestUpgradeOneKeySkillType>(4247506124u);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseUpgradeSkillType>(4182063447u);
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestSkillSetPriorityList>(2420617180u);
            MsgFactory.RegCreator<game_common.net_msg.MsgRespSkillSetPriorityList>(2962411862u);
            MsgFactory.RegCreator<game_common.net_msg.MsgChangeSkillPriorityList>(1913970562u);
            MsgFactory.RegCreator<game_common.net_msg.MsgRespChangeSkillPriorityList>(2970548778u);
            MsgFactory.RegCreator<game_common.net_msg.MsgReqAiAutoCastSkillList>(4062952149u);
            MsgFactory.RegCreator<game_common.net_msg.MsgRespAiAutoCastSkillList>(3465358562u);
            MsgFactory.RegCreator<game_common.net_msg.MsgSetAiAutoCastSkill>(1712474280u);
        }
    }
    /// <summary>
    /// Request with a skill id and a sub-type as fields 1 and 2, both plain varint ints.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgRequestSelectSkill")]
    public class MsgRequestSelectSkill : Msg
    {
        /// <summary>
        /// Receives every field whose number the class does not handle. It is null after Read
        /// unless at least one such field arrived, so callers must test for null before using it.
        /// </summary>
        public XLua.LuaTable extend;
        /// <summary>
        /// DefaultValue(0) matches Write's rule of skipping zero: a skill_id of 0 is never sent,
        /// and a fresh instance reads back 0 either way.
        /// </summary>
        [ProtoMember(1, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="skill_id"), DefaultValue(0)]
        public int skill_id;
        [DefaultValue(0), ProtoMember(2, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="skill_sub_type")]
        public int skill_sub_type;

        /// <summary>
        /// Read passes MsgId to LuaProtoUtility when it builds and fills extend, so MsgId must be
        /// set before Read runs; the constructor sets it.
        /// </summary>
        public MsgRequestSelectSkill()
        {
            base.MsgId = 1710143248u;
        }

        /// <summary>
        /// Consumes fields until ReadFieldHeader returns 0, which ends the loop at the end of the
        /// message. Fields that do not appear keep the value the instance already had, so a second
        /// Read on the same object can leave old values in place; only extend is reset.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            // Cleared first so that a table from an earlier Read never survives into this one.
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // A TwosComplement int32 is a plain varint: 300 arrives as the bytes AC
                        // 02, while any negative value takes ten bytes.
                        this.skill_id = reader.ReadInt32();
                        break;

                    case 2:
                        this.skill_sub_type = reader.ReadInt32();
                        break;

                    // Any other field number, for example 3, is not skipped here but handed to
                    // LuaProtoUtility.ReadFieldItem together with the reader. The loop then reads
                    // the next header straight away, so it relies on that call having consumed the
                    // field's value.
                    default:
                        if (this.extend == null)
                        {
                            // Created only on the first field that is not handled, using the Lua
                            // state and translator of LuaManager's environment plus this message's
                            // id. A message with no such fields never touches Lua.
                            this.extend = LuaProtoUtility.CreateLuaTable(LuaManager.Instance.LuaEnv.L, LuaManager.Instance.LuaEnv.translator, (uint) base.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(LuaManager.Instance.LuaEnv.L, reader, LuaManager.Instance.LuaEnv.translator, this.extend, (uint) base.MsgId, num);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes field 1 and then field 2, each only when non-zero, so an all-zero request writes
        /// no bytes at all. extend is not written, so fields captured into it by Read are not
        /// passed on when the object is written again.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.skill_id != 0)
            {
                // The Variant wire type pairs with ReadInt32 on the reading side: skill_id 5 goes
                // out as 08 05, the header byte for field 1 followed by varint 5.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.skill_id, writer);
            }
            if (this.skill_sub_type != 0)
            {
                // The header byte for field 2 is 0x10, so skill_sub_type 2 becomes 10 02.
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.skill_sub_type, writer);
            }
        }
    }

    /// <summary>
    /// Response with a single result int at field 1. Its Read uses if/else in place of a switch
    /// because only one field number is handled.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgResponseSelectSkill")]
    public class MsgResponseSelectSkill : Msg
    {
        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="result"), DefaultValue(0)]
        public int result;

        public MsgResponseSelectSkill()
        {
            base.MsgId = 3335827137u;
        }

        /// <summary>
        /// Behaves like the switch-based readers. Bytes 08 00 from another encoder set result to 0
        /// explicitly, which leaves the same state as an empty message.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    this.result = reader.ReadInt32();
                }
                else
                {
                    if (this.extend == null)
                    {
                        this.extend = LuaProtoUtility.CreateLuaTable(LuaManager.Instance.LuaEnv.L, LuaManager.Instance.LuaEnv.translator, (uint) base.MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(LuaManager.Instance.LuaEnv.L, reader, LuaManager.Instance.LuaEnv.translator, this.extend, (uint) base.MsgId, num);
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // A result of 0 is not sent, so a receiver cannot tell a zero result from a missing
            // one; both leave result at 0 on a freshly built message.
            if (this.result != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.result, writer);
            }
        }
    }

    /// <summary>
    /// Request carrying skill_id at field 1 and auto_buy_contribution at field 2, both as ints.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgRequestUpgradeSkill")]
    public class MsgRequestUpgradeSkill : Msg
    {
        public XLua.LuaTable extend;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="skill_id")]
        public int skill_id;
        /// <summary>
        /// Sent as an int, not a bool, so any non-zero value is written as it stands and read back
        /// unchanged.
        /// </summary>
        [DefaultValue(0), ProtoMember(2, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="auto_buy_contribution")]
        public int auto_buy_contribution;

        public MsgRequestUpgradeSkill()
        {
            base.MsgId = 1094886191u;
        }

        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.skill_id = reader.ReadInt32();
                        break;

                    case 2:
                        this.auto_buy_contribution = reader.ReadInt32();
                        break;

                    default:
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(LuaManager.Instance.LuaEnv.L, LuaManager.Instance.LuaEnv.translator, (uint) base.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(LuaManager.Instance.LuaEnv.L, reader, LuaManager.Instance.LuaEnv.translator, this.extend, (uint) base.MsgId, num);
                        break;
                }
            }
        }

        /// <summary>
        /// For example, skill_id 12 with auto_buy_contribution 1 produces 08 0C 10 01.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.skill_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.skill_id, writer);
            }
            if (this.auto_buy_contribution != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.auto_buy_contribution, writer);
            }
        }
    }

    /// <summary>
    /// Response with three ints: skill_id at 1, skill_level at 2 and result at 3.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgResponseUpgradeSkill")]
    public class MsgResponseUpgradeSkill : Msg
    {
        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="skill_id"), DefaultValue(0)]
        public int skill_id;
        [DefaultValue(0), ProtoMember(2, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="skill_level")]
        public int skill_level;
        [DefaultValue(0), ProtoMember(3, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="result")]
        public int result;

        public MsgResponseUpgradeSkill()
        {
            base.MsgId = 2956295028u;
        }

        /// <summary>
        /// Fields may arrive in any order because the switch dispatches on the number: 10 05 08 0C
        /// still sets skill_level 5 and skill_id 12. If a number appears twice, the later value
        /// overwrites the earlier one.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.skill_id = reader.ReadInt32();
                        break;

                    case 2:
                        this.skill_level = reader.ReadInt32();
                        break;

                    case 3:
                        this.result = reader.ReadInt32();
                        break;

                    default:
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(LuaManager.Instance.LuaEnv.L, LuaManager.Instance.LuaEnv.translator, (uint) base.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(LuaManager.Instance.LuaEnv.L, reader, LuaManager.Instance.LuaEnv.translator, this.extend, (uint) base.MsgId, num);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes in the order 1, 2, 3. With skill_level 0, the output goes straight from field 1
        /// to field 3, as in 08 0C 18 01.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.skill_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.skill_id, writer);
            }
            if (this.skill_level != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.skill_level, writer);
            }
            if (this.result != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.result, writer);
            }
        }
    }

    /// <summary>
    /// Single-field request holding only skill_id at field 1.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgRequestOpenSkill")]
    public class MsgRequestOpenSkill : Msg
    {
        public XLua.LuaTable extend;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="skill_id")]
        public int skill_id;

        public MsgRequestOpenSkill()
        {
            base.MsgId = 3954220544u;
        }

        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    // Only field 1 is handled; a field 2 in this message goes to extend.
                    this.skill_id = reader.ReadInt32();
                }
                else
                {
                    if (this.extend == null)
                    {
                        this.extend = LuaProtoUtility.CreateLuaTable(LuaManager.Instance.LuaEnv.L, LuaManager.Instance.LuaEnv.translator, (uint) base.MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(LuaManager.Instance.LuaEnv.L, reader, LuaManager.Instance.LuaEnv.translator, this.extend, (uint) base.MsgId, num);
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            if (this.skill_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.skill_id, writer);
            }
        }
    }

    /// <summary>
    /// Uses field numbers 1 and 3 with no field 2, so a field 2 on the wire is treated as not
    /// handled and ends up in extend.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgResponseOpenSkill")]
    public class MsgResponseOpenSkill : Msg
    {
        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="skill_id"), DefaultValue(0)]
        public int skill_id;
        /// <summary>
        /// The number is 3, not 2, and the case in Read and the header in Write must keep the same
        /// number as this attribute.
        /// </summary>
        [ProtoMember(3, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="result"), DefaultValue(0)]
        public int result;

        public MsgResponseOpenSkill()
        {
            base.MsgId = 566700240u;
        }

        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.skill_id = reader.ReadInt32();
                        break;

                    // Matches field 3 and no other; this is the only way result gets set.
                    case 3:
                        this.result = reader.ReadInt32();
                        break;

                    default:
                    {
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(LuaManager.Instance.LuaEnv.L, LuaManager.Instance.LuaEnv.translator, (uint) base.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(LuaManager.Instance.LuaEnv.L, reader, LuaManager.Instance.LuaEnv.translator, this.extend, (uint) base.MsgId, num);
                        break;
                    }
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            if (this.skill_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.skill_id, writer);
            }
            if (this.result != 0)
            {
                // The header byte for field 3 is 0x18, so result 1 is written as 18 01.
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.result, writer);
            }
        }
    }

    /// <summary>
    /// Request with a list of skill ids at field 1 and an int at field 2. The list is what makes
    /// its Read differ from the single-value requests.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgRequestBatchUpgradeSkill")]
    public class MsgRequestBatchUpgradeSkill : Msg
    {
        public XLua.LuaTable extend;
        [DefaultValue(0), ProtoMember(2, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="auto_buy_contribution")]
        public int auto_buy_contribution;
        /// <summary>
        /// Starts as an empty list, so it is non-null after construction. Read only appends to it,
        /// so reading into a reused instance adds to the old ids rather than replacing them.
        /// </summary>
        [ProtoMember(1, Name="skill_id_seq", DataFormat=DataFormat.TwosComplement)]
        public List<int> skill_id_seq = new List<int>();

        public MsgRequestBatchUpgradeSkill()
        {
            base.MsgId = 3106360010u;
        }

        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    // Accepts both encodings that protobuf allows for a repeated int: packed,
                    // where one length-delimited field holds all values, and unpacked, where each
                    // value has its own header.
                    case 1:
                    {
                        // Packed form: the ids 3 and 4 arrive as 0A 02 03 04. The sub-item is
                        // opened and varints are read until its declared length is used up.
                        if (reader.WireType == WireType.String)
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                this.skill_id_seq.Add(reader.ReadInt32());
                            }
                            // EndSubItem takes the token from StartSubItem and returns the reader
                            // to the outer message. The two calls must stay paired, or the next
                            // header would be read from the wrong position.
                            ProtoReader.EndSubItem(token, reader);
                            break;
                        }
                        // Unpacked form: the first value's header has already been consumed, so
                        // the do-while reads that value first. TryReadFieldHeader then continues
                        // only while the next header is field 1 again. For 08 03 08 04 10 01, it
                        // adds 3 and 4 and stops at header 10, which the outer loop reads next as
                        // field 2.
                        int field = reader.FieldNumber;
                        do
                        {
                            this.skill_id_seq.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(field));
                        break;
                    }
                    case 2:
                        this.auto_buy_contribution = reader.ReadInt32();
                        break;

                    default:
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(LuaManager.Instance.LuaEnv.L, LuaManager.Instance.LuaEnv.translator, (uint) base.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(LuaManager.Instance.LuaEnv.L, reader, LuaManager.Instance.LuaEnv.translator, this.extend, (uint) base.MsgId, num);
                        break;
                }
            }
        }

        /// <summary>
        /// Always writes the unpacked form, one 08 header per id, even though Read also accepts
        /// packed input; [3, 4] gives 08 03 08 04. A null or empty list writes nothing for field 1.
        /// Ids of 0 are still written, unlike the scalar fields.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.skill_id_seq != null)
            {
                List<int>.Enumerator enumerator = this.skill_id_seq.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(enumerator.Current, writer);
                }
            }
            // Written after the list, which keeps the output in ascending field order: 1 first,
            // then 2.
            if (this.auto_buy_contribution != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.auto_buy_contribution, writer);
            }
        }
    }

    /// <summary>
    /// The batch request's layout with the roles swapped: result at field 1 and the id list at
    /// field 2.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgResponseBatchUpgradeSkill")]
    public class MsgResponseBatchUpgradeSkill : Msg
    {
        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="result"), DefaultValue(0)]
        public int result;
        [ProtoMember(2, Name="skill_id_seq", DataFormat=DataFormat.TwosComplement)]
        public List<int> skill_id_seq = new List<int>();

        public MsgResponseBatchUpgradeSkill()
        {
            base.MsgId = 1226672975u;
        }

        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.result = reader.ReadInt32();
                        break;

                    // Uses the same packed and unpacked handling as the request, but on field 2. A
                    // packed list starts with header 12, and an unpacked one repeats header 10
                    // before each id.
                    case 2:
                    {
                        if (reader.WireType == WireType.String)
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // HasSubValue with Variant stops at the end of the length-delimited
                            // block; with a length of 0, no ids are added.
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                this.skill_id_seq.Add(reader.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token, reader);
                            break;
                        }
                        int field = reader.FieldNumber;
                        do
                        {
                            this.skill_id_seq.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(field));
                        break;
                    }
                    default:
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(LuaManager.Instance.LuaEnv.L, LuaManager.Instance.LuaEnv.translator, (uint) base.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(LuaManager.Instance.LuaEnv.L, reader, LuaManager.Instance.LuaEnv.translator, this.extend, (uint) base.MsgId, num);
                        break;
                }
            }
        }

        /// <summary>
        /// result is written before the list to keep ascending field order. Ids [7] with result 0
        /// produce only 10 07.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.result != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.result, writer);
            }
            if (this.skill_id_seq != null)
            {
                List<int>.Enumerator enumerator = this.skill_id_seq.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(enumerator.Current, writer);
                }
            }
        }
    }

    /// <summary>
    /// Same two-int layout as MsgRequestUpgradeSkill, keyed by life_skill_id at field 1 with
    /// auto_buy_contribution at field 2.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgRequestUpgradeLifeSkill")]
    public class MsgRequestUpgradeLifeSkill : Msg
    {
        public XLua.LuaTable extend;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="life_skill_id")]
        public int life_skill_id;
        [DefaultValue(0), ProtoMember(2, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="auto_buy_contribution")]
        public int auto_buy_contribution;

        public MsgRequestUpgradeLifeSkill()
        {
            base.MsgId = 616092178u;
        }

        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.life_skill_id = reader.ReadInt32();
                        break;

                    case 2:
                        this.auto_buy_contribution = reader.ReadInt32();
                        break;

                    default:
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(LuaManager.Instance.LuaEnv.L, LuaManager.Instance.LuaEnv.translator, (uint) base.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(LuaManager.Instance.LuaEnv.L, reader, LuaManager.Instance.LuaEnv.translator, this.extend, (uint) base.MsgId, num);
                        break;
                }
            }
        }

        /// <summary>
        /// life_skill_id 9 with auto_buy_contribution 0 produces only 08 09, because the zero
        /// second field is dropped.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.life_skill_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.life_skill_id, writer);
            }
            if (this.auto_buy_contribution != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.auto_buy_contribution, writer);
            }
        }
    }

    /// <summary>
    /// Result-only reply at field 1, read and written the same way as MsgResponseSelectSkill but
    /// under its own MsgId.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgResponseUpgradeLifeSkill")]
    public class MsgResponseUpgradeLifeSkill : Msg
    {
        public XLua.LuaTable extend;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="result")]
        public int result;

        public MsgResponseUpgradeLifeSkill()
        {
            base.MsgId = 300553090u;
        }

        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    this.result = reader.ReadInt32();
                }
                else
                {
                    if (this.extend == null)
                    {
                        // Both Lua calls get the MsgId set by the constructor. If MsgId were
                        // changed after construction, the new value would be the one used here.
                        this.extend = LuaProtoUtility.CreateLuaTable(LuaManager.Instance.LuaEnv.L, LuaManager.Instance.LuaEnv.translator, (uint) base.MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(LuaManager.Instance.LuaEnv.L, reader, LuaManager.Instance.LuaEnv.translator, this.extend, (uint) base.MsgId, num);
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            if (this.result != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.result, writer);
            }
        }
    }

    /// <summary>
    /// Despite the batch name, it carries one life_skill_id and one int rather than a list, so its
    /// Read and Write match MsgRequestUpgradeLifeSkill field for field.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgRequestBatchUpgradeLifeSkill")]
    public class MsgRequestBatchUpgradeLifeSkill : Msg
    {
        public XLua.LuaTable extend;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="life_skill_id")]
        public int life_skill_id;
        [ProtoMember(2, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="auto_buy_contribution"), DefaultValue(0)]
        public int auto_buy_contribution;

        public MsgRequestBatchUpgradeLifeSkill()
        {
            base.MsgId = 3368447483u;
        }

        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.life_skill_id = reader.ReadInt32();
                        break;

                    case 2:
                        this.auto_buy_contribution = reader.ReadInt32();
                        break;

                    default:
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(LuaManager.Instance.LuaEnv.L, LuaManager.Instance.LuaEnv.translator, (uint) base.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(LuaManager.Instance.LuaEnv.L, reader, LuaManager.Instance.LuaEnv.translator, this.extend, (uint) base.MsgId, num);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the same bytes as the single life-skill upgrade for equal values, for example 08
        /// 09 10 01 for ids 9 and 1.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.life_skill_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.life_skill_id, writer);
            }
            if (this.auto_buy_contribution != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.auto_buy_contribution, writer);
            }
        }
    }

    /// <summary>
    /// Reply with only result at field 1; any other field number goes to extend.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgResponseBatchUpgradeLifeSkill")]
    public class MsgResponseBatchUpgradeLifeSkill : Msg
    {
        public XLua.LuaTable extend;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="result")]
        public int result;

        public MsgResponseBatchUpgradeLifeSkill()
        {
            base.MsgId = 439942112u;
        }

        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    this.result = reader.ReadInt32();
                }
                else
                {
                    if (this.extend == null)
                    {
                        this.extend = LuaProtoUtility.CreateLuaTable(LuaManager.Instance.LuaEnv.L, LuaManager.Instance.LuaEnv.translator, (uint) base.MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(LuaManager.Instance.LuaEnv.L, reader, LuaManager.Instance.LuaEnv.translator, this.extend, (uint) base.MsgId, num);
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // Same rule as the other result replies: 0 produces an empty body.
            if (this.result != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.result, writer);
            }
        }
    }

    /// <summary>
    /// Uses the same field numbers and types as MsgRequestBatchUpgradeLifeSkill. For equal values,
    /// their Write output is byte-for-byte the same, so only MsgId tells the two apart.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgRequestBatchUpgradeLifeSkillInit")]
    public class MsgRequestBatchUpgradeLifeSkillInit : Msg
    {
        public XLua.LuaTable extend;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="life_skill_id")]
        public int life_skill_id;
        [DefaultValue(0), ProtoMember(2, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="auto_buy_contribution")]
        public int auto_buy_contribution;

        public MsgRequestBatchUpgradeLifeSkillInit()
        {
            base.MsgId = 2133965013u;
        }

        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.life_skill_id = reader.ReadInt32();
                        break;

                    case 2:
                        this.auto_buy_contribution = reader.ReadInt32();
                        break;

                    default:
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(LuaManager.Instance.LuaEnv.L, LuaManager.Instance.LuaEnv.translator, (uint) base.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(LuaManager.Instance.LuaEnv.L, reader, LuaManager.Instance.LuaEnv.translator, this.extend, (uint) base.MsgId, num);
                        break;
                }
            }
        }

        /// <summary>
        /// For example, life_skill_id 4 with auto_buy_contribution 2 produces 08 04 10 02.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.life_skill_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.life_skill_id, writer);
            }
            if (this.auto_buy_contribution != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.auto_buy_contribution, writer);
            }
        }
    }

    /// <summary>
    /// Result-only reply at field 1 for the init request, with its own MsgId.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgResponseBatchUpgradeLifeSkillInit")]
    public class MsgResponseBatchUpgradeLifeSkillInit : Msg
    {
        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired=false, DataFormat=DataFormat.TwosComplement, Name="result"), DefaultValue(0)]
        public int result;

        public MsgResponseBatchUpgradeLifeSkillInit()
        {
            base.MsgId = 3814052802u;
        }

        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    // A result read here stays in place until a later Read sets it again; an empty
                    // message leaves it unchanged.
                    this.result = reader.ReadInt32();
                }
                else
                {
                    if (this.extend == null)
                    {
                        this.extend = LuaProtoUtility.CreateLuaTable(LuaManager.Instance.LuaEnv.L, LuaManager.Instance.LuaEnv.translator, (uint) base.MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(LuaManager.Instance.LuaEnv.L, reader, LuaManager.Instance.LuaEnv.translator, this.extend, (uint) base.MsgId, num);
                }
            }
        }

        /// <summary>
        /// Writes nothing when result is 0, and 08 01 when it is 1.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.result != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.result, writer);
            }
        }
    }
}
