/*
 * Models an exchange activity whose rewards depend on bag contents. SetData loads this activity's
 * exchange configs for the world level and requests the activity info. IsGettable checks the
 * player's items against each config's needed items.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using BRIBETEC.Linq;

public class CommonActivityWordCollectVo : CommonActivityVo
{
		public List<ConfigCommonactivityexchange> ConfigList;

		/// <summary>
		/// Parsed NeedItemList per config ID, filled on the first IsGettable call for that ID and
		/// kept for the object's lifetime.
		/// </summary>
		private Dictionary<int, List<List<int>>> _needItemMap;

		public CommonActivityWordCollectVo()
		{
			_needItemMap = new Dictionary<int, List<List<int>>>();
		}

		public bool IsGettable(int index)
		{
			ConfigCommonactivityexchange info = Linq.First(ConfigList, (ConfigCommonactivityexchange v) => v.ID == index);
			if (!_needItemMap.ContainsKey(index))
			{
				_needItemMap.Add(index, StringUtil.FormatStr2Int2D(info.NeedItemList));
			}
			// Each row is [itemId, count]; e.g. [[5001, 2], [5002, 1]] needs at least 2 of item
			// 5001 and 1 of item 5002 in the bag.
			return Linq.All(_needItemMap[index], (List<int> v) => BagModel.NumOwn(v[0]) >= v[1]);
		}

		public override void SetData(CommonActivityData info)
		{
			base.SetData(info);
			Func<ConfigCommonactivityexchange, bool> predicate = (ConfigCommonactivityexchange v) => v.ActivityID == Id && info.world_lv >= v.lvstart && info.world_lv <= v.lvend;
			Func<ConfigCommonactivityexchange, int> keySelector = (ConfigCommonactivityexchange v) => v.ID;
			ConfigList = Linq.ToList(Linq.OrderBy(Linq.Where(Linq.Cast<ConfigCommonactivityexchange>(ConfigManager.GetConfigs<ConfigCommonactivityexchange>()), predicate), keySelector));
			ModelManager.Get<CommonActivityMsg>().ReqActivityInfo(Id);
		}

		public override bool AnyRewardGettable()
		{
			return Linq.Any(ConfigList, (ConfigCommonactivityexchange info) => IsGettable(info.ID));
		}
}
