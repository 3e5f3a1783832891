/*
 * Declares the stall item wire message and registers stall-related message types with MsgFactory
 * by numeric id. StallItem reads its fifteen fields in a loop over protobuf field headers and
 * sends any other field number to a Lua table in extend, created on first need. Write emits only
 * fields that differ from their starting values: non-zero numbers, non-null byte arrays and a key
 * other than the empty string. Integers travel as varints, while equip_data, pet_data and key are
 * length-delimited.
 */
namespace game_common.net_msg
{
    using ProtoBuf;
    using ProtoBuf.Net;
    using System;
    using XLua;
    using System.ComponentModel;

    public class StallData_register
    {
        /// <summary>
        /// StallItem's id here matches the MsgId set in its constructor below, so the two have to
        /// change together.
        /// </summary>
        public static void Register()
        {
            MsgFactory.RegCreator<StallItem>(2024151110u);
            MsgFactory.RegCreator<PlayerStallData>(2945588386u);
            MsgFactory.RegCreator<StallItemAvgPrice>(1783856407u);
            MsgFactory.RegCreator<StallItemSyncObj>(3023407346u);
            MsgFactory.RegCreator<StallSelfItemSyncObj>(411649487u);
            MsgFactory.RegCreator<StallAllPlayerList>(1358016566u);
            MsgFactory.RegCreator<StallGMAutoId>(65227615u);
        }
    }


    /// <summary>
    /// One stall listing with fifteen fields at numbers 1 to 15: nine int32 and three uint32
    /// scalars, two opaque byte arrays and a string key.
    /// </summary>
    [ProtoContract(Name="StallItem")]
    [Serializable]
    public class StallItem : Msg
    {
        public override void Read(ProtoBuf.ProtoReader r)
        {
            // Only extend is reset. The numeric, byte and string fields keep their current values
            // unless the input carries them.
            extend = null;

            int num;
            while ((num = r.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                    this.itemid = r.ReadInt32();
                    break;
                    case 2:
                    this.price = r.ReadInt32();
                    break;
                    case 3:
                    // this.num is required here because the local num is the field number just
                    // read.
                    this.num = r.ReadInt32();
                    break;
                    case 4:
                    this.grid = r.ReadInt32();
                    break;
                    case 5:
                    this.saletime = r.ReadInt32();
                    break;
                    case 6:
                    this.salenum = r.ReadInt32();
                    break;
                    case 7:
                    this.quality = r.ReadInt32();
                    break;
                    case 8:
                    this.is_rate = r.ReadInt32();
                    break;
                    case 9:
                    // ReadBytes gives the raw length-delimited payload; its contents are not
                    // interpreted here.
                    this.equip_data = r.ReadBytes();
                    break;
                    case 10:
                    this.pet_data = r.ReadBytes();
                    break;
                    case 11:
                    this.key = r.ReadString();
                    break;
                    case 12:
                    // Fields 12 to 14 are unsigned and are read with ReadUInt32 to match the
                    // WriteUInt32 calls in Write.
                    this.open_time = r.ReadUInt32();
                    break;
                    case 13:
                    this.follow_count = r.ReadUInt32();
                    break;
                    case 14:
                    this.code_key = r.ReadUInt32();
                    break;
                    case 15:
                    this.is_all_price = r.ReadInt32();
                    break;
                    // Field numbers outside 1 to 15 land in extend under this message's MsgId, and
                    // the table is made when the first such field arrives.
                    default:
                    {
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, r, luaenv.translator, this.extend, this.MsgId, num);
                        break;
                    }
                }
            }            
        }
        
        public override void Write(ProtoWriter w)
        {
            if (this.itemid != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, w);
                ProtoWriter.WriteInt32(this.itemid, w);
            }
            if (this.price != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, w);
                ProtoWriter.WriteInt32(this.price, w);
            }
            if (this.num != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, w);
                ProtoWriter.WriteInt32(this.num, w);
            }
            if (this.grid != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, w);
                ProtoWriter.WriteInt32(this.grid, w);
            }
            if (this.saletime != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, w);
                ProtoWriter.WriteInt32(this.saletime, w);
            }
            if (this.salenum != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, w);
                ProtoWriter.WriteInt32(this.salenum, w);
            }
            if (this.quality != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, w);
                ProtoWriter.WriteInt32(this.quality, w);
            }
            if (this.is_rate != 0)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, w);
                ProtoWriter.WriteInt32(this.is_rate, w);
            }
            // Byte arrays are written whenever they are non-null. An empty array still produces a
            // field-9 or field-10 entry of length 0, while null produces nothing.
            if (this.equip_data != null)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, w);
                ProtoWriter.WriteBytes(this.equip_data, w);
            }
            if (this.pet_data != null)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, w);
                ProtoWriter.WriteBytes(this.pet_data, w);
            }
            // key is left out only when it equals the empty string, which is its starting value.
            if (this.key != "")
            {
                ProtoWriter.WriteFieldHeader(11, WireType.String, w);
                ProtoWriter.WriteString(this.key, w);
            }
            if (this.open_time != 0)
            {
                // open_time, follow_count and code_key use the unsigned writer so their full uint
                // range round-trips through the ReadUInt32 calls in Read.
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, w);
                ProtoWriter.WriteUInt32(this.open_time, w);
            }
            if (this.follow_count != 0)
            {
                ProtoWriter.WriteFieldHeader(13, WireType.Variant, w);
                ProtoWriter.WriteUInt32(this.follow_count, w);
            }
            if (this.code_key != 0)
            {
                ProtoWriter.WriteFieldHeader(14, WireType.Variant, w);
                ProtoWriter.WriteUInt32(this.code_key, w);
            }
            if (this.is_all_price != 0)
            {
                ProtoWriter.WriteFieldHeader(15, WireType.Variant, w);
                ProtoWriter.WriteInt32(this.is_all_price, w);
            }
        }

        public StallItem() : base()
        {
            MsgId = 2024151110;
        }

        /// <summary>
        /// Holds field numbers that Read does not recognise; it stays null until one is met.
        /// </summary>
        public XLua.LuaTable extend;
        [DefaultValueAttribute(0)]        
        [ProtoMember(1, IsRequired=false, Name="itemid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int itemid;
        [DefaultValueAttribute(0)]        
        [ProtoMember(2, IsRequired=false, Name="price", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int price;
        [DefaultValueAttribute(0)]        
        [ProtoMember(3, IsRequired=false, Name="num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int num;
        [DefaultValueAttribute(0)]        
        [ProtoMember(4, IsRequired=false, Name="grid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int grid;
        [DefaultValueAttribute(0)]        
        [ProtoMember(5, IsRequired=false, Name="saletime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int saletime;
        [DefaultValueAttribute(0)]        
        [ProtoMember(6, IsRequired=false, Name="salenum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int salenum;
        [DefaultValueAttribute(0)]        
        [ProtoMember(7, IsRequired=false, Name="quality", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int quality;
        [DefaultValueAttribute(0)]        
        [ProtoMember(8, IsRequired=false, Name="is_rate", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int is_rate;
        /// <summary>
        /// equip_data and pet_data start as null, so Write leaves them out until something assigns
        /// them.
        /// </summary>
        [DefaultValueAttribute((object)null)]        
        [ProtoMember(9, IsRequired=false, Name="equip_data", DataFormat = ProtoBuf.DataFormat.Default)]
        public byte[] equip_data = null;
        [DefaultValueAttribute((object)null)]        
        [ProtoMember(10, IsRequired=false, Name="pet_data", DataFormat = ProtoBuf.DataFormat.Default)]
        public byte[] pet_data = null;
        /// <summary>
        /// Starting as the empty string makes a new StallItem omit field 11 on write.
        /// </summary>
        [DefaultValueAttribute("")]        
        [ProtoMember(11, IsRequired=false, Name="key", DataFormat = ProtoBuf.DataFormat.Default)]
        public string key = "";        
        [DefaultValueAttribute(0L)]        
        [ProtoMember(12, IsRequired=false, Name="open_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint open_time;
        [DefaultValueAttribute(0L)]        
        [ProtoMember(13, IsRequired=false, Name="follow_count", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint follow_count;
        [DefaultValueAttribute(0L)]        
        [ProtoMember(14, IsRequired=false, Name="code_key", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint code_key;
        /// <summary>
        /// is_all_price at field 15 is the highest known number; Read sends any larger field number
        /// to extend.
        /// </summary>
        [DefaultValueAttribute(0)]        
        [ProtoMember(15, IsRequired=false, Name="is_all_price", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int is_all_price;
    }        
}
