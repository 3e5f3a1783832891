/*
 * Copy and Merge helpers for the lantern info and lantern answer request and response messages.
 * Copy sets every listed int field from src; Merge sets one only when src's value is non-zero, so
 * fields left at zero in a partial update keep dest's earlier values. The lantern info request has
 * empty helpers that change nothing.
 */
namespace game_common.net_msg
{
    public class MsgRequestLanternInfoHelper
    {
        public static void Copy(MsgRequestLanternInfo dest, MsgRequestLanternInfo src)
        {

        }
        public static void Merge(MsgRequestLanternInfo dest, MsgRequestLanternInfo src)
        {

        }
    }
    public class MsgResponseLanternInfoHelper
    {
        public static void Copy(MsgResponseLanternInfo dest, MsgResponseLanternInfo src)
        {
            dest.open_type = src.open_type;
            dest.start_times = src.start_times;
            dest.index = src.index;
            dest.question_id = src.question_id;
        }
        /// <summary>
        /// Merge cannot write a zero: with dest.index 4 and src.index 0 the result stays 4, so
        /// resetting a field to 0 needs Copy or a direct assignment.
        /// </summary>
        public static void Merge(MsgResponseLanternInfo dest, MsgResponseLanternInfo src)
        {
            if (src.open_type != default(int))
            {
                dest.open_type = src.open_type;
            }
            if (src.start_times != default(int))
            {
                dest.start_times = src.start_times;
            }
            if (src.index != default(int))
            {
                dest.index = src.index;
            }
            if (src.question_id != default(int))
            {
                dest.question_id = src.question_id;
            }
        }
    }
    public class MsgRequestLanternAnswerHelper
    {
        public static void Copy(MsgRequestLanternAnswer dest, MsgRequestLanternAnswer src)
        {
            dest.index = src.index;
            dest.question_id = src.question_id;
            dest.answer_index = src.answer_index;
        }
        /// <summary>
        /// Merge cannot set answer_index to 0 even when src holds 0; Copy can.
        /// </summary>
        public static void Merge(MsgRequestLanternAnswer dest, MsgRequestLanternAnswer src)
        {
            if (src.index != default(int))
            {
                dest.index = src.index;
            }
            if (src.question_id != default(int))
            {
                dest.question_id = src.question_id;
            }
            if (src.answer_index != default(int))
            {
                dest.answer_index = src.answer_index;
            }
        }
    }
    public class MsgResponseLanternAnswerHelper
    {
        public static void Copy(MsgResponseLanternAnswer dest, MsgResponseLanternAnswer src)
        {
            dest.answer_index = src.answer_index;
            dest.is_right = src.is_right;
            dest.right_num = src.right_num;
        }
        public static void Merge(MsgResponseLanternAnswer dest, MsgResponseLanternAnswer src)
        {
            if (src.answer_index != default(int))
            {
                dest.answer_index = src.answer_index;
            }
            // is_right is an int here, so the test is against 0 rather than false; Merge can
            // change it from 0 to a non-zero value but never back to 0.
            if (src.is_right != default(int))
            {
                dest.is_right = src.is_right;
            }
            if (src.right_num != default(int))
            {
                dest.right_num = src.right_num;
            }
        }
    }
}
