/*
 * Tracks a limited-time recharge activity. SetData loads this activity's pay-task configs for the
 * current world level and requests the activity info. Unpack fills the recharged amount and the
 * list of claimed task IDs, and IsGettable combines both to decide each reward.
 * GetSortingIndexList and AnyRewardGettable build on IsGettable, so they need ConfigList to be
 * filled by SetData first.
 */
using MsgPack;
using System;
using System.Collections.Generic;
using System.Text;
using game_common.net_msg;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;

public class CommonActivityLimitedRechargeVo : CommonActivityVo
{
		/// <summary>
		/// Pay tasks for this activity whose level band covers the world level, ordered by ID;
		/// replaced on each SetData.
		/// </summary>
		public List<ConfigCommonactivitypaytask> ConfigList;

		/// <summary>
		/// Created on the first Unpack and reused by later calls.
		/// </summary>
		private BoxingPacker _unpacker;

		public uint LimitedRecharge { get; private set; }

		public List<int> RewardTook { get; private set; }

		public CommonActivityLimitedRechargeVo()
		{
			LimitedRecharge = 0u;
			RewardTook = new List<int>();
		}

		/// <summary>
		/// A task is claimable when its ID is not in RewardTook and LimitedRecharge is at least its
		/// Price; e.g. Price 300 with LimitedRecharge 300 is claimable, while 299 is not. The index
		/// must be a config ID present in ConfigList.
		/// </summary>
		public bool IsGettable(int index)
		{
			ConfigCommonactivitypaytask info = Linq.First(ConfigList, (ConfigCommonactivitypaytask v) => v.ID == index);
			if (RewardTook.Contains(info.ID) || LimitedRecharge < info.Price)
			{
				return false;
			}
			return true;
		}

		public override void SetData(CommonActivityData info)
		{
			base.SetData(info);
			Func<ConfigCommonactivitypaytask, bool> predicate = (ConfigCommonactivitypaytask v) => v.ActivityID == Id && info.world_lv >= v.lvstart && info.world_lv <= v.lvend;
			Func<ConfigCommonactivitypaytask, int> keySelector = (ConfigCommonactivitypaytask v) => v.ID;
			ConfigList = Linq.ToList(Linq.OrderBy(Linq.Where(Linq.Cast<ConfigCommonactivitypaytask>(ConfigManager.GetConfigs<ConfigCommonactivitypaytask>()), predicate), keySelector));
			ModelManager.Get<CommonActivityMsg>().ReqActivityInfo(Id);
		}

		/// <summary>
		/// Returns offsets from the smallest config ID in three ordered groups: claimable, then
		/// unclaimed but not yet reached, then already claimed, each sorted by ID. IsGettable is
		/// false for claimed IDs, so the groups don't overlap and every config appears once; e.g.
		/// IDs 101–103 with 102 claimable and 103 claimed give [1, 0, 2].
		/// </summary>
		public List<int> GetSortingIndexList()
		{
			List<int> list = new List<int>();
			int minId = Linq.Min(ConfigList, (ConfigCommonactivitypaytask v) => v.ID);
			Func<ConfigCommonactivitypaytask, bool> predicate = (ConfigCommonactivitypaytask v) => IsGettable(v.ID);
			Func<ConfigCommonactivitypaytask, int> keySelector = (ConfigCommonactivitypaytask v) => v.ID;
			Func<ConfigCommonactivitypaytask, int> keySelector2 = (ConfigCommonactivitypaytask v) => v.ID - minId;
			list.AddRange(Linq.ToList(Linq.Select(Linq.OrderBy(Linq.Where(ConfigList, predicate), keySelector), keySelector2)));
			Func<ConfigCommonactivitypaytask, bool> predicate2 = (ConfigCommonactivitypaytask v) => !IsGettable(v.ID) && !RewardTook.Contains(v.ID);
			Func<ConfigCommonactivitypaytask, int> keySelector3 = (ConfigCommonactivitypaytask v) => v.ID;
			Func<ConfigCommonactivitypaytask, int> keySelector4 = (ConfigCommonactivitypaytask v) => v.ID - minId;
			list.AddRange(Linq.ToList(Linq.Select(Linq.OrderBy(Linq.Where(ConfigList, predicate2), keySelector3), keySelector4)));
			Func<ConfigCommonactivitypaytask, bool> predicate3 = (ConfigCommonactivitypaytask v) => RewardTook.Contains(v.ID);
			Func<ConfigCommonactivitypaytask, int> keySelector5 = (ConfigCommonactivitypaytask v) => v.ID;
			Func<ConfigCommonactivitypaytask, int> keySelector6 = (ConfigCommonactivitypaytask v) => v.ID - minId;
			list.AddRange(Linq.ToList(Linq.Select(Linq.OrderBy(Linq.Where(ConfigList, predicate3), keySelector5), keySelector6)));
			return list;
		}

		public override bool AnyRewardGettable()
		{
			return Linq.Any(ConfigList, (ConfigCommonactivitypaytask info) => IsGettable(info.ID));
		}

		/// <summary>
		/// Decodes a map whose keys are byte strings. "pay" sets LimitedRecharge when the value is
		/// boxed as int or uint and is ignored otherwise. "rewards" replaces RewardTook with a
		/// fresh list of its elements, and any other key is skipped.
		/// </summary>
		public override void Unpack(byte[] data, string key = "")
		{
			base.Unpack(data, key);
			if (_unpacker == null)
			{
				_unpacker = new BoxingPacker();
			}
			Dictionary<object, object> map = _unpacker.Unpack(data) as Dictionary<object, object>;
			Extensions.Foreach(map.Keys, delegate(object k)
			{
				string keyString = Encoding.Default.GetString((byte[])k);
				object obj = map[k];
				if (keyString != null)
				{
					if (!(keyString == "pay"))
					{
						if (keyString != "rewards")
						{
							return;
						}
					}
					else
					{
						if (obj is int)
						{
							LimitedRecharge = (uint)(int)obj;
							return;
						}
						if (!(obj is uint))
						{
							return;
						}
						LimitedRecharge = (uint)obj;
						return;
					}
					RewardTook = new List<int>();
					object[] source = map[k] as object[];
					Extensions.Foreach(source, delegate(object v)
					{
						RewardTook.Add(CommonActivityModel.Object2Int(v));
					});
				}
			});
			Log.LogNormal(string.Format("### Unpack [CommonActivityLimitedRechargeVo] - LimitedRecharge = {0}, RewardTook = {1}", LimitedRecharge, ObjectDumper.Dump(RewardTook)));
		}
}
