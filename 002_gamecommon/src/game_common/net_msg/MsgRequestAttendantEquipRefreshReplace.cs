/*
 * Encodes and decodes a protobuf message of three integers, pos, type and attendant_id, through
 * protobuf-net's reader and writer. Read stores fields 1 to 3 and passes any other field number to
 * LuaProtoUtility to collect in extend; Write sends the three fields in number order, skipping
 * zeros.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace game_common.net_msg
{

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgRequestAttendantEquipRefreshReplace")]
    public class MsgRequestAttendantEquipRefreshReplace : global::ProtoBuf.Net.Msg
    {
public XLua.LuaTable extend;
        public MsgRequestAttendantEquipRefreshReplace() {
            // Fixed for this class and handed to LuaProtoUtility with every unknown field.
            MsgId = (uint)536407502;
        }
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int pos;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"attendant_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int attendant_id;

        public override void Read(global::ProtoBuf.ProtoReader reader) {
            // Only extend is cleared; pos, type and attendant_id keep earlier values if the input
            // omits them.
            extend = null;
            while (true)
            {
                var msgHeader = reader.ReadFieldHeader();
                // The loop ends when ReadFieldHeader returns zero or less, at the end of the
                // message.
                if (msgHeader <= 0) break;
                switch (msgHeader)
                {

						case 1:
                        pos = reader.ReadInt32();
						break;
						case 2:
                        type = reader.ReadInt32();
						break;
						case 3:
                        attendant_id = reader.ReadInt32();
						break;
                    default: {
						var luaEnv = LuaManager.Instance.LuaEnv;
						// Made lazily, so extend is null for messages with only known fields.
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
// With pos 3, type 0 and attendant_id 7, only headers 1 and 3 are written; decoding that into a
// new instance gives type 0 by default.
if (pos != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(pos, writer);
            }
if (type != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
            }
// attendant_id travels as a signed varint, so a negative id costs ten bytes.
if (attendant_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(attendant_id, writer);
            }
        }

        
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
