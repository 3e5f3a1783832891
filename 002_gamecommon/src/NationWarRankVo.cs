/*
 * Represents one ranking row, filled either from a daily score entry, as a daily placeholder, from
 * a season entry, as a season placeholder, or as the local player with no rank. Each score or
 * placeholder setter finds the config row whose rank range contains the rank and takes its reward
 * list. Rank strings from config are parsed once and cached in a static map shared by all
 * instances.
 */
using System.Collections.Generic;
using BRIBETEC.Linq;
using game_common.net_msg;

public class NationWarRankVo {
	public int Rank { get; private set; }
	public string Point { get; private set; }
	public uint PlayerId { get; private set; }
	public string ServerId { get; private set; }
	public string ServerName { get; private set; }
	public string PlayerName { get; private set; }
	public List<List<int>> Reward { get; private set; }

	/// <summary>
	/// Keyed by the raw config string and shared by both parse methods, so each distinct string is
	/// parsed only once for the life of the static map.
	/// </summary>
	private static Dictionary<string, object> _strMap = new Dictionary<string, object>();

	public NationWarRankVo() {
		Reward = new List<List<int>>();
	}

	public void SetGlobalInfo(NationWarScoreRank info, int rank) {
		Rank = rank;
		Point = info.score.ToString();
		PlayerId = info.player_id;
		ServerId = info.fore_id.ToString();
		ServerName = GameConfig.GetServerInfoByID(ServerId).name;
		PlayerName = info.player_name;
		var vo = ConfigManager.GetConfigs<ConfigNationalwardailyrank>().Cast<ConfigNationalwardailyrank>()
			.First(v => {
				var r = GetStrList2Object(v.Rank) as List<int>;
				if (rank >= r[0] && rank <= r[1]) {
					return true;
				}
				return false;
			});
		Reward = GetStrListList2Object(vo.Reward) as List<List<int>>;
	}

	public void SetGlobalInfo(int rank) {
		Rank = rank;
		Point = "-";
		PlayerId = 0;
		ServerId = "-";
		ServerName = "-";
		PlayerName = "-";
		var vo = ConfigManager.GetConfigs<ConfigNationalwardailyrank>().Cast<ConfigNationalwardailyrank>()
			.First(v => {
				var r = GetStrList2Object(v.Rank) as List<int>;
				if (rank >= r[0] && rank <= r[1]) {
					return true;
				}
				return false;
			});
		Reward = GetStrListList2Object(vo.Reward) as List<List<int>>;
	}

	public void SetSeasonInfo(SeasonRankData info) {
		Rank = info.position;
		PlayerId = info.playerId;
		Point = info.msgData.value.ToString();
		ServerId = info.msgData.fore_id.ToString();
		PlayerName = info.msgData.name;
		ServerName = GameConfig.GetServerInfoByID(ServerId).name;
		var config = ConfigManager.GetConfigs<ConfigSeasonrankresult>().Cast<ConfigSeasonrankresult>()
			.Where(v => v.RankID == 70)
			.First(v => {
				// A one-element SeverSeason matches a single rank, while two or more elements form
				// an inclusive range from the first two.
				if (v.SeverSeason.Count == 1 && v.SeverSeason[0] == Rank) {
					return true;
				}
				else if (v.SeverSeason.Count > 1 && (Rank >= v.SeverSeason[0] && Rank <= v.SeverSeason[1])) {
					return true;
				}
				return false;
			});
		var worldLevel = ModelManager.Get<WorldLevelModel>().WorldLevel;
		// Reward entries are [level cap, reward id], and the first entry with a cap at or above
		// the world level wins; for example, level 45 with caps 30 and 60 picks the 60 entry.
		var rewardInfo = config.Reward.First(v => worldLevel <= v[0]);
		var rewardConfig = ConfigManager.GetConfig<ConfigSeasonrankreward>(rewardInfo[1]);
		Reward = rewardConfig.ItemList.ToList();
	}

	/// <summary>
	/// Unlike the daily placeholder, this leaves PlayerId unchanged, so a new instance keeps 0.
	/// </summary>
	public void SetSeasonInfo(int rank) {
		Rank = rank;
		Point = "-";
		ServerId = "-";
		ServerName = "-";
		PlayerName = "-";
		var config = ConfigManager.GetConfigs<ConfigSeasonrankresult>().Cast<ConfigSeasonrankresult>()
			.Where(v => v.RankID == 70)
			.First(v => {
				if (v.SeverSeason.Count == 1 && v.SeverSeason[0] == Rank) {
					return true;
				}
				else if (v.SeverSeason.Count > 1 && (Rank >= v.SeverSeason[0] && Rank <= v.SeverSeason[1])) {
					return true;
				}
				return false;
			});
		var worldLevel = ModelManager.Get<WorldLevelModel>().WorldLevel;
		var rewardInfo = config.Reward.First(v => worldLevel <= v[0]);
		var rewardConfig = ConfigManager.GetConfig<ConfigSeasonrankreward>(rewardInfo[1]);
		Reward = rewardConfig.ItemList.ToList();
	}

	public void InitSelf() {
		// Rank -1 marks a self entry built because the player was not found in the list.
		Rank = -1;
		Point = "0";
		PlayerId = RoleControl.SelfPlayerID;
		var info = GameConfig.GetServerInfoByID(ModelManager.Get<LoginModel>().loginedServerForeId.ToString());
		ServerId = info.id;
		ServerName = info.name;
		PlayerName = RoleControl.SelfData._name;
	}

	public static object GetStrListList2Object(string key) {
		object o;
		if (!_strMap.TryGetValue(key, out o)) {
			o = StringUtil.FormatStr2Int2D(key);
			_strMap.Add(key, o);
		}
		return o;
	}

	public static object GetStrList2Object(string key) {
		object o;
		if (!_strMap.TryGetValue(key, out o)) {
			o = StringUtil.FormatStr2IntList(key);
			_strMap.Add(key, o);
		}
		return o;
	}
}
