/*
 * Holds result and equip_uid as a hand-coded protobuf message using protobuf-net. Read stores
 * fields 1 and 2 and forwards any other field number to LuaProtoUtility, which fills the extend
 * Lua table; Write emits the known fields in field-number order when non-zero.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace game_common.net_msg
{

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgResponseComposeAttendantEquip")]
    public class MsgResponseComposeAttendantEquip : global::ProtoBuf.Net.Msg
    {
public XLua.LuaTable extend;
        public MsgResponseComposeAttendantEquip() {
            MsgId = (uint)60197466;
        }
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result;
        /// <summary>
        /// Read and written as a signed 32-bit varint, so the value must fit in an int.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"equip_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int equip_uid;

        public override void Read(global::ProtoBuf.ProtoReader reader) {
            // Clearing extend first keeps unknown fields of an earlier decode out; result and
            // equip_uid are not cleared.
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
                        equip_uid = reader.ReadInt32();
						break;
                    default: {
						var luaEnv = LuaManager.Instance.LuaEnv;
						// The table is created once per decode, on the first field that is neither
						// 1 nor 2.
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
// For result 0 and equip_uid 12, only header 2 is written; a reader decoding into a new instance
// sees result 0.
if (result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
if (equip_uid != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(equip_uid, writer);
            }
        }

        
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
