/*
 * Builds a collect activity's shop list. SetData reads LingPaiItemId from Info.Data2 and finds the
 * first activity-shop row for this activity whose inclusive level band holds the world level. It
 * then gathers every shop config whose SubTabIndex equals that row's Shopid, ordered by ID.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using BRIBETEC.Linq;

public class CommonActivityCollectVo : CommonActivityVo
{
		public int LingPaiItemId { get; private set; }

		public List<ConfigShopconfig> CollectList { get; private set; }

		public override void SetData(CommonActivityData info)
		{
			base.SetData(info);
			LingPaiItemId = Convert.ToInt32(Info.Data2);
			Func<ConfigCommonactivityshop, bool> predicate = (ConfigCommonactivityshop v) => v.ActivityID == Id && info.world_lv >= v.lvstart && info.world_lv <= v.lvend;
			IEnumerable<ConfigCommonactivityshop> source = Linq.Cast<ConfigCommonactivityshop>(ConfigManager.GetConfigs<ConfigCommonactivityshop>());
			int type = Linq.First(source, predicate).Shopid;
			Func<ConfigShopconfig, bool> predicate2 = (ConfigShopconfig v) => v.SubTabIndex == type;
			Func<ConfigShopconfig, int> keySelector = (ConfigShopconfig v) => v.ID;
			CollectList = Linq.ToList(Linq.OrderBy(Linq.Where(Linq.Cast<ConfigShopconfig>(ConfigManager.GetConfigs<ConfigShopconfig>()), predicate2), keySelector));
		}
}
