/*
 * Both Read and Write are empty, so no field is ever written or stored. The constructor does
 * nothing but assign MsgId.
 */
using XLua;
using ProtoBuf;

namespace game_common.net_msg
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestContestState")]
public class MsgRequestContestState : ProtoBuf.Net.Msg
{
    public MsgRequestContestState() {MsgId = 57786998;}
    

    public LuaTable extend = null;
    public override void Read(ProtoBuf.ProtoReader reader)
    {
    }
  
    public override void Write(ProtoBuf.ProtoWriter writer)
    {




    }
  
}





}
