namespace game_common.net_msg {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseOpenGame")]
  public class MsgResponseOpenGame : global::ProtoBuf.Net.Msg {
    public XLua.LuaTable extend;

#region READ/WRITE DATA TO IOBUFFER

    /// <summary>
    /// Same value as the id MsgEnum.Get maps to this type.
    /// </summary>
    public MsgResponseOpenGame() { MsgId = 201328014; }

    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int field_number;
      while ((field_number = reader.ReadFieldHeader()) > 0)
      {
        // No field is declared here: every field goes to the Lua extend table.
        var luaEnv = LuaManager.Instance.LuaEnv;
        if (extend == null)
          extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field_number);
      } // end while
    }

    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
    }

#endregion
  }

}
