/*
 * Copies or merges one player's PvP score line: playerid, name, model, level, career, score,
 * allscore, performancescore, monster and player kills, death count and team. Copy assigns all
 * twelve fields from src. Merge assigns a field only when src's value is non-default, non-zero or
 * a string other than the empty string, deciding each field on its own. The end-info and
 * fight-info helpers use Copy to build their playerlist entries.
 */
using System;

namespace game_common.net_msg
{
    public class PvPTeamerScoreDataHelper
    {
        public static void Copy(PvPTeamerScoreData dest, PvPTeamerScoreData src)
        {
            dest.playerid = src.playerid;
            dest.name = src.name;
            dest.modelid = src.modelid;
            dest.level = src.level;
            dest.career = src.career;
            dest.score = src.score;
            dest.allscore = src.allscore;
            dest.performancescore = src.performancescore;
            dest.killmon = src.killmon;
            dest.killpeople = src.killpeople;
            dest.deadcount = src.deadcount;
            dest.team = src.team;
        }

        /// <summary>
        /// Example: src with killpeople 4 and deadcount 0 sets dest.killpeople to 4 and leaves
        /// dest.deadcount unchanged, so Merge cannot reset a counter to zero.
        /// </summary>
        public static void Merge(PvPTeamerScoreData dest, PvPTeamerScoreData src)
        {
            if (src.playerid != global::System.UInt32.MinValue)
            {
                dest.playerid = src.playerid;
            }
            if (src.name != "")
            {
                dest.name = src.name;
            }
            if (src.modelid != 0)
            {
                dest.modelid = src.modelid;
            }
            if (src.level != 0)
            {
                dest.level = src.level;
            }
            if (src.career != 0)
            {
                dest.career = src.career;
            }
            if (src.score != 0)
            {
                dest.score = src.score;
            }
            if (src.allscore != 0)
            {
                dest.allscore = src.allscore;
            }
            if (src.performancescore != 0)
            {
                dest.performancescore = src.performancescore;
            }
            if (src.killmon != 0)
            {
                dest.killmon = src.killmon;
            }
            if (src.killpeople != 0)
            {
                dest.killpeople = src.killpeople;
            }
            if (src.deadcount != 0)
            {
                dest.deadcount = src.deadcount;
            }
            if (src.team != 0)
            {
                dest.team = src.team;
            }
        }
    }
}
