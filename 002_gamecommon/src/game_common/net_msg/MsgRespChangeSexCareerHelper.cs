/*
 * Transfers result between two MsgRespChangeSexCareer messages. Copy always assigns it, while
 * Merge ignores a source result of 0.
 */
#pragma warning disable CS1591, CS0612, CS3021

namespace game_common.net_msg
{
    public class MsgRespChangeSexCareerHelper
    {
        public static void Copy(MsgRespChangeSexCareer dest, MsgRespChangeSexCareer src)
        {
			dest.result = src.result;
        }

        public static void Merge(MsgRespChangeSexCareer dest, MsgRespChangeSexCareer src)
        {
            if (src.result != default(uint))
                dest.result = src.result;
        }
    }
}
