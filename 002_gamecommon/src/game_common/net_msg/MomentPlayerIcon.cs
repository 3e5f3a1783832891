/*
 * Describes a player's icon with two picture URL strings and two int fields, state and is_hide,
 * and reads and writes itself in protobuf format. Write emits fields 1 to 4 only when they differ
 * from "" or 0, and Read fills the properties by field number and skips unknown ones. The
 * constructor sets the message id registered for this type in MomentsData_register.
 */
namespace game_common.net_msg {
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    
    
    [System.Serializable()]
    [ProtoBuf.ProtoContract(Name="MomentPlayerIcon")]
    public partial class MomentPlayerIcon : ProtoBuf.Net.Msg {
        
        /// <summary>
        /// Each initializer matches the value Write treats as unset, so an unsent field reads back
        /// as exactly this value.
        /// </summary>
        private string _pic_url = "";
        
        private int _state = 0;
        
        private string _small_pic_url = "";
        
        private int _is_hide = 0;
        
        public MomentPlayerIcon() {
            // Must equal the number paired with MomentPlayerIcon in MomentsData_register.
            this.MsgId = 30142130u;
        }
        
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="pic_url", DataFormat=ProtoBuf.DataFormat.Default)]
        public string pic_url {
            get {
                return this._pic_url;
            }
            set {
                this._pic_url = value;
            }
        }
        
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [ProtoBuf.ProtoMember(2, IsRequired=false, Name="state", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int state {
            get {
                return this._state;
            }
            set {
                this._state = value;
            }
        }
        
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [ProtoBuf.ProtoMember(3, IsRequired=false, Name="small_pic_url", DataFormat=ProtoBuf.DataFormat.Default)]
        public string small_pic_url {
            get {
                return this._small_pic_url;
            }
            set {
                this._small_pic_url = value;
            }
        }
        
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [ProtoBuf.ProtoMember(4, IsRequired=false, Name="is_hide", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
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
            // The loop runs until ReadFieldHeader returns 0, meaning the payload or the enclosing
            // sub-item is exhausted; if a field occurs more than once, the last value is kept.
            while (((num = reader.ReadFieldHeader()) > 0)) {
                int field = reader.FieldNumber;
                switch (field) {
                    case 1:
                        this.pic_url = reader.ReadString();
                        break;
                    case 2:
                        this.state = reader.ReadInt32();
                        break;
                    case 3:
                        this.small_pic_url = reader.ReadString();
                        break;
                    case 4:
                        this.is_hide = reader.ReadInt32();
                        break;
                    default:
                        // Unknown fields are skipped, so reads keep working on payloads with
                        // additional fields.
                        reader.SkipField();
                        break;
                }
            }
        }
        
        public override void Write(ProtoBuf.ProtoWriter writer) {
            // Example: pic_url "" and state 2 produce only the bytes 0x10 0x02; reading them gives
            // state 2 and leaves both URL strings at "".
            if ((this.pic_url != "")) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.pic_url, writer);
            }
            if ((this.state != 0)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.state, writer);
            }
            if ((this.small_pic_url != "")) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.small_pic_url, writer);
            }
            // As with the other ints, a negative value here becomes a ten-byte varint because of
            // the two's-complement format.
            if ((this.is_hide != 0)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.is_hide, writer);
            }
        }
    }
}
