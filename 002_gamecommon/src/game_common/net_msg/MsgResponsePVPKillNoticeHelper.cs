/*
 * Copy transfers all seven kill-notice fields, two names, two model ids, monsterid, type and num,
 * from src to dest. Merge overwrites each field on its own, and only when src holds a non-default
 * value: a non-empty string for the names, non-zero for the rest.
 */
namespace game_common.net_msg
{
    public class MsgResponsePVPKillNoticeHelper
    {
        public static void Copy(MsgResponsePVPKillNotice dest, MsgResponsePVPKillNotice src)
        {
            dest.name1 = src.name1;
            dest.modelid1 = src.modelid1;
            dest.name2 = src.name2;
            dest.modelid2 = src.modelid2;
            dest.monsterid = src.monsterid;
            dest.type = src.type;
            dest.num = src.num;
        }

        /// <summary>
        /// Example: a src with only num set to 2 changes dest.num and leaves the other six fields
        /// as they were.
        /// </summary>
        public static void Merge(MsgResponsePVPKillNotice dest, MsgResponsePVPKillNotice src)
        {
            if (src.name1 != "")
            {
                dest.name1 = src.name1;
            }
            if (src.modelid1 != 0)
            {
                dest.modelid1 = src.modelid1;
            }
            if (src.name2 != "")
            {
                dest.name2 = src.name2;
            }
            if (src.modelid2 != 0)
            {
                dest.modelid2 = src.modelid2;
            }
            if (src.monsterid != 0)
            {
                dest.monsterid = src.monsterid;
            }
            if (src.type != 0)
            {
                dest.type = src.type;
            }
            if (src.num != 0)
            {
                dest.num = src.num;
            }
        }
    }
}
