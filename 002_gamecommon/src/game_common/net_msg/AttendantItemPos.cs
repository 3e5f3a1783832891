/*
 * Holds three integers for one item position and encodes and decodes them as a protobuf message
 * through protobuf-net's reader and writer. Read stores fields 1 to 3 directly and passes any
 * other field number to LuaProtoUtility, which fills the extend Lua table; Write emits only the
 * three known fields.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace game_common.net_msg
{

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"AttendantItemPos")]
    public class AttendantItemPos : global::ProtoBuf.Net.Msg
    {
public XLua.LuaTable extend;
        public AttendantItemPos() {
            // The same identifier is passed to LuaProtoUtility when extend is created and each
            // time it is filled.
            MsgId = (uint)530828644;
        }
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"bag_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int bag_type;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"bag_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int bag_index;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"item_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int item_num;

        public override void Read(global::ProtoBuf.ProtoReader reader) {
            // Only extend is reset; the three ints are not, so a field missing from the input
            // keeps whatever the instance held before.
            extend = null;
            while (true)
            {
                var msgHeader = reader.ReadFieldHeader();
                // ReadFieldHeader yields zero or less at the end of the message, which ends the
                // loop.
                if (msgHeader <= 0) break;
                switch (msgHeader)
                {

						case 1:
                        bag_type = reader.ReadInt32();
						break;
						case 2:
                        bag_index = reader.ReadInt32();
						break;
						case 3:
                        item_num = reader.ReadInt32();
						break;
                    default: {
						var luaEnv = LuaManager.Instance.LuaEnv;
						// The Lua table is created lazily on the first unknown field, so extend
						// stays null when every field is known.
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
// Zero is the declared default and is not written; e.g. bag_type 2, bag_index 0, item_num 5
// produces headers 1 and 3 only, and decoding into a fresh instance leaves bag_index at 0. Nothing
// in extend is written back.
if (bag_type != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(bag_type, writer);
            }
if (bag_index != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(bag_index, writer);
            }
if (item_num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(item_num, writer);
            }
        }

        
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
