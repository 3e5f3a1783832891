/*
 * Defines a message with scalar fields numbered 1, 2, 4, 5 and 6 and a repeated field 3 of
 * PlayerAdditionLineData entries, serialized by hand with ProtoReader and ProtoWriter. Scalars are
 * written only when they differ from their defaults, and each list entry is written as its own
 * length-delimited field 3 record wrapping that entry's own Write output. Unlike the addiction
 * responses, Read discards unknown fields with SkipField instead of keeping them in a Lua table.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace game_common.net_msg {
[System.Serializable]
[ProtoBuf.ProtoContract(Name = "PlayerAddicionData")]
public class PlayerAddicionData : ProtoBuf.Net.Msg {
    public PlayerAddicionData() {
        MsgId = 4155470241;
    }
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name = "user_name", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string user_name = "";

    [ProtoBuf.ProtoMember(2, IsRequired = false, Name = "sum_online_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int sum_online_time = default(int);

    [ProtoBuf.ProtoMember(3, IsRequired = false, Name = "online_player_list", DataFormat = ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<PlayerAdditionLineData> online_player_list = new System.Collections.Generic.List<PlayerAdditionLineData>(); 

    [ProtoBuf.ProtoMember(4, IsRequired = false, Name = "id_card", DataFormat = ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string id_card = "";

    [ProtoBuf.ProtoMember(5, IsRequired = false, Name = "verify_state", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int verify_state = default(int);

    [ProtoBuf.ProtoMember(6, IsRequired = false, Name = "last_online_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(uint))]
    public uint last_online_time = default(uint);

    public override void Read(ProtoBuf.ProtoReader reader) {
        int fieldNumber; 
		while ((fieldNumber = reader.ReadFieldHeader()) > 0){ 
			switch (fieldNumber){		
				case 1: 
					this.user_name = reader.ReadString();
					break; 
				case 2: 
					this.sum_online_time = reader.ReadInt32();
					break; 
				case 3: 
					// When field 3 is met the list is cleared, then the do/while reads one entry
					// per record: StartSubItem limits the reader to that entry's bytes, the nested
					// Read consumes them, EndSubItem restores the outer position, and
					// TryReadFieldHeader(3) continues only while the next header is also field 3.
					// Example: three back-to-back field 3 records give a list of three.
					int __i3 = fieldNumber; 
					this.online_player_list.Clear();
					do {
						var subItem3 = ProtoBuf.ProtoReader.StartSubItem(reader); 
						var newitem3 = new PlayerAdditionLineData(); 
						newitem3.Read(reader);
						this.online_player_list.Add(newitem3); 
						ProtoBuf.ProtoReader.EndSubItem(subItem3, reader); 
					} while (reader.TryReadFieldHeader(__i3)); 
					break; 
				case 4: 
					this.id_card = reader.ReadString();
					break; 
				case 5: 
					this.verify_state = reader.ReadInt32();
					break; 
				case 6: 
					this.last_online_time = reader.ReadUInt32();
					break; 
				default: 
					// Unknown field numbers are skipped, not stored.
					reader.SkipField();
                    break; 
			}
		}
    }

    public override void Write(ProtoBuf.ProtoWriter writer) {
        if (this.user_name != "")        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(this.user_name, writer);
        }
        if (this.sum_online_time != default(int))        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(this.sum_online_time, writer);
        }
    	// A null list writes nothing, as does an empty one; each entry gets its own header because
    	// the entries are not packed.
    	if (this.online_player_list != null) { 
		    foreach (var i in this.online_player_list) {
            // Wire type String is protobuf's length-delimited type, whose length prefix
            // StartSubItem and EndSubItem fill in with the entry's byte count.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
			    var token = ProtoBuf.ProtoWriter.StartSubItem(i, writer);
			    i.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
	    }
        if (this.id_card != "")        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(this.id_card, writer);
        }
        if (this.verify_state != default(int))        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(this.verify_state, writer);
        }
        if (this.last_online_time != default(uint))        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(this.last_online_time, writer);
        }
    }
}
}
