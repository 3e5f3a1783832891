/*
 * Protobuf response carrying a signed result in field 1 with a fixed MsgId;
 * MsgResponseRemoveMentoringRelationshipHelper copies or merges the same field. Read stores field
 * 1 and routes other numbers to Lua through extend. Write sends result only when it is nonzero.
 */
#pragma warning disable 1591, 0612, 3021
namespace game_common.net_msg {
	using pb = global::ProtoBuf;
	[global::System.Serializable, pb::ProtoContract(Name = @"MsgResponseRemoveMentoringRelationship")]
	public class MsgResponseRemoveMentoringRelationship : pb::Net.Msg {

		public global::XLua.LuaTable extend;

		public MsgResponseRemoveMentoringRelationship() {
			MsgId = 1160618853U;
		}
		
		[global::System.ComponentModel.DefaultValue(default(int))]
		[pb::ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = pb::DataFormat.TwosComplement)]
		public int result;
		public override void Read(pb::ProtoReader reader)
		{
			extend = null;
			int num;
			// The loop ends when ReadFieldHeader returns 0, at the end of input.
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
			// Zero is skipped, so a result of 0 encodes as an empty body.
			if (result != default(int)) {
				pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
				pb::ProtoWriter.WriteInt32(result, writer);
			}
		}
    }
}

#pragma warning restore 1591, 0612, 3021
