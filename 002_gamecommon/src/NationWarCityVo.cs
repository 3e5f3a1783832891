/*
 * Holds one war city: static config data plus state that Update refreshes from a server message.
 * The constructor parses the reward and connection strings and derives map line names. Update sets
 * the camp, the UI config chosen by camp, the server names, boss HP and per-camp player counts,
 * resolving camps through the static NationWarCityHelper.CampMap.
 */
using System.Collections.Generic;
using BRIBETEC.Linq;
using BRIBETEC.Base.Utils;
using game_common.net_msg;

public class NationWarCityVo {
	public readonly ConfigNationalwar Info;
	public ConfigNationalwarui UiInfo;
	
	public int Camp { get; private set; }

	public int OriginServiceId { get; private set; }
	public int OwnServiceId { get; private set; }

	public double BossMaxHp { get; private set; }
	public double BossLeftHp { get; private set; }
	public string OriginServiceName { get; private set; }
	public string OwnServiceName { get; private set; }

	public Dictionary<int, int> CampNumMap;

	public List<int> ConnectCityList { get; private set; }
	public List<List<int>> RewardList { get; private set; }
	public List<string> LineList { get; private set; }

	public NationWarCityVo(ConfigNationalwar config) {
		Info = config;
		CampNumMap = new Dictionary<int, int>();
		RewardList = StringUtil.FormatStr2Int2D(Info.OccupyReward);
		ConnectCityList = StringUtil.FormatStr2IntList(Info.ConnectList);
		LineList = new List<string>();
		ConnectCityList.Foreach(v => {
			// The lower id comes first, so both ends of a link name the same line: city 4 linked
			// to city 2 gives line_2_4.
			var line = string.Format("line_{0}", 
				Info.ID < v ? Info.ID + "_" + v : v + "_" + Info.ID);
			LineList.Add(line);
		});
		// Default camp until Update assigns one.
		Camp = 100;
	}

	public void Update(NationWarCityState info, int camp) {
		Camp = camp;
		UiInfo = ConfigManager.GetConfig<ConfigNationalwarui>(camp);
		OriginServiceId = info.org_fore_id;
		OwnServiceId = info.own_fore_id;
		OriginServiceName = OriginServiceId > 0 ? GameConfig.GetServerInfoByID(OriginServiceId.ToString()).name : "";
		OwnServiceName = OwnServiceId > 0 ? GameConfig.GetServerInfoByID(OwnServiceId.ToString()).name : "";
		var serverId = ModelManager.Get<LoginModel>().loginedServerForeId;
		// An origin or owner on the login server gets a fixed label instead of its configured
		// name.
		if (OriginServiceId == serverId) {
			OriginServiceName = "本服";
		}
		if (OwnServiceId == serverId) {
			OwnServiceName = "本服";
		}
		BossMaxHp = info.boss_max_hp;
		BossLeftHp = info.boss_left_hp;
		CampNumMap.Clear();
		// Players from servers without a camp are counted under camp 100, and counts from several
		// servers in one camp are summed.
		info.player_list.Where(v => v.player_num > 0).Foreach(v => {
			int c;
			if (!NationWarCityHelper.CampMap.TryGetValue(v.fore_id, out c)) {
				c = 100;
			}
			if (!CampNumMap.ContainsKey(c)) {
				CampNumMap.Add(c, v.player_num);
			}
			else {
				CampNumMap[c] += v.player_num;
			}
		});
	}
}
