/*
 * Defines one list entry of PlayerAddicionData with an unsigned field 1 and a signed field 2, both
 * written as variants only when non-zero and read back with unknown fields skipped.
 */
using System;
using ProtoBuf;

namespace game_common.net_msg {
[System.Serializable]
[ProtoBuf.ProtoContract(Name = "PlayerAdditionLineData")]
public class PlayerAdditionLineData : ProtoBuf.Net.Msg {
    public PlayerAdditionLineData() {
        MsgId = 1747202399;
    }
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name = "player_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(uint))]
    public uint player_id = default(uint);

    [ProtoBuf.ProtoMember(2, IsRequired = false, Name = "fore_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int fore_id = default(int);

    /// <summary>
    /// Read stops when ReadFieldHeader returns 0, which inside a StartSubItem block marks the end
    /// of this entry's bytes, so it never reads past its own record.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0){
            switch (fieldNumber){       
                case 1:
                    this.player_id = reader.ReadUInt32();
                    break;
                case 2:
                    this.fore_id = reader.ReadInt32();
                    break;
                default:
                    reader.SkipField();
                    break;
            }
        }
    }

    public override void Write(ProtoBuf.ProtoWriter writer) {
        if (this.player_id != default(uint))        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(this.player_id, writer);
        }
        // A fore_id of 0 is not written, so a reader leaves it at its initial default of 0.
        if (this.fore_id != default(int))        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(this.fore_id, writer);
        }
    }
}
}
