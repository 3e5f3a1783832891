/*
 * Provides static Copy and Merge helpers for the ChuanGong, mentor-graduation, score and
 * teach-reward message types, with one helper class per type. Copy assigns each listed field from
 * src to dest unconditionally. Merge assigns a field only when the src value is non-zero, so zero
 * acts as "not set", the same rule the mentor messages' Write methods use when they omit zero
 * fields. Neither method creates objects or returns a value; both change dest in place.
 */
using ProtoBuf;
using XLua;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    public class MsgRequestChuanGongHelper
    {
        /// <summary>
        /// Overwrites both ids even when src holds zero, so Copy can reset dest, which Merge cannot
        /// do.
        /// </summary>
        public static void Copy( MsgRequestChuanGong dest , MsgRequestChuanGong src )
        {
            dest.sponsor_id = src.sponsor_id;
            dest.acceptor_id = src.acceptor_id;
        }

        /// <summary>
        /// For example, dest ids (7, 9) merged with src (0, 4) give (7, 4), because the zero
        /// sponsor_id in src leaves the value in dest alone.
        /// </summary>
        public static void Merge( MsgRequestChuanGong dest , MsgRequestChuanGong src )
        {
            if (src.sponsor_id != 0)
            {
                dest.sponsor_id = src.sponsor_id;
            }
            if (src.acceptor_id != 0)
            {
                dest.acceptor_id = src.acceptor_id;
            }
        }
    }

    /// <summary>
    /// Single-field helper: Copy always assigns sponsor_id, while Merge does so only when
    /// src.sponsor_id is non-zero.
    /// </summary>
    public class MsgNoticeOtherConfirmChuanGongHelper
    {
        public static void Copy( MsgNoticeOtherConfirmChuanGong dest , MsgNoticeOtherConfirmChuanGong src )
        {
            dest.sponsor_id = src.sponsor_id;
        }

        public static void Merge( MsgNoticeOtherConfirmChuanGong dest , MsgNoticeOtherConfirmChuanGong src )
        {
            if (src.sponsor_id != 0)
            {
                dest.sponsor_id = src.sponsor_id;
            }
        }
    }

    public class MsgRequestOtherConfirmChuanGongHelper
    {
        public static void Copy( MsgRequestOtherConfirmChuanGong dest , MsgRequestOtherConfirmChuanGong src )
        {
            dest.sponsor_id = src.sponsor_id;
            dest.type = src.type;
        }

        /// <summary>
        /// Each field is checked on its own, so a src with type set and sponsor_id zero updates
        /// only type.
        /// </summary>
        public static void Merge( MsgRequestOtherConfirmChuanGong dest , MsgRequestOtherConfirmChuanGong src )
        {
            if (src.sponsor_id != 0)
            {
                dest.sponsor_id = src.sponsor_id;
            }
            if (src.type != 0)
            {
                dest.type = src.type;
            }
        }
    }

    /// <summary>
    /// Covers result plus both ids, and in Merge a non-zero value in src wins for each of them
    /// separately.
    /// </summary>
    public class MsgResponseChuanGongHelper
    {
        public static void Copy( MsgResponseChuanGong dest , MsgResponseChuanGong src )
        {
            dest.result = src.result;
            dest.sponsor_id = src.sponsor_id;
            dest.acceptor_id = src.acceptor_id;
        }

        /// <summary>
        /// A zero result in src never overwrites dest.result, so merging cannot bring a non-zero
        /// result back to 0; Copy does that.
        /// </summary>
        public static void Merge( MsgResponseChuanGong dest , MsgResponseChuanGong src )
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
            if (src.sponsor_id != 0)
            {
                dest.sponsor_id = src.sponsor_id;
            }
            if (src.acceptor_id != 0)
            {
                dest.acceptor_id = src.acceptor_id;
            }
        }
    }

    /// <summary>
    /// Copy and Merge differ only when src.master_player_id is 0: Copy writes the 0, and Merge
    /// keeps the id already in dest.
    /// </summary>
    public class MsgRequestMentorGraduateHelper
    {
        public static void Copy( MsgRequestMentorGraduate dest , MsgRequestMentorGraduate src )
        {
            dest.master_player_id = src.master_player_id;
        }

        public static void Merge( MsgRequestMentorGraduate dest , MsgRequestMentorGraduate src )
        {
            if (src.master_player_id != 0)
            {
                dest.master_player_id = src.master_player_id;
            }
        }
    }

    public class MsgResponseMentorGraduateHelper
    {
        public static void Copy( MsgResponseMentorGraduate dest , MsgResponseMentorGraduate src )
        {
            dest.result = src.result;
        }

        /// <summary>
        /// Since only a non-zero result is taken, merging a src whose result is 0 leaves dest
        /// entirely unchanged.
        /// </summary>
        public static void Merge( MsgResponseMentorGraduate dest , MsgResponseMentorGraduate src )
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
        }
    }

    public class MsgNoticeMasterMentorGraduateHelper
    {
        public static void Copy( MsgNoticeMasterMentorGraduate dest , MsgNoticeMasterMentorGraduate src )
        {
            dest.disciple_player_id = src.disciple_player_id;
        }

        /// <summary>
        /// A zero disciple_player_id in src is skipped, so a Merge with a default src changes
        /// nothing.
        /// </summary>
        public static void Merge( MsgNoticeMasterMentorGraduate dest , MsgNoticeMasterMentorGraduate src )
        {
            if (src.disciple_player_id != 0)
            {
                dest.disciple_player_id = src.disciple_player_id;
            }
        }
    }

    public class MsgRequestMasterConfirmMentorGraduateHelper
    {
        public static void Copy( MsgRequestMasterConfirmMentorGraduate dest , MsgRequestMasterConfirmMentorGraduate src )
        {
            dest.disciple_player_id = src.disciple_player_id;
            dest.type = src.type;
        }

        /// <summary>
        /// For example, dest (disciple_player_id 12, type 1) merged with src (0, 2) becomes (12,
        /// 2).
        /// </summary>
        public static void Merge( MsgRequestMasterConfirmMentorGraduate dest , MsgRequestMasterConfirmMentorGraduate src )
        {
            if (src.disciple_player_id != 0)
            {
                dest.disciple_player_id = src.disciple_player_id;
            }
            if (src.type != 0)
            {
                dest.type = src.type;
            }
        }
    }

    public class MsgRequestMentorGiveScoreHelper
    {
        /// <summary>
        /// Copies all three fields, including zero values, so dest matches src in these fields
        /// afterwards.
        /// </summary>
        public static void Copy( MsgRequestMentorGiveScore dest , MsgRequestMentorGiveScore src )
        {
            dest.master_player_id = src.master_player_id;
            dest.score_type = src.score_type;
            dest.star_num = src.star_num;
        }

        /// <summary>
        /// star_num goes through the same non-zero test, so a src with star_num 0 cannot clear the
        /// stars already in dest.
        /// </summary>
        public static void Merge( MsgRequestMentorGiveScore dest , MsgRequestMentorGiveScore src )
        {
            if (src.master_player_id != 0)
            {
                dest.master_player_id = src.master_player_id;
            }
            if (src.score_type != 0)
            {
                dest.score_type = src.score_type;
            }
            if (src.star_num != 0)
            {
                dest.star_num = src.star_num;
            }
        }
    }

    /// <summary>
    /// Both helpers act on result alone and leave every other member of dest untouched.
    /// </summary>
    public class MsgResponseMentorGiveScoreHelper
    {
        public static void Copy( MsgResponseMentorGiveScore dest , MsgResponseMentorGiveScore src )
        {
            dest.result = src.result;
        }

        public static void Merge( MsgResponseMentorGiveScore dest , MsgResponseMentorGiveScore src )
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
        }
    }

    public class MsgNoticeMentorGiveScoreHelper
    {
        public static void Copy( MsgNoticeMentorGiveScore dest , MsgNoticeMentorGiveScore src )
        {
            dest.result = src.result;
        }

        public static void Merge( MsgNoticeMentorGiveScore dest , MsgNoticeMentorGiveScore src )
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
        }
    }

    public class MsgRequestRecieveMentorTeachRewardHelper
    {
        /// <summary>
        /// Copies id and disciple_player_id together, without checking either for zero.
        /// </summary>
        public static void Copy( MsgRequestRecieveMentorTeachReward dest , MsgRequestRecieveMentorTeachReward src )
        {
            dest.id = src.id;
            dest.disciple_player_id = src.disciple_player_id;
        }

        public static void Merge( MsgRequestRecieveMentorTeachReward dest , MsgRequestRecieveMentorTeachReward src )
        {
            if (src.id != 0)
            {
                dest.id = src.id;
            }
            if (src.disciple_player_id != 0)
            {
                dest.disciple_player_id = src.disciple_player_id;
            }
        }
    }

    public class MsgResponseRecieveMentorTeachRewardHelper
    {
        public static void Copy( MsgResponseRecieveMentorTeachReward dest , MsgResponseRecieveMentorTeachReward src )
        {
            dest.result = src.result;
            dest.id = src.id;
            dest.disciple_player_id = src.disciple_player_id;
        }

        /// <summary>
        /// Applies result, id and disciple_player_id independently, so a src carrying only a result
        /// updates dest.result and keeps the id and player id already in dest.
        /// </summary>
        public static void Merge( MsgResponseRecieveMentorTeachReward dest , MsgResponseRecieveMentorTeachReward src )
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }
            if (src.id != 0)
            {
                dest.id = src.id;
            }
            if (src.disciple_player_id != 0)
            {
                dest.disciple_player_id = src.disciple_player_id;
            }
        }
    }

}
