/*
 * Defines the pay feature's wire types: request and response messages that derive from
 * ProtoBuf.Net.Msg, and synced data objects that derive from SyncObject. Each type sets a fixed
 * MsgId in its constructor. Every type decodes by pulling field headers in a loop and switching on
 * the field number. Scalar fields are written only when they differ from their default, so a
 * default value costs no bytes on the wire. Field numbers a class has no case for are kept in its
 * LuaTable named extend through LuaProtoUtility, using the LuaEnv of LuaManager.Instance. The
 * SyncObject types add SyncReadFromStream, which records each touched field name in
 * mUpdateFieldFlag before a single DispatchFieldUpdate call, and PayEvent_register.Register binds
 * their ids in MsgFactory.
 */
using System;
using System.Collections.Generic;
using ProtoBuf ;
using ProtoBuf.Net ;
using XLua;
using System.ComponentModel;
namespace game_common.net_msg {
    /// <summary>
    /// Response with a repeated list of WeekDayTotalPay entries as field 1 and two int32 values as
    /// fields 2 and 3.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgResponseDailyTotalPay")]
    public class MsgResponseDailyTotalPay : ProtoBuf.Net.Msg {
        
        
        /// <summary>
        /// Holds values for field numbers this class has no case for. It is null until Read meets
        /// the first such field, and it is reset to null at the start of each Read, so it never
        /// carries fields from an earlier message.
        /// </summary>
        public LuaTable extend;
        
        /// <summary>
        /// Repeated field 1 that is not packed: each element is its own length-delimited entry with
        /// header byte 0x0A. The list starts empty; Read clears it when field 1 appears and leaves
        /// it as it was when field 1 is absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<WeekDayTotalPay> reward_list = new System.Collections.Generic.List<WeekDayTotalPay>();
        
        /// <summary>
        /// Encoded as a plain varint (TwosComplement). For example, 300 goes out as header 0x10
        /// followed by bytes 0xAC 0x02, and a negative value takes ten bytes because the int32 is
        /// sign-extended to 64 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"last_reset_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int last_reset_time;
        
        /// <summary>
        /// Field 3 is also a varint, with header byte 0x18. Because 0 is the default and is never
        /// written, Read cannot tell a sent 0 from an absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"take_first_pay_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int take_first_pay_time;
        
        public MsgResponseDailyTotalPay () {
            // The same MsgId is passed to every LuaProtoUtility call below, together with the
            // field number being handled.
            MsgId = 4035162404u;
        }
        /// <summary>
        /// Reads until ReadFieldHeader returns 0 at the end of the message or the current sub-item.
        /// Fields that are not present keep their prior values, so reading into a reused instance
        /// merges over old data; only extend is cleared first.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader) {
            extend = null;
            int field = 0 ;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch(field) {
                    case 1:
                    {
                        // num remembers the field number so the do-while can keep consuming
                        // back-to-back list entries without returning to the outer switch.
                        int num = reader.FieldNumber;
                        // Clear runs whenever case 1 is entered. Write emits all entries
                        // consecutively, so one run carries the whole list: three entries arrive
                        // as three 0x0A headers in a row and end up as a list of three.
                        reward_list.Clear();
                        do
                        {
                            // StartSubItem limits the reader to this element's bytes so
                            // WeekDayTotalPay.Read stops at its end. EndSubItem must be called
                            // with the same token before the next header is read.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            WeekDayTotalPay v = new WeekDayTotalPay();
                            v.Read(reader);
                            reward_list.Add(v);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        while(reader.TryReadFieldHeader(num));
                        break;
                    }
                    case 2:
                        last_reset_time = reader.ReadInt32();
                        break;
                    case 3:
                        take_first_pay_time = reader.ReadInt32();
                        break;
                    // Any unmatched field number, for example a field 4, lands here instead of
                    // being skipped.
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            // Created lazily, so a message containing only known fields never
                            // allocates a Lua table.
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        // ReadFieldItem receives the reader positioned at this field's payload and
                        // has to consume that payload. The outer loop then resumes at the next
                        // header.
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Writes the known fields in ascending number order. A null or empty reward_list produces
        /// no bytes, and the extend table is not part of the output.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer) {
            if(reward_list != null) {
                foreach(WeekDayTotalPay i in reward_list) {
                    // WireType.String marks a length-delimited entry. StartSubItem reserves room
                    // for the length, which EndSubItem fills in once the element's bytes have been
                    // written.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(i, writer);
                    i.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            // Zero is skipped because it is the DefaultValue. When field 2 is absent, Read keeps
            // the instance's current value, which is 0 on a new object.
            if (last_reset_time != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(last_reset_time, writer);
            }
            if (take_first_pay_time != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(take_first_pay_time, writer);
            }
        }
        
    }
    
    /// <summary>
    /// Request with a single int32, reward_id, as field 1. Its layout is identical to
    /// MsgResponseTakeDailyTotalPay; the two differ only in MsgId.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgRequestTakeDailyTotalPay")]
    public class MsgRequestTakeDailyTotalPay : ProtoBuf.Net.Msg {
        
        
        public LuaTable extend;
        
        /// <summary>
        /// A reward_id of 0 is never sent, so it cannot be told apart from no id at all. For id 7
        /// the bytes are 0x08 0x07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"reward_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int reward_id;
        
        public MsgRequestTakeDailyTotalPay () {
            MsgId = 3268435185u;
        }
        /// <summary>
        /// Same header loop as the other messages: the one known field is assigned directly, and
        /// everything else goes into extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader) {
            extend = null;
            int field = 0 ;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch(field) {
                    case 1:
                        // If field 1 appears more than once in the stream, each read overwrites
                        // the previous one, so the last value wins.
                        reward_id = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
                        break;
                }
            }
        }
        
        public override void Write(ProtoBuf.ProtoWriter writer) {
            // Writing is skipped for 0, the same value Read leaves in place when the field is
            // missing.
            if (reward_id != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(reward_id, writer);
            }
        }
    }
    
    /// <summary>
    /// Reply carrying reward_id as field 1, encoded exactly like the request above.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgResponseTakeDailyTotalPay")]
    public class MsgResponseTakeDailyTotalPay : ProtoBuf.Net.Msg {
    
    public LuaTable extend;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"reward_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int reward_id;
        
        public MsgResponseTakeDailyTotalPay () {
            MsgId = 854236532u;
        }
    /// <summary>
    /// Clears extend first, so unknown fields from a previously decoded reply do not remain
    /// attached to this instance.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader) {
            extend = null;
            int field = 0 ;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch(field) {
                    case 1:
                        reward_id = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
                        break;
                }
            }
        }
        
        public override void Write(ProtoBuf.ProtoWriter writer) {
            if (reward_id != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(reward_id, writer);
            }
        }
    }
    
    /// <summary>
    /// Request with product_id as field 1. It has the same layout as MsgResponseGoldBuyPayProduct
    /// apart from MsgId.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgRequestGoldBuyPayProduct")]
    public class MsgRequestGoldBuyPayProduct : ProtoBuf.Net.Msg {
        
        
        public LuaTable extend;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"product_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int product_id;
        
        public MsgRequestGoldBuyPayProduct () {
            MsgId = 650740766u;
        }
        /// <summary>
        /// One known field; any other number is stored in extend through ReadFieldItem.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader) {
            extend = null;
            int field = 0 ;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch(field) {
                    case 1:
                        product_id = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
                        break;
                }
            }
        }
        
        public override void Write(ProtoBuf.ProtoWriter writer) {
            // A product_id of -1 is written as ten bytes, because TwosComplement int32 values are
            // sign-extended to 64 bits before varint encoding.
            if (product_id != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(product_id, writer);
            }
        }
    }
    
    /// <summary>
    /// Reply echoing product_id as field 1 with the same varint encoding as the request.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgResponseGoldBuyPayProduct")]
    public class MsgResponseGoldBuyPayProduct : ProtoBuf.Net.Msg {
        
        
        public LuaTable extend;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"product_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int product_id;
        
        public MsgResponseGoldBuyPayProduct () {
            MsgId = 3606267291u;
        }
        /// <summary>
        /// A stream without field 1 leaves product_id at its previous value, which is 0 on a new
        /// instance.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader) {
            extend = null;
            int field = 0 ;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch(field) {
                    case 1:
                        product_id = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
                        break;
                }
            }
        }
        
        public override void Write(ProtoBuf.ProtoWriter writer) {
            if (product_id != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(product_id, writer);
            }
        }
    }
    
    /// <summary>
    /// Carries five optional strings as fields 1 to 5, all defaulting to an empty string. Write
    /// treats an empty string as absent.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgRequestRyPayInfo")]
    public class MsgRequestRyPayInfo : ProtoBuf.Net.Msg {
        
        
        public LuaTable extend;
        
        /// <summary>
        /// Starts as an empty string, the value Write treats as not set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"device_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string device_id = "";
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"idfa", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string idfa = "";
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"idfv", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string idfv = "";
        
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"imei", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string imei = "";
        
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"rydevice_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string rydevice_type = "";
        
        public MsgRequestRyPayInfo () {
            MsgId = 1168041864u;
        }
        /// <summary>
        /// Each string field is length-delimited. A field that is absent keeps its current string,
        /// which on a new object is empty.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader) {
            extend = null;
            int field = 0 ;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch(field) {
                    case 1:
                        // ReadString decodes the UTF-8 payload. A later field 1 in the same stream
                        // replaces the earlier value.
                        device_id = reader.ReadString();
                        break;
                    case 2:
                        idfa = reader.ReadString();
                        break;
                    case 3:
                        idfv = reader.ReadString();
                        break;
                    case 4:
                        imei = reader.ReadString();
                        break;
                    case 5:
                        rydevice_type = reader.ReadString();
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Each string is written only when it is not empty. For example, device_id "ab" becomes
        /// 0x0A 0x02 0x61 0x62: header, length, then the bytes.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer) {
            if (device_id != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(device_id, writer);
            }
            if (idfa != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(idfa, writer);
            }
            if (idfv != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(idfv, writer);
            }
            if (imei != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(imei, writer);
            }
            // Field 5 uses header byte 0x2A, which is field number 5 shifted left by three with
            // wire type 2.
            if (rydevice_type != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(rydevice_type, writer);
            }
        }
    }
    
    public class PayEvent_register {
        /// <summary>
        /// Makes six MsgFactory.RegCreator calls, one per type. For each type defined here, the id
        /// passed equals the MsgId its constructor sets; for example, TotalPayData uses 519777614u
        /// in both places.
        /// </summary>
        public static void Register () {
            MsgFactory.RegCreator<TotalPayData>(519777614u);
            MsgFactory.RegCreator<DailyGiftData>(4273274721u);
            MsgFactory.RegCreator<CardData>(107051301u);
            MsgFactory.RegCreator<GrowthFundReceiveData>(1297373099u);
            MsgFactory.RegCreator<GrowthFundData>(3260331203u);
            MsgFactory.RegCreator<PayEvent>(3806871388u);
        }
    }
    
    /// <summary>
    /// Synced record with an int id (field 1) and a bool received (field 2). SyncReadFromStream
    /// applies incremental updates and records what changed, while Read and Write treat the record
    /// as a plain nested message.
    /// </summary>
    [System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TotalPayData")]
    public class TotalPayData : global::ProtoBuf.Net.SyncObject {
        
        
        public LuaTable extend;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int id;
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"received", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool received = false;

        public TotalPayData () {
            MsgId = 519777614u;
        }
        /// <summary>
        /// Unlike Read, this does not reset extend, so unknown fields from earlier updates stay in
        /// the table and new ones are added. A stream that holds only field 2 records just
        /// "received" and leaves id unchanged.
        /// </summary>
        public override void SyncReadFromStream(ProtoBuf.ProtoReader reader) {
            int field = 0 ;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch(field) {
                    case 1:
                        id = reader.ReadInt32();
                        // The name is added after the value is assigned, so by the time it is
                        // recorded the new value is already in the field.
                        mUpdateFieldFlag.Add("id");
                        break;
                    case 2:
                        received = reader.ReadBoolean();
                        mUpdateFieldFlag.Add("received");
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        // SyncReadFieldItem also receives mUpdateFieldFlag, so unknown fields can
                        // be recorded in the same set as known ones before the dispatch.
                        LuaProtoUtility.SyncReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field, mUpdateFieldFlag);
                        break;
                }
            }
            // Called once per stream after every field has been applied. Whatever it does with
            // mUpdateFieldFlag therefore sees all the names from this update together.
            DispatchFieldUpdate();
        }
        
        /// <summary>
        /// Plain decode that records no field names and does not call DispatchFieldUpdate.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader) {
            extend = null;
            int field = 0 ;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch(field) {
                    case 1:
                        id = reader.ReadInt32();
                        break;
                    case 2:
                        received = reader.ReadBoolean();
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Writes id first and then received; values equal to their defaults are left out.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer) {
            if (id != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(id, writer);
            }
            // A bool is a one-byte varint: received true goes out as 0x10 0x01, and false is
            // omitted.
            if (received != false) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(received, writer);
            }
        }
    }

    /// <summary>
    /// Same shape as TotalPayData, with buy in place of received: an int id as field 1 and a bool
    /// as field 2, using the same sync and plain read paths.
    /// </summary>
    [System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DailyGiftData")]
    public class DailyGiftData : global::ProtoBuf.Net.SyncObject {

        public LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int id;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"buy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool buy = false;

        public DailyGiftData () {
            MsgId = 4273274721u;
        }
        /// <summary>
        /// Records "id" and "buy" only for fields present in the stream, then dispatches once after
        /// the loop.
        /// </summary>
        public override void SyncReadFromStream(ProtoBuf.ProtoReader reader) {
            int field = 0 ;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch(field) {
                    case 1:
                        id = reader.ReadInt32();
                        mUpdateFieldFlag.Add("id");
                        break;
                    case 2:
                        buy = reader.ReadBoolean();
                        mUpdateFieldFlag.Add("buy");
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.SyncReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field, mUpdateFieldFlag);
                        break;
                }
            }
            DispatchFieldUpdate();
        }

        /// <summary>
        /// Resets extend and decodes without recording names; absent fields keep their current
        /// values.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader) {
            extend = null;
            int field = 0 ;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch(field) {
                    case 1:
                        id = reader.ReadInt32();
                        break;
                    case 2:
                        buy = reader.ReadBoolean();
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer) {
            if (id != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(id, writer);
            }
            if (buy != false) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(buy, writer);
            }
        }
    }

    /// <summary>
    /// Adds an int day between id and received, so received here is field 3 with header 0x18 rather
    /// than field 2.
    /// </summary>
    [System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CardData")]
    public class CardData : global::ProtoBuf.Net.SyncObject {

        public LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int id;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int day;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"received", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool received = false;

        public CardData () {
            MsgId = 107051301u;
        }
        /// <summary>
        /// If day = 5 and received = true arrive in one stream, mUpdateFieldFlag gains "day" and
        /// "received", and id keeps its old value.
        /// </summary>
        public override void SyncReadFromStream(ProtoBuf.ProtoReader reader) {
            int field = 0 ;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch(field) {
                    case 1:
                        id = reader.ReadInt32();
                        mUpdateFieldFlag.Add("id");
                        break;
                    case 2:
                        day = reader.ReadInt32();
                        mUpdateFieldFlag.Add("day");
                        break;
                    case 3:
                        received = reader.ReadBoolean();
                        mUpdateFieldFlag.Add("received");
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.SyncReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field, mUpdateFieldFlag);
                        break;
                }
            }
            DispatchFieldUpdate();
        }

        /// <summary>
        /// Same three fields as the sync path, but with no names recorded and no dispatch.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader) {
            extend = null;
            int field = 0 ;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch(field) {
                    case 1:
                        id = reader.ReadInt32();
                        break;
                    case 2:
                        day = reader.ReadInt32();
                        break;
                    case 3:
                        received = reader.ReadBoolean();
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
                        break;
                }
            }
        }

        /// <summary>
        /// Omits id 0, day 0 and received false; an object with all defaults writes zero bytes.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer) {
            if (id != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(id, writer);
            }
            if (day != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(day, writer);
            }
            if (received != false) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(received, writer);
            }
        }
    }
    
    /// <summary>
    /// Entry type stored as the values of GrowthFundData.receivedlist. Inside that map it is
    /// decoded through Read, not SyncReadFromStream.
    /// </summary>
    [System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GrowthFundReceiveData")]
    public class GrowthFundReceiveData : global::ProtoBuf.Net.SyncObject {
        
        public LuaTable extend;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int id;
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"received", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool received = false;
        
        public GrowthFundReceiveData () {
            MsgId = 1297373099u;
        }
        /// <summary>
        /// Sync path for a standalone GrowthFundReceiveData; it records "id" and "received" as they
        /// arrive.
        /// </summary>
        public override void SyncReadFromStream(ProtoBuf.ProtoReader reader) {
            int field = 0 ;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch(field) {
                    case 1:
                        id = reader.ReadInt32();
                        mUpdateFieldFlag.Add("id");
                        break;
                    case 2:
                        received = reader.ReadBoolean();
                        mUpdateFieldFlag.Add("received");
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.SyncReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field, mUpdateFieldFlag);
                        break;
                }
            }
            DispatchFieldUpdate();
        }
        
        /// <summary>
        /// This is the path the receivedlist value reader calls, so each map entry has its extend
        /// cleared on every read.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader) {
            extend = null;
            int field = 0 ;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch(field) {
                    case 1:
                        id = reader.ReadInt32();
                        break;
                    case 2:
                        received = reader.ReadBoolean();
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
                        break;
                }
            }
        }
        
        /// <summary>
        /// With id 2 and received true, the output is 0x08 0x02 0x10 0x01.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer) {
            if (id != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(id, writer);
            }
            if (received != false) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(received, writer);
            }
        }
    }
    
    /// <summary>
    /// Holds buy_flag, a phase that defaults to 1, and receivedlist, a SyncMap with int keys and
    /// GrowthFundReceiveData values. Both read paths rebuild the map's key and value readers before
    /// each map decode.
    /// </summary>
    [System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GrowthFundData")]
    public class GrowthFundData : global::ProtoBuf.Net.SyncObject {
        
        public LuaTable extend;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"buy_flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool buy_flag = false;
        
        /// <summary>
        /// Null until field 2 is read. Once created it is reused by later reads, and values whose
        /// key is already in the map are read into the existing GrowthFundReceiveData object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"receivedlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public SyncMap receivedlist = null;
        
        /// <summary>
        /// The default is 1, not 0. Write omits 1 and sends 0 explicitly as 0x18 0x00, and a stream
        /// without field 3 leaves phase unchanged, which is 1 on a new object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"phase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute((int)1)]
        public int phase = (int)1;
        
        public GrowthFundData () {
            MsgId = 3260331203u;
        }
        public override void SyncReadFromStream(ProtoBuf.ProtoReader reader) {
            int field = 0 ;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch(field) {
                    case 1:
                        buy_flag = reader.ReadBoolean();
                        mUpdateFieldFlag.Add("buy_flag");
                        break;
                    case 2: {
                        // The whole map is one length-delimited field 2. The token bounds
                        // SyncMap.Read to the map's bytes and must be closed with EndSubItem
                        // before the outer loop reads its next header.
                        global::ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (receivedlist == null) {
                            receivedlist = new global::game_common.net_msg.SyncMap();
                        }
                        // Key reader: consumes the key's field header without checking its number,
                        // then reads an int32, so keys end up as boxed ints.
                        global::game_common.net_msg.READKEY readKeyFun = (global::ProtoBuf.ProtoReader subReader) => {
                            subReader.ReadFieldHeader();
                            return subReader.ReadInt32();
                        };

                        // Value reader: casts the map to Dictionary<object, object>. Boxed int
                        // keys compare by value, so key 3 read twice finds the same entry.
                        global::game_common.net_msg.READVALUE readValueFun = (object map, object key, global::ProtoBuf.ProtoReader subReader) => {
                            Dictionary<object, object> m = map as Dictionary<object, object>;
                            // Inserts a null placeholder so the lookup below does not throw on a
                            // new key. The slot is replaced with a real object before the lambda
                            // returns.
                            if (!m.ContainsKey(key)) {
                                m[key] = null;
                            }
                            GrowthFundReceiveData value = m[key] as GrowthFundReceiveData;
                            // The value sits behind its own header, which is consumed without
                            // checking, followed by a length that StartSubItem uses to bound
                            // value.Read to this entry.
                            subReader.ReadFieldHeader();
                            global::ProtoBuf.SubItemToken subToken_value = ProtoBuf.ProtoReader.StartSubItem(subReader);
                            if (value == null) {
                                value = new GrowthFundReceiveData();
                            }
                            // Uses Read rather than SyncReadFromStream, so an entry records no
                            // field names of its own; the change is reported once on the parent as
                            // "receivedlist".
                            value.Read(subReader);
                            m[key] = value;
                            ProtoBuf.ProtoReader.EndSubItem(subToken_value, subReader);
                        };
                        // Both delegates must be set before receivedlist.Read, which calls them to
                        // decode each key and value.
                        receivedlist.SetReadKeyFun(readKeyFun);
                        receivedlist.SetReadValueFun(readValueFun);
                        receivedlist.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
                        // Recorded once for the whole map, no matter how many entries the stream
                        // contained.
                        mUpdateFieldFlag.Add("receivedlist");
                        break;
                    }
                    case 3:
                        phase = reader.ReadInt32();
                        mUpdateFieldFlag.Add("phase");
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.SyncReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field, mUpdateFieldFlag);
                        break;
                }
            }
            DispatchFieldUpdate();
        }
        
        /// <summary>
        /// Decodes the same fields as SyncReadFromStream without recording names or dispatching.
        /// The map handling is identical, including reuse of an existing receivedlist.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader) {
            extend = null;
            int field = 0 ;
            while ((field = reader.ReadFieldHeader()) > 0) {
                switch(field) {
                    case 1:
                        buy_flag = reader.ReadBoolean();
                        break;
                    case 2: {
                        global::ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (receivedlist == null) {
                            receivedlist = new global::game_common.net_msg.SyncMap();
                        }
                        global::game_common.net_msg.READKEY readKeyFun = (global::ProtoBuf.ProtoReader subReader) => {
                            subReader.ReadFieldHeader();
                            return subReader.ReadInt32();
                        };

                        global::game_common.net_msg.READVALUE readValueFun = (object map, object key, global::ProtoBuf.ProtoReader subReader) => {
                            Dictionary<object, object> m = map as Dictionary<object, object>;
                            if (!m.ContainsKey(key)) {
                                m[key] = null;
                            }
                            GrowthFundReceiveData value = m[key] as GrowthFundReceiveData;
                            subReader.ReadFieldHeader();
                            global::ProtoBuf.SubItemToken subToken_value = ProtoBuf.ProtoReader.StartSubItem(subReader);
                            if (value == null) {
                                value = new GrowthFundReceiveData();
                            }
                            value.Read(subReader);
                            m[key] = value;
                            ProtoBuf.ProtoReader.EndSubItem(subToken_value, subReader);
                        };
                        receivedlist.SetReadKeyFun(readKeyFun);
                        receivedlist.SetReadValueFun(readValueFun);
                        receivedlist.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
                        break;
                    }
                    case 3:
                        phase = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Fields are written in number order: buy_flag when true, the map when non-null, and phase
        /// when it is not 1.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer) {
            if (buy_flag != false) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(buy_flag, writer);
            }
            // A non-null map is written even when it has no entries; only a null map is left out.
            if(receivedlist != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                // receivedlist is passed as the instance being written, and EndSubItem fills in
                // the length after receivedlist.Write has emitted the entries.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(receivedlist, writer);
                receivedlist.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            if (phase != (int)1) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(phase, writer);
            }
        }
    }
}
