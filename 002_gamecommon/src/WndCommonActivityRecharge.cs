/*
 * Drives a recharge-activity window that handles two kinds of activity record, daily recharge and
 * limited recharge, and lists their reward tiers with claim buttons. SetParam looks up the record
 * by id and keeps it in exactly one typed field according to its runtime type; every later step
 * branches on which field is non-null. UpdateRechargeInfo writes the tip text and asks the record
 * for a sorting index list that maps list rows to config entries, and OnScrollChange uses that
 * list to fill recycled rows. A one-second timer updates the countdown text, and update events
 * redraw the window after claim or info replies.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using BRIBETEC.UI;

public class WndCommonActivityRecharge : WndBase
{
    private CommonActivityModel _commonActivityModel;
    private CommonActivityMsg _commonActivityMsg;
    private List<PanelBase> _panelList;

    /// <summary>
    /// At most one of these two fields is non-null, set in SetParam; if the record is neither type
    /// both stay null and the list is left as it was.
    /// </summary>
    private CommonActivityDailyRechargeVo _dailyRechargeVo;
    private CommonActivityLimitedRechargeVo _limitedRechargeVo;
    private CommonActivityVo _curCommonActivityVo;

    private Timer _timer;
    private GridScroller _gridScroller;
    private Dictionary<Transform, RewardItem> _showItemDic;

    private Text _txtTime;
    private Text _txtTip;

    /// <summary>
    /// Maps a displayed row index to an index in the record's ConfigList, so rows can appear in a
    /// different order than the config, e.g. row 0 showing ConfigList[3].
    /// </summary>
    private List<int> _sortingIndexList;

    private bool _isCombineService;

    public override void Init()
    {
        base.Init();

        _panelList = new List<PanelBase>();
        _commonActivityModel = ModelManager.Get<CommonActivityModel>();
        _commonActivityMsg = ModelManager.Get<CommonActivityMsg>();
        _sortingIndexList = new List<int>();

        _timer = new Timer();
        // Same three-state countdown as the rank window: time to start, time to end, or a fixed
        // ended word, based on server time against StartTime and EndTime.
        _timer.Set(1f, i =>
        {
            int curTime = Util.GetServerTime();
            if (curTime < _curCommonActivityVo.StartTime)
            {
                _txtTime.text = string.Format(LanguageManager.GetWord(1000489), Util.FormatTime(_curCommonActivityVo.StartTime - curTime, TimeFormatType.Day_Hour_Min_Sec, LanguageManager.GetWord(1000490)));
            }
            else if (curTime < _curCommonActivityVo.EndTime)
            {
                _txtTime.text = string.Format(LanguageManager.GetWord(1000491), Util.FormatTime(_curCommonActivityVo.EndTime - curTime, TimeFormatType.Day_Hour_Min_Sec, LanguageManager.GetWord(1000492)));
            }
            else
            {
                _txtTime.text = LanguageManager.GetWord(1000493);
            }
        });

    }

    protected override void InitUI()
    {
        base.InitUI();

        _txtTime = _go.Search<Text>("tipTime");
        _txtTip = _go.Search<Text>("tip");

        _showItemDic = new Dictionary<Transform, RewardItem>();

        var listObj = _go.Search("ScrollView");
        listObj.RaycastEnabled();
        _gridScroller = listObj.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = listObj.SearchIncludeChildren("item");
        _gridScroller._grid = listObj.Search<RectTransform>("grid");
        // Rows start at zero; UpdateRechargeInfo sets the real count.
        _gridScroller.Init(OnScrollChange, 0, Vector2.zero);
    }

    /// <summary>
    /// Reuses one RewardItem per recycled row Transform and fills it with the config entry that
    /// _sortingIndexList maps this row to, using the SetData overload that matches the active
    /// record type.
    /// </summary>
    private void OnScrollChange(Transform trans, int index)
    {
        RewardItem item;
        if (!_showItemDic.ContainsKey(trans))
        {
            item = new RewardItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }

        var info = _showItemDic[trans];
        if (_dailyRechargeVo != null)
        {
            info.SetData(_dailyRechargeVo, _sortingIndexList[index]);
        }
        else if (_limitedRechargeVo != null)
        {
            info.SetData(_limitedRechargeVo, _sortingIndexList[index]);
        }
    }


    /// <summary>
    /// Recomputes the tip and the row order from the active record, then restarts the countdown
    /// timer even when neither record type is set.
    /// </summary>
    private void UpdateRechargeInfo()
    {
        if (_dailyRechargeVo != null)
        {
            // Starts from the number of consecutive recharge days and may advance to the day of
            // the next tier when today's recharge already meets it.
            var curDay = _dailyRechargeVo.RechargeContinueDay;
            // Guards the index: once all tiers are passed (day count at or above
            // ConfigList.Count), no lookup is made and the day count is shown as is.
            if (curDay < _dailyRechargeVo.ConfigList.Count)
            {
                var config = _dailyRechargeVo.ConfigList[(int)curDay];
                // Example: continue day 2, ConfigList[2] with Day 3 and Price 60, DailyRecharge 60
                // gives 2 + 1 >= 3, so the tip shows 3; with DailyRecharge 30 it stays 2.
                if (_dailyRechargeVo.DailyRecharge >= config.Price &&
                    _dailyRechargeVo.RechargeContinueDay + 1 >= config.Day)
                {
                    curDay = (uint)config.Day;
                }
            }

            // Info.Tips is a format string whose placeholder receives the computed day; for
            // limited recharge it receives LimitedRecharge instead.
            _txtTip.text = string.Format(_dailyRechargeVo.Info.Tips, curDay);
            // Replaces the list on each refresh, so OnScrollChange and the row count always use
            // the latest order from the record.
            _sortingIndexList = _dailyRechargeVo.GetSortingIndexList();
            _gridScroller.UpdateItemCount(_sortingIndexList.Count, false, false);
        }
        else if (_limitedRechargeVo != null)
        {
            _txtTip.text = string.Format(_limitedRechargeVo.Info.Tips, _limitedRechargeVo.LimitedRecharge);
            _sortingIndexList = _limitedRechargeVo.GetSortingIndexList();
            _gridScroller.UpdateItemCount(_sortingIndexList.Count, false, false);
        }

        _timer.Start(true);
    }

    /// <summary>
    /// Both activity update events simply redraw; unlike the rank window, the stored record is not
    /// looked up again, so the same object is read.
    /// </summary>
    private void ListenCommonActivityDetailUpdate(object obj)
    {
        UpdateRechargeInfo();
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnCommonActivityUpdate, ListenCommonActivityDetailUpdate);
        RegistEvent(EventEnum.OnCommonActivityDetailUpdate, ListenCommonActivityDetailUpdate);
    }

    /// <summary>
    /// Expects paramlist[0] as the activity id (int) and paramlist[1] as the combine-service flag
    /// (bool); First throws if no activity in the chosen list has that id.
    /// </summary>
    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);

        int activityId = (int)paramlist[0];
        _isCombineService = (bool)paramlist[1];

        _curCommonActivityVo = _commonActivityModel.ActivityHelper.GetActivityList(_isCombineService ? CommonActivityTypeEnum.CombineActivity : CommonActivityTypeEnum.CommonActivity)
            .First(v => v.Id == activityId);
        // Both fields are cleared before the type test so a record from an earlier activity cannot
        // linger when the window is reused for another.
        _dailyRechargeVo = null;
        _limitedRechargeVo = null;
        if (_curCommonActivityVo is CommonActivityDailyRechargeVo)
        {
            _dailyRechargeVo = _curCommonActivityVo as CommonActivityDailyRechargeVo;
        }
        else if (_curCommonActivityVo is CommonActivityLimitedRechargeVo)
        {
            _limitedRechargeVo = _curCommonActivityVo as CommonActivityLimitedRechargeVo;
        }

        // If already visible, OnShow is called directly to redraw for the new activity; otherwise
        // the window is flagged visible.
        if (IsVisible)
        {
            OnShow();
        }
        else
        {
            IsVisible = true;
        }
    }

    /// <summary>
    /// Draws cached data first, then requests fresh activity info whose reply arrives through the
    /// registered events.
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();
        _panelList.Foreach(panel => panel.OnViewShow());
        UpdateRechargeInfo();
        _commonActivityMsg.ReqActivityInfo(_curCommonActivityVo.Id);
    }

    protected override void OnEndShow()
    {
        base.OnEndShow();
        // Takes the sorting order of the WndCommonActivity window so this window layers the same
        // as it.
        sortingOrder = ViewManager.Get<WndCommonActivity>().sortingOrder;
    }

    protected override void OnHide()
    {
        base.OnHide();

        _panelList.Foreach(panel => panel.OnViewHide());

        // Stops the countdown while hidden; UpdateRechargeInfo starts it again.
        _timer.Stop();
    }

    public override void Dispose()
    {
        base.Dispose();

        _timer.Dispose();
        _panelList.ForeachDispose();
        _panelList.Clear();
        _showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();
    }

    /// <summary>
    /// One reward-tier row with a condition text, six reward icon slots, a claim button and a
    /// claimed marker; it remembers which record and config index it last showed so the button
    /// claims the right tier.
    /// </summary>
    private class RewardItem : BaseItemView, IDisposable
    {
        private CommonActivityDailyRechargeVo _dailyRechargeVo;
        private CommonActivityLimitedRechargeVo _limitedRechargeVo;
        /// <summary>
        /// ConfigList index, not the displayed row index, as set by SetData from the sorting list.
        /// </summary>
        private int _index;
        private Text _txtDes;
        private ButtonHelper _btnGet;
        private GameObject _imgTook;
        private List<IconHelper> _rewardList;
        public RewardItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            InitView();
        }

        protected override void InitView()
        {
            base.InitView();

            _txtDes = gameObject.Search<Text>("txtCondition");
            _imgTook = gameObject.Search("took");

            // Slots are found as rewards/item1 to rewards/item6; rewards beyond six are not shown.
            _rewardList = new List<IconHelper>(6);
            for (var i = 0; i < 6; i++)
            {
                var rewardGo = gameObject.Search("rewards/item" + (i + 1));
                var itemHelper = new IconHelper(rewardGo, true);
                _rewardList.Add(itemHelper);
            }
            _btnGet = new ButtonHelper(gameObject.Search("btnGet"));
            _btnGet.GetEffect();
            // Reads the record and index stored by the last SetData, and sends a claim request
            // only when IsGettable allows that config ID, so pressing a gray button sends nothing.
            _btnGet.SetClickEvent(() =>
            {
                if (_dailyRechargeVo != null)
                {
                    var cfg = _dailyRechargeVo.ConfigList[_index];
                    if (_dailyRechargeVo.IsGettable(cfg.ID))
                    {
                        ModelManager.Get<CommonActivityMsg>().ReqActivityRewardTook(_dailyRechargeVo.Id, cfg.ID, CommonActivityRewardType.ERewardType_0); // 不判断类型
                    }
                }
                else if (_limitedRechargeVo != null)
                {
                    var cfg = _limitedRechargeVo.ConfigList[_index];
                    if (_limitedRechargeVo.IsGettable(cfg.ID))
                    {
                        ModelManager.Get<CommonActivityMsg>().ReqActivityRewardTook(_limitedRechargeVo.Id, cfg.ID, CommonActivityRewardType.ERewardType_0); // 不判断类型
                    }
                }
            });
        }

        /// <summary>
        /// Fills the row for a daily-recharge tier and clears the limited field so the claim button
        /// takes the daily branch.
        /// </summary>
        public void SetData(CommonActivityDailyRechargeVo vo, int i)
        {
            _dailyRechargeVo = vo;
            _limitedRechargeVo = null;
            _index = i;
            var cfg = vo.ConfigList[i];

            _txtDes.text = cfg.Desc;
            // The button is grayed whenever the tier cannot be claimed now, and hidden once its
            // config ID is in RewardTook, when the claimed marker is shown instead.
            _btnGet.SetGray(!vo.IsGettable(cfg.ID));
            _btnGet.SetName(vo.RewardTook.Contains(cfg.ID) ? LanguageManager.GetWord(1000494) : LanguageManager.GetWord(1000495));
            _btnGet.SetVisible(!vo.RewardTook.Contains(cfg.ID));
            _imgTook.SetActive(vo.RewardTook.Contains(cfg.ID));

            // ItemList parses to rows used as [itemId, count]; the number of rows decides how many
            // of the six slots are visible.
            var rewardList = StringUtil.FormatStr2Int2D(cfg.ItemList);
            var rewardCount = rewardList.Count;

            _rewardList.Foreach((v, index) =>
            {
                v.SetVisible(index < rewardCount);
                if (index < rewardCount)
                {
                    var reward = rewardList[index];
                    var item = ConfigManager.GetConfig<ConfigItemBase>(reward[0]);
                    if (string.IsNullOrEmpty(item.Folder))
                    {
                        v.SetIcon(item.Icon);
                    }
                    else
                    {
                        v.SetIcon(item.Folder, item.Icon);
                    }
                    v.SetNum(reward[1]);
                    // The count text appears only for stacks larger than one.
                    v.SetNumVisible(reward[1] > 1);
                    v.SetQuality(item.Quality);

                    // Star number is ExtendAttrNum for equipment, StarNum for holy equipment, and
                    // 0 for any other item.
                    if (item is ConfigItemequip)
                    {
                        v.SetStartNum((item as ConfigItemequip).ExtendAttrNum);
                    }
                    else if (item is ConfigItemholyequip)
                    {
                        v.SetStartNum((item as ConfigItemholyequip).StarNum);
                    }
                    else
                    {
                        v.SetStartNum(0);
                    }
                    // The click handler captures this call's reward list and slot index and is
                    // replaced on each SetData, so a recycled row opens the tip for its current
                    // reward.
                    v.SetClickEvent(go =>
                    {
                        ViewManager.Get<WndTemplateItemTip>().Show(ConfigManager.GetConfig<ConfigItemBase>(rewardList[index][0]), ItemMenuType.None, TipCloseOptions.Out);
                    });
                }
            });
        }

        /// <summary>
        /// Same as the daily overload but for a limited-recharge tier; it clears the daily field so
        /// the claim button takes the limited branch.
        /// </summary>
        public void SetData(CommonActivityLimitedRechargeVo vo, int i)
        {
            _dailyRechargeVo = null;
            _limitedRechargeVo = vo;
            _index = i;
            var cfg = vo.ConfigList[i];

            _txtDes.text = cfg.Desc;
            // Gray when IsGettable is false for this config ID, hidden and replaced by the claimed
            // marker once the ID is in RewardTook.
            _btnGet.SetGray(!vo.IsGettable(cfg.ID));
            _btnGet.SetName(vo.RewardTook.Contains(cfg.ID) ? LanguageManager.GetWord(1000494) : LanguageManager.GetWord(1000495));
            _btnGet.SetVisible(!vo.RewardTook.Contains(cfg.ID));
            _imgTook.SetActive(vo.RewardTook.Contains(cfg.ID));

            // Rows of [itemId, count]; slots past the row count are hidden.
            var rewardList = StringUtil.FormatStr2Int2D(cfg.ItemList);
            var rewardCount = rewardList.Count;

            _rewardList.Foreach((v, index) =>
            {
                v.SetVisible(index < rewardCount);
                if (index < rewardCount)
                {
                    var reward = rewardList[index];
                    var item = ConfigManager.GetConfig<ConfigItemBase>(reward[0]);
                    if (string.IsNullOrEmpty(item.Folder))
                    {
                        v.SetIcon(item.Icon);
                    }
                    else
                    {
                        v.SetIcon(item.Folder, item.Icon);
                    }
                    v.SetNum(reward[1]);
                    v.SetNumVisible(reward[1] > 1);
                    v.SetQuality(item.Quality);

                    if (item is ConfigItemequip)
                    {
                        v.SetStartNum((item as ConfigItemequip).ExtendAttrNum);
                    }
                    else if (item is ConfigItemholyequip)
                    {
                        v.SetStartNum((item as ConfigItemholyequip).StarNum);
                    }
                    else
                    {
                        v.SetStartNum(0);
                    }
                    // Re-registered on each call so the tip follows the reward now bound to this
                    // slot.
                    v.SetClickEvent(go =>
                    {
                        ViewManager.Get<WndTemplateItemTip>().Show(ConfigManager.GetConfig<ConfigItemBase>(rewardList[index][0]), ItemMenuType.None, TipCloseOptions.Out);
                    });
                }
            });
        }


        /// <summary>
        /// Releases the claim button and the six icon helpers; the row's GameObject stays owned by
        /// the scroller.
        /// </summary>
        public override void Dispose()
        {
            _btnGet.Dispose();
            _rewardList.ForeachDispose();
            _rewardList.Clear();
        }
    }
}
