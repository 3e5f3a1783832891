/*
 * Copy always overwrites dest.id with src.id, while Merge copies it only when src.id is nonzero,
 * so a zero id never replaces dest's value.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgDesertMoveNextHelper
    {
        public static void Copy(MsgDesertMoveNext dest, MsgDesertMoveNext src)
        {


            dest.id = src.id;

        }

        public static void Merge(MsgDesertMoveNext dest, MsgDesertMoveNext src)
        {


            if (src.id != 0)
            {

                dest.id = src.id;

            }



        }
    }
}
