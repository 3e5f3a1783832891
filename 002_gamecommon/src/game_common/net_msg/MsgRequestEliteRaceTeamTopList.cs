/*
 * Defines a message with no fields of its own, so Read consumes nothing and Write emits nothing;
 * only the MsgId set in the constructor identifies it.
 */
using System;
namespace game_common.net_msg
{
    [Serializable, ProtoBuf.ProtoContract(Name="MsgRequestEliteRaceTeamTopList")]
    public class MsgRequestEliteRaceTeamTopList : ProtoBuf.Net.Msg
    {
	    public XLua.LuaTable extend;
        public MsgRequestEliteRaceTeamTopList()
        {
            this.MsgId = 3287709323u;
        }
        
        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }
        
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }
}
