/*
 * Protobuf response with one signed result in field 1 and a fixed MsgId. Read loops over field
 * headers, taking field 1 into result and passing the rest to Lua via extend. Write sends result
 * when it is not zero.
 */
#pragma warning disable 1591, 0612, 3021
namespace game_common.net_msg {
	using pb = global::ProtoBuf;
	[global::System.Serializable, pb::ProtoContract(Name = @"MsgResponseMentorGraduate")]
	public class MsgResponseMentorGraduate : pb::Net.Msg {

		public global::XLua.LuaTable extend;

		public MsgResponseMentorGraduate() {
			MsgId = 1564567602U;
		}
		
		[global::System.ComponentModel.DefaultValue(default(int))]
		[pb::ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = pb::DataFormat.TwosComplement)]
		public int result;
		public override void Read(pb::ProtoReader reader)
		{
			// extend is reset while result is not, so reading into a used instance keeps the old
			// result if field 1 is absent.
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
			if (result != default(int)) {
				pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
				pb::ProtoWriter.WriteInt32(result, writer);
			}
		}
    }
}

#pragma warning restore 1591, 0612, 3021
