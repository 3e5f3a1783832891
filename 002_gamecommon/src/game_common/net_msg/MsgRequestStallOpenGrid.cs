/*
 * Defines a request message that carries no fields: Read and Write do nothing, and the constructor
 * sets the MsgId under which it is registered.
 */
using System;

namespace game_common.net_msg
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = "MsgRequestStallOpenGrid")]
    public class MsgRequestStallOpenGrid : ProtoBuf.Net.Msg
    {			
		
		public XLua.LuaTable extend;

        public MsgRequestStallOpenGrid()
		{
			this.MsgId = 271075648;
		}
        
        public override void Read(ProtoBuf.ProtoReader reader)
		{
		}
		
        public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}			
    }

}
