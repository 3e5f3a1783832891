/*
 * Carries one unsigned player id in protobuf field 1 under a fixed MsgId set by the constructor.
 * Read decodes field 1 into disciple_player_id and passes any other field number to Lua helpers
 * that collect it in extend. Write emits only the typed field, and only when it is nonzero.
 */
#pragma warning disable 1591, 0612, 3021
namespace game_common.net_msg {
	using pb = global::ProtoBuf;
	[global::System.Serializable, pb::ProtoContract(Name = @"MsgNoticeMasterMentorGraduate")]
	public class MsgNoticeMasterMentorGraduate : pb::Net.Msg {

		public global::XLua.LuaTable extend;

		public MsgNoticeMasterMentorGraduate() {
			MsgId = 3843571638U;
		}
		
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[pb::ProtoMember(1, IsRequired = false, Name=@"disciple_player_id", DataFormat = pb::DataFormat.TwosComplement)]
		public uint disciple_player_id;
		public override void Read(pb::ProtoReader reader)
		{
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch(num) {
					case 1:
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
			// With an id of 0 nothing is written, so decoding the result leaves disciple_player_id
			// at whatever the receiving instance already held.
			if (disciple_player_id != default(uint)) {
				pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
				pb::ProtoWriter.WriteUInt32(disciple_player_id, writer);
			}
		}
    }
}

#pragma warning restore 1591, 0612, 3021
