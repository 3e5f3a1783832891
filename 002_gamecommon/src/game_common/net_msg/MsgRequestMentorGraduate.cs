/*
 * Protobuf request holding a master player id in field 1 and a fixed MsgId. Read fills that id and
 * collects any other field number into extend via the Lua helpers. Write emits the id only when it
 * is nonzero.
 */
#pragma warning disable 1591, 0612, 3021
namespace game_common.net_msg {
	using pb = global::ProtoBuf;
	[global::System.Serializable, pb::ProtoContract(Name = @"MsgRequestMentorGraduate")]
	public class MsgRequestMentorGraduate : pb::Net.Msg {

		public global::XLua.LuaTable extend;

		public MsgRequestMentorGraduate() {
			MsgId = 2349221692U;
		}
		
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[pb::ProtoMember(1, IsRequired = false, Name=@"master_player_id", DataFormat = pb::DataFormat.TwosComplement)]
		public uint master_player_id;
		public override void Read(pb::ProtoReader reader)
		{
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch(num) {
					case 1:
					master_player_id = reader.ReadUInt32();
					break;
					default:
					// The Lua environment is fetched from the shared LuaManager instance only when
					// an unknown field appears, so messages with only field 1 do not touch it.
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
			if (master_player_id != default(uint)) {
				pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
				pb::ProtoWriter.WriteUInt32(master_player_id, writer);
			}
		}
    }
}

#pragma warning restore 1591, 0612, 3021
