/*
 * Carries attendant_id, unlock_type and need_fight as a hand-coded protobuf message using
 * protobuf-net. Read walks field headers until the reader signals the end, stores fields 1 to 3
 * and forwards every other field number to LuaProtoUtility, which builds up the extend Lua table;
 * Write emits only the known fields whose value is non-zero, in field-number order.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace game_common.net_msg
{

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgReqUnlockAttendant")]
    public class MsgReqUnlockAttendant : global::ProtoBuf.Net.Msg
    {
/// <summary>
/// Holds fields this class does not decode, filled by LuaProtoUtility during Read; it is null after
/// a decode that met only fields 1 to 3.
/// </summary>
public XLua.LuaTable extend;
        public MsgReqUnlockAttendant() {
            MsgId = (uint)4253684707;
        }
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"attendant_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int attendant_id;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"unlock_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int unlock_type;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"need_fight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int need_fight;

        public override void Read(global::ProtoBuf.ProtoReader reader) {
            // Reset so a reused instance does not carry unknown fields from an earlier decode.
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
                        unlock_type = reader.ReadInt32();
						break;
						case 3:
                        need_fight = reader.ReadInt32();
						break;
                    // A field numbered 4 or higher, for instance, is read here by LuaProtoUtility
                    // and stored in extend.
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
if (attendant_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(attendant_id, writer);
            }
if (unlock_type != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(unlock_type, writer);
            }
// A need_fight of 0 is not written, so the wire form cannot tell 0 from absent; Write does not
// emit extend.
if (need_fight != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(need_fight, writer);
            }
        }

        
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
