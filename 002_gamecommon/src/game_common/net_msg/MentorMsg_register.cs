/*
 * Registers the mentor message types by passing each type with a numeric id to
 * MsgFactory.RegCreator. For every type whose class appears here, the id equals the MsgId that
 * type's constructor assigns, so an id changed in one place must be changed in the other.
 */
using XLua;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    public class MentorMsg_register
    {
        /// <summary>
        /// Holds no state and takes no arguments, and passes 25 type and id pairs in a fixed order.
        /// Each request type sits directly before its response type, except the two Sync record
        /// types at the top and the single notice type at the end.
        /// </summary>
        public static void Register()
        {
            MsgFactory.RegCreator<SyncMentorMasterData>( 2161283509 );
            MsgFactory.RegCreator<SyncMentorDiscipleData>( 4012551950 );
            MsgFactory.RegCreator<MsgRequestMentorData>( 1391020228 );
            MsgFactory.RegCreator<MsgResponseMentorData>( 3572559270 );
            MsgFactory.RegCreator<MsgRequestPostCard>( 2155052907 );
            MsgFactory.RegCreator<MsgResponsePostCard>( 1292314010 );
            MsgFactory.RegCreator<MsgRequestUpdateMentorBillBoard>( 3404142630 );
            MsgFactory.RegCreator<MsgReqsponseUpdateMentorBillBoard>( 2527014123 );
            MsgFactory.RegCreator<MsgRequestGetMentorCardInfoList>( 4247929983 );
            MsgFactory.RegCreator<MsgResponseGetMentorCardInfoList>( 801952356 );
            MsgFactory.RegCreator<MsgRequestGetMentorForumCardDataList>( 3296710376 );
            MsgFactory.RegCreator<MsgResponseGetMentorForumCardDataList>( 1194340164 );
            MsgFactory.RegCreator<MsgRequestApplyForumCard>( 3967013815 );
            MsgFactory.RegCreator<MsgResponseApplyForumCard>( 1026882745 );
            MsgFactory.RegCreator<MsgRequestSendPlayerMentorCard>( 2911106426 );
            MsgFactory.RegCreator<MsgResponseSendPlayerMentorCard>( 1586500444 );
            MsgFactory.RegCreator<MsgRequestDeletePlayerMentorCard>( 244050093 );
            MsgFactory.RegCreator<MsgResponseDeletePlayerMentorCard>( 2218581975 );
            MsgFactory.RegCreator<MsgRequestLookupOtherMentorInfo>( 881403906 );
            MsgFactory.RegCreator<MsgResponseLookupOtherMentorInfo>( 3866607129 );
            MsgFactory.RegCreator<MsgRequestMentorUploadPic>( 3541449062 );
            MsgFactory.RegCreator<MsgResponseMentorUploadPic>( 880759630 );
            MsgFactory.RegCreator<MsgRequestMentorTeachTaskRecord>( 4178935939 );
            MsgFactory.RegCreator<MsgResponseMentorTeachTaskRecord>( 736827032 );
            MsgFactory.RegCreator<MsgNoticeHasNewMentorCard>( 2402704721 );
        }

    }

}
