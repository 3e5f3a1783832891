/*
 * Protobuf request with a master player id, a score type and a star count in fields 1 to 3, under
 * a fixed MsgId. Read decodes those three by number and stores any other field in a Lua table in
 * extend, tagged with MsgId. Write emits each nonzero field as a varint in ascending field order.
 */
#pragma warning disable 1591, 0612, 3021
namespace game_common.net_msg {
	using pb = global::ProtoBuf;
	[global::System.Serializable, pb::ProtoContract(Name = @"MsgRequestMentorGiveScore")]
	public class MsgRequestMentorGiveScore : pb::Net.Msg {

		public global::XLua.LuaTable extend;

		public MsgRequestMentorGiveScore() {
			MsgId = 2041939498U;
		}
		
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[pb::ProtoMember(1, IsRequired = false, Name=@"master_player_id", DataFormat = pb::DataFormat.TwosComplement)]
		public uint master_player_id;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[pb::ProtoMember(2, IsRequired = false, Name=@"score_type", DataFormat = pb::DataFormat.TwosComplement)]
		public int score_type;

		[global::System.ComponentModel.DefaultValue(default(int))]
		[pb::ProtoMember(3, IsRequired = false, Name=@"star_num", DataFormat = pb::DataFormat.TwosComplement)]
		public int star_num;
		public override void Read(pb::ProtoReader reader)
		{
			extend = null;
			int num;
			// Field numbers arrive in wire order, not necessarily 1, 2, 3; each case writes its
			// own field whatever the order.
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch(num) {
					case 1:
					master_player_id = reader.ReadUInt32();
					break;
					case 2:
					score_type = reader.ReadInt32();
					break;
					case 3:
					star_num = reader.ReadInt32();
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
			if (master_player_id != default(uint)) {
				pb::ProtoWriter.WriteFieldHeader(1, pb::WireType.Variant, writer);
				pb::ProtoWriter.WriteUInt32(master_player_id, writer);
			}
			if (score_type != default(int)) {
				pb::ProtoWriter.WriteFieldHeader(2, pb::WireType.Variant, writer);
				pb::ProtoWriter.WriteInt32(score_type, writer);
			}
			// Example: with a nonzero master id, score_type 2 and star_num 0 write fields 1 and 2
			// only; a star count of 0 cannot be told apart from one never set.
			if (star_num != default(int)) {
				pb::ProtoWriter.WriteFieldHeader(3, pb::WireType.Variant, writer);
				pb::ProtoWriter.WriteInt32(star_num, writer);
			}
		}
    }
}

#pragma warning restore 1591, 0612, 3021
