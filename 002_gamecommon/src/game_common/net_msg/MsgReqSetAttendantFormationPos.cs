/*
 * Encodes and decodes a protobuf message pairing an unsigned attendant_id with a signed new_pos,
 * using protobuf-net's reader and writer directly. Read stores fields 1 and 2 and hands every
 * other field to LuaProtoUtility, which gathers them into extend; Write sends only non-zero known
 * fields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace game_common.net_msg
{

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgReqSetAttendantFormationPos")]
    public class MsgReqSetAttendantFormationPos : global::ProtoBuf.Net.Msg
    {
public XLua.LuaTable extend;
        public MsgReqSetAttendantFormationPos() {
            MsgId = (uint)1533596008;
        }
        /// <summary>
        /// Unsigned, so it is read with ReadUInt32 and written with WriteUInt32; values above
        /// 2147483647 round-trip without turning negative.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"attendant_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint attendant_id;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"new_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int new_pos;

        public override void Read(global::ProtoBuf.ProtoReader reader) {
            // Clearing extend here means it reflects only the current decode; the two known fields
            // keep prior values if absent.
            extend = null;
            while (true)
            {
                var msgHeader = reader.ReadFieldHeader();
                if (msgHeader <= 0) break;
                switch (msgHeader)
                {

						case 1:
                        attendant_id = reader.ReadUInt32();
						break;
						case 2:
                        new_pos = reader.ReadInt32();
						break;
                    default: {
						var luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null) {
						// Created once per decode, on the first field number other than 1 or 2.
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
if (attendant_id != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(attendant_id, writer);
            }
// A new_pos of 0 is omitted, so a receiver decoding into a new instance sees 0 either way; a
// negative position is written as a ten-byte varint.
if (new_pos != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(new_pos, writer);
            }
        }

        
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
