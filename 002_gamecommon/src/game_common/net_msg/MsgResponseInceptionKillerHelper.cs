/*
 * Copy sets ktype and killer on dest from src unconditionally. Merge copies each only when src's
 * value is nonzero, so a zero in src leaves dest's value unchanged.
 */
namespace game_common.net_msg
{
    public class MsgResponseInceptionKillerHelper
    {

        public static void Copy(MsgResponseInceptionKiller dest , MsgResponseInceptionKiller src)
        {
            dest.ktype = src.ktype;

            dest.killer = src.killer;


        }

        public static void Merge(MsgResponseInceptionKiller dest , MsgResponseInceptionKiller src)
        {


            if (src.ktype != (uint)0)
            {
                dest.ktype = src.ktype;
            }



            if (src.killer != 0)
            {
                dest.killer = src.killer;
            }



        }

    }
}
