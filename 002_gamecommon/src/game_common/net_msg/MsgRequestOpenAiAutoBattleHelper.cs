/*
 * Copy and Merge accept a destination and a source message but have empty bodies, so neither
 * changes dest.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestOpenAiAutoBattleHelper
    {
        public static void Copy(MsgRequestOpenAiAutoBattle dest, MsgRequestOpenAiAutoBattle src)
        {
        }

        public static void Merge(MsgRequestOpenAiAutoBattle dest, MsgRequestOpenAiAutoBattle src)
        {
        }
    };
};
