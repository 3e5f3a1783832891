namespace game_common.net_msg
{
    public class MsgResponsePVPReBornHelper
    {
        public static void Copy(MsgResponsePVPReBorn dest, MsgResponsePVPReBorn src)
        {
            // Copy always overwrites delaytime, zero included.
            dest.delaytime = src.delaytime;
        }

        public static void Merge(MsgResponsePVPReBorn dest, MsgResponsePVPReBorn src)
        {
            // A delaytime of 0 counts as unset, so merging it never clears a pending delay in
            // dest.
            if (src.delaytime != 0)
            {
                dest.delaytime = src.delaytime;
            }
        }
    }
}
