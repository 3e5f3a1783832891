/*
 * Message with no fields: Read consumes nothing and Write emits nothing, so an instance carries
 * only the MsgId set in its constructor, and extend is never filled.
 */
namespace game_common.net_msg {
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgWorldBossDropPlayerListRequest")]
	public class MsgWorldBossDropPlayerListRequest : global::ProtoBuf.Net.Msg {
		public XLua.LuaTable extend = null;
        public MsgWorldBossDropPlayerListRequest()
        {
			MsgId = 1444352;
        }
		
  
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
    }
}
