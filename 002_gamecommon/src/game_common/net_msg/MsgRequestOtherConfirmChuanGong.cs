/*
 * Protobuf request with a sponsor id in field 1 and a signed type in field 2, under a fixed MsgId.
 * Read maps those numbers to their fields and sends every other number to Lua through extend.
 * Write emits a field only when it is not zero.
 */
#pragma warning disable 1591, 0612, 3021
namespace game_common.net_msg {
	using pb = global::ProtoBuf;
	[global::System.Serializable, pb::ProtoContract(Name = @"MsgRequestOtherConfirmChuanGong")]
	public class MsgRequestOtherConfirmChuanGong : pb::Net.Msg {

		public global::XLua.LuaTable extend;

		public MsgRequestOtherConfirmChuanGong() {
			MsgId = 2473978235U;
		}
		
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[pb::ProtoMember(1, IsRequired = false, Name=@"sponsor_id", DataFormat = pb::DataFormat.TwosComplement)]
		public uint sponsor_id;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[pb::ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = pb::DataFormat.TwosComplement)]
		public int type;
		public override void Read(pb::ProtoReader reader)
		{
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch(num) {
					case 1:
					sponsor_id = reader.ReadUInt32();
					break;
					case 2:
					type = reader.ReadInt32();
					break;
					default:
					var lua = LuaManager.Instance.LuaEnv;
					if (extend == null) {
						extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
					}
					// Every unknown field number goes through this call with the same extend
					// table, so all of them land in one table per read.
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
			// Example: sponsor 12 with type -3 writes both fields; type 0 writes only field 1.
			if (type != default(int)) {
				pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, writer);
				pb::ProtoWriter.WriteInt32(type, writer);
			}
		}
    }
}

#pragma warning restore 1591, 0612, 3021
