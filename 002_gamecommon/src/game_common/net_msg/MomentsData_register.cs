/*
 * Pairs eighteen message types of this namespace with numeric ids through MsgFactory.RegCreator.
 * For each of the seven types whose classes appear here, the id equals the MsgId its constructor
 * sets, so changing one side without the other breaks the pairing.
 */
namespace game_common.net_msg {
    using ProtoBuf;
    using ProtoBuf.Net;
    
    
    public class MomentsData_register {
        
        public static void Register() {
            MsgFactory.RegCreator<MomentsPlayerData>(((uint)(292809980u)));
            MsgFactory.RegCreator<LikeData>(((uint)(4111949581u)));
            MsgFactory.RegCreator<CommentData>(((uint)(1089731468u)));
            MsgFactory.RegCreator<PicData>(((uint)(4221557188u)));
            MsgFactory.RegCreator<CityMomentInfo>(((uint)(2450862870u)));
            MsgFactory.RegCreator<MomentPlayerIcon>(((uint)(30142130u)));
            // MomentsPerData embeds PicData, LikeData, CommentData and CityMomentInfo, all
            // registered in this method as well. ChatVoice, which it also embeds, is not
            // registered here.
            MsgFactory.RegCreator<MomentsPerData>(((uint)(1449013998u)));
            MsgFactory.RegCreator<PlayerMomentUidData>(((uint)(3210395452u)));
            MsgFactory.RegCreator<PlayerMomentGiftReceiveData>(((uint)(3077923539u)));
            MsgFactory.RegCreator<PlayerMomentsData>(((uint)(458523999u)));
            MsgFactory.RegCreator<PlayerMomentsGiftReceiveList>(((uint)(1367782908u)));
            MsgFactory.RegCreator<PlayerMomentsSimpleData>(((uint)(3214328233u)));
            MsgFactory.RegCreator<PlayerMomentsDataNoticeData>(((uint)(4115147785u)));
            MsgFactory.RegCreator<PlayerMomentsDataNoticeList>(((uint)(477308786u)));
            MsgFactory.RegCreator<PlayerMomentsAttentionDataList>(((uint)(2189114325u)));
            MsgFactory.RegCreator<PlayerMomentFansList>(((uint)(3886642396u)));
            MsgFactory.RegCreator<WorldMomentsList>(((uint)(1643789707u)));
            MsgFactory.RegCreator<CityMomentsList>(((uint)(2108499768u)));
        }
    }
}
