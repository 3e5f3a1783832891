/*
 * Protobuf request carrying a disciple player id in field 1 and a signed type in field 2, under a
 * fixed MsgId. Read assigns those two fields and passes any other number to the Lua helpers,
 * creating extend the first time one is needed. Write emits each field only when it is nonzero.
 */
#pragma warning disable 1591, 0612, 3021
namespace game_common.net_msg {
	using pb = global::ProtoBuf;
	[global::System.Serializable, pb::ProtoContract(Name = @"MsgRequestMasterConfirmMentorGraduate")]
	public class MsgRequestMasterConfirmMentorGraduate : pb::Net.Msg {

		public global::XLua.LuaTable extend;

		public MsgRequestMasterConfirmMentorGraduate() {
			MsgId = 1523079860U;
		}
		
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[pb::ProtoMember(1, IsRequired = false, Name=@"disciple_player_id", DataFormat = pb::DataFormat.TwosComplement)]
		public uint disciple_player_id;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[pb::ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = pb::DataFormat.TwosComplement)]
		public int type;
		/// <summary>
		/// Only extend is cleared before decoding; disciple_player_id and type keep their earlier
		/// values when the input lacks them, so a clean read needs a fresh instance.
		/// </summary>
		public override void Read(pb::ProtoReader reader)
		{
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch(num) {
					case 1:
					disciple_player_id = reader.ReadUInt32();
					break;
					case 2:
					type = reader.ReadInt32();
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
			if (disciple_player_id != default(uint)) {
				pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
				pb::ProtoWriter.WriteUInt32(disciple_player_id, writer);
			}
			// A type of 0 is dropped, so the peer cannot tell it apart from an absent field.
			if (type != default(int)) {
				pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, writer);
				pb::ProtoWriter.WriteInt32(type, writer);
			}
		}
    }
}

#pragma warning restore 1591, 0612, 3021
