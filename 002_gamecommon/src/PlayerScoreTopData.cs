/*
 * Rebuilds the camp score top list from a server response, putting blue-camp entries on the left
 * and red-camp entries on the right, and stores the player's own score and rank.
 */
using System.Collections.Generic;
using game_common.net_msg;

public class PlayerScoreTopData
{
    public List<SyncPlayerHuntWarInfo> listLeft = new List<SyncPlayerHuntWarInfo>();
    public List<SyncPlayerHuntWarInfo> listRight = new List<SyncPlayerHuntWarInfo>();
    public int selfScore;
    public int selfRank;

    public void Update(MsgResponseGetHuntWarCampPlayerScoreTopList list)
    {
        selfScore = 0;
        selfRank = 0;

        listLeft.Clear();
        listRight.Clear();

        var _list = list.list;
        for (int i = 0, max = _list.Count; i < max; i++)
        {
            var item = _list[i];
            // Entries of any other camp go to neither list.
            if (item.camp == HunteUtil.Blue_Camp)
            {
                listLeft.Add(item);
            }
            else if (item.camp == HunteUtil.Red_Camp)
            {
                listRight.Add(item);
            }
        }

        selfScore = list.my_score;
        selfRank = list.my_score_rank;
    }
}
