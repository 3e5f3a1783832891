/*
 * Tracks a ranking activity: SetData selects the rank configs for this activity and the world
 * level, and Unpack reads the player's ranking value from a MessagePack map. RedpointHelper holds
 * the red point flags that this class and the limited-time offer activity both read and write,
 * keyed by activity ID.
 */
using System.Collections.Generic;
using System.Text;
using MsgPack;
using game_common.net_msg;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;

internal static class RedpointHelper
{
    /// <summary>
    /// Being static, the flags outlive any single activity object and are shared by every activity
    /// type that uses this map.
    /// </summary>
    public static Dictionary<int, bool> RedPointShowMap = new Dictionary<int, bool>();
}

public class CommonActivityRankVo : CommonActivityVo
{
    public List<ConfigCommonactivityrank> ConfigList;
    private MsgPack.BoxingPacker _unpacker;

    public uint RankValue { get; private set; }

    public bool RedPointShow
    {
        get
        {
            // A missing entry counts as shown; the red point also needs the show window and the
            // activity time to hold.
            return (!RedpointHelper.RedPointShowMap.ContainsKey(Info.ID) || RedpointHelper.RedPointShowMap[Info.ID]) && IsInShowTime() && IsInActivityTime();
        }
        set
        {
            if (RedpointHelper.RedPointShowMap.ContainsKey(Info.ID))
            {
                RedpointHelper.RedPointShowMap[Info.ID] = value;
            }
            else
            {
                RedpointHelper.RedPointShowMap.Add(Info.ID, value);
            }
            // Sent on every set, even when the value is unchanged.
            EventManager.Send(EventEnum.OnCommonActivityDetailUpdate);//update shopping vo red points
        }
    }

    public CommonActivityRankVo()
    {
        RankValue = 0;
    }

    public override void SetData(CommonActivityData info)
    {
        base.SetData(info);
        // Only configs whose level range includes the world level are kept, sorted by ID.
        ConfigList =
            ConfigManager.GetConfigs<ConfigCommonactivityrank>()
                        .Cast<ConfigCommonactivityrank>()
                        .Where(v => v.CommonActivityID == Id && info.world_lv >= v.lvstart && info.world_lv <= v.lvend)
                        .OrderBy(v => v.ID)
                        .ToList();

        ModelManager.Get<CommonActivityMsg>().ReqActivityInfo(Id); //after sth related done, force to update
    }

    public override void Unpack(byte[] data, string key = "")
    {
        base.Unpack(data, key);
        if (_unpacker == null)
            _unpacker = new BoxingPacker();
        var objmap = _unpacker.Unpack(data) as Dictionary<object, object>;

        objmap.Keys.Foreach(k =>
        {
            var tempK = Encoding.Default.GetString((byte[]) k);
            var tempO = objmap[k];
            switch (tempK)
            {
                // Both keys feed the same RankValue, so whichever one the message carries becomes
                // the ranking value.
                case "recharge_num":
                case "consume_num":
                {
                    if (tempO is int)
                    {
                        // An int value is reinterpreted as uint, so a negative int becomes a large
                        // value.
                        RankValue = (uint) (int) tempO;
                    }
                    else if (tempO is uint)
                    {
                        RankValue = (uint) tempO;
                    }
                    break;
                }
            }
        });
        // The format arguments are in swapped order, so {1} shows the activity Id and {0} shows
        // RankValue.
        Log.LogNormal(string.Format("### Unpack [CommonActivityRankVo] - RankId = {1} - RankValue = {0}", RankValue, Id));
    }

    public override bool ShouldShowRedPoint()
    {
        return RedPointShow;
    }
}
