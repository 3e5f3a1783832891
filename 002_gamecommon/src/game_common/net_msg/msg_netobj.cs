/*
 * Registers network-object messages with MsgFactory and decodes and encodes three of them, each
 * keyed by a uint uid, with an opaque byte payload for adds and updates. Register pairs each id
 * with a type through RegCreator. For the three types shown here, each id equals the MsgId that
 * type's constructor assigns. Read and Write follow the same pattern as the other message classes:
 * known fields go to public members, unknown field numbers go to a Lua table in extend created on
 * first use, and zero or null values are left out on write.
 */
namespace game_common.net_msg {
  public class NetObj_register {
    public static void Register(){
      // Each id must stay equal to the MsgId set in the matching constructor. Changing one side
      // alone leaves the registered id and the instance's own id out of step.
      MsgFactory.RegCreator<NetObjAdder>(1629287222u);
      MsgFactory.RegCreator<NetObjDeleter>(3882419635u);
      MsgFactory.RegCreator<NetObjUpdater>(3402227063u);
      MsgFactory.RegCreator<MsgUpdateNetObj>(2505661670u);
    }
  }

  [global::ProtoBuf.ProtoContract(Name = @"NetObjAdder")]
  [global::System.Serializable]
  public class NetObjAdder : global::ProtoBuf.Net.Msg {

    public NetObjAdder()
    {

      MsgId = 1629287222u;
    }
    /// <summary>
    /// Holds undecoded fields as a Lua table. It is reset at the start of Read and is not emitted
    /// by Write.
    /// </summary>
    public XLua.LuaTable extend = null;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"objtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint objtype;
    /// <summary>
    /// The payload is carried as raw bytes and is not parsed here; null means absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"stream", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] stream;

    public override void Read(global::ProtoBuf.ProtoReader reader) {
      extend = null;
      int field_num;
      while ((field_num = reader.ReadFieldHeader()) > 0) {
        switch (field_num) {
          default:
          {


            var lua_env = LuaManager.Instance.LuaEnv;
            
            if(extend == null){
              extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
            }

            LuaProtoUtility.ReadFieldItem(lua_env.L, reader, lua_env.translator, extend, MsgId, field_num);

            break;
          }
          // uid and objtype are unsigned varints, so values up to uint.MaxValue round-trip.
          case 1:
            uid = reader.ReadUInt32();
            break;
          case 2:
            objtype = reader.ReadUInt32();
            break;
          case 3:
            stream = reader.ReadBytes();
            break;
        }
      }

      
    }
    
    public override void Write(global::ProtoBuf.ProtoWriter writer) {
      if(uid != (uint)0) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(uid, writer);
      }
      if(objtype != (uint)0) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(objtype, writer);
      }
      // Only a null array is skipped. An empty array is still written, as a field of length 0.
      if(stream != null){
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteBytes(stream, writer);
      }
    }
  }
  /// <summary>
  /// Carries only a uid, which is omitted on the wire when it is 0.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"NetObjDeleter")]
  [global::System.Serializable]
  public class NetObjDeleter : global::ProtoBuf.Net.Msg {
    public XLua.LuaTable extend = null;

    public NetObjDeleter()
    {

      MsgId = 3882419635u;
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid;

    public override void Read(global::ProtoBuf.ProtoReader reader) {
      extend = null;
      int field_num;
      while ((field_num = reader.ReadFieldHeader()) > 0) {
        switch (field_num) {
          default:
          {


            var lua_env = LuaManager.Instance.LuaEnv;
            
            if(extend == null){
              extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
            }

            LuaProtoUtility.ReadFieldItem(lua_env.L, reader, lua_env.translator, extend, MsgId, field_num);

            break;
          }
          case 1:
            uid = reader.ReadUInt32();
            break;
        }
      }

      
    }
    
    public override void Write(global::ProtoBuf.ProtoWriter writer) {
      if(uid != (uint)0) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(uid, writer);
      }
    }
  }
  /// <summary>
  /// Declares field numbers 1 and 3 but not 2. A field 2 arriving in an updater falls to the
  /// default branch and lands in extend.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = @"NetObjUpdater")]
  [global::System.Serializable]
  public class NetObjUpdater : global::ProtoBuf.Net.Msg {
    public XLua.LuaTable extend = null;

    public NetObjUpdater()
    {

      MsgId = 3402227063u;
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"stream", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] stream;

    public override void Read(global::ProtoBuf.ProtoReader reader) {
      extend = null;
      int field_num;
      while ((field_num = reader.ReadFieldHeader()) > 0) {
        switch (field_num) {
          default:
          {


            var lua_env = LuaManager.Instance.LuaEnv;
            
            if(extend == null){
              extend = LuaProtoUtility.CreateLuaTable(lua_env.L, lua_env.translator, MsgId);
            }

            LuaProtoUtility.ReadFieldItem(lua_env.L, reader, lua_env.translator, extend, MsgId, field_num);

            break;
          }
          case 1:
            uid = reader.ReadUInt32();
            break;
          // The bytes are read as an opaque payload, exactly as in NetObjAdder.
          case 3:
            stream = reader.ReadBytes();
            break;
        }
      }

      
    }
    
    public override void Write(global::ProtoBuf.ProtoWriter writer) {
      if(uid != (uint)0) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(uid, writer);
      }
      // Like NetObjAdder, this writes the field for any non-null stream, including an empty one.
      if(stream != null){
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteBytes(stream, writer);
      }
    }
  }
}
