/*
 * Defines a fieldless message whose Read and Write are empty, so its encoded body has zero bytes
 * and extend is never filled; only the constructor's MsgId sets it apart.
 */
using System;
namespace game_common.net_msg
{
    [Serializable, ProtoBuf.ProtoContract(Name="MsgRequestGuildEliteRaceFightInfo")]
    public class MsgRequestGuildEliteRaceFightInfo : ProtoBuf.Net.Msg
    {
	    public XLua.LuaTable extend;
        public MsgRequestGuildEliteRaceFightInfo()
        {
            this.MsgId = 1696599947u;
        }
        
        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }
        
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }
}
