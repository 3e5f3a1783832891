/*
 * Identifies a player by name, player id and server id, and serializes those three fields itself.
 * It is the nested player inside LikeData, which calls Read and Write within a sub-item scope, so
 * here ReadFieldHeader returning 0 marks the end of that nested length rather than of the whole
 * payload. The constructor stamps the id registered for it in MomentsData_register.
 */
namespace game_common.net_msg {
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    
    
    [System.Serializable()]
    [ProtoBuf.ProtoContract(Name="MomentsPlayerData")]
    public partial class MomentsPlayerData : ProtoBuf.Net.Msg {
        
        private string _player_name = "";
        
        private uint _player_id = 0u;
        
        private uint _server_id = 0u;
        
        public MomentsPlayerData() {
            this.MsgId = 292809980u;
        }
        
        /// <summary>
        /// Properties are declared in the order 2, 3, 1, but Write emits field 1 first; the field
        /// numbers, not the declaration order, define the layout.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(0L)]
        [ProtoBuf.ProtoMember(2, IsRequired=false, Name="player_id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint player_id {
            get {
                return this._player_id;
            }
            set {
                this._player_id = value;
            }
        }
        
        [global::System.ComponentModel.DefaultValueAttribute(0L)]
        [ProtoBuf.ProtoMember(3, IsRequired=false, Name="server_id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint server_id {
            get {
                return this._server_id;
            }
            set {
                this._server_id = value;
            }
        }
        
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="player_name", DataFormat=ProtoBuf.DataFormat.Default)]
        public string player_name {
            get {
                return this._player_name;
            }
            set {
                this._player_name = value;
            }
        }
        
        public override void Read(ProtoBuf.ProtoReader reader) {
            int num;
            // Reads until the enclosing sub-item or payload ends; a field repeated within it keeps
            // the last value.
            while (((num = reader.ReadFieldHeader()) > 0)) {
                int field = reader.FieldNumber;
                switch (field) {
                    case 1:
                        this.player_name = reader.ReadString();
                        break;
                    case 2:
                        this.player_id = reader.ReadUInt32();
                        break;
                    case 3:
                        this.server_id = reader.ReadUInt32();
                        break;
                    default:
                        // Other field numbers are skipped, so extra fields from a sender do not
                        // break reading.
                        reader.SkipField();
                        break;
                }
            }
        }
        
        public override void Write(ProtoBuf.ProtoWriter writer) {
            // Only values that differ from their defaults go out. A player with name "" and ids 0
            // serializes to zero bytes, yet LikeData still writes the header and a zero length for
            // it, because LikeData checks only for null.
            if ((this.player_name != "")) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.player_name, writer);
            }
            if ((this.player_id != 0)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.player_id, writer);
            }
            if ((this.server_id != 0)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.server_id, writer);
            }
        }
    }
}
