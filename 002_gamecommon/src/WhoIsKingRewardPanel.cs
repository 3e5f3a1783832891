/*
 * Shows the player's battle statistics, four win-count reward boxes, and a final reward box. The
 * final box can only be claimed within a time window before today's activity ends. On show, the
 * panel draws from WhoIsKingModel and requests battle info and box info. The replies handled by
 * WhoIsKingMsg raise events that redraw either the statistics or the boxes. Clicking a box either
 * asks the server to claim it or shows its item tip, and the claim reply marks the box taken and
 * triggers a redraw. Cross-server play picks the alternate item config for icons, quality and
 * tips.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using game_common.net_msg;
/// <summary>
///     谁是王者奖励面板
/// </summary>
public class WhoIsKingRewardPanel : PanelBase
{
    /// <summary>
    /// One reward box slot. Its effect path is built from the slot object's name under rewardPanel.
    /// </summary>
    private class WhoIsKingRewardItem : Disposable
    {
        private GameObject _basePanel;
        private UIEffectHelper _effectHelper;
        private IconHelper _icon;
        private Text _txtTip;
        private string _itemPath;
        private WhoIsKingRewardVo _vo;

        public WhoIsKingRewardItem(GameObject gameObject)
        {
            _basePanel = gameObject;
            _itemPath = "rewardPanel/" + _basePanel.name;
            _effectHelper = new UIEffectHelper();
            _icon = new IconHelper(gameObject, true);
            _txtTip = UnityUtils.Search<Text>(_basePanel, "tip");
            _icon.SetClickEvent(go =>
            {
                if (_vo == null)
                    return;
                // A box that is gettable and not yet taken is claimed by its Id. A box that is
                // taken or not gettable only shows its item tip.
                if (_vo.IsGettable && !_vo.IsRewardTook)
                    ModelManager.Get<WhoIsKingMsg>().ReqKingBattleBoxGet(_vo.Id);
                else
                    ViewManager.Get<WndTemplateItemTip>().Show(RoleControl.InCrossServer ? _vo.ItemInterServiceConfig : _vo.ItemConfig, ItemMenuType.None, TipCloseOptions.Out);
            });
        }

        public void SetData(WhoIsKingRewardVo vo)
        {
            _vo = vo;
            _icon.SetIcon(vo.Icon, "");
            _icon.SetQuality(RoleControl.InCrossServer ? vo.ItemInterServiceConfig.Quality : vo.ItemConfig.Quality);
            // Mask and checkmark sprites are set only for taken boxes, and both are then shown or
            // hidden to match.
            if (vo.IsRewardTook)
            {
                _icon.SetIconMask("ui/legendroad", "biaoqianyemengban");
                _icon.SetIconLock("ui/common", "dagou");
            }
            _icon.SetIconMaskVisible(vo.IsRewardTook);
            _icon.SetIconLockVisible(vo.IsRewardTook);
            // The guide effect marks a box that can be claimed now and is hidden otherwise, so a
            // claimed box loses it on the redraw after the claim reply.
            if (vo.IsGettable && !vo.IsRewardTook)
            {
                _effectHelper.AddEffect<WndWhoIsKingInfo>("ui_xitongyindao", _itemPath);
            }
            else
                _effectHelper.HideEffect(_itemPath);
            _txtTip.text = vo.WinTimes + LanguageManager.GetWord(1002294);
        }

        protected override void OnDispose()
        {
            base.OnDispose();
            _icon.Dispose();
            _effectHelper.Dispose();
        }
    }

    private const string WhoIsKingBundleName = "ui/whoisking";

    private WhoIsKingModel _whoIsKingModel;
    private WhoIsKingMsg _whoIsKingMsg;

    private List<WhoIsKingRewardItem> _rewardItemList;
    private IconHelper _imgWinTimes;
    private IconHelper _imgLastReward;
    private UIEffectHelper _effectHelper;


    private Text _txtPoint;
    private Text _txtComboWin;
    private Text _txtBattleTimes;
    private Text _txtWinTimes;

    public WhoIsKingRewardPanel(GameObject basePanel) : base(basePanel) { }

    protected override void Init()
    {
        base.Init();
        _whoIsKingModel = ModelManager.Get<WhoIsKingModel>();
        _whoIsKingMsg = ModelManager.Get<WhoIsKingMsg>();
        _txtPoint = UnityUtils.Search<Text>(_basePanel, "info1");
        _txtComboWin = UnityUtils.Search<Text>(_basePanel, "info2");
        _txtBattleTimes = UnityUtils.Search<Text>(_basePanel, "info3");
        _txtWinTimes = UnityUtils.Search<Text>(_basePanel, "info4");

        // There are exactly four slots, reward1 to reward4. UpdateRewardInfo indexes them by
        // reward list position, so the list must hold at most four entries.
        _rewardItemList = new List<WhoIsKingRewardItem>(4);
        for (var i = 0; i < 4; i++)
        {
            _rewardItemList.Add(new WhoIsKingRewardItem(UnityUtils.Search(_basePanel, "reward" + (i + 1))));
        }
        _effectHelper = new UIEffectHelper();
        _imgWinTimes = new IconHelper(UnityUtils.Search<Image>(_basePanel, "imgWintimes"), true);
        _imgLastReward = new IconHelper(UnityUtils.SearchIncludeChildren<Image>(_basePanel, "Image (6)"), true);
        _imgLastReward.SetClickEvent(p =>
        {
            var now = Util.GetServerTime();
            var todayEndTime = ModelManager.Get<DailyActivitesModel>().GetActivityEndTimeToday(39); // 今天活动结束时间戳
            var endTime = (int)ConfigManager.GetConfig<ConfigConstconfig>(170017).ConstValue;
            // A click is refused with a tip unless it comes at or after endTime before today's end
            // of activity 39. For example, with an end at 10000 and endTime 600, any click before
            // 9400 shows the tip and sends nothing.
            if (now < todayEndTime - endTime)
            {
                QuickTips.ShowMsg(ConfigManager.GetConfig<ConfigLanguage>(190010).Descript);
                return;
            }

            // The box id used is the current win count. Nothing is sent when there are zero wins
            // or when that box is already taken.
            var boxId = _whoIsKingModel.BattleInfoVo.WinTimes;
            if (boxId > 0 && !_whoIsKingModel.RewardHelper.IsRewardTook(boxId))
                _whoIsKingMsg.ReqKingBattleBoxGet(boxId);
        });
    }

    private void UpdateBattleInfo()
    {
        var boi = _whoIsKingModel.BattleInfoVo;
        _txtPoint.text = boi.Point.ToString();
        _txtBattleTimes.text = boi.BattleTimes.ToString();
        _txtComboWin.text = boi.ComboWin.ToString();
        _txtWinTimes.text = boi.WinTimes.ToString();


        var endTime = (int)ConfigManager.GetConfig<ConfigConstconfig>(170017).ConstValue;
        var todayEndTime = ModelManager.Get<DailyActivitesModel>().GetActivityEndTimeToday(39); // 今天活动结束时间戳
        // This value stays positive while today's activity is still running.
        var timeSpace = todayEndTime - Util.GetServerTime(); // 距今天活动结束还剩多少时间

        // The win-count icon comes from the king reward config that matches the current win count.
        _imgWinTimes.SetIcon(WhoIsKingBundleName, _whoIsKingModel.GetKingrewardByWinTime(boi.WinTimes).BoxNumberIcon);
        // The highlight appears only when there are wins, the matching box is not taken, and the
        // time left before today's end is between zero and endTime.
        if (boi.WinTimes > 0 && !_whoIsKingModel.RewardHelper.IsRewardTook(boi.WinTimes) && timeSpace > 0 && timeSpace < endTime)
        {
            _effectHelper.AddEffect<WndWhoIsKingInfo>("ui_xitongyindao", "rewardPanel/base/Image (6)");
        }
        else
            _effectHelper.HideEffect("rewardPanel/base/Image (6)");
    }

    private void UpdateRewardInfo()
    {
        var ls = _whoIsKingModel.RewardHelper.RewardList;
        // The loop iterates the model list rather than the slots, so any slots beyond the list
        // keep whatever they last showed.
        for (var i = 0; i < ls.Count; i++)
        {
            _rewardItemList[i].SetData(ls[i]);
        }
    }

    private void ListenWhoIsKingBattleInfoUpdate(object obj)
    {
        UpdateBattleInfo();
    }

    private void ListenWhoIsKingRewardInfoUpdate(object obj)
    {
        UpdateRewardInfo();
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnWhoIsKingBattleInfoUpdate, ListenWhoIsKingBattleInfoUpdate);
        RegistEvent(EventEnum.OnWhoIsKingRewardInfoUpdate, ListenWhoIsKingRewardInfoUpdate);
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateBattleInfo();
        UpdateRewardInfo();
        // Cached data is drawn first, and the replies trigger the update events that redraw with
        // server values.
        _whoIsKingMsg.ReqKingBattleInfo();
        _whoIsKingMsg.ReqKingBattleBoxInfo();
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    protected override void OnDispose()
    {
        base.OnDispose();
        _rewardItemList.ForeachDispose();
        _rewardItemList.Clear();
        _imgWinTimes.Dispose();
        _imgLastReward.Dispose();
    }
}
