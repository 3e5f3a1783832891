/*
 * Binds each moments message type, requests and responses alike, to a numeric id through
 * MsgFactory.RegCreator. For every request type whose code appears alongside, the id given here is
 * the same value its constructor assigns to MsgId. Changing an id in one place without the other
 * leaves the type registered under a number it never sends. Register is static and keeps no state
 * of its own.
 */
using ProtoBuf;
using ProtoBuf.Net;


namespace game_common.net_msg
{
    public class MomentsMsg_register
    {
        /// <summary>
        /// Each call names the type as the generic argument and the id as a uint.
        /// MomentRequestUpdateOp is listed here as a message of its own, even though several
        /// requests also carry it as a nested field.
        /// </summary>
        public static void Register()
        {
            MsgFactory.RegCreator<MsgRequestMomentsUpdateNum>(1632976836u);
            MsgFactory.RegCreator<MsgRequestMomentsUpdateList>(1920377982u);
            MsgFactory.RegCreator<MsgRequestPlayerMoments>(2553105801u);
            MsgFactory.RegCreator<MsgRequestLikeMoments>(616319038u);
            MsgFactory.RegCreator<MsgRequestCancelLikeMoments>(1694282071u);
            MsgFactory.RegCreator<MsgRequestSendMoments>(2243157356u);
            MsgFactory.RegCreator<MsgRequestDeleteMoments>(1257896245u);
            MsgFactory.RegCreator<MsgRequestCommentsMoments>(3703170148u);
            MsgFactory.RegCreator<MsgRequestCancelCommentsMoments>(2787580455u);
            MsgFactory.RegCreator<MsgRequestGetSomeMoments>(422812076u);
            MsgFactory.RegCreator<MomentRequestUpdateOp>(3277712387u);
            MsgFactory.RegCreator<MsgRequestMomentsInPlayer>(3503009819u);
            MsgFactory.RegCreator<MsgRequestMomentsInFriends>(2518417048u);
            MsgFactory.RegCreator<MsgRequestMomentsInAttentions>(1423882705u);
            MsgFactory.RegCreator<MsgRequestMomentsInWorlds>(3157484110u);
            MsgFactory.RegCreator<MsgRequestMomentsInCity>(1642098859u);
            MsgFactory.RegCreator<MsgRequestMomentsDoAttention>(735227546u);

            // From here the list continues with more requests and then the MsgResponse types,
            // which are registered the same way.
            MsgFactory.RegCreator<MsgRequestMomentsPlayerReceiveGift>(2602841808u);
            MsgFactory.RegCreator<MsgRequestMomentModifyLocation>(4109351465u);
            MsgFactory.RegCreator<MsgRequestMomentModifyDescription>(350970072u);
            MsgFactory.RegCreator<MsgRequestMomentAttentionList>(1589235110u);
            MsgFactory.RegCreator<MsgRequestMomentFansList>(766301561u);
            MsgFactory.RegCreator<MsgRequestSetMomentPlayerIcon>(3946949184u);
            MsgFactory.RegCreator<MsgResponsePlayerMomentLists>(1445225857u);
            MsgFactory.RegCreator<MsgResponsePlayerMomentDatas>(2434463294u);
            MsgFactory.RegCreator<MsgResponsePlayerMomentExamine>(3819816260u);
            MsgFactory.RegCreator<MsgResponseMomentsByType>(2217369923u);
            MsgFactory.RegCreator<MsgResponseMomentsUpdateOneMoment>(2703024325u);
            MsgFactory.RegCreator<MsgResponseMomentsAttentions>(1958036883u);
            MsgFactory.RegCreator<MsgResponseMomentsFans>(2037301870u);
            MsgFactory.RegCreator<MsgResponseNoticeMomentsUpdate>(1149165776u);
            MsgFactory.RegCreator<MsgResponseMomentsReceive>(1754745827u);
            MsgFactory.RegCreator<MsgResponseMomentsNoticeUpdateList>(3633238063u);
            MsgFactory.RegCreator<MsgResponseNoticeFriendMomentsUpdate>(1774432604u);
            MsgFactory.RegCreator<MsgResponseDeleteMoment>(3628194922u);
        }
    }
}
