/*
 * Defines the UseName message, which carries a name string and an int ctime, and registers it with
 * MsgFactory under the same number its constructor stores in MsgId. Read fills the two named
 * fields from a protobuf stream and passes any other field number to a Lua table. Write emits only
 * the fields that differ from their defaults.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
    public class UseName_register 
    {
        public static void Register()
        {
            MsgFactory.RegCreator<UseName>(2004528987);
        }
    }
	
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UseName")]
    public partial class UseName : ProtoBuf.Net.Msg {
    
      public UseName() {
        this.MsgId = 2004528987;
      }
    
      public LuaTable extend;

      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string name = "";

      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ctime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int ctime = default(int);

      public override void Read(global::ProtoBuf.ProtoReader reader)
      {
           // extend is cleared first so a reused instance drops extra fields from an earlier read.
           // name and ctime are not reset, so they keep their previous values when their tags are
           // absent from the stream.
           extend = null;
           int num;
                  while ((num = reader.ReadFieldHeader()) > 0) {
                      switch (num) {
                      case 1: this.name = reader.ReadString(); break;
                      case 2: this.ctime = reader.ReadInt32(); break;
                      default:
                                   // Field numbers other than 1 and 2 go to the Lua side. The
                                   // table is created on the first such field and is keyed by
                                   // MsgId, so a stream with no extra fields leaves extend null.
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
              // An empty name produces no bytes. For name "ab" the output is header 0x0A (tag 1,
              // length-delimited), length 0x02, then 'a' and 'b'.
              if(this.name != "") {
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
              global::ProtoBuf.ProtoWriter.WriteString(this.name, writer);
              }
              if(this.ctime != default(int)) {
              // Tag 2 with the varint wire type gives header byte 0x10, so a ctime of 5 encodes as
              // 0x10 0x05.
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
              global::ProtoBuf.ProtoWriter.WriteInt32(this.ctime, writer);
              }
      }
    }
    
}
