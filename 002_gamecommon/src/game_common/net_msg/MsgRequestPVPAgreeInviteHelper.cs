/*
 * Copy always sets dest.agreeid from src; Merge sets it only when src.agreeid is non-zero, so a
 * zero in src never clears dest.
 */
namespace game_common.net_msg
{
    public class MsgRequestPVPAgreeInviteHelper
    {
        public static void Copy(MsgRequestPVPAgreeInvite dest, MsgRequestPVPAgreeInvite src)
        {
            dest.agreeid = src.agreeid;
        }

        public static void Merge(MsgRequestPVPAgreeInvite dest, MsgRequestPVPAgreeInvite src)
        {
            if (src.agreeid != 0)
            {
                dest.agreeid = src.agreeid;
            }
        }
    }
}
