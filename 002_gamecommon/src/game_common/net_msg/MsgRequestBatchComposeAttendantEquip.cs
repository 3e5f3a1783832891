/*
 * Encodes and decodes a protobuf message whose only known field is attendant_id at field number 3,
 * using protobuf-net directly. Fields 1 and 2 and any other number are not decoded here and go to
 * the extend Lua table through LuaProtoUtility.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace game_common.net_msg
{

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgRequestBatchComposeAttendantEquip")]
    public class MsgRequestBatchComposeAttendantEquip : global::ProtoBuf.Net.Msg
    {
public XLua.LuaTable extend;
        public MsgRequestBatchComposeAttendantEquip() {
            MsgId = (uint)488185497;
        }
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"attendant_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int attendant_id;

        public override void Read(global::ProtoBuf.ProtoReader reader) {
            // extend is reset per decode; attendant_id keeps its prior value if field 3 is absent.
            extend = null;
            while (true)
            {
                var msgHeader = reader.ReadFieldHeader();
                if (msgHeader <= 0) break;
                switch (msgHeader)
                {

						case 3:
                        attendant_id = reader.ReadInt32();
						break;
                    default: {
						var luaEnv = LuaManager.Instance.LuaEnv;
						// Created on the first field that is not 3.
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
// A zero attendant_id produces an empty message body, since it is the only field written and
// extend is not emitted.
if (attendant_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(attendant_id, writer);
            }
        }

        
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
