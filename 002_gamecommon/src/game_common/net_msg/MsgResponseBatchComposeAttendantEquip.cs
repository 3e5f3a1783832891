/*
 * Encodes and decodes a protobuf message whose only known field is result at field 1, using
 * protobuf-net directly. Every other field number goes to LuaProtoUtility and into the extend Lua
 * table; Write emits result only when it is non-zero.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace game_common.net_msg
{

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgResponseBatchComposeAttendantEquip")]
    public class MsgResponseBatchComposeAttendantEquip : global::ProtoBuf.Net.Msg
    {
public XLua.LuaTable extend;
        public MsgResponseBatchComposeAttendantEquip() {
            MsgId = (uint)2656501557;
        }
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result;

        public override void Read(global::ProtoBuf.ProtoReader reader) {
            // extend is reset per decode; result keeps its prior value if field 1 is missing.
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
                    default: {
						var luaEnv = LuaManager.Instance.LuaEnv;
						// Made only on the first field other than 1.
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
// A result of 0 yields an empty body, since nothing else is written; a negative result takes ten
// bytes as a varint.
if (result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }

        
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
