/*
 * Carries one comment between players: sender and receiver name and id, the text, a send time, a
 * comment id and a server id, eight fields in all. The class serializes itself by hand. Write
 * emits fields 1 through 8 in order and skips any that hold their default, while Read accepts them
 * in any order and assigns each by field number. The constructor fixes the message id, and
 * MomentsPerData embeds a list of these as its field 10, reading and writing each one inside its
 * own sub-item.
 */
namespace game_common.net_msg {
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    
    
    [System.Serializable()]
    [ProtoBuf.ProtoContract(Name="CommentData")]
    public partial class CommentData : ProtoBuf.Net.Msg {
        
        /// <summary>
        /// Initial values double as the defaults Write suppresses, so a new instance and one read
        /// from a payload with no fields are equal field by field.
        /// </summary>
        private string _send_player_name = "";
        
        private uint _send_player_id = 0u;
        
        private string _comments = "";
        
        private string _receive_player_name = "";
        
        private uint _receive_player_id = 0u;
        
        private uint _send_time = 0u;
        
        private uint _comment_id = 0u;
        
        private uint _server_id = 0u;
        
        public CommentData() {
            // The same number is registered for CommentData in MomentsData_register; the two must
            // change together.
            this.MsgId = 1089731468u;
        }
        
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="send_player_name", DataFormat=ProtoBuf.DataFormat.Default)]
        public string send_player_name {
            get {
                return this._send_player_name;
            }
            set {
                this._send_player_name = value;
            }
        }
        
        /// <summary>
        /// Unsigned fields are declared with the TwosComplement format, which for a uint means a
        /// plain varint with no zig-zag step.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(0L)]
        [ProtoBuf.ProtoMember(2, IsRequired=false, Name="send_player_id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint send_player_id {
            get {
                return this._send_player_id;
            }
            set {
                this._send_player_id = value;
            }
        }
        
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [ProtoBuf.ProtoMember(3, IsRequired=false, Name="comments", DataFormat=ProtoBuf.DataFormat.Default)]
        public string comments {
            get {
                return this._comments;
            }
            set {
                this._comments = value;
            }
        }
        
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [ProtoBuf.ProtoMember(4, IsRequired=false, Name="receive_player_name", DataFormat=ProtoBuf.DataFormat.Default)]
        public string receive_player_name {
            get {
                return this._receive_player_name;
            }
            set {
                this._receive_player_name = value;
            }
        }
        
        [global::System.ComponentModel.DefaultValueAttribute(0L)]
        [ProtoBuf.ProtoMember(5, IsRequired=false, Name="receive_player_id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint receive_player_id {
            get {
                return this._receive_player_id;
            }
            set {
                this._receive_player_id = value;
            }
        }
        
        /// <summary>
        /// Stored as an unsigned 32-bit number; nothing in this class interprets its unit, and 0 is
        /// treated as absent.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(0L)]
        [ProtoBuf.ProtoMember(6, IsRequired=false, Name="send_time", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint send_time {
            get {
                return this._send_time;
            }
            set {
                this._send_time = value;
            }
        }
        
        [global::System.ComponentModel.DefaultValueAttribute(0L)]
        [ProtoBuf.ProtoMember(7, IsRequired=false, Name="comment_id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint comment_id {
            get {
                return this._comment_id;
            }
            set {
                this._comment_id = value;
            }
        }
        
        [global::System.ComponentModel.DefaultValueAttribute(0L)]
        [ProtoBuf.ProtoMember(8, IsRequired=false, Name="server_id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint server_id {
            get {
                return this._server_id;
            }
            set {
                this._server_id = value;
            }
        }
        
        public override void Read(ProtoBuf.ProtoReader reader) {
            int num;
            // Loops over field headers until ReadFieldHeader returns 0 at the end of the enclosing
            // item. When this object is a list entry inside MomentsPerData, that end is the
            // sub-item boundary set there by StartSubItem.
            while (((num = reader.ReadFieldHeader()) > 0)) {
                int field = reader.FieldNumber;
                // Field numbers in this switch must match those in Write and in the ProtoMember
                // attributes; a mismatch would put values into the wrong property on the receiving
                // side.
                switch (field) {
                    case 1:
                        this.send_player_name = reader.ReadString();
                        break;
                    case 2:
                        this.send_player_id = reader.ReadUInt32();
                        break;
                    case 3:
                        this.comments = reader.ReadString();
                        break;
                    case 4:
                        this.receive_player_name = reader.ReadString();
                        break;
                    case 5:
                        this.receive_player_id = reader.ReadUInt32();
                        break;
                    case 6:
                        this.send_time = reader.ReadUInt32();
                        break;
                    case 7:
                        this.comment_id = reader.ReadUInt32();
                        break;
                    case 8:
                        this.server_id = reader.ReadUInt32();
                        break;
                    default:
                        // Field numbers outside 1 to 8 are skipped, so payloads with extra fields
                        // still read.
                        reader.SkipField();
                        break;
                }
            }
        }
        
        public override void Write(ProtoBuf.ProtoWriter writer) {
            // Emission order follows the field numbers 1 to 8. Read here does not depend on that
            // order, but it keeps output identical for identical objects.
            if ((this.send_player_name != "")) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.send_player_name, writer);
            }
            // Example: send_player_id 300 is written as tag 0x10 followed by the varint bytes 0xAC
            // 0x02. A value of 0 writes nothing, and the reader keeps 0.
            if ((this.send_player_id != 0)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.send_player_id, writer);
            }
            if ((this.comments != "")) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.comments, writer);
            }
            if ((this.receive_player_name != "")) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.receive_player_name, writer);
            }
            if ((this.receive_player_id != 0)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.receive_player_id, writer);
            }
            // A send_time of 0 is indistinguishable on the wire from one that was never set.
            if ((this.send_time != 0)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.send_time, writer);
            }
            if ((this.comment_id != 0)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.comment_id, writer);
            }
            if ((this.server_id != 0)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.server_id, writer);
            }
        }
    }
}
