/*
 * Records one like on a moment as an embedded MomentsPlayerData for the liking player plus a send
 * time. The embedded player is written as a length-prefixed sub-message and read back through its
 * own Read, so this class drives MomentsPlayerData's serialization. MomentsPerData in turn embeds
 * a list of these as its field 9.
 */
namespace game_common.net_msg {
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    
    
    [System.Serializable()]
    [ProtoBuf.ProtoContract(Name="LikeData")]
    public partial class LikeData : ProtoBuf.Net.Msg {
        
        private uint _send_time = 0u;
        
        public LikeData() {
            this.MsgId = 4111949581u;
        }
        
        /// <summary>
        /// Null means no player; Write then omits field 1, and Read leaves it null unless field 1
        /// arrives.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="like_player", DataFormat=ProtoBuf.DataFormat.Default)]
        public MomentsPlayerData like_player { get; set; }
        
        [global::System.ComponentModel.DefaultValueAttribute(0L)]
        [ProtoBuf.ProtoMember(2, IsRequired=false, Name="send_time", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint send_time {
            get {
                return this._send_time;
            }
            set {
                this._send_time = value;
            }
        }
        
        public override void Read(ProtoBuf.ProtoReader reader) {
            int num;
            while (((num = reader.ReadFieldHeader()) > 0)) {
                ProtoBuf.SubItemToken token;
                int field = reader.FieldNumber;
                switch (field) {
                    case 1:
                        // StartSubItem limits the reader to the nested message's length, so the
                        // nested Read loop stops at that boundary instead of consuming this
                        // object's later fields; EndSubItem returns to the outer scope.
                        token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // An existing instance is reused, so a second field 1 in the same payload
                        // merges into the first player object instead of replacing it.
                        if ((this.like_player == null)) {
                            this.like_player = new MomentsPlayerData();
                        }
                        this.like_player.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        break;
                    case 2:
                        this.send_time = reader.ReadUInt32();
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
            }
        }
        
        public override void Write(ProtoBuf.ProtoWriter writer) {
            if ((this.like_player != null)) {
                // The nested message goes out with the String (length-delimited) wire type, and
                // its length is settled between StartSubItem and EndSubItem.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(this.like_player, writer);
                this.like_player.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // A send_time of 0 is left out and reads back as the initial 0.
            if ((this.send_time != 0)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.send_time, writer);
            }
        }
    }
}
