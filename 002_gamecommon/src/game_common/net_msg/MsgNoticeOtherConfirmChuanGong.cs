/*
 * Protobuf message holding a sponsor id in field 1 and a fixed MsgId. Read stores field 1 and
 * hands other field numbers to the Lua side via extend. Write emits sponsor_id only when it is
 * nonzero.
 */
#pragma warning disable 1591, 0612, 3021
namespace game_common.net_msg {
	using pb = global::ProtoBuf;
	[global::System.Serializable, pb::ProtoContract(Name = @"MsgNoticeOtherConfirmChuanGong")]
	public class MsgNoticeOtherConfirmChuanGong : pb::Net.Msg {

		public global::XLua.LuaTable extend;

		public MsgNoticeOtherConfirmChuanGong() {
			MsgId = 442587826U;
		}
		
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[pb::ProtoMember(1, IsRequired = false, Name=@"sponsor_id", DataFormat = pb::DataFormat.TwosComplement)]
		public uint sponsor_id;
		public override void Read(pb::ProtoReader reader)
		{
			// Reset so that a read does not keep Lua data from an earlier message.
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch(num) {
					case 1:
					sponsor_id = reader.ReadUInt32();
					break;
					default:
					var lua = LuaManager.Instance.LuaEnv;
					// The table is made on the first unknown field and reused for the rest, so
					// input with only field 1 leaves extend null.
					if (extend == null) {
						extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, num);
					break;
				}
			}
		}
		
		public override void Write(pb::ProtoWriter writer) {
			if (sponsor_id != default(uint)) {
				pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
				pb::ProtoWriter.WriteUInt32(sponsor_id, writer);
			}
		}
    }
}

#pragma warning restore 1591, 0612, 3021
