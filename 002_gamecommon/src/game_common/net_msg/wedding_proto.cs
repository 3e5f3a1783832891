/*
 * Defines protobuf messages for a VIP feature, an experience pool and a wedding invite entry, plus
 * static Copy and Merge helpers and a routine that passes wedding message types with numeric ids
 * to MsgFactory.RegCreator. Each message class sets its own MsgId in its constructor. Read decodes
 * the message field by field until the reader reports no more headers. Write encodes only the
 * fields whose values differ from their defaults. Field numbers that a class does not declare are
 * not dropped: Read hands them to LuaProtoUtility, which stores them in a per-instance Lua table
 * kept in extend.
 */
namespace game_common.net_msg
{
    
    /// <summary>
    /// Carries VIP state in four int fields (lv, exp, end_time, is_experience) and three repeated
    /// fields. cnt_list and item_cnt_list hold nested VipCostCnt messages, and buy_vip_gift holds
    /// plain ints.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseVip")]
    public class MsgResponseVip : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds values for field numbers that Read does not recognize. It stays null until the
        /// first such field arrives and is reset to null at the start of every Read.
        /// </summary>
        public XLua.LuaTable extend;
        
        /// <summary>
        /// Sent under tag 1 as a varint. Because the format is TwosComplement, a value such as 5
        /// takes one byte, while a negative value is sign-extended to a ten-byte varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int lv;
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int exp;
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int end_time;
        
        /// <summary>
        /// Each element travels as its own length-delimited field 4 entry. The list starts empty so
        /// that Read can call Clear and Add without a null check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"cnt_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<game_common.net_msg.VipCostCnt> cnt_list = new System.Collections.Generic.List<VipCostCnt>();
        
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"is_experience", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int is_experience;
        
        /// <summary>
        /// Repeated ints under tag 6. Write always emits them unpacked, with one header per value,
        /// while Read accepts both the packed and the unpacked form.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"buy_vip_gift", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> buy_vip_gift = new System.Collections.Generic.List<int>();
        
        /// <summary>
        /// Same layout as cnt_list but under tag 7; Read, Write and the helpers treat the two lists
        /// the same way.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"item_cnt_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<game_common.net_msg.VipCostCnt> item_cnt_list = new System.Collections.Generic.List<VipCostCnt>();
        
        public MsgResponseVip()
        {
            // Fixed id for this message type. Wedding_register passes ids of the same kind to
            // MsgFactory.RegCreator, and for WeddingInvite the registered number equals the one
            // its constructor assigns.
            this.MsgId = 611414404;
        }
        
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Dropping any earlier extension table stops unknown fields from a previous decode of
            // this instance from surviving into this one.
            this.extend = null;
            // ReadFieldHeader returns 0 once the current message or sub-item has no more bytes,
            // and that ends the loop.
            while (reader.ReadFieldHeader() > 0)
            {
                // Captured before the switch so that the default branch can pass the unrecognized
                // field number to LuaProtoUtility.
                int extendFieldId = reader.FieldNumber;
                switch (reader.FieldNumber)
                {
                    case 1:
                        this.lv = reader.ReadInt32();
                        break;
                    case 2:
                        this.exp = reader.ReadInt32();
                        break;
                    case 3:
                        this.end_time = reader.ReadInt32();
                        break;
                    case 4:
                        // Remembered so that TryReadFieldHeader continues only while the next
                        // header is another field 4. A header with a different number is left for
                        // the outer loop to handle.
                        int field_4 = reader.FieldNumber;
                        // Emptied at the start of each run of field 4 entries so that items from
                        // an earlier Read do not carry over.
                        this.cnt_list.Clear();
                        do
                        {
                            // StartSubItem limits the reader to this entry's length-prefixed
                            // bytes, so VipCostCnt.Read stops at the end of the entry. EndSubItem
                            // must receive the same token to restore the outer bounds before the
                            // next header is read.
                            global::ProtoBuf.SubItemToken token_cnt_list = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            game_common.net_msg.VipCostCnt tmp_cnt_list = new game_common.net_msg.VipCostCnt();
                            tmp_cnt_list.Read(reader);
                            this.cnt_list.Add(tmp_cnt_list);
                            global::ProtoBuf.ProtoReader.EndSubItem(token_cnt_list, reader);
                        }
                        while (reader.TryReadFieldHeader(field_4));
                        break;
                    case 5:
                        this.is_experience = reader.ReadInt32();
                        break;
                    case 6:
                        // The packed form arrives as a single length-delimited block
                        // (WireType.String) of consecutive varints. For example, values 3 and 5
                        // arrive as the field 6 header, a length of 2, and then the bytes 03 and
                        // 05.
                        if (reader.WireType == global::ProtoBuf.WireType.String)
                        {
                            global::ProtoBuf.SubItemToken subtoken__buy_vip_gift = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // HasSubValue returns true while bytes remain inside the packed block,
                            // so each pass reads one varint.
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            {
                                this.buy_vip_gift.Add(reader.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(subtoken__buy_vip_gift, reader);
                        }
                        else
                        {
                            // The unpacked form gives each value its own field 6 header, so this
                            // inner loop reads consecutive entries in order until a different
                            // field number appears.
                            int field_6 = reader.FieldNumber;
                            do
                            {
                                this.buy_vip_gift.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(field_6));
                        }
                        break;
                    // Same handling as field 4, but for item_cnt_list; the list is cleared at the
                    // start of the run and refilled from nested VipCostCnt entries.
                    case 7:
                        int field_7 = reader.FieldNumber;
                        this.item_cnt_list.Clear();
                        do
                        {
                            global::ProtoBuf.SubItemToken token_item_cnt_list = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            game_common.net_msg.VipCostCnt tmp_item_cnt_list = new game_common.net_msg.VipCostCnt();
                            tmp_item_cnt_list.Read(reader);
                            this.item_cnt_list.Add(tmp_item_cnt_list);
                            global::ProtoBuf.ProtoReader.EndSubItem(token_item_cnt_list, reader);
                        }
                        while (reader.TryReadFieldHeader(field_7));
                        break;
                    default:
                        // Any other field number is kept rather than skipped. The Lua table is
                        // created on first need from the shared LuaEnv and this message's id.
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        // ReadFieldItem receives the table, the message id and the field number,
                        // and it must consume the field's payload. Otherwise the next
                        // ReadFieldHeader would start in the middle of a value.
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator,this.extend, this.MsgId, extendFieldId);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Fields are written in tag order, 1 through 7. Scalars equal to 0 are omitted, which a
        /// reader treats the same as 0, so the encoded form stays as short as possible. Values held
        /// in extend are not written.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if(this.lv != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.lv, writer);
            }
            if(this.exp != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.exp, writer);
            }
            if(this.end_time != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.end_time, writer);
            }
            // Each element gets its own field 4 header and a length-prefixed body written between
            // StartSubItem and EndSubItem. An empty list writes nothing, and on reading back the
            // list is left empty.
            if(this.cnt_list != null)
            {
                foreach (game_common.net_msg.VipCostCnt tmp_cnt_list in this.cnt_list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_cnt_list = global::ProtoBuf.ProtoWriter.StartSubItem(tmp_cnt_list, writer);
                    tmp_cnt_list.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_cnt_list, writer);
                }
            }
            if(this.is_experience != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.is_experience, writer);
            }
            // Written unpacked: values 3 and 5 become two field 6 headers, each followed by its
            // varint, which the unpacked branch of Read reads back into the list.
            if(this.buy_vip_gift != null)
            {
                foreach (int tmp_buy_vip_gift in this.buy_vip_gift)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(tmp_buy_vip_gift, writer);
                }
            }
            if(this.item_cnt_list != null)
            {
                foreach (game_common.net_msg.VipCostCnt tmp_item_cnt_list in this.item_cnt_list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_item_cnt_list = global::ProtoBuf.ProtoWriter.StartSubItem(tmp_item_cnt_list, writer);
                    tmp_item_cnt_list.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_item_cnt_list, writer);
                }
            }
        }
    }
    
    /// <summary>
    /// Request carrying only cnt_type, encoded as a varint under tag 1 like the scalar fields of
    /// MsgResponseVip.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestCostVipCnt")]
    public class MsgRequestCostVipCnt : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cnt_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cnt_type;
        
        public MsgRequestCostVipCnt()
        {
            this.MsgId = 2475017645;
        }
        
        /// <summary>
        /// Same decoding loop as MsgResponseVip.Read with one known field; every other field number
        /// goes to extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                int extendFieldId = reader.FieldNumber;
                switch (reader.FieldNumber)
                {
                    case 1:
                        this.cnt_type = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator,this.extend, this.MsgId, extendFieldId);
                        break;
                }
            }
        }
        
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // When cnt_type is 0 nothing is written, so the encoded message body is empty.
            if(this.cnt_type != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.cnt_type, writer);
            }
        }
    }
    
    /// <summary>
    /// Response pairing cnt_type with cnt; each is omitted from the output when it is 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseCostVipCnt")]
    public class MsgResponseCostVipCnt : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cnt_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cnt_type;
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cnt;
        
        public MsgResponseCostVipCnt()
        {
            this.MsgId = 362569935;
        }
        
        /// <summary>
        /// Fields 1 and 2 fill the two ints. Any other field number goes to the lazily created
        /// extend table, as in the other messages.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                int extendFieldId = reader.FieldNumber;
                switch (reader.FieldNumber)
                {
                    case 1:
                        this.cnt_type = reader.ReadInt32();
                        break;
                    case 2:
                        this.cnt = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator,this.extend, this.MsgId, extendFieldId);
                        break;
                }
            }
        }
        
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if(this.cnt_type != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.cnt_type, writer);
            }
            if(this.cnt != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.cnt, writer);
            }
        }
    }
    
    /// <summary>
    /// Request carrying a single card_id under tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestBuyVipCard")]
    public class MsgRequestBuyVipCard : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"card_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int card_id;
        
        public MsgRequestBuyVipCard()
        {
            this.MsgId = 906009202;
        }
        
        /// <summary>
        /// Decodes card_id and routes unknown field numbers to extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                int extendFieldId = reader.FieldNumber;
                switch (reader.FieldNumber)
                {
                    case 1:
                        this.card_id = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator,this.extend, this.MsgId, extendFieldId);
                        break;
                }
            }
        }
        
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if(this.card_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.card_id, writer);
            }
        }
    }
    
    /// <summary>
    /// Response with the same single card_id field as the request, but with its own MsgId so the
    /// two directions are told apart.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseBuyVipCard")]
    public class MsgResponseBuyVipCard : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"card_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int card_id;
        
        public MsgResponseBuyVipCard()
        {
            this.MsgId = 2954444560;
        }
        
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                int extendFieldId = reader.FieldNumber;
                switch (reader.FieldNumber)
                {
                    case 1:
                        this.card_id = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator,this.extend, this.MsgId, extendFieldId);
                        break;
                }
            }
        }
        
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if(this.card_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.card_id, writer);
            }
        }
    }
    
    /// <summary>
    /// Notice carrying vip_lv and end_time under tags 1 and 2, each omitted from the output when 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgNoticeExperienceVip")]
    public class MsgNoticeExperienceVip : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"vip_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int vip_lv;
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int end_time;
        
        public MsgNoticeExperienceVip()
        {
            this.MsgId = 3909350510;
        }
        
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                int extendFieldId = reader.FieldNumber;
                switch (reader.FieldNumber)
                {
                    case 1:
                        this.vip_lv = reader.ReadInt32();
                        break;
                    case 2:
                        this.end_time = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator,this.extend, this.MsgId, extendFieldId);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Writes vip_lv and then end_time, skipping either one when it equals 0.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if(this.vip_lv != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.vip_lv, writer);
            }
            if(this.end_time != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.end_time, writer);
            }
        }
    }
    
    /// <summary>
    /// Notice carrying a single exp value under tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgNoticeExpPool")]
    public class MsgNoticeExpPool : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int exp;
        
        public MsgNoticeExpPool()
        {
            this.MsgId = 2988629820;
        }
        
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                int extendFieldId = reader.FieldNumber;
                switch (reader.FieldNumber)
                {
                    case 1:
                        this.exp = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator,this.extend, this.MsgId, extendFieldId);
                        break;
                }
            }
        }
        
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if(this.exp != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.exp, writer);
            }
        }
    }
    
    /// <summary>
    /// Message with no declared fields. Read and Write have empty bodies, so encoding produces no
    /// bytes, and extend keeps its initial null because Read never assigns it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestTakeExpPool")]
    public class MsgRequestTakeExpPool : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        
        public MsgRequestTakeExpPool()
        {
            this.MsgId = 1947969272;
        }
        
        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }
        
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }
    
    /// <summary>
    /// Response carrying a single exp value, decoded and encoded like MsgNoticeExpPool but under
    /// its own MsgId.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseTakeExpPool")]
    public class MsgResponseTakeExpPool : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int exp;
        
        public MsgResponseTakeExpPool()
        {
            this.MsgId = 3609313065;
        }
        
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                int extendFieldId = reader.FieldNumber;
                switch (reader.FieldNumber)
                {
                    case 1:
                        this.exp = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator,this.extend, this.MsgId, extendFieldId);
                        break;
                }
            }
        }
        
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if(this.exp != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.exp, writer);
            }
        }
    }
    /// <summary>
    /// Both Copy and Merge have empty bodies and leave dest unchanged.
    /// </summary>
    public class MsgRequestVipHelper
    {
        public static void Copy(MsgRequestVip dest, MsgRequestVip src)
        {
        }
        
        public static void Merge(MsgRequestVip dest, MsgRequestVip src)
        {
        }
    }
    
    /// <summary>
    /// Copy assigns both fields unconditionally, while Merge assigns only the non-zero ones. For
    /// example, with dest {cnt_type 2, cnt 7} and src {cnt_type 0, cnt 4}, Copy gives {0, 4} and
    /// Merge gives {2, 4}.
    /// </summary>
    public class VipCostCntHelper
    {
        public static void Copy(VipCostCnt dest, VipCostCnt src)
        {
            dest.cnt_type = src.cnt_type;
            dest.cnt = src.cnt;
        }
        
        public static void Merge(VipCostCnt dest, VipCostCnt src)
        {
            if (src.cnt_type != default(int))
            {
                dest.cnt_type = src.cnt_type;
            }
            if (src.cnt != default(int))
            {
                dest.cnt = src.cnt;
            }
        }
    }
    
    public class MsgResponseVipHelper
    {
        /// <summary>
        /// Deep copy: each list in dest is cleared and refilled with new VipCostCnt objects, so
        /// later changes to src's elements do not show up in dest. extend is not copied.
        /// </summary>
        public static void Copy(MsgResponseVip dest, MsgResponseVip src)
        {
            dest.lv = src.lv;
            dest.exp = src.exp;
            dest.end_time = src.end_time;
            dest.cnt_list.Clear();
            foreach (var tmp_src in src.cnt_list)
            {
                var tmp_dest = new VipCostCnt();
                VipCostCntHelper.Copy(tmp_dest, tmp_src);
                dest.cnt_list.Add(tmp_dest);
            }
            // Assigned unconditionally like the other scalars in Copy, so a 0 in src overwrites
            // dest.
            dest.is_experience = src.is_experience;
            dest.buy_vip_gift.Clear();
            foreach (var tmp_src in src.buy_vip_gift)
            {
                dest.buy_vip_gift.Add(tmp_src);
            }
            dest.item_cnt_list.Clear();
            foreach (var tmp_src in src.item_cnt_list)
            {
                var tmp_dest = new VipCostCnt();
                VipCostCntHelper.Copy(tmp_dest, tmp_src);
                dest.item_cnt_list.Add(tmp_dest);
            }
        }
        
        /// <summary>
        /// Scalars overwrite dest only when non-zero, so Merge cannot set a field back to 0. The
        /// three lists are replaced by copies of src's lists rather than appended to, so an empty
        /// list in src empties the matching list in dest.
        /// </summary>
        public static void Merge(MsgResponseVip dest, MsgResponseVip src)
        {
            if (src.lv != default(int))
            {
                dest.lv = src.lv;
            }
            if (src.exp != default(int))
            {
                dest.exp = src.exp;
            }
            if (src.end_time != default(int))
            {
                dest.end_time = src.end_time;
            }
            // Cleared before refilling: dest.cnt_list ends up with exactly the element values of
            // src.cnt_list, whatever it held before.
            dest.cnt_list.Clear();
            foreach (var tmp_src in src.cnt_list)
            {
                var tmp_dest = new VipCostCnt();
                VipCostCntHelper.Copy(tmp_dest, tmp_src);
                dest.cnt_list.Add(tmp_dest);
            }
            if (src.is_experience != default(int))
            {
                dest.is_experience = src.is_experience;
            }
            // buy_vip_gift holds plain ints, so its values are added directly without creating new
            // objects.
            dest.buy_vip_gift.Clear();
            foreach (var tmp_src in src.buy_vip_gift)
            {
                dest.buy_vip_gift.Add(tmp_src);
            }
            dest.item_cnt_list.Clear();
            foreach (var tmp_src in src.item_cnt_list)
            {
                var tmp_dest = new VipCostCnt();
                VipCostCntHelper.Copy(tmp_dest, tmp_src);
                dest.item_cnt_list.Add(tmp_dest);
            }
        }
    }
    
    /// <summary>
    /// Copy always takes src.cnt_type. Merge keeps dest.cnt_type when src's value is 0.
    /// </summary>
    public class MsgRequestCostVipCntHelper
    {
        public static void Copy(MsgRequestCostVipCnt dest, MsgRequestCostVipCnt src)
        {
            dest.cnt_type = src.cnt_type;
        }
        
        public static void Merge(MsgRequestCostVipCnt dest, MsgRequestCostVipCnt src)
        {
            if (src.cnt_type != default(int))
            {
                dest.cnt_type = src.cnt_type;
            }
        }
    }
    
    /// <summary>
    /// For dest {cnt_type 1, cnt 9} and src {cnt_type 3, cnt 0}, Merge yields {3, 9} and Copy
    /// yields {3, 0}.
    /// </summary>
    public class MsgResponseCostVipCntHelper
    {
        public static void Copy(MsgResponseCostVipCnt dest, MsgResponseCostVipCnt src)
        {
            dest.cnt_type = src.cnt_type;
            dest.cnt = src.cnt;
        }
        
        public static void Merge(MsgResponseCostVipCnt dest, MsgResponseCostVipCnt src)
        {
            if (src.cnt_type != default(int))
            {
                dest.cnt_type = src.cnt_type;
            }
            if (src.cnt != default(int))
            {
                dest.cnt = src.cnt;
            }
        }
    }
    
    /// <summary>
    /// Copy and Merge differ only when src.card_id is 0: Copy writes the 0, and Merge leaves dest's
    /// card_id as it was.
    /// </summary>
    public class MsgRequestBuyVipCardHelper
    {
        public static void Copy(MsgRequestBuyVipCard dest, MsgRequestBuyVipCard src)
        {
            dest.card_id = src.card_id;
        }
        
        public static void Merge(MsgRequestBuyVipCard dest, MsgRequestBuyVipCard src)
        {
            if (src.card_id != default(int))
            {
                dest.card_id = src.card_id;
            }
        }
    }
    
    /// <summary>
    /// Same rule as the request helper: Merge skips a card_id of 0.
    /// </summary>
    public class MsgResponseBuyVipCardHelper
    {
        public static void Copy(MsgResponseBuyVipCard dest, MsgResponseBuyVipCard src)
        {
            dest.card_id = src.card_id;
        }
        
        public static void Merge(MsgResponseBuyVipCard dest, MsgResponseBuyVipCard src)
        {
            if (src.card_id != default(int))
            {
                dest.card_id = src.card_id;
            }
        }
    }
    
    /// <summary>
    /// Merge takes each of vip_lv and end_time from src only when it is non-zero, so the two fields
    /// can come from different sources.
    /// </summary>
    public class MsgNoticeExperienceVipHelper
    {
        public static void Copy(MsgNoticeExperienceVip dest, MsgNoticeExperienceVip src)
        {
            dest.vip_lv = src.vip_lv;
            dest.end_time = src.end_time;
        }
        
        public static void Merge(MsgNoticeExperienceVip dest, MsgNoticeExperienceVip src)
        {
            if (src.vip_lv != default(int))
            {
                dest.vip_lv = src.vip_lv;
            }
            if (src.end_time != default(int))
            {
                dest.end_time = src.end_time;
            }
        }
    }
    
    /// <summary>
    /// Copy always assigns exp; Merge assigns it only when src.exp is non-zero.
    /// </summary>
    public class MsgNoticeExpPoolHelper
    {
        public static void Copy(MsgNoticeExpPool dest, MsgNoticeExpPool src)
        {
            dest.exp = src.exp;
        }
        
        public static void Merge(MsgNoticeExpPool dest, MsgNoticeExpPool src)
        {
            if (src.exp != default(int))
            {
                dest.exp = src.exp;
            }
        }
    }
    
    /// <summary>
    /// The message has no fields, so both methods have empty bodies.
    /// </summary>
    public class MsgRequestTakeExpPoolHelper
    {
        public static void Copy(MsgRequestTakeExpPool dest, MsgRequestTakeExpPool src)
        {
        }
        
        public static void Merge(MsgRequestTakeExpPool dest, MsgRequestTakeExpPool src)
        {
        }
    }
    
    /// <summary>
    /// Copy always assigns exp; Merge keeps dest.exp when src.exp is 0.
    /// </summary>
    public class MsgResponseTakeExpPoolHelper
    {
        public static void Copy(MsgResponseTakeExpPool dest, MsgResponseTakeExpPool src)
        {
            dest.exp = src.exp;
        }
        
        public static void Merge(MsgResponseTakeExpPool dest, MsgResponseTakeExpPool src)
        {
            if (src.exp != default(int))
            {
                dest.exp = src.exp;
            }
        }
    }
    /// <summary>
    /// Holds the single Register routine for the wedding message types.
    /// </summary>
    public class Wedding_register
    {
        
        /// <summary>
        /// Passes each wedding message type with its numeric id to MsgFactory.RegCreator.
        /// WeddingInvite's id here equals the one its constructor assigns.
        /// </summary>
        public static void Register()
        {
            MsgFactory.RegCreator<WeddingInvite>(3104628451);
            MsgFactory.RegCreator<OrderWedding>(608800846);
            MsgFactory.RegCreator<ServiceWedding>(3312524490);
            MsgFactory.RegCreator<PlayerServiceWedding>(153320207);
            MsgFactory.RegCreator<MsgRequestOrderWeddingList>(1751177776);
            MsgFactory.RegCreator<MsgOrderWedding>(1639157363);
            MsgFactory.RegCreator<MsgRespnseOrderWeddingList>(2637087296);
            MsgFactory.RegCreator<MsgRequestOrderWedding>(1504627973);
            MsgFactory.RegCreator<MsgResponseOrderWedding>(2832799070);
            MsgFactory.RegCreator<MsgRequestWeddingInviteList>(2572655191);
            MsgFactory.RegCreator<MsgResponseWeddingInviteList>(1768774610);
            MsgFactory.RegCreator<MsgRequestBuyWeddingInviteNum>(1267737566);
            MsgFactory.RegCreator<MsgResponseBuyWeddingInviteNum>(3775352268);
            MsgFactory.RegCreator<MsgRequestInviteWedding>(1375968341);
            MsgFactory.RegCreator<MsgResponseInviteWedding>(2924176369);
            MsgFactory.RegCreator<MsgRequestApplyInviteWedding>(2213425687);
            MsgFactory.RegCreator<MsgResponseApplyInviteWedding>(516718457);
            MsgFactory.RegCreator<MsgRequestWeddingStar>(2652480930);
            MsgFactory.RegCreator<MsgResponseWeddingStar>(1025752179);
            MsgFactory.RegCreator<MsgRequestEnterwWedding>(3345822525);
            MsgFactory.RegCreator<MsgResponseEnterwWedding>(992332953);
        }
    }

    /// <summary>
    /// Entry with a player_id, a name, mtime and is_online. The player_id is unsigned, unlike the
    /// int fields used elsewhere in this namespace.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WeddingInvite")]
    public class WeddingInvite : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        /// <summary>
        /// Read with ReadUInt32 and written with WriteUInt32 as a plain varint, so a value above
        /// int.MaxValue, such as 3000000000, round-trips unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint player_id;

        /// <summary>
        /// Starts as the empty string, which Write treats as absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mtime;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_online", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int is_online;

        public WeddingInvite()
        {
            this.MsgId = 3104628451;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Resets extend before decoding, for the same reason as in the other messages.
            this.extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                int extendFieldId = reader.FieldNumber;
                switch (reader.FieldNumber)
                {
                    case 1:
                        // Must stay ReadUInt32 to match the WriteUInt32 in Write; reading it as a
                        // signed int would turn values above int.MaxValue negative.
                        this.player_id = reader.ReadUInt32();
                        break;
                    case 2:
                        // ReadString consumes the length prefix and the bytes of a
                        // length-delimited field.
                        this.name = reader.ReadString();
                        break;
                    case 3:
                        this.mtime = reader.ReadInt32();
                        break;
                    case 4:
                        this.is_online = reader.ReadInt32();
                        break;
                    default:
                        // Field numbers other than 1 to 4 are handed to LuaProtoUtility and kept
                        // in extend.
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator,this.extend, this.MsgId, extendFieldId);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Omitted when player_id is 0, so a reader sees an absent field and keeps its default
            // of 0.
            if(this.player_id != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(this.player_id, writer);
            }
            // Strings compare by value here, so an empty name is skipped. Any other name is
            // written as a length-delimited UTF-8 field under tag 2.
            if(this.name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.name, writer);
            }
            if(this.mtime != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.mtime, writer);
            }
            // Like the other scalars, is_online is omitted when it is 0.
            if(this.is_online != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.is_online, writer);
            }
        }
    }
}
