/*
 * Protobuf message with one signed result code in field 1 and a fixed MsgId. Read puts field 1
 * into result and routes unknown field numbers to a lazily created Lua table in extend. Write
 * sends result as a varint unless it is zero.
 */
#pragma warning disable 1591, 0612, 3021
namespace game_common.net_msg {
	using pb = global::ProtoBuf;
	[global::System.Serializable, pb::ProtoContract(Name = @"MsgNoticeMentorGiveScore")]
	public class MsgNoticeMentorGiveScore : pb::Net.Msg {

		public global::XLua.LuaTable extend;

		public MsgNoticeMentorGiveScore() {
			MsgId = 2115299045U;
		}
		
		[global::System.ComponentModel.DefaultValue(default(int))]
		[pb::ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = pb::DataFormat.TwosComplement)]
		public int result;
		public override void Read(pb::ProtoReader reader)
		{
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch(num) {
					case 1:
					result = reader.ReadInt32();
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
			// Only zero is skipped: a result of -1 is written, while 0 produces an empty message
			// body.
			if (result != default(int)) {
				pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
				pb::ProtoWriter.WriteInt32(result, writer);
			}
		}
    }
}

#pragma warning restore 1591, 0612, 3021
