/*
 * Carries a script string and a player id as a protobuf message, registered with MsgFactory under
 * the same id its constructor stores in MsgId. Read keeps fields 1 and 2 on the class and passes
 * every other field number to a Lua table held in extend. Write emits only fields that differ from
 * their defaults.
 */
namespace game_common.net_msg
{
  #region Messages
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"MsgServiceGmScript")]
  public class MsgServiceGmScript : global::ProtoBuf.Net.Msg
  {
          /// <summary>
          /// Filled from unrecognized fields during Read and reset to null at its start, so it
          /// reflects only the last message read into this instance.
          /// </summary>
          public XLua.LuaTable extend;
          public MsgServiceGmScript()
          {
              base.MsgId = 945521797;
          }
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"script", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string script = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint playerid;
  public override void Read(global::ProtoBuf.ProtoReader reader)
  {
        extend = null;
        while (true)
        {

            int i = reader.ReadFieldHeader();
            if (i <= 0)
                break;
            switch (i)
            {
                default:
                {
                    XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                    {
                        // Created on the first unrecognized field only, so a message holding just
                        // fields 1 and 2 leaves extend null.
                        extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, base.MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId,i);
                }break;
                case 1:
                {
                    script = reader.ReadString();
                }break;
                case 2:
                {
                    playerid = reader.ReadUInt32();
                }break;
            }
        }
  }

  public override void Write(global::ProtoBuf.ProtoWriter writer)
  {
    // An empty script or a zero playerid is left out of the stream; a fresh instance reading it
    // keeps the default, so both still round-trip.
    if (script != "")
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.ProtoWriter.WriteString(script, writer);
    }
    if (playerid != default(uint))
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
    }
  }
}  

	public class ServiceGm_register
	{
		public static void Register()
		{

			MsgFactory.RegCreator<MsgServiceGmScript>(945521797);
		}
	}
  #endregion
  
}
