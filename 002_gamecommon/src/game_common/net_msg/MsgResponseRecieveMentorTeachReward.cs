/*
 * Protobuf response with a signed result, a signed id and a disciple player id in fields 1 to 3,
 * under a fixed MsgId. Read decodes those three by field number and collects other numbers into
 * extend through the Lua helpers. Write emits each nonzero field as a varint in field order.
 */
#pragma warning disable 1591, 0612, 3021
namespace game_common.net_msg {
	using pb = global::ProtoBuf;
	[global::System.Serializable, pb::ProtoContract(Name = @"MsgResponseRecieveMentorTeachReward")]
	public class MsgResponseRecieveMentorTeachReward : pb::Net.Msg {

		public global::XLua.LuaTable extend;

		public MsgResponseRecieveMentorTeachReward() {
			MsgId = 3947251929U;
		}
		
		[global::System.ComponentModel.DefaultValue(default(int))]
		[pb::ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = pb::DataFormat.TwosComplement)]
		public int result;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[pb::ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = pb::DataFormat.TwosComplement)]
		public int id;

		[global::System.ComponentModel.DefaultValue(default(uint))]
		[pb::ProtoMember(3, IsRequired = false, Name=@"disciple_player_id", DataFormat = pb::DataFormat.TwosComplement)]
		public uint disciple_player_id;
		public override void Read(pb::ProtoReader reader)
		{
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				// Each known number overwrites its field on every occurrence, so field order on
				// the wire does not matter.
				switch(num) {
					case 1:
					result = reader.ReadInt32();
					break;
					case 2:
					id = reader.ReadInt32();
					break;
					case 3:
					disciple_player_id = reader.ReadUInt32();
					break;
					default:
					var lua = LuaManager.Instance.LuaEnv;
					// Created once per read, on the first unknown field.
					if (extend == null) {
						extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, num);
					break;
				}
			}
		}
		
		public override void Write(pb::ProtoWriter writer) {
			// Example: result 0, id 3 and disciple 10 write fields 2 and 3; a fresh reader then
			// leaves result at 0.
			if (result != default(int)) {
				pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
				pb::ProtoWriter.WriteInt32(result, writer);
			}
			if (id != default(int)) {
				pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, writer);
				pb::ProtoWriter.WriteInt32(id, writer);
			}
			if (disciple_player_id != default(uint)) {
				pb::ProtoWriter.WriteFieldHeader(3, pb::WireType.Variant, writer);
				pb::ProtoWriter.WriteUInt32(disciple_player_id, writer);
			}
		}
    }
}

#pragma warning restore 1591, 0612, 3021
