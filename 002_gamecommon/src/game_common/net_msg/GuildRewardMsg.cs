/*
 * Registers numeric ids for guild reward messages with MsgFactory and defines request messages
 * that read and write their own protobuf fields. Each constructor sets MsgId to the id passed to
 * RegCreator, and Read keeps any unknown field number in a Lua table named extend.
 */
using XLua;
using System;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;
namespace game_common.net_msg
{
    public class GuildRewardMsg_register
    {
        /// <summary>
        /// For the two request classes below, each id here equals the MsgId set by that class's
        /// constructor, so change both together.
        /// </summary>
        public static void Register()
        {
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestGuildRewardAccept>(3835336613);
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestGuildRewardEnter>(1807709210);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseGuildRewardFinish>(2269728780);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseGuildRewardAccept>(346052128);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseGuildRewardEnter>(1592636810);
        }
    }
    
    [ProtoContract(Name = "MsgRequestGuildRewardAccept")]
    [Serializable]
    public class MsgRequestGuildRewardAccept : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        public MsgRequestGuildRewardAccept()
        {
            MsgId = 3835336613;
        }
        
        public override void Read(ProtoReader reader)
        {
        }
        
        public override void Write(ProtoWriter writer)
        {
        }
    }
    
    [ProtoContract(Name = "MsgRequestGuildRewardEnter")]
    [Serializable]
    public class MsgRequestGuildRewardEnter : ProtoBuf.Net.Msg
    {
        public LuaTable extend;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"dungeonid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int dungeonid;
        public MsgRequestGuildRewardEnter()
        {
            MsgId = 1807709210;
        }
        
        public override void Read(ProtoReader reader)
        {
            // Cleared first so a reused instance holds only this read's unknown fields. dungeonid
            // is not reset, so input without field 1 keeps the old value.
            extend = null;
            
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                    {
                        dungeonid = reader.ReadInt32();
                        continue;
                    }
                    default:
                    {
                        LuaEnv env = LuaManager.Instance.LuaEnv;
                        // The table is made on the first unknown field only, so a message holding
                        // just field 1 leaves extend null.
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, num);
                        continue;
                    }
                }
            }
        }
        
        public override void Write(ProtoWriter writer)
        {
            // Zero is skipped, so a zero dungeonid writes no bytes. For dungeonid 5 the output is
            // key 8 (field 1, wire type 0) and then varint 5.
            if(dungeonid != (int)(0))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(dungeonid, writer);
            }
        }
    }
    
}
