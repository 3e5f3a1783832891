/*
 * Keeps the latest world-boss state received from the server: wave data, remaining monster count
 * and score ranking. Each of these is replaced whole when its message arrives.
 */
using System.Collections.Generic;
using game_common.net_msg;
using BRIBETEC.Linq;

public class CommonActivityType20Helper
{
    public int ActivityId { get; private set; }
    public int WorldLevel { get; private set; }
    public int WaveNum { get; private set; }
    public int ActivityRoomCreateTime { get; private set; }
    public int NextRefreshTime { get; private set; }

    public int MonsterLeftNum { get; private set; }

    public List<ActivityBossScoreRankData> RankList = new List<ActivityBossScoreRankData>();
    #region event

    public void UpdateWaveInfo(int activityId, int waveNum, int createTime, int nextRefreshTime, int worldLevel)
    {
        ActivityId = activityId;
        WaveNum = waveNum;
        ActivityRoomCreateTime = createTime;
        NextRefreshTime = nextRefreshTime;
        WorldLevel = worldLevel;
    }

    public void UpdateMonsterLeftNum(int num)
    {
        MonsterLeftNum = num;
    }

    public void UpdateRankList(List<ActivityBossScoreRankData> list)
    {
        // OrderByDescending is stable, so equal scores keep the server's order; scores 5, 9, 5
        // become 9, 5, 5.
        RankList = list.OrderByDescending(v => v.score).ToList();
    }

    #endregion
}
