/*
 * Static Copy and Merge helpers for the marry and lover-box messages. Copy assigns every field
 * from src to dest, including zeros and a null view_data. Merge assigns only non-default values
 * and a non-null view_data, so it lays a partial update over an existing message. Helpers for
 * messages without copied fields have empty bodies.
 */
namespace game_common.net_msg
{
    public class MsgRequestMarryInfoHelper
    { 
        /// <summary>
        /// Empty: calling Copy or Merge here changes nothing in dest.
        /// </summary>
        public static void Copy(MsgRequestMarryInfo dest, MsgRequestMarryInfo src)
        {
        }
        public static void Merge(MsgRequestMarryInfo dest, MsgRequestMarryInfo src)
        {
        }
    }

    public class MsgResponseMarryInfoHelper
    { 
        /// <summary>
        /// Unconditional copy: dest ends up with src's values even where they are 0.
        /// </summary>
        public static void Copy(MsgResponseMarryInfo dest, MsgResponseMarryInfo src)
        {
            dest.marry_time = src.marry_time;
            // A null src.view_data clears dest.view_data. Otherwise dest's existing
            // PlayerViewDataRecord is reused and filled by PlayerViewDataRecordHelper.Copy, so
            // other holders of that object see the new data.
            if (src.view_data == null)
            dest.view_data = null;
            else
            {
                if (dest.view_data == null)
                dest.view_data = new game_common.net_msg.PlayerViewDataRecord();
                game_common.net_msg.PlayerViewDataRecordHelper.Copy(dest.view_data, src.view_data);
            }

            dest.my_box = src.my_box;
            dest.lover_box = src.lover_box;
        }
        /// <summary>
        /// A default value in src means dest is left alone, so Merge can never reset a field to 0.
        /// </summary>
        public static void Merge(MsgResponseMarryInfo dest, MsgResponseMarryInfo src)
        {
            // Example: dest.marry_time = 100 with src.marry_time = 0 keeps 100, and src.marry_time
            // = 200 sets 200. Copy would have set 0 in the first case.
            if ((uint)src.marry_time != default(uint))
            dest.marry_time = src.marry_time;
            // A null src.view_data keeps dest.view_data as it is. Otherwise the nested record is
            // merged field by field, and one is allocated for dest if needed.
            if (src.view_data != null)
            {
                if (dest.view_data == null)
                dest.view_data = new game_common.net_msg.PlayerViewDataRecord();
                game_common.net_msg.PlayerViewDataRecordHelper.Merge(dest.view_data, src.view_data);
            }

            if ((uint)src.my_box != default(uint))
            dest.my_box = src.my_box;
            if ((uint)src.lover_box != default(uint))
            dest.lover_box = src.lover_box;
        }
    }

    public class MsgRequestLoverBoxHelper
    { 
        public static void Copy(MsgRequestLoverBox dest, MsgRequestLoverBox src)
        {
        }
        public static void Merge(MsgRequestLoverBox dest, MsgRequestLoverBox src)
        {
        }
    }

    public class MsgResponseLoverBoxHelper
    { 
        /// <summary>
        /// Copies all five uint fields, zeros included.
        /// </summary>
        public static void Copy(MsgResponseLoverBox dest, MsgResponseLoverBox src)
        {
            dest.mine_over_tick = src.mine_over_tick;
            dest.lover_over_tick = src.lover_over_tick;
            dest.once_reward = src.once_reward;
            dest.daily_reward = src.daily_reward;
            dest.notice_lover_num = src.notice_lover_num;
        }
        /// <summary>
        /// Takes each field from src only when it is non-zero, so a response that sets just one
        /// value updates that value and keeps the rest.
        /// </summary>
        public static void Merge(MsgResponseLoverBox dest, MsgResponseLoverBox src)
        {
            if ((uint)src.mine_over_tick != default(uint))
            dest.mine_over_tick = src.mine_over_tick;
            if ((uint)src.lover_over_tick != default(uint))
            dest.lover_over_tick = src.lover_over_tick;
            if ((uint)src.once_reward != default(uint))
            dest.once_reward = src.once_reward;
            if ((uint)src.daily_reward != default(uint))
            dest.daily_reward = src.daily_reward;
            if ((uint)src.notice_lover_num != default(uint))
            dest.notice_lover_num = src.notice_lover_num;
        }
    }

    public class MsgRequestLoverRewardHelper
    { 
        public static void Copy(MsgRequestLoverReward dest, MsgRequestLoverReward src)
        {
            dest.type = src.type;
        }
        /// <summary>
        /// A zero type in src leaves dest.type unchanged.
        /// </summary>
        public static void Merge(MsgRequestLoverReward dest, MsgRequestLoverReward src)
        {
            if ((uint)src.type != default(uint))
            dest.type = src.type;
        }
    }

    public class MsgRequestBuyLoverBoxHelper
    { 
        /// <summary>
        /// Field-less message: both helpers do nothing.
        /// </summary>
        public static void Copy(MsgRequestBuyLoverBox dest, MsgRequestBuyLoverBox src)
        {
        }
        public static void Merge(MsgRequestBuyLoverBox dest, MsgRequestBuyLoverBox src)
        {
        }
    }

    public class MsgResponseBuyLoverBoxHelper
    { 
        public static void Copy(MsgResponseBuyLoverBox dest, MsgResponseBuyLoverBox src)
        {
        }
        public static void Merge(MsgResponseBuyLoverBox dest, MsgResponseBuyLoverBox src)
        {
        }
    }

    public class MsgRequestNoticeLoverBoxHelper
    { 
        public static void Copy(MsgRequestNoticeLoverBox dest, MsgRequestNoticeLoverBox src)
        {
        }
        public static void Merge(MsgRequestNoticeLoverBox dest, MsgRequestNoticeLoverBox src)
        {
        }
    }

    public class MsgResponseNoticeLoverBoxHelper
    { 
        public static void Copy(MsgResponseNoticeLoverBox dest, MsgResponseNoticeLoverBox src)
        {
        }
        public static void Merge(MsgResponseNoticeLoverBox dest, MsgResponseNoticeLoverBox src)
        {
        }
    }
}
