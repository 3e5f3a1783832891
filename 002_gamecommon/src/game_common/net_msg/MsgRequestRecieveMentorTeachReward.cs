/*
 * Protobuf request carrying a signed id in field 1 and a disciple player id in field 2, under a
 * fixed MsgId. Read decodes those two and moves other field numbers into a Lua table in extend.
 * Write emits each field only when it is nonzero.
 */
#pragma warning disable 1591, 0612, 3021
namespace game_common.net_msg {
	using pb = global::ProtoBuf;
	[global::System.Serializable, pb::ProtoContract(Name = @"MsgRequestRecieveMentorTeachReward")]
	public class MsgRequestRecieveMentorTeachReward : pb::Net.Msg {

		public global::XLua.LuaTable extend;

		public MsgRequestRecieveMentorTeachReward() {
			MsgId = 2251027997U;
		}
		
		[global::System.ComponentModel.DefaultValue(default(int))]
		[pb::ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = pb::DataFormat.TwosComplement)]
		public int id;

		[global::System.ComponentModel.DefaultValue(default(uint))]
		[pb::ProtoMember(2, IsRequired = false, Name=@"disciple_player_id", DataFormat = pb::DataFormat.TwosComplement)]
		public uint disciple_player_id;
		public override void Read(pb::ProtoReader reader)
		{
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch(num) {
					case 1:
					// id is read as a signed 32-bit value while disciple_player_id is unsigned,
					// matching the WriteInt32 and WriteUInt32 calls in Write.
					id = reader.ReadInt32();
					break;
					case 2:
					disciple_player_id = reader.ReadUInt32();
					break;
					default:
					var lua = LuaManager.Instance.LuaEnv;
					if (extend == null) {
						extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, num);
					break;
				}
			}
		}
		
		public override void Write(pb::ProtoWriter writer) {
			// An id of 0 is omitted; a freshly built receiver then keeps its default 0, so both
			// sides agree on 0.
			if (id != default(int)) {
				pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
				pb::ProtoWriter.WriteInt32(id, writer);
			}
			if (disciple_player_id != default(uint)) {
				pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, writer);
				pb::ProtoWriter.WriteUInt32(disciple_player_id, writer);
			}
		}
    }
}

#pragma warning restore 1591, 0612, 3021
