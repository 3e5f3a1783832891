/*
 * Registers three message types with MsgFactory under fixed numeric ids, and defines the boss info
 * load request, which has no fields of its own, so its Read and Write do nothing.
 */
using System;
using ProtoBuf;

namespace game_common.net_msg
{
    // 个人Boss相关
    public class PersonBoss_register
    {
        public static void Register()
        {
            MsgFactory.RegCreator<MsgReqPersonBossInfo>(2219039972U);
            MsgFactory.RegCreator<MsgPersonBossInfo>(1519680342U);
            MsgFactory.RegCreator<MsgPersonBossChallenge>(1650758592U);
        }
    }

    [global::System.Serializable][ProtoContract(Name = "MsgReqPersonBossInfo")]
    // 加载boss信息请求 
    public class MsgReqPersonBossInfo : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        public MsgReqPersonBossInfo()
        {
            // Same id as the one registered for this type in Register.
            MsgId = 2219039972U;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }
}
