/*
 * Defines six messages and registers all six with MsgFactory, each under the number its own
 * constructor assigns to MsgId. Five of them declare no fields and have empty Read and Write
 * bodies, so they carry nothing beyond their MsgId. MsgResponseGiveLikeData is the only one with
 * content: a single int state at field 1. Its Read uses a header loop that diverts other field
 * numbers to a Lua table, and its Write emits state only when it is non-zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
    public class TwMsg_register 
    {
        public static void Register()
        {
            // Each call pairs one type with the same number its constructor stores, so a lookup by
            // id and the instance's MsgId agree.
            MsgFactory.RegCreator<MsgRequestGiveLikeSucess>(4200894190);
            MsgFactory.RegCreator<MsgRequestShareSucess>(2888166197);
            MsgFactory.RegCreator<MsgRequestGiveLikeData>(1764810569);
            MsgFactory.RegCreator<MsgResponseGiveLikeData>(2554791698);
            MsgFactory.RegCreator<MsgRequestGetLikeReward>(1212743002);
            MsgFactory.RegCreator<MsgRequestGetBindReward>(3088500793);
        }
    }
	
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestGiveLikeSucess")]
    public partial class MsgRequestGiveLikeSucess : ProtoBuf.Net.Msg {
    
      public MsgRequestGiveLikeSucess() {
        this.MsgId = 4200894190;
      }
    
      /// <summary>
      /// The empty Read below never assigns this field, so it stays null unless other code sets it.
      /// </summary>
      public LuaTable extend;

      
    
      /// <summary>
      /// The message has no payload, so Read consumes nothing and the instance is left unchanged.
      /// </summary>
      public override void Read(global::ProtoBuf.ProtoReader reader)
      {
           
      }
     
      /// <summary>
      /// No fields are written, so the encoded body is empty and only MsgId tells this message
      /// apart from the others.
      /// </summary>
      public override void Write(global::ProtoBuf.ProtoWriter writer)
      {
      }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestShareSucess")]
    public partial class MsgRequestShareSucess : ProtoBuf.Net.Msg {
    
      public MsgRequestShareSucess() {
        this.MsgId = 2888166197;
      }
    
      public LuaTable extend;

      
    
      /// <summary>
      /// Like MsgRequestGiveLikeSucess, this Read is empty and leaves every member, extend
      /// included, as it was.
      /// </summary>
      public override void Read(global::ProtoBuf.ProtoReader reader)
      {
           
      }
     
      public override void Write(global::ProtoBuf.ProtoWriter writer)
      {
      }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestGiveLikeData")]
    public partial class MsgRequestGiveLikeData : ProtoBuf.Net.Msg {
    
      public MsgRequestGiveLikeData() {
        this.MsgId = 1764810569;
      }
    
      public LuaTable extend;

      
    
      /// <summary>
      /// This request carries no data; the response type below holds the state value.
      /// </summary>
      public override void Read(global::ProtoBuf.ProtoReader reader)
      {
           
      }
     
      public override void Write(global::ProtoBuf.ProtoWriter writer)
      {
      }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseGiveLikeData")]
    public partial class MsgResponseGiveLikeData : ProtoBuf.Net.Msg {
    
      public MsgResponseGiveLikeData() {
        this.MsgId = 2554791698;
      }
    
      /// <summary>
      /// This is the only extend in this file that Read can fill, because it is the only class here
      /// with a field loop.
      /// </summary>
      public LuaTable extend;

      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int state = default(int);

      public override void Read(global::ProtoBuf.ProtoReader reader)
      {
           // extend is reset on each read but state is not, so a stream without field 1 keeps the
           // previous state.
           extend = null;
           int num;
                  while ((num = reader.ReadFieldHeader()) > 0) {
                      switch (num) {
                      case 1: this.state = reader.ReadInt32(); break;
                      default:
                                   // Any field number other than 1 goes here. The Lua table is
                                   // created on the first one, keyed by this message's MsgId, and
                                   // LuaProtoUtility.ReadFieldItem is given the reader and the
                                   // field number to fill it.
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
              // A state of 0 is omitted, and a fresh instance reads that back as 0. A state of 3
              // writes 0x08 0x03.
              if(this.state != default(int)) {
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
              global::ProtoBuf.ProtoWriter.WriteInt32(this.state, writer);
              }
      }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestGetLikeReward")]
    public partial class MsgRequestGetLikeReward : ProtoBuf.Net.Msg {
    
      public MsgRequestGetLikeReward() {
        this.MsgId = 1212743002;
      }
    
      public LuaTable extend;

      
    
      /// <summary>
      /// This Read is empty as well, so the message is defined entirely by its MsgId.
      /// </summary>
      public override void Read(global::ProtoBuf.ProtoReader reader)
      {
           
      }
     
      public override void Write(global::ProtoBuf.ProtoWriter writer)
      {
      }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestGetBindReward")]
    public partial class MsgRequestGetBindReward : ProtoBuf.Net.Msg {
    
      public MsgRequestGetBindReward() {
        this.MsgId = 3088500793;
      }
    
      public LuaTable extend;

      
    
      /// <summary>
      /// As with the other empty messages here, Read leaves every member unchanged.
      /// </summary>
      public override void Read(global::ProtoBuf.ProtoReader reader)
      {
           
      }
     
      public override void Write(global::ProtoBuf.ProtoWriter writer)
      {
      }
    }

    
}
