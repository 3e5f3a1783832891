/*
 * Protobuf response holding a signed result in field 1 with a fixed MsgId. Read stores field 1 in
 * result and hands every other field number to the Lua helpers, which fill extend. Write emits
 * result only when it is nonzero.
 */
#pragma warning disable 1591, 0612, 3021
namespace game_common.net_msg {
	using pb = global::ProtoBuf;
	[global::System.Serializable, pb::ProtoContract(Name = @"MsgResponseMentorGiveScore")]
	public class MsgResponseMentorGiveScore : pb::Net.Msg {

		public global::XLua.LuaTable extend;

		public MsgResponseMentorGiveScore() {
			MsgId = 2665278466U;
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
					// Reached only for numbers other than 1; the Lua state and translator come
					// from the shared LuaManager each time.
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
			if (result != default(int)) {
				pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
				pb::ProtoWriter.WriteInt32(result, writer);
			}
		}
    }
}

#pragma warning restore 1591, 0612, 3021
