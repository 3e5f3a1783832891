/*
 * Carries one signed integer, reason, as protobuf field 1, with a hand-written Read and Write on
 * top of the Msg base. Read walks field headers until ReadFieldHeader returns 0. Any field number
 * other than 1 goes to LuaProtoUtility.ReadFieldItem, together with an extend table that is
 * created on first need.
 */
namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgKickPlayer")]
    public class MsgKickPlayer : global::ProtoBuf.Net.Msg
    {
        public MsgKickPlayer()
        {
            MsgId = 4036721992u;
        }
        
        public global::XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reason;
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
                switch (fieldNumber)
				{
                    case 1:
                        reason = reader.ReadInt32();
                        break;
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
              // A reason of 0 writes nothing, so a zero reason is an empty body on the wire, and a
              // fresh instance reading that body keeps reason at 0.
              if (reason != 0)
              {
                  global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                  global::ProtoBuf.ProtoWriter.WriteInt32(reason, writer);
              }
        }
          
    }
}
