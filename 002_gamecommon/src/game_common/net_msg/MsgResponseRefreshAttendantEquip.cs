/*
 * Carries result, equip_uid and a repeated list of AttrInfo sub-messages as a protobuf message
 * read and written by hand with protobuf-net. Read stores fields 1 and 2, decodes field 4 as runs
 * of length-delimited AttrInfo items, and passes other field numbers to LuaProtoUtility for
 * extend; Write emits the non-zero ints, then each list entry.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace game_common.net_msg
{

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"MsgResponseRefreshAttendantEquip")]
    public class MsgResponseRefreshAttendantEquip : global::ProtoBuf.Net.Msg
    {
public XLua.LuaTable extend;
        public MsgResponseRefreshAttendantEquip() {
            MsgId = (uint)3787253484;
        }
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"equip_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int equip_uid;
        [global::ProtoBuf.ProtoMemberAttribute(4, Name = @"attr_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AttrInfo> attr_list = new global::System.Collections.Generic.List<AttrInfo>();

        public override void Read(global::ProtoBuf.ProtoReader reader) {
            // Only extend is reset here; the list is cleared later and only if field 4 appears, so
            // a decode without field 4 leaves earlier entries in place.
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
						  case 4:
                          var pnum_attr_list = reader.FieldNumber;
                          // Each run of consecutive field-4 entries replaces the list contents,
                          // because Clear runs at the start of every run.
                          attr_list.Clear();
                          do
                          {
                            // StartSubItem bounds the reader to this entry's length prefix, and
                            // EndSubItem returns to the outer message afterwards.
                            var st = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                              var nmsg = new AttrInfo();
                              nmsg.Read(reader); 
                             attr_list.Add(nmsg);
                            global::ProtoBuf.ProtoReader.EndSubItem(st, reader);
                           } while (reader.TryReadFieldHeader(pnum_attr_list));
                        break;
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
if (attr_list != null) {
                foreach (var t in attr_list) {
                    // Each entry gets its own header with the length-delimited wire type, and
                    // StartSubItem and EndSubItem write the length prefix around it; an empty list
                    // writes nothing.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    var st = global::ProtoBuf.ProtoWriter.StartSubItem(t, writer);
                    t.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(st, writer);
                }
            }
        }

        
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
