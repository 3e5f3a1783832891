/*
 * Holds result and attendant_id as a hand-coded protobuf message using protobuf-net. Read stores
 * fields 1 and 2 and forwards any other field number to LuaProtoUtility, which fills the extend
 * Lua table created on the first such field; Write emits the two known fields only when non-zero.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace game_common.net_msg
{

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgRespSetAttendantFightState")]
    public class MsgRespSetAttendantFightState : global::ProtoBuf.Net.Msg
    {
public XLua.LuaTable extend;
        public MsgRespSetAttendantFightState() {
            MsgId = (uint)1052892857;
        }
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"attendant_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int attendant_id;

        public override void Read(global::ProtoBuf.ProtoReader reader) {
            // Cleared per decode; result and attendant_id are not, so reusing an instance can
            // leave a prior result if field 1 is absent.
            extend = null;
            while (true)
            {
                var msgHeader = reader.ReadFieldHeader();
                // The loop stops once ReadFieldHeader returns zero or less, at the end of the
                // message.
                if (msgHeader <= 0) break;
                switch (msgHeader)
                {

						case 1:
                        result = reader.ReadInt32();
						break;
						case 2:
                        attendant_id = reader.ReadInt32();
						break;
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
// A result of 0 is not written, so it reaches the reader only as an absent field and decodes as 0
// on a new instance; a negative result is a ten-byte varint.
if (result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
if (attendant_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(attendant_id, writer);
            }
        }

        
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
