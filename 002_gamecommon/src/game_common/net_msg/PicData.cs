/*
 * Describes one picture of a moment with a full URL, a small URL and an integer rotation, and
 * converts itself to and from protobuf. MomentsPerData keeps a list of these as field 7 and calls
 * Read and Write for each entry inside its own sub-item, so the read loop here ends at that
 * entry's length boundary.
 */
namespace game_common.net_msg {
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    
    
    [System.Serializable()]
    [ProtoBuf.ProtoContract(Name="PicData")]
    public partial class PicData : ProtoBuf.Net.Msg {
        
        /// <summary>
        /// Defaults are "" and 0, exactly the values Write leaves out.
        /// </summary>
        private string _pic_url = "";
        
        private string _small_pic_url = "";
        
        /// <summary>
        /// No unit or range is enforced; any int passes through unchanged.
        /// </summary>
        private int _rotation = 0;
        
        public PicData() {
            // Must match the id registered for PicData in MomentsData_register.
            this.MsgId = 4221557188u;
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
        
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [ProtoBuf.ProtoMember(2, IsRequired=false, Name="small_pic_url", DataFormat=ProtoBuf.DataFormat.Default)]
        public string small_pic_url {
            get {
                return this._small_pic_url;
            }
            set {
                this._small_pic_url = value;
            }
        }
        
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [ProtoBuf.ProtoMember(3, IsRequired=false, Name="rotation", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int rotation {
            get {
                return this._rotation;
            }
            set {
                this._rotation = value;
            }
        }
        
        public override void Read(ProtoBuf.ProtoReader reader) {
            int num;
            // Fields may arrive in any order; the switch assigns by number, and a repeat
            // overwrites the earlier value.
            while (((num = reader.ReadFieldHeader()) > 0)) {
                int field = reader.FieldNumber;
                switch (field) {
                    case 1:
                        this.pic_url = reader.ReadString();
                        break;
                    case 2:
                        this.small_pic_url = reader.ReadString();
                        break;
                    case 3:
                        this.rotation = reader.ReadInt32();
                        break;
                    default:
                        // Unknown field numbers are skipped rather than failing the read.
                        reader.SkipField();
                        break;
                }
            }
        }
        
        public override void Write(ProtoBuf.ProtoWriter writer) {
            // Example: pic_url "a" and rotation 90 encode as 0x0A 0x01 0x61 then 0x18 0x5A;
            // small_pic_url stays "" on the reading side.
            if ((this.pic_url != "")) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.pic_url, writer);
            }
            if ((this.small_pic_url != "")) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.small_pic_url, writer);
            }
            // A negative rotation is accepted but costs ten bytes as a two's-complement varint.
            if ((this.rotation != 0)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.rotation, writer);
            }
        }
    }
}
