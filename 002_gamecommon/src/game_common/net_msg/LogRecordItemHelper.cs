/*
 * Copies or merges the two fields of LogRecordItem. Copy overwrites both. Merge only takes a
 * source field when it is non-zero (msgid) or non-null (msgstream).
 */
namespace game_common.net_msg
{
    public class LogRecordItemHelper
    {
        public static void Copy(LogRecordItem dest, LogRecordItem src)
        {
            dest.msgid = src.msgid;
            dest.msgstream = src.msgstream;
        }

        /// <summary>
        /// A zero msgid or a null msgstream in src leaves dest's existing value in place.
        /// </summary>
        public static void Merge(LogRecordItem dest, LogRecordItem src)
        {
            if (src.msgid != 0)
            {
                dest.msgid = src.msgid;
            }
            if (src.msgstream != null)
            {
                dest.msgstream = src.msgstream;
            }
        }
    }
}
