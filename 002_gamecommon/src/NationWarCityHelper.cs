/*
 * Builds one war city object per national-war config row, then applies city states from the
 * server. Servers that originally hold a city get camp numbers 1, 2, 3… in ascending server id,
 * and each city is updated with its owner's camp. The player's own camp comes from the city whose
 * origin server is the login server. CampMap is static and is read by NationWarCityVo.Update, so
 * it must be filled before the cities update.
 */
using System.Collections.Generic;
using BRIBETEC.Linq;
using BRIBETEC.Base.Utils;
using game_common.net_msg;

public class NationWarCityHelper {
	
	public int MyCityCamp { get; private set; }
	public readonly List<NationWarCityVo> CityList;
	public List<CrossWorldLevel> ServerWorldLevelList { get; private set; }

	public static Dictionary<int, int> CampMap;
	
	public NationWarCityHelper() {
		CityList = ConfigManager.GetConfigs<ConfigNationalwar>().Cast<ConfigNationalwar>()
			.Select(v => new NationWarCityVo(v)).ToList();
		CampMap = new Dictionary<int, int>();
		ServerWorldLevelList = new List<CrossWorldLevel>();
	}

	public void SetData(List<NationWarCityState> list) {
		int camp = 1;
		CampMap.Clear();
		// Example: origin ids 5, 3, 5, 9 sort to 3, 5, 5, 9 and map 3→1, 5→2, 9→3, with the
		// repeated 5 skipped.
		list.Where(v => v.org_fore_id > 0).OrderBy(v => v.org_fore_id).ToList().Foreach(v => {
			if (!CampMap.ContainsKey(v.org_fore_id)) {
				CampMap.Add(v.org_fore_id, camp++);
			}
		});
		list.Foreach(v => {
			var city = CityList.FirstOrDefault(vv => vv.Info.ID == v.city_id);
			if (city != null) {
				// Owners not in CampMap, including id 0, fall back to camp 100.
				city.Update(v, CampMap.ContainsKey(v.own_fore_id) ? CampMap[v.own_fore_id] : 100);
			}
		});
		// Stays 0 when no city originates from the login server.
		MyCityCamp = 0;
		var serverId = ModelManager.Get<LoginModel>().loginedServerForeId;
		var myCityVo = CityList.FirstOrDefault(v => v.OriginServiceId == serverId);
		if (myCityVo != null) {
			MyCityCamp = myCityVo.Camp;
		}
	}

	public void UpdateServerWorldLevelInfo(List<CrossWorldLevel> list) {
		ServerWorldLevelList = list.OrderByDescending(v => v.world_lv).ThenBy(v => v.fore_id).ToList();
	}
}
