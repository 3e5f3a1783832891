/*
 * Carries one signed integer, transferid, as protobuf field 1. The constructor tags each instance
 * with the same MsgId that Scene_register pairs with this class.
 */
namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestTransferScene")]
    public class MsgRequestTransferScene : global::ProtoBuf.Net.Msg
    {
        public MsgRequestTransferScene()
        {
            MsgId = 1864898728u;
        }
        
        public global::XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"transferid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int transferid;
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
                switch (fieldNumber)
				{
                    case 1:
                        transferid = reader.ReadInt32();
                        break;
                    // Unknown field numbers are passed to LuaProtoUtility.ReadFieldItem with a
                    // lazily built extend table instead of being dropped by this switch.
                    default:
									var env = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        }
									LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, this.extend, MsgId, fieldNumber);
                        break;
                }
            }
        }
        
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // With transferid 0, Write produces an empty body. With transferid 3, it writes the
            // field 1 varint header followed by the single varint byte 3.
            if (transferid != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(transferid, writer);
            }
        }
          
    }
}
