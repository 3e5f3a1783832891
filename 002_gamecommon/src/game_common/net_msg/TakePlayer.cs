/*
 * Defines the protobuf-net record for one red-packet taker: a nested head_show sub-message, an
 * amount and a time. It follows the same Read/Write scheme as the other messages: unknown field
 * numbers go to the extend Lua table, and zero or null fields are not written. RedPacket_register
 * maps numbers to TakePlayer and to two further red-packet types in MsgFactory.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
   /// <summary>
   /// 抢红包人员
   /// </summary>
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TakePlayer")]
   public class TakePlayer : ProtoBuf.Net.Msg
   {
       public TakePlayer()
       {
           MsgId = 866576495;   }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int n = 0;
            while ((n = reader.ReadFieldHeader()) > 0)
            {
                switch (n)
                {
                    case 1:
                    // Field 1 is an embedded message. StartSubItem reads its length so
                    // head_show.Read stops at the end of that sub-message instead of consuming the
                    // fields after it.
                    global::ProtoBuf.SubItemToken token_head_show = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // An existing head_show is reused rather than replaced. A repeated field 1, or
                    // a Read on an instance that already has one, reads into the same object.
                    if (head_show == null) head_show = new ServiceMsgHeadShowBase();
                    head_show.Read(reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_head_show,reader);    
                    break;
                    case 2:
                    money_num = reader.ReadInt32();    
                    break;
                    case 3:
                    time = reader.ReadInt32();    
                    break;
                    default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, n);//不认识的ID
                        break;
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer )
        {
            // Written only when set. A null head_show writes nothing, and reading that data leaves
            // head_show null on a fresh instance, so readers must check for null.
            if (head_show != null)
         		{

                     ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                     var token_head_show = global::ProtoBuf.ProtoWriter.StartSubItem(head_show, writer);
                     head_show.Write(writer);
                     global::ProtoBuf.ProtoWriter.EndSubItem(token_head_show, writer);
                 }
	        // money_num and time are signed varints written only when nonzero. Example: money_num
	        // = 100 gives 0x10 0x64.
	        if (money_num != 0)
                {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(money_num, writer);}
	        if (time != 0)
                {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(time, writer);}
        }

        
        /// <summary>
		/// lua表
		/// </summary>
		public XLua.LuaTable extend;
        /// <summary>
		/// 头像
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"head_show", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public global::game_common.net_msg.ServiceMsgHeadShowBase head_show = null;
        /// <summary>
		/// 获得黛金数额
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"money_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int money_num = default(int);
        /// <summary>
		/// 领取时间
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int time = default(int);
  }

    public class RedPacket_register
    {
        /// <summary>
        /// The number for TakePlayer equals its constructor's MsgId. The other two types are
        /// registered here under their own numbers.
        /// </summary>
        public static void Register()
        {
            MsgFactory.RegCreator<TakePlayer>(866576495u);
            MsgFactory.RegCreator<RedPacketData>(723811818u);
            MsgFactory.RegCreator<RedPacketIdList>(3614748020u);
        }
    }
}
