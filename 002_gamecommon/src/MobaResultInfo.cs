/*
 * Turns the end-of-battle report broadcast into per-team lists and per-team totals of kills, total
 * hurt, damage to players and damage taken. Parse feeds every entry through Add, which files it by
 * camp and adds its numbers to that side. When the entry's player_id matches
 * RoleControl.SelfPlayerID, Add also records that player's report, win flag and team.
 */
using game_common.net_msg;
using System.Collections.Generic;

    public class MobaResultInfo
    {
        private MobaBattleReportInfo _selfReportinfo;

        private List<MobaBattleReportInfo> _blueTeam = new List<MobaBattleReportInfo>();
        private List<MobaBattleReportInfo> _redTeam = new List<MobaBattleReportInfo>();
        private int _numRedKill;
        private int _numBlueKill;
        private bool _isWin = false;
        private bool _isRedTeam = false;

        private int _winCamp;
        private int _blueTotalExport = 0;
        private int _blueTotalDamage = 0;
        private int _blueTotalBear = 0;
        private int _redTotalExport = 0;
        private int _redTotalDamage = 0;
        private int _redTotalBear = 0;
        public static MobaResultInfo Parse(MsgBroadcastMobaBattleReportInfo msg)
        {
            MobaResultInfo info = new MobaResultInfo();
            List<MobaBattleReportInfo> lst = msg.lists;
            // A null list gives an empty result: no self info, IsWin false and WinCamp 0.
            int len = lst == null ? 0 : lst.Count;
            for (int i = 0; i < len; i++)
            {
                MobaBattleReportInfo minfo = lst[i];
                // Entries whose camp is not SceneMoba.Red_Camp go to blue.
                info.Add(minfo, minfo.camp == SceneMoba.Red_Camp);
            }

            return info;
        }
        private void Add(MobaBattleReportInfo info, bool reteam)
        {
            if (reteam)
            {
                _redTeam.Add(info);
                // Export sums total_hurt_value, Damage sums hurt_player_value and Bear sums
                // hurted_value. For example, two red players with total_hurt_value 300 and 500
                // give RedTotalExport 800.
                _numRedKill += info.kill_player_num;
                _redTotalExport += info.total_hurt_value;
                _redTotalDamage += info.hurt_player_value;
                _redTotalBear += info.hurted_value;
            }
            else
            {
                _blueTeam.Add(info);
                _numBlueKill += info.kill_player_num;
                _blueTotalExport += info.total_hurt_value;
                _blueTotalDamage += info.hurt_player_value;
                _blueTotalBear += info.hurted_value;
            }

            if (info.player_id == RoleControl.SelfPlayerID)
            {
                // is_win above 0 counts as a win; the team comes from the camp check, not from the
                // win flag.
                _isWin = info.is_win > 0;
                _isRedTeam = reteam;
                _selfReportinfo = info;
            }

            // WinCamp takes the camp of the last entry with is_win above 0, so with several
            // winning entries the later one decides.
            if (info.is_win > 0)
            {
                _winCamp = info.camp;
            }
        }
        public bool IsWin { get { return _isWin; } }
        public bool IsRedTeam { get { return _isRedTeam; } }
        public List<MobaBattleReportInfo> BlueTeamers { get { return _blueTeam; } }
        public List<MobaBattleReportInfo> RedTeamers { get { return _redTeam; } }
        public MobaBattleReportInfo SelfInfo { get { return _selfReportinfo; } }
        public int NumBlueKill { get { return _numBlueKill; } }
        public int NumRedKill { get { return _numRedKill; } }
        public int WinCamp { get { return _winCamp; } }
        public int BlueTotalExport { get { return _blueTotalExport; } }
        public int BlueTotalDamage { get { return _blueTotalDamage; } }
        public int BlueTotalBear { get { return _blueTotalBear; } }

        public int RedTotalExport { get { return _redTotalExport; } }
        public int RedTotalDamage { get { return _redTotalDamage; } }
        public int RedTotalBear { get { return _redTotalBear; } }
    }
