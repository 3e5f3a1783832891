/*
 * Defines equipment-related network messages and serializes them by hand in protocol buffer wire
 * format, using protobuf-net's ProtoReader and ProtoWriter. EquipMsg_register.Register hands each
 * listed message type to MsgFactory under a numeric id, and each class's constructor stores that
 * same id in MsgId, so the two places must stay in step. Each Read loops over field headers until
 * the reader returns zero. It stores known field numbers in typed fields and passes any other
 * field to LuaProtoUtility, which collects it into a per-instance Lua table, extend, built from
 * the shared LuaManager environment. Each Write emits only non-zero scalars, non-null nested
 * messages and list elements, and nested messages such as ItemPos and QuickBuyData travel inside
 * length-delimited sub-items.
 */
namespace game_common.net_msg
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    using XLua;

    /// <summary>
    /// Holds the registration step that pairs message types with the numeric ids their constructors
    /// assign.
    /// </summary>
    public class EquipMsg_register
    {
        /// <summary>
        /// Adding a message class means adding a line here with the exact id its constructor writes
        /// to MsgId. For example, ItemPos is paired with 2613916157u both below and in its
        /// constructor. A mismatch would leave the registered id and the id passed to the Lua
        /// helpers disagreeing.
        /// </summary>
        public static void Register()
        {
            MsgFactory.RegCreator<ItemPos>(2613916157u);
            MsgFactory.RegCreator<QuickBuyItem>(3867997889u);
            MsgFactory.RegCreator<MsgRequestDress>(3298240821u);
            MsgFactory.RegCreator<MsgResponseDress>(1946113343u);
            MsgFactory.RegCreator<MsgRequestUnDress>(2236575112u);
            MsgFactory.RegCreator<MsgResponseUnDress>(638783357u);
            MsgFactory.RegCreator<MsgRequestEquipBuyInfo>(2035539015u);
            MsgFactory.RegCreator<QuickBuyData>(1415848124u);
            MsgFactory.RegCreator<MsgResponseEquipBuyInfo>(2284061724u);
            MsgFactory.RegCreator<MsgRequestRefresh>(457905741u);
            MsgFactory.RegCreator<MsgResponseRefresh>(3088544952u);
            MsgFactory.RegCreator<MsgRequestRefreshReplace>(2605207840u);
            MsgFactory.RegCreator<MsgResponseRefreshReplace>(1242529326u);
            MsgFactory.RegCreator<MsgRequestRefreshEquipSkill>(1897100557u);
            MsgFactory.RegCreator<MsgResponseRefreshEquipSkill>(2166994056u);
            MsgFactory.RegCreator<MsgRequestInlayStone>(3394227756u);
            MsgFactory.RegCreator<MsgResponseInlayStone>(1280731982u);
            MsgFactory.RegCreator<MsgRequestUpgradeStone>(106906226u);
            MsgFactory.RegCreator<MsgResponseUpgradeStone>(4146633257u);
            MsgFactory.RegCreator<MsgRequestTakeDownStone>(535992080u);
            MsgFactory.RegCreator<MsgResponseTakeDownStone>(3820644532u);
            MsgFactory.RegCreator<MsgResponseRefreshQuickBuy>(1953474025u);
            MsgFactory.RegCreator<QuickBuyPriceReduceData>(4179965933u);
            MsgFactory.RegCreator<MsgResponseQuickBuyPrice>(3244751534u);
            MsgFactory.RegCreator<MsgRequestStrengthEquipHole>(3213123922u);
            MsgFactory.RegCreator<MsgRequestOneKeyStrengthEquipHole>(4046983735u);
            MsgFactory.RegCreator<MsgResponseStrengthEquipHole>(1337893079u);
            MsgFactory.RegCreator<MsgRequestAddSuit>(1550179684u);
            MsgFactory.RegCreator<MsgResponseAddSuit>(4281974673u);
            MsgFactory.RegCreator<MsgPlayerViewRequest>(1920613192u);
            MsgFactory.RegCreator<MsgPlayerViewResponse>(646291768u);
            MsgFactory.RegCreator<MsgRequestEquipCompose>(3012040026u);
            MsgFactory.RegCreator<MsgResponseEquipCompose>(1124060417u);
            MsgFactory.RegCreator<MsgRequestEquipJewelryAdvance>(135029455u);
            MsgFactory.RegCreator<MsgResponseEquipJewelryAdvance>(2728070365u);
            MsgFactory.RegCreator<MsgRequestBuyExpireTimeItem>(2086257410u);
            MsgFactory.RegCreator<MsgResponseBuyExpireTimeItem>(2355298951u);
            MsgFactory.RegCreator<MsgRequestPlayerEquipViewData>(466931792u);
            MsgFactory.RegCreator<MsgResponsePlayerEquipViewData>(2974006850u);
            MsgFactory.RegCreator<MsgRequestEquipStoneRefine>(4281931308u);
            MsgFactory.RegCreator<MsgResponseEquipStoneRefine>(3396065212u);
            MsgFactory.RegCreator<MsgRequestDismantilingGodEquip>(3283322507u);
            MsgFactory.RegCreator<MsgResponseDismantilingGodEquip>(815816877u);
            MsgFactory.RegCreator<MsgRequestZhuLingUpgradeLvl>(4001622629u);
            MsgFactory.RegCreator<MsgRequestDuanHunUpgradeLvl>(3718272023u);
            MsgFactory.RegCreator<MsgRequestDisassEquip>(3652816445u);
            MsgFactory.RegCreator<MsgResponseDisassEquip>(2055444460u);
            MsgFactory.RegCreator<MsgRequestJadeStoneInlay>(699510864u);
            MsgFactory.RegCreator<MsgResponseInlayJadeStone>(2658101736u);
            MsgFactory.RegCreator<MsgRequestUpgradeJadeStone>(1422213209u);
            MsgFactory.RegCreator<MsgResponseUpgradeJadeStone>(1637319113u);
            MsgFactory.RegCreator<MsgRequestEquipChangeSex>(3143191688u);
            MsgFactory.RegCreator<MsgResponseEquipChangeSex>(1780376454u);
        }
    }

    /// <summary>
    /// A bag location plus a count: bag_type, bag_index and item_num on tags 1, 2 and 3. It is
    /// nested as field 1 of the dress and undress requests. The declaration order of the fields
    /// differs from their tag order, but only the tags matter on the wire.
    /// </summary>
    [ProtoContract(Name="ItemPos"), Serializable]
    public class ItemPos : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Receives fields whose numbers this class does not handle. It stays null unless Read met
        /// at least one such field, because Read clears it first and then creates it lazily.
        /// </summary>
        public LuaTable extend;
        [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="item_num", DataFormat=DataFormat.TwosComplement)]
        public int item_num;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="bag_type", DataFormat=DataFormat.TwosComplement)]
        public int bag_type;
        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="bag_index", DataFormat=DataFormat.TwosComplement)]
        public int bag_index;

        /// <summary>
        /// The id set here is the one Read later passes to CreateLuaTable and ReadFieldItem, so
        /// unknown fields are interpreted against this message's id.
        /// </summary>
        public ItemPos()
        {
            base.MsgId = 2613916157u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Clearing first keeps a reused instance from carrying unknown fields over from an
            // earlier message. The typed fields are not reset, so a field absent from the new
            // bytes keeps its previous value.
            this.extend = null;
            while (true)
            {
                // Returns the next field number, or zero at the end of the message or of the
                // current sub-item. The wire type of that field stays on the reader for the value
                // read that follows.
                int num = reader.ReadFieldHeader();
                if (num <= 0)
                {
                    // Reaching the end with no fields at all is valid: every typed field then
                    // keeps its current value, which is zero on a fresh instance.
                    return;
                }
                switch (num)
                {
                    case 1:
                        this.bag_type = reader.ReadInt32();
                        break;

                    case 2:
                        this.bag_index = reader.ReadInt32();
                        break;

                    case 3:
                        this.item_num = reader.ReadInt32();
                        break;

                    default:
                    {
                        // Field numbers outside 1 to 3 are handed to Lua instead of being skipped.
                        // This requires LuaManager.Instance to hold a live LuaEnv whenever such a
                        // field appears.
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            // The table is built only on the first unknown field, so messages
                            // without any unknown fields allocate no Lua table.
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, base.MsgId);
                        }
                        // This call must consume the field's value, because the loop reads the
                        // next header right after it.
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, base.MsgId, num);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Fields equal to zero are omitted, matching their DefaultValue(0) attributes. Example:
        /// bag_type 1, bag_index 0 and item_num 5 produce header byte 8 and value 1, nothing for
        /// field 2, then header byte 24 and value 5.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.bag_type != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                // Under int32 varint encoding, a negative value is sign-extended to 64 bits and
                // takes ten bytes, while values 0 to 127 take one byte.
                ProtoBuf.ProtoWriter.WriteInt32(this.bag_type, writer);
            }
            if (this.bag_index != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.bag_index, writer);
            }
            if (this.item_num != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.item_num, writer);
            }
        }
    }

    /// <summary>
    /// An item id and count on tags 1 and 2, parsed and written in the same pattern as ItemPos.
    /// </summary>
    [ProtoContract(Name="QuickBuyItem"), Serializable]
    public class QuickBuyItem : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="item_id", DataFormat=DataFormat.TwosComplement)]
        public int item_id;
        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="item_num", DataFormat=DataFormat.TwosComplement)]
        public int item_num;

        public QuickBuyItem()
        {
            base.MsgId = 3867997889u;
        }

        /// <summary>
        /// Same loop as ItemPos.Read: tags 1 and 2 fill item_id and item_num, and other tags go to
        /// extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int num = reader.ReadFieldHeader();
                if (num <= 0)
                {
                    return;
                }
                switch (num)
                {
                    case 1:
                        this.item_id = reader.ReadInt32();
                        break;

                    case 2:
                        this.item_num = reader.ReadInt32();
                        break;

                    default:
                    {
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, base.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, base.MsgId, num);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes item_id and then item_num, skipping each when it is zero. A QuickBuyItem with
        /// both fields zero serializes to zero bytes.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.item_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.item_id, writer);
            }
            if (this.item_num != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.item_num, writer);
            }
        }
    }

    /// <summary>
    /// Carries a single ItemPos as field 1, encoded as a length-delimited nested message.
    /// </summary>
    [ProtoContract(Name="MsgRequestDress"), Serializable]
    public class MsgRequestDress : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        [ProtoMember(1, IsRequired=false, Name="src_item_pos", DataFormat=DataFormat.Default), DefaultValue((string) null)]
        public ItemPos src_item_pos;

        public MsgRequestDress()
        {
            base.MsgId = 3298240821u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int num = reader.ReadFieldHeader();
                if (num <= 0)
                {
                    return;
                }
                // Only field 1 is handled here; every other number goes to extend.
                if (num == 1)
                {
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes. The nested Read's loop therefore stops when its header read returns
                    // zero at the boundary. EndSubItem then checks the position and restores the
                    // outer limit, so the token must be handed back to the same reader.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // An existing ItemPos is reused rather than replaced. A second field 1, or an
                    // object the caller preset, is therefore filled in place field by field, as
                    // protobuf merging of embedded messages requires.
                    if (this.src_item_pos == null)
                    {
                        this.src_item_pos = new ItemPos();
                    }
                    this.src_item_pos.Read(reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                }
                else
                {
                    LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                    if (this.extend == null)
                    {
                        this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, base.MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, base.MsgId, num);
                }
            }
        }

        /// <summary>
        /// Nothing is written when src_item_pos is null, so the receiver sees no field 1 rather
        /// than an empty position.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            ProtoBuf.SubItemToken token;
            if (this.src_item_pos != null)
            {
                // WireType.String marks a length-delimited field. StartSubItem reserves space for
                // the length, and EndSubItem records it once the nested fields have been written.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(this.src_item_pos, writer);
                this.src_item_pos.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
    }

    /// <summary>
    /// A single int result on tag 1. A zero result is not sent and reads back as zero on a fresh
    /// instance.
    /// </summary>
    [ProtoContract(Name="MsgResponseDress"), Serializable]
    public class MsgResponseDress : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement)]
        public int result;

        public MsgResponseDress()
        {
            base.MsgId = 1946113343u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int num = reader.ReadFieldHeader();
                if (num <= 0)
                {
                    return;
                }
                if (num == 1)
                {
                    // A repeated field 1 overwrites result, so the last occurrence wins.
                    this.result = reader.ReadInt32();
                }
                else
                {
                    LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                    if (this.extend == null)
                    {
                        this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, base.MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, base.MsgId, num);
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.result != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
            }
        }
    }

    /// <summary>
    /// Same shape and wire layout as MsgRequestDress; only MsgId differs.
    /// </summary>
    [ProtoContract(Name="MsgRequestUnDress"), Serializable]
    public class MsgRequestUnDress : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        [DefaultValue((string) null), ProtoMember(1, IsRequired=false, Name="src_item_pos", DataFormat=DataFormat.Default)]
        public ItemPos src_item_pos;

        public MsgRequestUnDress()
        {
            base.MsgId = 2236575112u;
        }

        /// <summary>
        /// Identical parsing to MsgRequestDress.Read: field 1 fills or merges into src_item_pos,
        /// and other tags go to extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int num = reader.ReadFieldHeader();
                if (num <= 0)
                {
                    return;
                }
                if (num == 1)
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    if (this.src_item_pos == null)
                    {
                        this.src_item_pos = new ItemPos();
                    }
                    this.src_item_pos.Read(reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                }
                else
                {
                    LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                    if (this.extend == null)
                    {
                        this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, base.MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, base.MsgId, num);
                }
            }
        }

        /// <summary>
        /// As in MsgRequestDress.Write, a null src_item_pos produces an empty message body.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            ProtoBuf.SubItemToken token;
            if (this.src_item_pos != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(this.src_item_pos, writer);
                this.src_item_pos.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
    }

    /// <summary>
    /// A single int result on tag 1, read and written like MsgResponseDress.
    /// </summary>
    [ProtoContract(Name="MsgResponseUnDress"), Serializable]
    public class MsgResponseUnDress : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement)]
        public int result;

        public MsgResponseUnDress()
        {
            base.MsgId = 638783357u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int num = reader.ReadFieldHeader();
                if (num <= 0)
                {
                    return;
                }
                if (num == 1)
                {
                    // The last occurrence of field 1 wins if it appears more than once.
                    this.result = reader.ReadInt32();
                }
                else
                {
                    LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                    if (this.extend == null)
                    {
                        this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, base.MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, base.MsgId, num);
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.result != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
            }
        }
    }

    /// <summary>
    /// Holds a scalar request_time on tag 1 plus a repeated list of ints, buy_item_id, on tag 2.
    /// </summary>
    [ProtoContract(Name="MsgRequestEquipBuyInfo"), Serializable]
    public class MsgRequestEquipBuyInfo : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="request_time", DataFormat=DataFormat.TwosComplement)]
        public int request_time;
        /// <summary>
        /// The list starts empty, so Read can append without a null check. Read never clears it, so
        /// reading into a reused instance adds to the entries already there.
        /// </summary>
        [ProtoMember(2, Name="buy_item_id", DataFormat=DataFormat.TwosComplement)]
        public List<int> buy_item_id = new List<int>();

        public MsgRequestEquipBuyInfo()
        {
            base.MsgId = 2035539015u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int num = reader.ReadFieldHeader();
                if (num <= 0)
                {
                    return;
                }
                switch (num)
                {
                    case 1:
                        this.request_time = reader.ReadInt32();
                        break;

                    case 2:
                    {
                        // Field 2 accepts both encodings: packed, where wire type String wraps
                        // many varints in one length prefix, or unpacked, with one header per
                        // value. Example: bytes 18 2 5 7 take the packed path and append 5 and 7.
                        // Bytes 16 5 16 7 take the unpacked path and give the same list.
                        if (reader.WireType == WireType.String)
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // HasSubValue reports whether bytes remain inside the packed length,
                            // and each ReadInt32 consumes one varint from it.
                            while (ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                this.buy_item_id.Add(reader.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            break;
                        }
                        // Unpacked values arrive as a run of headers with the same number.
                        // TryReadFieldHeader consumes the next header only when it matches, so a
                        // header for a different field is left for the outer ReadFieldHeader.
                        int num2 = reader.FieldNumber;
                        do
                        {
                            this.buy_item_id.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(num2));
                        break;
                    }
                    default:
                    {
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, base.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, base.MsgId, num);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The list is written unpacked, with one header per element, which the packed-or-unpacked
        /// Read above accepts. An empty list writes nothing for field 2.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            List<int> buy_item_id;
            if (this.request_time != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.request_time, writer);
            }
            if (this.buy_item_id != null)
            {
                buy_item_id = this.buy_item_id;
                // Example: buy_item_id [5, 7] writes 16 5 16 7, after the field 1 bytes when
                // request_time is non-zero.
                foreach (int num in buy_item_id)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(num, writer);
                }
            }
        }
    }

    /// <summary>
    /// One quick-buy entry made of five int fields on tags 1 to 5. It is carried as an element of
    /// MsgResponseEquipBuyInfo.buy_item_list.
    /// </summary>
    [ProtoContract(Name="QuickBuyData"), Serializable]
    public class QuickBuyData : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="item_id", DataFormat=DataFormat.TwosComplement)]
        public int item_id;
        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="money_type", DataFormat=DataFormat.TwosComplement)]
        public int money_type;
        [ProtoMember(3, IsRequired=false, Name="price", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int price;
        [ProtoMember(4, IsRequired=false, Name="buy_type", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int buy_type;
        [DefaultValue(0), ProtoMember(5, IsRequired=false, Name="has_find", DataFormat=DataFormat.TwosComplement)]
        public int has_find;

        public QuickBuyData()
        {
            base.MsgId = 1415848124u;
        }

        /// <summary>
        /// Tags 1 to 5 map to the five ints in order, and any other tag goes to extend. Absent
        /// fields keep their current values.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int num = reader.ReadFieldHeader();
                if (num <= 0)
                {
                    return;
                }
                switch (num)
                {
                    case 1:
                        this.item_id = reader.ReadInt32();
                        break;

                    case 2:
                        this.money_type = reader.ReadInt32();
                        break;

                    case 3:
                        this.price = reader.ReadInt32();
                        break;

                    case 4:
                        this.buy_type = reader.ReadInt32();
                        break;

                    case 5:
                        this.has_find = reader.ReadInt32();
                        break;

                    default:
                    {
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, base.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, base.MsgId, num);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Fields go out in tag order 1 to 5, and each is skipped when zero. For example, item_id
        /// 10 and price 300 with the rest zero write only tags 1 and 3.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.item_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.item_id, writer);
            }
            if (this.money_type != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.money_type, writer);
            }
            if (this.price != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.price, writer);
            }
            if (this.buy_type != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.buy_type, writer);
            }
            if (this.has_find != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.has_find, writer);
            }
        }
    }

    /// <summary>
    /// A repeated nested QuickBuyData on tag 2. No tag 1 is declared, so a field 1 in the input
    /// lands in extend.
    /// </summary>
    [ProtoContract(Name="MsgResponseEquipBuyInfo"), Serializable]
    public class MsgResponseEquipBuyInfo : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        /// <summary>
        /// Write and Read both treat each element as its own length-delimited field 2 entry.
        /// </summary>
        [ProtoMember(2, Name="buy_item_list", DataFormat=DataFormat.Default)]
        public List<QuickBuyData> buy_item_list = new List<QuickBuyData>();

        public MsgResponseEquipBuyInfo()
        {
            base.MsgId = 2284061724u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int num = reader.ReadFieldHeader();
                if (num <= 0)
                {
                    return;
                }
                if (num == 2)
                {
                    // This keeps the tag of the run so the loop below continues only over further
                    // field 2 entries.
                    int fieldNumber = reader.FieldNumber;
                    // The list is emptied when a run of field 2 begins, so a reused instance holds
                    // only the items read from this run.
                    this.buy_item_list.Clear();
                    // Each element is its own sub-item. After one ends, TryReadFieldHeader
                    // continues only while the next header is field 2 again. Example: three
                    // consecutive field 2 entries yield three QuickBuyData objects in input order.
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // A fresh object per element gives each list entry its own fields and its
                        // own extend table.
                        QuickBuyData item = new QuickBuyData();
                        item.Read(reader);
                        this.buy_item_list.Add(item);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                    if (this.extend == null)
                    {
                        this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, base.MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, base.MsgId, num);
                }
            }
        }

        /// <summary>
        /// Each element gets its own header and length prefix. An empty list writes nothing, and
        /// the reader then leaves its list untouched.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            List<QuickBuyData> buy_item_list;
            if (this.buy_item_list != null)
            {
                buy_item_list = this.buy_item_list;
                foreach (QuickBuyData data in buy_item_list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(data, writer);
                    data.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }

    /// <summary>
    /// Carries equip_grid (unsigned, tag 1), lock_index_list (repeated ints, tag 2) and
    /// lock_reduce_type (tag 3). Write emits them in tag order 1, 2, 3 regardless of declaration
    /// order.
    /// </summary>
    [ProtoContract(Name="MsgRequestRefresh"), Serializable]
    public class MsgRequestRefresh : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        [ProtoMember(1, IsRequired=false, Name="equip_grid", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint equip_grid;
        [ProtoMember(3, IsRequired=false, Name="lock_reduce_type", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int lock_reduce_type;
        [ProtoMember(2, Name="lock_index_list", DataFormat=DataFormat.TwosComplement)]
        public List<int> lock_index_list = new List<int>();

        public MsgRequestRefresh()
        {
            base.MsgId = 457905741u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int num = reader.ReadFieldHeader();
                if (num <= 0)
                {
                    return;
                }
                switch (num)
                {
                    case 1:
                        // Reading as unsigned lets values above int.MaxValue round-trip.
                        // WriteUInt32 encodes them in at most five bytes, with no sign extension.
                        this.equip_grid = reader.ReadUInt32();
                        break;

                    case 2:
                    {
                        // Same packed-or-unpacked handling as buy_item_id in
                        // MsgRequestEquipBuyInfo. Entries are appended to whatever the list
                        // already holds.
                        if (reader.WireType == WireType.String)
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                this.lock_index_list.Add(reader.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            break;
                        }
                        // The remembered tag restricts the do-while to consecutive field 2
                        // headers, so field 3 after the run is parsed by the outer switch.
                        int num2 = reader.FieldNumber;
                        do
                        {
                            this.lock_index_list.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(num2));
                        break;
                    }
                    case 3:
                        this.lock_reduce_type = reader.ReadInt32();
                        break;

                    default:
                    {
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, base.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, base.MsgId, num);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Example: equip_grid 4, lock_index_list [0, 2] and lock_reduce_type 1 write 8 4, then 16
        /// 0 16 2, then 24 1.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            List<int> lock_index_list;
            if (this.equip_grid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.equip_grid, writer);
            }
            if (this.lock_index_list != null)
            {
                lock_index_list = this.lock_index_list;
                foreach (int num in lock_index_list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(num, writer);
                }
            }
            if (this.lock_reduce_type != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.lock_reduce_type, writer);
            }
        }
    }

    /// <summary>
    /// Returns an int result on tag 1 and an unsigned equip_grid on tag 2.
    /// </summary>
    [ProtoContract(Name="MsgResponseRefresh"), Serializable]
    public class MsgResponseRefresh : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement)]
        public int result;
        [DefaultValue(0L), ProtoMember(2, IsRequired=false, Name="equip_grid", DataFormat=DataFormat.TwosComplement)]
        public uint equip_grid;

        public MsgResponseRefresh()
        {
            base.MsgId = 3088544952u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int num = reader.ReadFieldHeader();
                if (num <= 0)
                {
                    return;
                }
                switch (num)
                {
                    case 1:
                        this.result = reader.ReadInt32();
                        break;

                    case 2:
                        // Read unsigned to match MsgRequestRefresh.equip_grid, so the full uint
                        // range passes through unchanged.
                        this.equip_grid = reader.ReadUInt32();
                        break;

                    default:
                    {
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, base.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, base.MsgId, num);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Both fields are skipped at zero. A zero result with a zero equip_grid therefore
        /// serializes to an empty body, which reads back as zeros on a fresh instance.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.result != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
            }
            if (this.equip_grid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.equip_grid, writer);
            }
        }
    }
}
