/*
 * Carries result and attendant_id as a protobuf message that is read and written by hand with
 * protobuf-net. Known fields 1 and 2 go into the C# fields; any other field number is passed to
 * LuaProtoUtility and kept in the extend Lua table, which Write does not send back.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace game_common.net_msg
{

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgRespSetAttendantFormationPos")]
    public class MsgRespSetAttendantFormationPos : global::ProtoBuf.Net.Msg
    {
public XLua.LuaTable extend;
        public MsgRespSetAttendantFormationPos() {
            // Identifies this message type and is given to LuaProtoUtility with each unknown
            // field.
            MsgId = (uint)2118407083;
        }
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"attendant_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int attendant_id;

        public override void Read(global::ProtoBuf.ProtoReader reader) {
            // Resetting extend keeps unknown fields from a previous decode out of this one; the
            // int fields are not reset.
            extend = null;
            while (true)
            {
                var msgHeader = reader.ReadFieldHeader();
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
						// Built on the first unknown field only, so extend stays null otherwise.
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
// Each field is written only if non-zero; with result 0 and attendant_id 4, only header 2 and its
// value appear.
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
