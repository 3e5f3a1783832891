/*
 * Copy and Merge do nothing, so dest is left as it was.
 */
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
    public partial class MsgRecommendPlayerListRequestHelper
    {
        public static void Copy(MsgRecommendPlayerListRequest dest, MsgRecommendPlayerListRequest src)
        {
        }

        public static void Merge(MsgRecommendPlayerListRequest dest, MsgRecommendPlayerListRequest src)
        {
        }
    }
}
