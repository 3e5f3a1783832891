/*
 * Encodes and decodes a two-integer protobuf message (attendant_id, fight_state) by hand with
 * protobuf-net. Read loops over field headers, storing fields 1 and 2 and routing every other
 * field number into the extend Lua table via LuaProtoUtility; Write emits each known field as a
 * varint only when it is non-zero.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace game_common.net_msg
{

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgReqSetAttendantFightState")]
    public class MsgReqSetAttendantFightState : global::ProtoBuf.Net.Msg
    {
public XLua.LuaTable extend;
        public MsgReqSetAttendantFightState() {
            MsgId = (uint)122357457;
        }
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"attendant_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int attendant_id;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"fight_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int fight_state;

        public override void Read(global::ProtoBuf.ProtoReader reader) {
            // Reset per decode so unknown fields from a previous message do not linger;
            // attendant_id and fight_state are not reset.
            extend = null;
            while (true)
            {
                var msgHeader = reader.ReadFieldHeader();
                if (msgHeader <= 0) break;
                switch (msgHeader)
                {

						case 1:
                        attendant_id = reader.ReadInt32();
						break;
						case 2:
                        fight_state = reader.ReadInt32();
						break;
                    // Any unknown field number lands here; the current Lua environment comes from
                    // the LuaManager singleton, and MsgId is passed along with the field header.
                    default: {
						var luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null) {
						extend = LuaProtoUtility.CreateLuaTable (luaEnv.L, luaEnv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(
						    luaEnv.L, reader,
						    luaEnv.translator,
						    extend, MsgId,
						    msgHeader
						);
						break;
					}
				}
            }

        }

        public override void Write(global::ProtoBuf.ProtoWriter writer) {
// TwosComplement int32 uses a plain varint, so a negative fight_state such as -1 takes ten bytes
// on the wire, while 0 is skipped entirely.
if (attendant_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(attendant_id, writer);
            }
if (fight_state != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(fight_state, writer);
            }
        }

        
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
