/*
 * Both helpers for MsgRequestLeavePvPFightMap have empty bodies; calling Copy or Merge changes
 * nothing in dest.
 */
namespace game_common.net_msg
{
    public class MsgRequestLeavePvPFightMapHelper
    {
        public static void Copy(MsgRequestLeavePvPFightMap dest, MsgRequestLeavePvPFightMap src)
        {
        }

        public static void Merge(MsgRequestLeavePvPFightMap dest, MsgRequestLeavePvPFightMap src)
        {
        }
    }
}
