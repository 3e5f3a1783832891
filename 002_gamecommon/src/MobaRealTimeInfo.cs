/*
 * Splits a live battle snapshot message into red and blue player lists and sums each side's kills.
 * Camp 12 goes to red; any other camp, including 11, counts as blue.
 */
using game_common.net_msg;
using System.Collections.Generic;

public class MobaRealTimeInfo
{
    const int BLUE_TEAM_CAMP = 11;
    const int RED_TEAM_CAMP = 12;
    private List<MobaBattlePlayerSceneInfo> _blueTeam = new List<MobaBattlePlayerSceneInfo>();
    private List<MobaBattlePlayerSceneInfo> _redTeam = new List<MobaBattlePlayerSceneInfo>();
    private int _numRedKill;
    private int _numBlueKill;
    public static MobaRealTimeInfo Prase(MsgResponseMobaBattlePlayerSceneInfo msg)
    {
        MobaRealTimeInfo info = new MobaRealTimeInfo();
        List<MobaBattlePlayerSceneInfo> lst = msg.player_scene_info_list;
        // A null list yields an info with empty teams and zero kills.
        int len = lst == null ? 0 : lst.Count;
        for (int i = 0; i < len; i++)
        {
            MobaBattlePlayerSceneInfo minfo = lst[i];
            info.Add(minfo, minfo.camp == RED_TEAM_CAMP);
        }

        return info;
    }
    private void Add(MobaBattlePlayerSceneInfo info, bool isRed)
    {

        // Kill totals grow as players are added, so each total always matches its list.
        if (isRed)
        {
            _redTeam.Add(info);
            _numRedKill += info.kill_num;
        }
        else
        {
            _blueTeam.Add(info);
            _numBlueKill += info.kill_num;
        }
    }
    public List<MobaBattlePlayerSceneInfo> BlueTeamers { get { return _blueTeam; } }
    public List<MobaBattlePlayerSceneInfo> RedTeamers { get { return _redTeam; } }
    public int NumBlueKill { get { return _numBlueKill; } }
    public int NumRedKill { get { return _numRedKill; } }
}
