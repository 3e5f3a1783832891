/*
 * Defines a mentor-data request that carries no fields. The constructor sets the id also
 * registered in MentorMsg_register, and Read and Write are empty, so the message body is empty.
 */
using System;
using ProtoBuf;
using XLua;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestMentorData")]
    public  class MsgRequestMentorData : ProtoBuf.Net.Msg 
    {
        public XLua.LuaTable extend;

        public MsgRequestMentorData()
        {
			this.MsgId = (uint)1391020228;
        }
        
        public override void Read(ProtoReader reader)
        {

        }

        public override void Write(ProtoWriter writer)
        {

        }
    }

}
