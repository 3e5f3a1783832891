/*
 * Holds five location-related values for a moment and converts them to and from protobuf wire
 * format by hand. The constructor stamps the message id that MomentsData_register pairs with this
 * type. Write emits each field only when it differs from its default, and Read walks the field
 * headers and assigns whatever it finds. A round trip therefore restores the same values, with
 * defaults standing in for anything that was not sent.
 */
namespace game_common.net_msg {
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    
    
    [System.Serializable()]
    [ProtoBuf.ProtoContract(Name="CityMomentInfo")]
    public partial class CityMomentInfo : ProtoBuf.Net.Msg {
        
        /// <summary>
        /// Backing fields start at 0 or "", the same values Write treats as unset, so a freshly
        /// constructed object and one read from an empty payload are identical.
        /// </summary>
        private int _country_code = 0;
        
        private string _province_des = "";
        
        private string _city_des = "";
        
        private int _is_hide = 0;
        
        public CityMomentInfo() {
            // Must stay equal to the id registered for CityMomentInfo in MomentsData_register,
            // because the pairing is by this number alone.
            this.MsgId = 2450862870u;
        }
        
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="city_code", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int city_code { get; set; }
        
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [ProtoBuf.ProtoMember(2, IsRequired=false, Name="country_code", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int country_code {
            get {
                return this._country_code;
            }
            set {
                this._country_code = value;
            }
        }
        
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [ProtoBuf.ProtoMember(3, IsRequired=false, Name="province_des", DataFormat=ProtoBuf.DataFormat.Default)]
        public string province_des {
            get {
                return this._province_des;
            }
            set {
                this._province_des = value;
            }
        }
        
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [ProtoBuf.ProtoMember(4, IsRequired=false, Name="city_des", DataFormat=ProtoBuf.DataFormat.Default)]
        public string city_des {
            get {
                return this._city_des;
            }
            set {
                this._city_des = value;
            }
        }
        
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [ProtoBuf.ProtoMember(5, IsRequired=false, Name="is_hide", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int is_hide {
            get {
                return this._is_hide;
            }
            set {
                this._is_hide = value;
            }
        }
        
        public override void Read(ProtoBuf.ProtoReader reader) {
            int num;
            // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
            // the loop; a field seen twice simply overwrites the earlier value.
            while (((num = reader.ReadFieldHeader()) > 0)) {
                int field = reader.FieldNumber;
                switch (field) {
                    case 1:
                        this.city_code = reader.ReadInt32();
                        break;
                    case 2:
                        this.country_code = reader.ReadInt32();
                        break;
                    case 3:
                        this.province_des = reader.ReadString();
                        break;
                    case 4:
                        this.city_des = reader.ReadString();
                        break;
                    case 5:
                        this.is_hide = reader.ReadInt32();
                        break;
                    default:
                        // Unknown field numbers are skipped rather than rejected, so payloads
                        // carrying extra fields still read.
                        reader.SkipField();
                        break;
                }
            }
        }
        
        public override void Write(ProtoBuf.ProtoWriter writer) {
            // Zero is never written. For example, city_code 5 with everything else at its default
            // becomes just two bytes, tag 0x08 and value 0x05, and reading them leaves the other
            // four properties at their defaults.
            if ((this.city_code != 0)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.city_code, writer);
            }
            if ((this.country_code != 0)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                // With the two's-complement format, a negative country_code is written as a
                // ten-byte varint.
                ProtoBuf.ProtoWriter.WriteInt32(this.country_code, writer);
            }
            // Strings use the length-delimited wire type; an empty string is omitted, so the
            // reader cannot tell it apart from a string that was never set.
            if ((this.province_des != "")) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.province_des, writer);
            }
            if ((this.city_des != "")) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.city_des, writer);
            }
            if ((this.is_hide != 0)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.is_hide, writer);
            }
        }
    }
}
