/*
 * Registers creators for twenty-one message types under their numeric ids. It also defines
 * TwelveAnimalsTaskList, a message carrying a single task_id. Its Read decodes field 1 and sends
 * any other field number into a Lua-side extend table. Its Write emits task_id only when it is
 * non-zero.
 */
using System;
using XLua;
using ProtoBuf;
using ProtoBuf.Net;
using System.ComponentModel;
namespace game_common.net_msg{ 
    public class PlayerDataCluster_register{
        /// <summary>
        /// Each call binds one id to one message type; these ids must match the MsgId each type
        /// sets in its constructor.
        /// </summary>
        public static void Register()
        {
            MsgFactory.RegCreator<TwelveAnimalsTaskList>(3933321470u);
            MsgFactory.RegCreator<ClusterPlayerData>(3027188261u);
            MsgFactory.RegCreator<MsgPlayerOfflineData>(1985478190u);
            MsgFactory.RegCreator<MsgPlayerCloseClient>(2608117278u);
            MsgFactory.RegCreator<MsgPlayerOnlineData>(3930067062u);
            MsgFactory.RegCreator<PlayerBasicInfo>(1691630702u);
            MsgFactory.RegCreator<OfflineRepeatedData>(4175764299u);
            MsgFactory.RegCreator<PlayerOfflineSaveOpData>(2646300709u);
            MsgFactory.RegCreator<PlayerOfflineSaveOpDataList>(2553737128u);
            MsgFactory.RegCreator<PlayerFriendData>(312333655u);
            MsgFactory.RegCreator<SaveProto>(668266507u);
            MsgFactory.RegCreator<PlayerSaveOfflineOpList>(3759140844u);
            MsgFactory.RegCreator<PlayerNameData>(1049602642u);
            MsgFactory.RegCreator<RedisTeamPlayerData>(1981738851u);
            MsgFactory.RegCreator<RedisTeamData>(346171443u);
            MsgFactory.RegCreator<ItemEquipData>(3891558297u);
            MsgFactory.RegCreator<ItemEquipDataAutoUid>(1158972645u);
            MsgFactory.RegCreator<AutoItemEquipData>(4224771253u);
            MsgFactory.RegCreator<WorldLevelData>(2897770491u);
            MsgFactory.RegCreator<PlayerViewStrData>(3926904827u);
            MsgFactory.RegCreator<PlayerEquipViewStrData>(2745906273u);
        }
    }
    [Serializable, ProtoContract(Name = @"TwelveAnimalsTaskList")]
    public class TwelveAnimalsTaskList : Msg
    {
        /// <summary>
        /// Created lazily for field numbers other than 1, and nulled at the start of each Read.
        /// </summary>
        public LuaTable extend = null;
        [ProtoMember(1, IsRequired = false, Name = @"task_id", DataFormat = DataFormat.TwosComplement), DefaultValue((int)0)]
        public int task_id;
        public TwelveAnimalsTaskList() 
        {
            MsgId  = 3933321470u;
        }
        /// <summary>
        /// extend is cleared first, but task_id is not, so it keeps its old value when field 1 is
        /// absent.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = null;
            int fieldNum;
            while ((fieldNum = reader.ReadFieldHeader())>0)
            {
                switch(fieldNum)
                {
                    case 1:task_id = reader.ReadInt32();break;
                    // Field numbers other than 1 are read into extend via the Lua environment
                    // instead of being dropped.
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if(extend == null){
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L,luaenv.translator,this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L,reader,luaenv.translator,extend,this.MsgId,fieldNum);break;
                }
            }
        }
        /// <summary>
        /// A task_id of 0 produces no output, so the encoded message is empty and a reader sees the
        /// default 0.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if(task_id != (int)0) {ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);ProtoWriter.WriteInt32((Int32)task_id, writer);}
        }
    }
}
