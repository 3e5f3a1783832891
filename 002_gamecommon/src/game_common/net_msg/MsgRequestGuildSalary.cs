/*
 * No fields are declared, and Read and Write have empty bodies, so encoding yields zero bytes. The
 * constructor just sets MsgId.
 */
using XLua;
using ProtoBuf;

namespace game_common.net_msg
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestGuildSalary")]
public class MsgRequestGuildSalary : ProtoBuf.Net.Msg
{
    public MsgRequestGuildSalary() {MsgId = 654347526;}
    

    public LuaTable extend = null;
    public override void Read(ProtoBuf.ProtoReader reader)
    {
    }
  
    public override void Write(ProtoBuf.ProtoWriter writer)
    {




    }
  
}





}
