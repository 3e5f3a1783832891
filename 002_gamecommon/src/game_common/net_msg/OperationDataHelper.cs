
/*
 * Copies or merges the eight fields of an OperationData. Copy assigns every field unconditionally,
 * so it can reset dest to zero or empty values; Merge moves only the fields that src sets.
 */
namespace game_common.net_msg
{
    public class OperationDataHelper
    {
        /// <summary>
        /// Both arguments must be non-null, since each is dereferenced on the first line.
        /// </summary>
        public static void Copy(OperationData dest, OperationData src)
        {
            dest.forbiddenchat = src.forbiddenchat;
            dest.forbiddenlogin = src.forbiddenlogin;
            dest.instructor_type = src.instructor_type;
            dest.instructor_start_time = src.instructor_start_time;
            dest.instructor_end_time = src.instructor_end_time;
            dest.gm_license = src.gm_license;
            dest.forbidden_chat_time = src.forbidden_chat_time;
            dest.forbidden_chat_reason = src.forbidden_chat_reason;

}
        /// <summary>
        /// A numeric field counts as set when it is non-zero, and the reason string when it is
        /// non-empty. For example, dest.forbiddenlogin 1 merged with src.forbiddenlogin 0 stays 1,
        /// so resetting a value to zero needs Copy.
        /// </summary>
        public static void Merge(OperationData dest, OperationData src)
        {
            if (src.forbiddenchat != 0)
            {
                dest.forbiddenchat = src.forbiddenchat;
            }
            if (src.forbiddenlogin != 0)
            {
                dest.forbiddenlogin = src.forbiddenlogin;
            }
            if (src.instructor_type != 0)
            {
                dest.instructor_type = src.instructor_type;
            }
            if (src.instructor_start_time != 0)
            {
                dest.instructor_start_time = src.instructor_start_time;
            }
            if (src.instructor_end_time != 0)
            {
                dest.instructor_end_time = src.instructor_end_time;
            }
            if (src.gm_license != 0)
            {
                dest.gm_license = src.gm_license;
            }
            if (src.forbidden_chat_time != 0)
            {
                dest.forbidden_chat_time = src.forbidden_chat_time;
            }
            if (src.forbidden_chat_reason != "")
            {
                dest.forbidden_chat_reason = src.forbidden_chat_reason;
            }
        }
    }
}
