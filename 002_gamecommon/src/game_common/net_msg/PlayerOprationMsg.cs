
/*
 * Registers message types with MsgFactory and defines one request message whose protobuf encoding
 * is written by hand. Register passes each message class to MsgFactory.RegCreator together with a
 * numeric id. MsgRequestPlayerBuyStayingPoint sets that same id as its MsgId when constructed. Its
 * Read and Write methods encode a single integer, and any field they do not recognise goes into a
 * Lua table.
 */
using System;
using System.ComponentModel;

namespace game_common.net_msg
{		
//注册消息
public class PlayerOprationMsg_register {
        /// <summary>
        /// Each type is registered under exactly one id. The id given for
        /// MsgRequestPlayerBuyStayingPoint is the same value its constructor assigns to MsgId, so
        /// change both together.
        /// </summary>
        public static void Register()
        {
            MsgFactory.RegCreator<MsgRequestPlayerBuyStayingPoint>(2416152912);
            MsgFactory.RegCreator<MsgResponsePlayerBuyStayingPoint>(1123878731);
            MsgFactory.RegCreator<MsgRequestPlayerPkOther>(1984090427);
            MsgFactory.RegCreator<MsgResponsePlayerPkOther>(2315923103);
            MsgFactory.RegCreator<MsgRequestConfirmPk>(1783981238);
            MsgFactory.RegCreator<MsgNoticeOtherPlayerPk>(2916769886);
            MsgFactory.RegCreator<MsgNoticeBuyMoney>(3496723217);
            MsgFactory.RegCreator<MsgRequestObserver>(3105265896);
            MsgFactory.RegCreator<MsgServerObserver>(1647474466);
            MsgFactory.RegCreator<MsgNoticePassDay>(2440832354);
            MsgFactory.RegCreator<MsgRequestMoneyExchange>(674136342);
            MsgFactory.RegCreator<MsgResponseMoneyExchange>(3563486898);
            MsgFactory.RegCreator<MsgNoticeOpenServerDays>(3422501109);
            MsgFactory.RegCreator<MsgRequestImproveState>(4029004118);
            MsgFactory.RegCreator<MsgResponseImproveState>(22176013);
            MsgFactory.RegCreator<MsgRequestChangeHeadId>(2243853696);
            MsgFactory.RegCreator<MsgRequestOpenAiAutoBattle>(944291583);
            MsgFactory.RegCreator<MsgRequestStopAiAutoBattle>(1877427771);
            MsgFactory.RegCreator<MsgRequestSelectAttactTargetUid>(101234764);
            MsgFactory.RegCreator<MsgRequestChangeFightMode>(3624553297);
            MsgFactory.RegCreator<MsgResponseChangeFightMode>(1063461241);
        }
}
//玩家购买过量体力点 .pk@MsgRequestPlayerBuyStayingPoint
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestPlayerBuyStayingPoint")]
public class MsgRequestPlayerBuyStayingPoint : ProtoBuf.Net.Msg
{
        public MsgRequestPlayerBuyStayingPoint ()
        {
            MsgId = 2416152912;
        }
        
        /// <summary>
        /// Stays null unless Read meets a field number other than 1. In that case it holds those
        /// fields as a Lua table so their data is kept.
        /// </summary>
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type = default(int);
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            extend = null;
            int num;
            // ReadFieldHeader returns 0 at the end of the message, which ends the loop. Every
            // positive result is a field number, dispatched by the switch.
            while((num = reader.ReadFieldHeader()) > 0)
            {

                switch(num)
                {

                    case 1:
                    {
                        this.type = reader.ReadInt32();
                        break;
                    }

                    default:
                    {
                        // The Lua table is created lazily on the first unknown field, so a message
                        // containing only field 1 leaves extend null.
                        var e = LuaManager.Instance.LuaEnv;
                        if(extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(e.L,e.translator,this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(e.L,reader,e.translator,extend,this.MsgId,num);
                        break;
                    }
                }
            }
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Zero is the default and is not written at all, so a reader keeps type at 0. For
            // example, type = 5 emits a field-1 varint header followed by the varint 5.
            if(type != default(int))
            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(type,writer);
            }


        }
}
}
