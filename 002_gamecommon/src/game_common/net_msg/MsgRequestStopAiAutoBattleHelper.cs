/*
 * Copy and Merge take two messages, but their bodies are empty, so both leave dest unchanged.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestStopAiAutoBattleHelper
    {
        public static void Copy(MsgRequestStopAiAutoBattle dest, MsgRequestStopAiAutoBattle src)
        {
        }

        public static void Merge(MsgRequestStopAiAutoBattle dest, MsgRequestStopAiAutoBattle src)
        {
        }
    };
};
