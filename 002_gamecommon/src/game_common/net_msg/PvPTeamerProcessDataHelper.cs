/*
 * Copy sets playerid and process from src; Merge sets each only when it differs from
 * UInt32.MinValue, that is 0, so a zero process in src keeps dest's value.
 */
using System;

namespace game_common.net_msg
{
    public class PvPTeamerProcessDataHelper
    {
        public static void Copy(PvPTeamerProcessData dest, PvPTeamerProcessData src)
        {
            dest.playerid = src.playerid;
            dest.process = src.process;
        }

        public static void Merge(PvPTeamerProcessData dest, PvPTeamerProcessData src)
        {
            if (src.playerid != global::System.UInt32.MinValue)
            {
                dest.playerid = src.playerid;
            }
            if (src.process != global::System.UInt32.MinValue)
            {
                dest.process = src.process;
            }
        }
    }
}
