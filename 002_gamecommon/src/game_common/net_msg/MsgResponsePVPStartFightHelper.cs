namespace game_common.net_msg
{
    public class MsgResponsePVPStartFightHelper
    {
        public static void Copy(MsgResponsePVPStartFight dest, MsgResponsePVPStartFight src)
        {
            // Copy always overwrites starttime, including with 0.
            dest.starttime = src.starttime;
        }

        public static void Merge(MsgResponsePVPStartFight dest, MsgResponsePVPStartFight src)
        {
            // A starttime of 0 is treated as unset, so dest keeps its earlier time.
            if (src.starttime != 0)
            {
                dest.starttime = src.starttime;
            }
        }
    }
}
