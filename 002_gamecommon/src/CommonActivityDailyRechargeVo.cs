/*
 * Tracks which daily-recharge tiers a player can claim from consecutive recharge days, today's
 * recharge amount and tiers already taken. SetData loads the tiers for this activity and world
 * level, then requests activity info. Unpack fills the three progress values. IsGettable combines
 * them for each tier, and the sort and any-reward queries call it for every tier.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using MsgPack;
using BRIBETEC;
using BRIBETEC.Linq;
using BRIBETEC.Base.Utils;


public class CommonActivityDailyRechargeVo : CommonActivityVo
{
	public List<ConfigCommonactivitypaydaily> ConfigList;
	public uint RechargeContinueDay{get; private set;}
	public uint DailyRecharge{get; private set;}
	public List<int> RewardTook{get; private set;}

	/// <summary>
	/// Created on the first Unpack and reused after that.
	/// </summary>
	private BoxingPacker _unpacker;

	#region regular methods
	public CommonActivityDailyRechargeVo()
	{
		RechargeContinueDay = 0;
		DailyRecharge = 0;
		RewardTook = new List<int>();
	}

	/// <summary>
	/// A tier can be claimed when it is not taken and either enough days are done, or today's
	/// recharge meets the price and counts as one more day. Example: Day 3, Price 100, 2 days done
	/// and 150 paid gives true; 50 paid gives false. First throws if no tier has this ID.
	/// </summary>
	public bool IsGettable(int index)
	{
		var configInof = ConfigList.First<ConfigCommonactivitypaydaily>(v => v.ID == index);
		return !RewardTook.Contains(configInof.ID) && ((DailyRecharge >= configInof.Price && (RechargeContinueDay + 1) >= configInof.Day) || RechargeContinueDay >= configInof.Day);
	}

	public override void SetData(CommonActivityData info)
	{
		base.SetData(info);
		// Keeps the tiers whose inclusive world level range holds the server's level. base.SetData
		// runs first because Id comes from it.
		ConfigList = ConfigManager.GetConfigs<ConfigCommonactivitypaydaily>().Cast<ConfigCommonactivitypaydaily>()
			.Where(v=> v.ActivityID == Id && info.world_lv >= v.lvstart && info.world_lv <= v.lvend).OrderBy(v=> v.ID).ToList();
		ModelManager.Get<CommonActivityMsg>().ReqActivityInfo(Id);
	}

	public List<int> GetSortingIndexList()
	{
		var sortingIdLsit = new List<int>();
		var minId = ConfigList.Min(v=> v.ID);
		// Returns offsets from the lowest ID in three groups: claimable, then unclaimed, then
		// taken, each sorted by ID. For example, 101 taken, 102 claimable and 103 gives [1, 2, 0].
		// Min throws on an empty ConfigList.
		sortingIdLsit.AddRange(ConfigList.Where(v => IsGettable(v.ID)).OrderBy(v=> v.ID).Select(v=> v.ID - minId).ToList());
		sortingIdLsit.AddRange(ConfigList.Where(v => !IsGettable(v.ID) && !RewardTook.Contains(v.ID)).OrderBy(v=> v.ID).Select(v=> v.ID - minId).ToList());
		sortingIdLsit.AddRange(ConfigList.Where(v => RewardTook.Contains(v.ID)).OrderBy(v=> v.ID).Select(v=> v.ID - minId).ToList());
		return sortingIdLsit;
	}

	public override bool AnyRewardGettable()
	{
		return ConfigList.Any(info => IsGettable(info.ID));
	}

	public override void Unpack (byte[] data, string key = "")
	{
		base.Unpack (data, key);
		if(_unpacker == null)
        {
            _unpacker = new BoxingPacker();
        }
		var map = _unpacker.Unpack(data) as Dictionary<object, object>;
		map.Keys.Foreach(k => {
			// Keys arrive as byte arrays. Values may be a boxed int or uint, and any other type
			// leaves the field unchanged.
			string keyString = System.Text.Encoding.Default.GetString((byte[])k);
			var value = map[k];
			switch(keyString)
			{
			case "days":
                    if (value is int) {
                        RechargeContinueDay = (uint)(int)value;
                        break;
                    } else if (value is uint) {
                        RechargeContinueDay = (uint)value;
                        break;
                    }
                    break;
			case "pay":
                    if (value is int) {
                        DailyRecharge = (uint)(int)value;
                        break;
                    }else if (value is uint) {
                        DailyRecharge = (uint)value;
                        break;
                    }
                    break;
			case "rewards":
			    // The list is replaced, not merged, so tiers missing from the packet count as
			    // untaken.
			    RewardTook = new List<int>();	
				var rewards = map[k] as object[];
				rewards.Foreach(v => RewardTook.Add(CommonActivityModel.Object2Int(v)));
                break;
			}
			
		});

		Log.LogNormal($"### Unpack [CommonActivityDailyRechargeVo]- RechargeContinueDay = {RechargeContinueDay}, DailyRecharge = {DailyRecharge}, RewardTook = {RewardTook.Dump()}");

	}

	#endregion

}
