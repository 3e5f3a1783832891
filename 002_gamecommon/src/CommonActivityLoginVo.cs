/*
 * Tracks a login-reward activity. SetData loads this activity's reward configs for the current
 * world level and requests the activity info. Unpack fills the login day count, a login state flag
 * and the claimed reward IDs. IsGettable decides each reward from these, and GetSortingIndexList
 * and AnyRewardGettable build on it, so SetData must fill ConfigList first.
 */
using MsgPack;
using System;
using System.Collections.Generic;
using System.Text;
using game_common.net_msg;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;

public class CommonActivityLoginVo : CommonActivityVo
{
		public List<ConfigCommonactivityreward> ConfigList;

		/// <summary>
		/// Created lazily in Unpack and reused.
		/// </summary>
		private BoxingPacker _unpacker;

		/// <summary>
		/// Only consulted for rewards with Price 1; see IsGettable.
		/// </summary>
		public uint LoginState { get; private set; }

		public uint LoginDays { get; private set; }

		public List<int> RewardTook { get; private set; }

		public CommonActivityLoginVo()
		{
			LoginDays = 0u;
			RewardTook = new List<int>();
		}

		/// <summary>
		/// A reward is claimable when it is not in RewardTook and either LoginDays reaches Price,
		/// or Price is 1 while both LoginDays and LoginState are 0. E.g. Price 1 with LoginDays 0
		/// and LoginState 0 is claimable, but with LoginState 1 it is not; Price 3 needs LoginDays
		/// of at least 3.
		/// </summary>
		public bool IsGettable(int index)
		{
			ConfigCommonactivityreward configCommonactivityreward = Linq.First(ConfigList, (ConfigCommonactivityreward v) => v.ID == index);
			if (RewardTook.Contains(configCommonactivityreward.ID) || (LoginDays < configCommonactivityreward.Price && (configCommonactivityreward.Price != 1 || LoginState != 0 || LoginDays >= 1)))
			{
				return false;
			}
			return true;
		}

		public override void SetData(CommonActivityData info)
		{
			base.SetData(info);
			Func<ConfigCommonactivityreward, bool> predicate = (ConfigCommonactivityreward v) => v.ActivityID == Id && info.world_lv >= v.lvstart && info.world_lv <= v.lvend;
			Func<ConfigCommonactivityreward, int> keySelector = (ConfigCommonactivityreward v) => v.ID;
			ConfigList = Linq.ToList(Linq.OrderBy(Linq.Where(Linq.Cast<ConfigCommonactivityreward>(ConfigManager.GetConfigs<ConfigCommonactivityreward>()), predicate), keySelector));
			ModelManager.Get<CommonActivityMsg>().ReqActivityInfo(Id);
		}

		/// <summary>
		/// Orders offsets from the smallest ID as claimable, then unclaimed and not reached, then
		/// claimed, each group by ID. The groups are disjoint because claimed IDs are never
		/// claimable. E.g. IDs 11, 12 and 13 with 13 claimable and 11 claimed give [2, 1, 0].
		/// </summary>
		public List<int> GetSortingIndexList()
		{
			List<int> list = new List<int>();
			int minId = Linq.Min(ConfigList, (ConfigCommonactivityreward v) => v.ID);
			Func<ConfigCommonactivityreward, bool> predicate = (ConfigCommonactivityreward v) => IsGettable(v.ID);
			Func<ConfigCommonactivityreward, int> keySelector = (ConfigCommonactivityreward v) => v.ID;
			Func<ConfigCommonactivityreward, int> keySelector2 = (ConfigCommonactivityreward v) => v.ID - minId;
			list.AddRange(Linq.ToList(Linq.Select(Linq.OrderBy(Linq.Where(ConfigList, predicate), keySelector), keySelector2)));
			Func<ConfigCommonactivityreward, bool> predicate2 = (ConfigCommonactivityreward v) => !IsGettable(v.ID) && !RewardTook.Contains(v.ID);
			Func<ConfigCommonactivityreward, int> keySelector3 = (ConfigCommonactivityreward v) => v.ID;
			Func<ConfigCommonactivityreward, int> keySelector4 = (ConfigCommonactivityreward v) => v.ID - minId;
			list.AddRange(Linq.ToList(Linq.Select(Linq.OrderBy(Linq.Where(ConfigList, predicate2), keySelector3), keySelector4)));
			Func<ConfigCommonactivityreward, bool> predicate3 = (ConfigCommonactivityreward v) => RewardTook.Contains(v.ID);
			Func<ConfigCommonactivityreward, int> keySelector5 = (ConfigCommonactivityreward v) => v.ID;
			Func<ConfigCommonactivityreward, int> keySelector6 = (ConfigCommonactivityreward v) => v.ID - minId;
			list.AddRange(Linq.ToList(Linq.Select(Linq.OrderBy(Linq.Where(ConfigList, predicate3), keySelector5), keySelector6)));
			return list;
		}

		public override bool AnyRewardGettable()
		{
			return Linq.Any(ConfigList, (ConfigCommonactivityreward info) => IsGettable(info.ID));
		}

		/// <summary>
		/// Reads "days" into LoginDays and "state" into LoginState, each only when the value is
		/// boxed as int or uint. "rewards" rebuilds RewardTook from its array, and other keys are
		/// ignored. Keys are byte arrays decoded with Encoding.Default.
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
					if (!(keyString == "days"))
					{
						if (!(keyString == "state"))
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
								LoginState = (uint)(int)obj;
								return;
							}
							if (!(obj is uint))
							{
								return;
							}
							LoginState = (uint)obj;
							return;
						}
					}
					else
					{
						if (obj is int)
						{
							LoginDays = (uint)(int)obj;
							return;
						}
						if (!(obj is uint))
						{
							return;
						}
						LoginDays = (uint)obj;
						return;
					}
					// RewardTook is replaced, not merged, so IDs absent from this message are
					// dropped.
					RewardTook = new List<int>();
					object[] source = map[k] as object[];
					Extensions.Foreach(source, delegate(object v)
					{
						RewardTook.Add(CommonActivityModel.Object2Int(v));
					});
				}
			});
			Log.LogNormal(string.Format("### Unpack [CommonActivityLoginVo] - LoginDays = {0}, RewardTook = {1}, LoginState = {2}", LoginDays, ObjectDumper.Dump(RewardTook), LoginState));
		}
}
