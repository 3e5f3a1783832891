/*
 * Registers eleven message types with MsgFactory, among them the empty MsgRequestVip and
 * VipCostCnt, which pairs an int cnt_type with an int cnt. VipCostCnt follows the usual pattern.
 * Read loops over field headers until ReadFieldHeader returns zero, storing fields 1 and 2 and
 * passing any other number to a Lua table created on first use. Write emits each field only when
 * it is non-zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
    public class Vip_register 
    {
        public static void Register()
        {
            MsgFactory.RegCreator<MsgRequestVip>(1677847462);
            // VipCostCnt is registered as a message in its own right, with the same id its
            // constructor sets.
            MsgFactory.RegCreator<VipCostCnt>(1376236975);
            MsgFactory.RegCreator<MsgResponseVip>(611414404);
            MsgFactory.RegCreator<MsgRequestCostVipCnt>(2475017645);
            MsgFactory.RegCreator<MsgResponseCostVipCnt>(362569935);
            MsgFactory.RegCreator<MsgRequestBuyVipCard>(906009202);
            MsgFactory.RegCreator<MsgResponseBuyVipCard>(2954444560);
            MsgFactory.RegCreator<MsgNoticeExperienceVip>(3909350510);
            MsgFactory.RegCreator<MsgNoticeExpPool>(2988629820);
            MsgFactory.RegCreator<MsgRequestTakeExpPool>(1947969272);
            MsgFactory.RegCreator<MsgResponseTakeExpPool>(3609313065);
        }
    }
	
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestVip")]
    public partial class MsgRequestVip : ProtoBuf.Net.Msg {
    
      public MsgRequestVip() {
        this.MsgId = 1677847462;
      }
    
      public LuaTable extend;

      
    
      /// <summary>
      /// There is no payload: Read and Write are empty, so the request is identified by MsgId
      /// alone.
      /// </summary>
      public override void Read(global::ProtoBuf.ProtoReader reader)
      {
           
      }
     
      public override void Write(global::ProtoBuf.ProtoWriter writer)
      {
      }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"VipCostCnt")]
    public partial class VipCostCnt : ProtoBuf.Net.Msg {
    
      public VipCostCnt() {
        this.MsgId = 1376236975;
      }
    
      /// <summary>
      /// This stays null after a Read that met only fields 1 and 2.
      /// </summary>
      public LuaTable extend;

      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cnt_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int cnt_type = default(int);

      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int cnt = default(int);

      public override void Read(global::ProtoBuf.ProtoReader reader)
      {
           // Clearing extend keeps extras from merging across reads. cnt_type and cnt are not
           // cleared and keep their values when absent.
           extend = null;
           int num;
                  while ((num = reader.ReadFieldHeader()) > 0) {
                      switch (num) {
                      case 1: this.cnt_type = reader.ReadInt32(); break;
                      case 2: this.cnt = reader.ReadInt32(); break;
                      default:
                                   // Field numbers beyond 2 are stored in the Lua table through
                                   // LuaProtoUtility, so they stay reachable from Lua through
                                   // extend rather than through C# fields.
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
              // Each count is written only when non-zero. A cnt_type of 2 and a cnt of 10 give
              // 0x08 0x02 0x10 0x0A, while both at zero give an empty body.
              if(this.cnt_type != default(int)) {
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
              global::ProtoBuf.ProtoWriter.WriteInt32(this.cnt_type, writer);
              }
              if(this.cnt != default(int)) {
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
              // extend is not written, so any extra fields gathered by Read are not sent back out
              // by Write.
              global::ProtoBuf.ProtoWriter.WriteInt32(this.cnt, writer);
              }
      }
    }

    
}
