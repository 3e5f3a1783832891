/*
 * Holds the client-side state of one capsule-draw activity. SetData reads the activity config and
 * splits its comma-separated Data2 into cost, shop and text ids. It also picks the draw-drop row
 * and the reward-tier rows whose level range contains the world level, then asks the server for
 * details. The server reply reaches Unpack, which refreshes the score, the claimed reward ids and
 * the remaining big-draw count. The tier sort, the claim check and the red-point test all read
 * those three values. Draw records arrive separately through SetRecordList.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BRIBETEC;
using game_common.net_msg;
using MsgPack;
using UnityEngine;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;

public class CommonActivityGashaponVo : CommonActivityVo
{
    private ConfigCommonactivity _commonActivityCfg;
    private ConfigComactdrawdrop _comActDrawDropCfg;
    /// <summary>
    /// Reward tiers for the current world level, kept in display order: claimable first, then
    /// unclaimed, then claimed, each group by ID.
    /// </summary>
    private List<ConfigCommonactivitycapsulereward> _getAwardCfgList;


    /// <summary>
    /// Filled from the server's "score" key and compared against each tier's Price.
    /// </summary>
    private int _curScore;
    /// <summary>
    /// Filled from the server's "draw_cnt" key; any value above zero lights the red point.
    /// </summary>
    private int _bigLotteryLeftCount;
    /// <summary>
    /// Created on the first Unpack and reused by later calls.
    /// </summary>
    private BoxingPacker _unpacker;
    public ConfigCommonactivity commonActivityCfg => _commonActivityCfg;
    public ConfigComactdrawdrop comActDrawDropCfg => _comActDrawDropCfg;

    public List<ConfigCommonactivitycapsulereward> getAwardCfgList => _getAwardCfgList;

    public int curScore => _curScore;
    public int bigLotteryLeftCount => _bigLotteryLeftCount;
    /// <summary>
    /// Ids of tiers already claimed, from the "rewards" key; replaced as a whole by each Unpack
    /// that carries the key.
    /// </summary>
    private List<int> _rewards = new List<int>();
    public List<int> rewards => _rewards;
    private List<int> _rareIdList = new List<int>();
    public List<int> rareIdList => _rareIdList;
    private List<int> _normalIdList = new List<int>();
    public List<int> normalIdList => _normalIdList;
    private List<int> _costList = new List<int>();
    public List<int> costList => _costList;

    /// <summary>
    /// Draw history as last stored by SetRecordList, in reversed order.
    /// </summary>
    public List<SpringFestivalRewardRecord> RecordList { get; private set; }

    public CommonActivityGashaponVo()
    {
        RecordList = new List<SpringFestivalRewardRecord>();
    }

    public int costItemId { get; private set; }
    public int costCount { get; private set; }
    public int shopCfgId { get; private set; }
    public int toubi20Count { get; private set; }
    public int language1 { get; private set; }
    public int language2 { get; private set; }
    public int language3 { get; private set; }
    public int language4 { get; private set; }
    public int language5 { get; private set; }
    public int language6 { get; private set; }
    public int language7 { get; private set; }

    public override void SetData(CommonActivityData info)
    {
        base.SetData(info);
        _commonActivityCfg = ConfigManager.GetConfig<ConfigCommonactivity>(Id);
        // Data2 must hold at least twelve comma-separated integers, or the indexing below throws;
        // slot 2 is not read here, and slots 5 to 11 become language1 to language7.
        _costList = StringUtil.FormatStr2IntList(_commonActivityCfg.Data2, ',');
        costItemId = _costList[0];
        costCount = _costList[1];
        shopCfgId = _costList[3];
        toubi20Count = _costList[4];
        language1 = _costList[5];
        language2 = _costList[6];
        language3 = _costList[7];
        language4 = _costList[8];
        language5 = _costList[9];
        language6 = _costList[10];
        language7 = _costList[11];

        // First throws when no draw-drop row has this activity id and an lvstart..lvend range
        // containing world_lv; if ranges overlap, the first matching row wins. Example: world_lv
        // 45 matches a row with range 40..49.
        _comActDrawDropCfg = ConfigManager.GetConfigs<ConfigComactdrawdrop>().Cast<ConfigComactdrawdrop>()
            .Where(v => v.ActivityID == Id
                        && info.world_lv >= v.lvstart
                        && info.world_lv <= v.lvend)
            .First();

        _normalIdList = _comActDrawDropCfg.NormalItemList;
        _rareIdList = StringUtil.FormatStr2ListInt(_comActDrawDropCfg.RareItemList, ',');
        // Sort keys: 0 for a tier that is affordable and unclaimed, else 1; then unclaimed before
        // claimed; then ascending ID. With score 50, the tiers A (ID 3, price 30, unclaimed), B
        // (ID 1, price 80, unclaimed) and C (ID 2, price 10, claimed) come out A, B, C. The sort
        // reads _curScore and _rewards as they stand when SetData runs.
        _getAwardCfgList = ConfigManager.GetConfigs<ConfigCommonactivitycapsulereward>()
            .Cast<ConfigCommonactivitycapsulereward>()
            .Where(v => v.ActivityID == Id && info.world_lv >= v.lvstart && info.world_lv <= v.lvend).OrderBy(
                v => _curScore >= v.Price && !_rewards.Contains(v.ID) ? 0 : 1)
            .ThenBy(v => !_rewards.Contains(v.ID) ? 0 : 1).ThenBy(v => v.ID).ToList();
        // The reply is handled by CommonActivityMsg.ListenActivityInfo, which calls Unpack on the
        // listed activity with this Id.
        ModelManager.Get<CommonActivityMsg>().ReqActivityInfo(Id);
    }

    /// <summary>
    /// Reapplies the same three-key order as SetData; Unpack does not re-sort, so call this after
    /// the score or claimed ids change.
    /// </summary>
    public void SortGetAwardCfgList()
    {
        _getAwardCfgList = _getAwardCfgList.OrderBy(v => _curScore >= v.Price && !_rewards.Contains(v.ID) ? 0 : 1)
            .ThenBy(v => !_rewards.Contains(v.ID) ? 0 : 1).ThenBy(v => v.ID).ToList();
    }

    /// <summary>
    /// Stores the given list object itself and reverses it in place, so the caller's list is
    /// reversed too.
    /// </summary>
    public void SetRecordList(List<SpringFestivalRewardRecord> info)
    {
        RecordList = info;
        RecordList.Reverse();
    }

    public override bool AnyRewardGettable()
    {
        return base.AnyRewardGettable();
    }

    /// <summary>
    /// True when at least one tier is unclaimed and its Price is at most the current score; an
    /// empty tier list gives false.
    /// </summary>
    public bool CheckCanGetAward()
    {
        for (int i = 0; i < _getAwardCfgList.Count; i++)
        {
            ConfigCommonactivitycapsulereward cfg = _getAwardCfgList[i];
            int price = cfg.Price;
            if (!_rewards.Contains(cfg.ID) && _curScore >= price)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// The red point shows when a tier can be claimed, big draws remain, or the bag holds at least
    /// costCount of costItemId (for example costCount 10 with 12 owned).
    /// </summary>
    public override bool ShouldShowRedPoint()
    {
        int own = BagModel.NumOwn(costItemId);
        return CheckCanGetAward() || _bigLotteryLeftCount > 0 || own >= costCount;
    }

    /// <summary>
    /// The base Unpack runs first on the same bytes; then the payload is read as a map with the
    /// MsgPack BoxingPacker.
    /// </summary>
    public override void Unpack(byte[] data, string key = "")
    {
        base.Unpack(data, key);
        if (_unpacker == null)
        {
            _unpacker = new BoxingPacker();
        }

        var map = _unpacker.Unpack(data) as Dictionary<object, object>;
        map.Keys.Foreach(k =>
        {
            // Keys arrive as byte arrays and are decoded with Encoding.Default. Keys other than
            // the three below are ignored, and a field whose key is absent keeps its previous
            // value.
            string keyString = Encoding.Default.GetString((byte[])k);
            object value = map[k];
            switch (keyString)
            {
                case "score":
                    _curScore = CommonActivityModel.Object2Int(value);
                    break;
                case "rewards":
                    _rewards = CommonActivityModel.Object2ListInt(value);
                    break;
                case "draw_cnt":
                    _bigLotteryLeftCount = CommonActivityModel.Object2Int(value);
                    break;
                default:
                    break;
            }
        });

        Log.LogNormal(
            $"### Unpack [CommonActivityGashaponVo] activeID = {Id} - score = {_curScore} - rewards = {ObjectDumper.Dump(_rewards)} - draw_cnt = {_bigLotteryLeftCount}");
    }
}
