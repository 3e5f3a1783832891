/*
 * Protobuf request holding sponsor and acceptor ids in fields 1 and 2, with a fixed MsgId. Read
 * walks field headers until the input ends, assigning known numbers to their fields and sending
 * the rest to Lua through extend. Write emits each id only when it is nonzero, in field order.
 */
#pragma warning disable 1591, 0612, 3021
namespace game_common.net_msg {
	using pb = global::ProtoBuf;
	[global::System.Serializable, pb::ProtoContract(Name = @"MsgRequestChuanGong")]
	public class MsgRequestChuanGong : pb::Net.Msg {

		public global::XLua.LuaTable extend;

		public MsgRequestChuanGong() {
			MsgId = 644792984U;
		}
		
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[pb::ProtoMember(1, IsRequired = false, Name=@"sponsor_id", DataFormat = pb::DataFormat.TwosComplement)]
		public uint sponsor_id;

		[global::System.ComponentModel.DefaultValue(default(uint))]
		[pb::ProtoMember(2, IsRequired = false, Name=@"acceptor_id", DataFormat = pb::DataFormat.TwosComplement)]
		public uint acceptor_id;
		public override void Read(pb::ProtoReader reader)
		{
			extend = null;
			int num;
			// ReadFieldHeader yields the next field number, or 0 at the end of input, which stops
			// the loop.
			while ((num = reader.ReadFieldHeader()) > 0) {
				// A repeated field number simply overwrites, so the last occurrence wins.
				switch(num) {
					case 1:
					sponsor_id = reader.ReadUInt32();
					break;
					case 2:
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
			if (sponsor_id != default(uint)) {
				pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
				pb::ProtoWriter.WriteUInt32(sponsor_id, writer);
			}
			// Example: sponsor 7 and acceptor 0 write only field 1.
			if (acceptor_id != default(uint)) {
				pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, writer);
				pb::ProtoWriter.WriteUInt32(acceptor_id, writer);
			}
		}
    }
}

#pragma warning restore 1591, 0612, 3021
