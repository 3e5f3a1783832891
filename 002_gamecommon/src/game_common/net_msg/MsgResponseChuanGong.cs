/*
 * Protobuf response with a signed result in field 1 and sponsor and acceptor ids in fields 2 and
 * 3, under a fixed MsgId. Read decodes the three known fields and puts any other number into
 * extend through the Lua helpers. Write emits each nonzero field as a varint in field order.
 */
#pragma warning disable 1591, 0612, 3021
namespace game_common.net_msg {
	using pb = global::ProtoBuf;
	[global::System.Serializable, pb::ProtoContract(Name = @"MsgResponseChuanGong")]
	public class MsgResponseChuanGong : pb::Net.Msg {

		public global::XLua.LuaTable extend;

		public MsgResponseChuanGong() {
			MsgId = 3961091144U;
		}
		
		[global::System.ComponentModel.DefaultValue(default(int))]
		[pb::ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = pb::DataFormat.TwosComplement)]
		public int result;

		[global::System.ComponentModel.DefaultValue(default(uint))]
		[pb::ProtoMember(2, IsRequired = false, Name=@"sponsor_id", DataFormat = pb::DataFormat.TwosComplement)]
		public uint sponsor_id;

		[global::System.ComponentModel.DefaultValue(default(uint))]
		[pb::ProtoMember(3, IsRequired = false, Name=@"acceptor_id", DataFormat = pb::DataFormat.TwosComplement)]
		public uint acceptor_id;
		public override void Read(pb::ProtoReader reader)
		{
			// Cleared before the loop; it stays null unless the input holds a field number other
			// than 1, 2 or 3.
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch(num) {
					case 1:
					result = reader.ReadInt32();
					break;
					case 2:
					sponsor_id = reader.ReadUInt32();
					break;
					case 3:
					acceptor_id = reader.ReadUInt32();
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
			// result is written first; a zero result is left out, so a reply with result 0 and
			// sponsor 5 carries only field 2.
			if (result != default(int)) {
				pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
				pb::ProtoWriter.WriteInt32(result, writer);
			}
			if (sponsor_id != default(uint)) {
				pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, writer);
				pb::ProtoWriter.WriteUInt32(sponsor_id, writer);
			}
			if (acceptor_id != default(uint)) {
				pb::ProtoWriter.WriteFieldHeader(3, pb::WireType.Variant, writer);
				pb::ProtoWriter.WriteUInt32(acceptor_id, writer);
			}
		}
    }
}

#pragma warning restore 1591, 0612, 3021
