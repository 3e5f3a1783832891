/*
 * Read and Write have empty bodies, so the class encodes to zero bytes and decodes nothing. Its
 * constructor only sets MsgId.
 */
using XLua;
using ProtoBuf;

namespace game_common.net_msg
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestActivityCnt")]
public class MsgRequestActivityCnt : ProtoBuf.Net.Msg
{
    public MsgRequestActivityCnt() {MsgId = 3372398773;}
    

    public LuaTable extend = null;
    public override void Read(ProtoBuf.ProtoReader reader)
    {
    }
  
    public override void Write(ProtoBuf.ProtoWriter writer)
    {




    }
  
}





}
