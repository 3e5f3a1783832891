/*
 * Shared leaderboard constants: a menu position, a text count limit, an icon name and a resource
 * path.
 */
using UnityEngine;
public class RankUtil
{
    public static Vector3 menuPos = new Vector3(214, 238, 0);

    public const int MAX_RANK_TEXT_NUM = 4;
    public const string TopIconName = "top";
    public const string RankResPath = "ui/rank";
}
