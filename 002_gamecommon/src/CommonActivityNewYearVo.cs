/*
 * Holds one player's state in a new year draw activity: lit light ids, the character being
 * completed, how often each reward was taken, and the draw records. SetData picks the draw configs
 * that match this activity and the world level, and Unpack fills the player state from a
 * MessagePack map. SetLightRespone turns a server light result into a queue of effect nodes for
 * playback. The reward checks combine per-person and world limits with item counts in the bag.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MsgPack;
using game_common.net_msg;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;

public class CommonActivityNewYearVo : CommonActivityVo
{
    public ConfigComactdrawdrop DrawConfig;
    public List<ConfigCommonactivitydraw> ConfigList;
    public List<SpringFestivalRewardRecord> RecordList { get; private set; }
    public Queue<LightEffectNode> LightEffectNodeQueue { get; private set; }
    public List<int> ConstConfigList { get; private set; }
    private List<SpringFestivalRewards> _rewardNumList;
    private MsgPack.BoxingPacker _unpacker;

    public int CharacterId { get; private set; }
    public int TodayDrawTime { get; private set; }
    public List<int> LightList { get; private set; }
    public Dictionary<int, int> RewardTook { get; private set; }

    public CommonActivityNewYearVo()
    {
        CharacterId = 0;
        TodayDrawTime = 0;
        LightList = new List<int>();
        RewardTook = new Dictionary<int, int>();
        RecordList = new List<SpringFestivalRewardRecord>();
        LightEffectNodeQueue = new Queue<LightEffectNode>();
        _rewardNumList = new List<SpringFestivalRewards>();
    }

    public override void SetData(CommonActivityData info)
    {
        base.SetData(info);
        // Only configs whose level range lvstart..lvend includes the world level are kept, sorted
        // by ID, so ConfigList indexes stay stable for GetCharacterIndexInfo.
        ConfigList =
            ConfigManager.GetConfigs<ConfigCommonactivitydraw>()
                        .Cast<ConfigCommonactivitydraw>()
                        .Where(v => v.ActivityID == Id && info.world_lv >= v.lvstart && info.world_lv <= v.lvend)
                        .OrderBy(v => v.ID)
                        .ToList();
        DrawConfig =
            ConfigManager.GetConfigs<ConfigComactdrawdrop>().Cast<ConfigComactdrawdrop>().First(
                v => v.ActivityID == Id && info.world_lv >= v.lvstart && info.world_lv <= v.lvend);
        // AnyRewardGettable reads the first two entries of this list as constant config ids.
        ConstConfigList = StringUtil.FormatStr2IntList(Info.Data2, ',');

        ModelManager.Get<CommonActivityMsg>().ReqActivityInfo(Id); //after sth related done, force to update
    }

    public void SetRewardNumInfo(List<SpringFestivalRewards> info)
    {
        _rewardNumList = info;
    }

    public void SetRecordList(List<SpringFestivalRewardRecord> info)
    {
        RecordList = info;
        // Reverses in place the same list object the caller passed in.
        RecordList.Reverse();
    }

    /// <summary>
    /// Replays lights against a local copy of LightList, and enqueues a node of type 2 when a
    /// character id is taken from charId, type 0 for each light with its rewards, and type 1 when a
    /// character is completed. CharacterId is updated as it goes; LightList itself is not. Example:
    /// with 8 lights held, CharacterId 5 and lights [a,b], where a is new, the queue is light a,
    /// complete 5, new charId[0], light b.
    /// </summary>
    public void SetLightRespone(List<int> lightList, List<int> charId, List<ActivityItemList> rewardList)
    {
        LightEffectNodeQueue.Clear();
        var newList = LightList.ToList();
        var charListIndex = 0;
        for (var lightListIndex = 0; lightListIndex < lightList.Count; lightListIndex++)
        {
            var t = lightList[lightListIndex];
            var singlelist = lightListIndex < rewardList.Count ? rewardList[lightListIndex] : new ActivityItemList();
            var node = new LightEffectNode();

            if (CharacterId == 0)
            {
                node.Type = 2;
                node.Id = charId[charListIndex];
                CharacterId = node.Id;
                charListIndex++;
                // Stepping the index back makes the same light be handled again under the new
                // character.
                lightListIndex--;
                newList.Clear();
                LightEffectNodeQueue.Enqueue(node);
            }
            else if (!IsCharCompleteLight(newList))
            {
                node.Type = 0;
                node.Id = t;
                node.RewardList = singlelist;
                // Duplicate ids are queued as effects but not counted again toward completion.
                if (!newList.Contains(t))
                    newList.Add(t);
                LightEffectNodeQueue.Enqueue(node);
                // Completion is reached at nine distinct lights, as counted by
                // IsCharCompleteLight.
                if (IsCharCompleteLight(newList) && CharacterId > 0)
                {
                    var charNode = new LightEffectNode();
                    charNode.Type = 1;
                    charNode.Id = CharacterId;
                    newList.Clear();
                    CharacterId = 0;
                    LightEffectNodeQueue.Enqueue(charNode);
                }
            }
            else
            {
                node.Type = 1;
                node.Id = CharacterId;
                CharacterId = 0;
                // Here the held lights were already complete on entry, so the character is closed
                // first and the light is handled again on the next pass.
                lightListIndex--;
                newList.Clear();
                LightEffectNodeQueue.Enqueue(node);
            }
        }
    }

    public struct LightEffectNode
    {
        public int Type;
        public int Id;
        public ActivityItemList RewardList;
        public bool IsGet;
    }

    /// <summary>
    /// True when either of the first two constant configs names an item and amount (read as id,
    /// count) that the bag covers, or when any draw config passes IsRewardGettable.
    /// </summary>
    public override bool AnyRewardGettable()
    {
        var canduihuan = false;
        for (var i = 0; i < 2; i++)
        {
            var costconfig =
                StringUtil.FormatStr2IntList(ConfigManager.GetConfig<ConfigConstconfig>(ConstConfigList[i]).ConstList,
                                             ',');
            var initem = ConfigManager.GetConfig<ConfigItemBase>(costconfig[0]);
            if (BagModel.NumOwn(initem.ID) >= costconfig[1])
            {
                canduihuan = true;
                break;
            }
        }
        return canduihuan || ConfigList.Any(v => IsRewardGettable(v.ID));
    }

    public bool IsRewardGettable(int id)
    {
        var cfg = ConfigManager.GetConfig<ConfigCommonactivitydraw>(id);
        var tooktimes = GetRewardTookNum(cfg.ID);
        var glimit = GetPersonLimitMaxNum(cfg.ID);
        var globallimit = GetGlobalRewardNumLeft(cfg.ID);
        var wlimit = GetGlobalRewardMaxNum(cfg.ID);
        // A limit of 0 means unlimited. GetGlobalRewardNumLeft returns 0 when WorldLimit is 0, so
        // the wlimit check is what lets such rewards pass. Example: PerLimit 3 and 3 already taken
        // gives false.
        if ((glimit == 0 || tooktimes < glimit) && ((wlimit == 0 || globallimit > 0)))
        {
            var costlist = StringUtil.FormatStr2Int2D(cfg.NeedItemList);
            return costlist.All(vv => BagModel.NumOwn(vv[0]) >= vv[1]);
        }
        return false;
    }

    public int GetRewardTookNum(int id)
    {
        return RewardTook.ContainsKey(id) ? RewardTook[id] : 0;
    }

    /// <summary>
    /// Returns two values: the index of the matching config in ConfigList and the position of the
    /// item in that config's cost list, or 0, 0 when no config uses the item.
    /// </summary>
    public List<int> GetCharacterIndexInfo(int id) //for celebrate anim
    {
        var ts = new List<int>(2);
        // Matches on the parsed item ids of each config's cost list.
        var cfg = ConfigList.FirstOrDefault(v => StringUtil.FormatStr2Int2D(v.NeedItemList).Any(vv => vv[0] == id));
        if (cfg == null)
        {
            ts.Add(0);
            ts.Add(0);
            return ts;
        }
        var list = StringUtil.FormatStr2Int2D(cfg.NeedItemList);
        var subid = list.IndexOf(list.First(v => v[0] == id));
        ts.Add(ConfigList.IndexOf(cfg));
        ts.Add(subid);
        return ts;
    }

    private bool IsCharCompleteLight(List<int> lightIds)
    {
        return lightIds.Count >= 9;
    }

    public int GetPersonLimitMaxNum(int id)
    {
        return ConfigList.First(v => v.ID == id).PerLimit;
    }

    public int GetGlobalRewardMaxNum(int id)
    {
        return ConfigList.First(v => v.ID == id).WorldLimit;
    }

    /// <summary>
    /// Example: WorldLimit 100 with a server count of 30 for this reward leaves 70; with no server
    /// entry the full 100 is left.
    /// </summary>
    public int GetGlobalRewardNumLeft(int id)
    {
        var max = GetGlobalRewardMaxNum(id);
        if (max == 0)
            return 0;
        var glimit = _rewardNumList.FirstOrDefault(v => v.reward_id == id);
        return glimit != null ? max - glimit.num : max;
    }

    public override void Unpack(byte[] data, string key = "")
    {
        base.Unpack(data, key);
        if (_unpacker == null)
            _unpacker = new BoxingPacker();
        // The map keys arrive as byte arrays and are decoded to strings below; keys not handled by
        // the switch are ignored.
        var objmap = _unpacker.Unpack(data) as Dictionary<object, object>;

        objmap.Keys.Foreach(k =>
        {
            var tempK = Encoding.Default.GetString((byte[])k);
            var tempO = objmap[k];
            switch (tempK)
            {
                case "character_id":
                    {
                        // Numbers can come unpacked as int or uint, so both are accepted; any
                        // other type leaves the old value.
                        if (tempO is int)
                        {
                            CharacterId = (int)tempO;
                        }
                        else if (tempO is uint)
                        {
                            CharacterId = (int)(uint)tempO;
                        }
                        break;
                    }
                case "lights":
                    {
                        var objs = objmap[k] as object[];
                        // If the value is not an object array, LightList stays empty.
                        LightList.Clear();
                        if (objs != null)
                        {
                            LightList = objs.Cast<int>().ToList();
                        }
                        break;
                    }
                case "rewards":
                    {
                        // The taken counts are rebuilt from scratch each time, so a reward missing
                        // from the message reads as 0 taken.
                        RewardTook.Clear();
                        var dic = objmap[k] as IDictionary<object, object>;
                        dic.Foreach(kv =>
                        {
                            var tid = 0;
                            var tr = 0;
                            var tk = kv.Key;
                            var tv = kv.Value;
                            if (tk is int)
                            {
                                tid = (int)tk;
                            }
                            else if (tk is uint)
                            {
                                tid = (int)(uint)tk;
                            }

                            if (tv is int)
                            {
                                tr = (int)tv;
                            }
                            else if (tv is uint)
                            {
                                tr = (int)(uint)tv;
                            }
                            // ReSharper disable once AccessToModifiedClosure
                            RewardTook.Add(tid, tr);
                        });
                        break;
                    }
                case "today_draw_cnt":
                    {
                        if (tempO is int)
                        {
                            TodayDrawTime = (int)tempO;
                        }
                        else if (tempO is uint)
                        {
                            TodayDrawTime = (int)(uint)tempO;
                        }
                        break;
                    }
            }
        });
        // Logs the unpacked state after all keys have been applied.
        Log.LogNormal(string.Format("### Unpack [CommonActivityNewYearVo] - CharacterId = {0}, lights = {1}, rewards = {2}, TodayDrawTime = {3}", CharacterId, ObjectDumper.Dump(LightList), ObjectDumper.Dump(RewardTook), TodayDrawTime));
    }
}
