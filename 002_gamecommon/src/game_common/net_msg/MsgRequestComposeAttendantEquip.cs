/*
 * Carries type, pos and attendant_id as a protobuf message encoded and decoded by hand with
 * protobuf-net. Read stores fields 1 to 3 and routes every other field number into the extend Lua
 * table through LuaProtoUtility, creating that table only when such a field appears; Write emits
 * known non-zero fields in field-number order.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace game_common.net_msg
{

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgRequestComposeAttendantEquip")]
    public class MsgRequestComposeAttendantEquip : global::ProtoBuf.Net.Msg
    {
/// <summary>
/// Gathers unrecognised fields for Lua; null after Read if none arrived, and not written back by
/// Write.
/// </summary>
public XLua.LuaTable extend;
        public MsgRequestComposeAttendantEquip() {
            MsgId = (uint)3513261121;
        }
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int pos;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"attendant_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int attendant_id;

        public override void Read(global::ProtoBuf.ProtoReader reader) {
            // Reset first so extend describes only this decode; type, pos and attendant_id are
            // left as they were until overwritten.
            extend = null;
            while (true)
            {
                var msgHeader = reader.ReadFieldHeader();
                // Zero or less from ReadFieldHeader marks the end of input.
                if (msgHeader <= 0) break;
                switch (msgHeader)
                {

						case 1:
                        type = reader.ReadInt32();
						break;
						case 2:
                        pos = reader.ReadInt32();
						break;
						case 3:
                        attendant_id = reader.ReadInt32();
						break;
                    default: {
						// The Lua environment is fetched from the LuaManager singleton only on
						// this path, so a message with only fields 1 to 3 decodes without touching
						// Lua.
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
// For type 1, pos 0, attendant_id 9, headers 1 and 3 are written and pos is left to the reader's
// default of 0.
if (type != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
            }
if (pos != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(pos, writer);
            }
if (attendant_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(attendant_id, writer);
            }
        }

        
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
