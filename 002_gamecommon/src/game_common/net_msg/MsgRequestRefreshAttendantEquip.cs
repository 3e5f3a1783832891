/*
 * Encodes and decodes a protobuf message with pos at field 1 and attendant_id at field 3, through
 * protobuf-net's reader and writer. Field 2, like any other number outside 1 and 3, is handed to
 * LuaProtoUtility and stored in the extend Lua table; Write emits only the two known fields when
 * non-zero.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace game_common.net_msg
{

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgRequestRefreshAttendantEquip")]
    public class MsgRequestRefreshAttendantEquip : global::ProtoBuf.Net.Msg
    {
public XLua.LuaTable extend;
        public MsgRequestRefreshAttendantEquip() {
            MsgId = (uint)859992311;
        }
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int pos;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"attendant_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int attendant_id;

        public override void Read(global::ProtoBuf.ProtoReader reader) {
            // Only extend is cleared, so a pos or attendant_id missing from the input keeps its
            // earlier value.
            extend = null;
            while (true)
            {
                var msgHeader = reader.ReadFieldHeader();
                if (msgHeader <= 0) break;
                switch (msgHeader)
                {

						case 1:
                        pos = reader.ReadInt32();
						break;
						case 3:
                        attendant_id = reader.ReadInt32();
						break;
                    // A field 2 in the input takes this path and ends up in extend rather than in
                    // a C# field.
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
// Zero values are omitted, matching the DefaultValue of 0; field numbers 1 then 3 are written,
// leaving 2 unused.
if (pos != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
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
