/*
 * Defines two messages and registers both with MsgFactory, each under the number its constructor
 * stores in MsgId. MsgRequestEnterTwelveAnimals carries an int dungon_id and a uint uid, which are
 * read and written field by field; unknown field numbers are diverted to a Lua table created on
 * first use. MsgRequestTwelveAnimalsTask declares no fields, so its Read and Write are empty and
 * the message is identified only by its MsgId.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
    public class TwelveAnimalsMsg_register 
    {
        public static void Register()
        {
            // Each id passed here is the same value the matching constructor assigns to MsgId.
            MsgFactory.RegCreator<MsgRequestEnterTwelveAnimals>(1672970613);
            MsgFactory.RegCreator<MsgRequestTwelveAnimalsTask>(1617517078);
        }
    }
	
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestEnterTwelveAnimals")]
    public partial class MsgRequestEnterTwelveAnimals : ProtoBuf.Net.Msg {
    
      public MsgRequestEnterTwelveAnimals() {
        this.MsgId = 1672970613;
      }
    
      public LuaTable extend;

      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dungon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int dungon_id = default(int);

      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(uint))]
      public uint uid = default(uint);

      public override void Read(global::ProtoBuf.ProtoReader reader)
      {
           // extend is cleared so it holds only extras from this stream. dungon_id and uid keep
           // their earlier values when their tags are absent.
           extend = null;
           int num;
                  while ((num = reader.ReadFieldHeader()) > 0) {
                      switch (num) {
                      case 1: this.dungon_id = reader.ReadInt32(); break;
                      // uid is read as unsigned, so values above int.MaxValue round-trip with the
                      // WriteUInt32 call in Write.
                      case 2: this.uid = reader.ReadUInt32(); break;
                      default:
                                   // Field numbers other than 1 and 2 are handed to
                                   // LuaProtoUtility together with the reader and the field
                                   // number, and land in extend.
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
              if(this.dungon_id != default(int)) {
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
              global::ProtoBuf.ProtoWriter.WriteInt32(this.dungon_id, writer);
              }
              // A zero dungon_id or uid is omitted, so an all-default message writes zero bytes.
              // With dungon_id 3 and uid 9 the output is 0x08 0x03 0x10 0x09.
              if(this.uid != default(uint)) {
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
              global::ProtoBuf.ProtoWriter.WriteUInt32(this.uid, writer);
              }
      }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestTwelveAnimalsTask")]
    public partial class MsgRequestTwelveAnimalsTask : ProtoBuf.Net.Msg {
    
      public MsgRequestTwelveAnimalsTask() {
        this.MsgId = 1617517078;
      }
    
      public LuaTable extend;

      
    
      /// <summary>
      /// Nothing is read, so extend keeps whatever value it had; on a new instance that value is
      /// null.
      /// </summary>
      public override void Read(global::ProtoBuf.ProtoReader reader)
      {
           
      }
     
      public override void Write(global::ProtoBuf.ProtoWriter writer)
      {
      }
    }

    
}
