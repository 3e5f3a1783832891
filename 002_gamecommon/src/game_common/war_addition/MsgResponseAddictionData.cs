/*
 * Defines two addiction response messages with hand-written protobuf Read and Write. Each int
 * field is a variant written only when non-zero, so a zero field produces no bytes and a reader
 * sees it as absent. Read walks field headers until none remain, assigning known numbers and
 * passing every other number, together with MsgId, to LuaProtoUtility, which stores it in the
 * extend Lua table. Field numbers in Read, Write and the ProtoMember attributes must stay in step.
 */
using System;
using ProtoBuf;

namespace game_common.net_msg {
[System.Serializable]
[ProtoBuf.ProtoContract(Name = "MsgResponseAddictionData")]
public class MsgResponseAddictionData : ProtoBuf.Net.Msg {
    public XLua.LuaTable extend; 
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name = "sum_online_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int sum_online_time = default(int);

    [ProtoBuf.ProtoMember(2, IsRequired = false, Name = "verify_state", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int verify_state = default(int);

    [ProtoBuf.ProtoMember(3, IsRequired = false, Name = "player_count", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int player_count = default(int);

    public MsgResponseAddictionData() {
        MsgId = 1951235930;
    }

    public override void Read(ProtoBuf.ProtoReader reader) {
        // Only extend is reset; the typed fields are not, so on a reused instance a field missing
        // from the new input keeps its previous value.
        extend = null;
        int fieldNumber; 
		// ReadFieldHeader returns 0 at the end of the input, which ends the loop.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0){ 
			switch (fieldNumber){
				case 1:
					this.sum_online_time = reader.ReadInt32();
					break;
				case 2:
					this.verify_state = reader.ReadInt32();
					break;
				case 3:
					this.player_count = reader.ReadInt32();
					break;
				default: 
				    // The Lua environment is fetched only for unknown field numbers, so input
				    // holding just fields 1 to 3 never touches LuaManager.
				    var luaEnv = LuaManager.Instance.LuaEnv;
					if (null == extend) { 
					    extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber); 
					break; 
			}
		}
    }

    public override void Write(ProtoBuf.ProtoWriter writer) {
        // Example: sum_online_time 0, verify_state 2 and player_count 0 write only the header for
        // field 2 followed by the value 2.
        if (this.sum_online_time != default(int))        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(this.sum_online_time, writer);
        }
        if (this.verify_state != default(int))        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(this.verify_state, writer);
        }
        if (this.player_count != default(int))        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(this.player_count, writer);
        }
    }
}
[System.Serializable]
[ProtoBuf.ProtoContract(Name = "MsgResponseVerifyResult")]
public class MsgResponseVerifyResult : ProtoBuf.Net.Msg {
    public XLua.LuaTable extend; 
    [ProtoBuf.ProtoMember(1, IsRequired = false, Name = "verify_state", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int verify_state = default(int);

    public MsgResponseVerifyResult() {
        MsgId = 1597465627;
    }

    public override void Read(ProtoBuf.ProtoReader reader) {
        extend = null;
        int fieldNumber; 
		while ((fieldNumber = reader.ReadFieldHeader()) > 0){ 
			switch (fieldNumber){
				case 1:
					this.verify_state = reader.ReadInt32();
					break;
				default: 
				    var luaEnv = LuaManager.Instance.LuaEnv;
					if (null == extend) { 
					    extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber); 
					break; 
			}
		}
    }

    public override void Write(ProtoBuf.ProtoWriter writer) {
        // Same zero-skipping rule as above: a verify_state of 0 writes nothing.
        if (this.verify_state != default(int))        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(this.verify_state, writer);
        }
    }
}
}
