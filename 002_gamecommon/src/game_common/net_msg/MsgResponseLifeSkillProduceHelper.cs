/*
 * Copies the result of a MsgResponseLifeSkillProduce. Merge copies it only when it is nonzero, so
 * a source result of 0 leaves the destination unchanged.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  MsgResponseLifeSkillProduceHelper
    {
        public static void Copy(MsgResponseLifeSkillProduce dest, MsgResponseLifeSkillProduce src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgResponseLifeSkillProduce dest, MsgResponseLifeSkillProduce src)
        {
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }
} // namespace game_common.net_msg
