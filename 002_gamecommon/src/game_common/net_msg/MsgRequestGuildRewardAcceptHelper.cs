/*
 * Supplies Copy and Merge for MsgRequestGuildRewardAccept. Both bodies are empty, so dest is left
 * unchanged.
 */
namespace game_common.net_msg
{
    public class MsgRequestGuildRewardAcceptHelper
  {
        public static void Copy(MsgRequestGuildRewardAccept dest, MsgRequestGuildRewardAccept src)
    {
    }

    public static void Merge(MsgRequestGuildRewardAccept dest, MsgRequestGuildRewardAccept src)
    {
    }
  }
}
