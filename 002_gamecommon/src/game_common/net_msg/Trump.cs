/*
 * Defines two single-field messages: MsgRespUsingTrumpId with an int trump_id and
 * MsgChangeTrumpState with an int state, both at field 1. Each constructor stamps its own MsgId,
 * and that id is also what the Lua table for unknown fields is created with. Read loops over field
 * headers until ReadFieldHeader returns zero, storing field 1 and passing any other number to
 * LuaProtoUtility. Write emits field 1 only when it is non-zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRespUsingTrumpId")]
    public partial class MsgRespUsingTrumpId : ProtoBuf.Net.Msg {
    
      public MsgRespUsingTrumpId() {
        this.MsgId = 3595129444;
      }
    
      /// <summary>
      /// Holds fields whose numbers this class does not declare. It is null unless Read has met at
      /// least one such field.
      /// </summary>
      public LuaTable extend;

      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"trump_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int trump_id = default(int);

      public override void Read(global::ProtoBuf.ProtoReader reader)
      {
           // extend is reset on every read so extras from a prior message do not carry over.
           // trump_id is left as it was if field 1 is absent.
           extend = null;
           int num;
                  while ((num = reader.ReadFieldHeader()) > 0) {
                      switch (num) {
                      case 1: this.trump_id = reader.ReadInt32(); break;
                      default:
                                   var luaEnv = LuaManager.Instance.LuaEnv;
                  if(this.extend == null) {
                      this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                  }
                  LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                          break;
                      }
                  }
      }
     
      public override void Write(global::ProtoBuf.ProtoWriter writer)
      {
              // A zero trump_id writes nothing, and a fresh instance reads that back as 0 from its
              // initializer. A trump_id of 7 writes 0x08 0x07.
              if(this.trump_id != default(int)) {
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
              // TwosComplement means a plain varint without zigzag, so a negative value takes ten
              // bytes on the wire.
              global::ProtoBuf.ProtoWriter.WriteInt32(this.trump_id, writer);
              }
      }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgChangeTrumpState")]
    public partial class MsgChangeTrumpState : ProtoBuf.Net.Msg {
    
      public MsgChangeTrumpState() {
        this.MsgId = 4021012272;
      }
    
      public LuaTable extend;

      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int state = default(int);

      public override void Read(global::ProtoBuf.ProtoReader reader)
      {
           // This is the same reset as in MsgRespUsingTrumpId. A stream holding only unknown
           // fields leaves state untouched and fills extend.
           extend = null;
           int num;
                  while ((num = reader.ReadFieldHeader()) > 0) {
                      switch (num) {
                      case 1: this.state = reader.ReadInt32(); break;
                      default:
                                   var luaEnv = LuaManager.Instance.LuaEnv;
                  if(this.extend == null) {
                      this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                  }
                  LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                          break;
                      }
                  }
      }
     
      public override void Write(global::ProtoBuf.ProtoWriter writer)
      {
              // state is sent only when non-zero. A state of 1 gives the bytes 0x08 0x01.
              if(this.state != default(int)) {
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
              global::ProtoBuf.ProtoWriter.WriteInt32(this.state, writer);
              }
      }
    }
    
}
