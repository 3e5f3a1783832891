/*
 * Drives a ranked-activity window: it shows a countdown, the player's own rank and rank value, and
 * a scrolling list of reward tiers for one activity. SetParam picks the activity record from the
 * model by id, then showing the window renders cached data and asks the server for fresh activity
 * and rank data. Three registered events re-run UpdateRankInfo when those replies or other updates
 * arrive. A one-second timer, started on each refresh and stopped on hide, rewrites the countdown
 * text, and the GridScroller reuses row objects that OnScrollChange fills through a per-row
 * RewardItem cache.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using BRIBETEC.UI;

public class WndCommonActivityRank : WndBase
{
    private CommonActivityModel _commonActivityModel;
    private CommonActivityMsg _commonActivityMsg;
    private List<PanelBase> _panelList;

    /// <summary>
    /// Set by SetParam and swapped in ListenCommonActivityDetailUpdate; the timer, both buttons and
    /// every row read it, so it has to be assigned before the window is shown.
    /// </summary>
    private CommonActivityRankVo _curCommonActivityVo;
    private Timer _timer;
    private GridScroller _gridScroller;
    /// <summary>
    /// Row views keyed by the scroller's recycled Transform, so each row object gets one RewardItem
    /// that is reused as it scrolls to new indexes.
    /// </summary>
    private Dictionary<Transform, RewardItem> _showItemDic;

    private Text _txtRankValueDec;
    private Text _txtTime;
    private Text _txtTip;
    private Text _txtRank;
    private Text _txtRankValue;
    private ButtonHelper _btnSend;
    private ButtonHelper _btnRank;

    /// <summary>
    /// Chooses which model list (combine-service or normal) activity ids are looked up in; kept so
    /// later refreshes search the same list.
    /// </summary>
    private bool _isCombineService;

    public override void Init()
    {
        base.Init();

        _panelList = new List<PanelBase>();
        _commonActivityModel = ModelManager.Get<CommonActivityModel>();
        _commonActivityMsg = ModelManager.Get<CommonActivityMsg>();

        _timer = new Timer();
        // Ticks every second and picks one of three texts by server time: before StartTime a
        // countdown to start, before EndTime a countdown to end, otherwise a fixed ended word. For
        // example, StartTime 1000 and server time 900 gives a 100-second countdown to start.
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

        _txtRankValueDec = _go.Search<Text>("dec1");
        _txtTime = _go.Search<Text>("tipTime");
        _txtTip = _go.Search<Text>("tip");
        _txtRank = _go.Search<Text>("rank");
        _txtRankValue = _go.Search<Text>("num");

        _btnSend = new ButtonHelper(_go.Search("btnSend"));
        _btnRank = new ButtonHelper(_go.Search("btnRank"));

        _btnSend.SetClickEvent(() =>
        {
            // Only activity types 14 and 15 act on this button, opening the money-change window on
            // its recharge tab; other types do nothing.
            if (_curCommonActivityVo.Info.Type == 14 || _curCommonActivityVo.Info.Type == 15)
            {
                ViewManager.Get<WndMoneyChange>().Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.Recharge);
            }
        });
        _btnRank.SetClickEvent(() =>
        {
            // Info.Data1 is converted to an int and used as the rank list id, the same id
            // UpdateRankInfo and OnShow pass to RankModel.
            UIManager.Instance.GetWndIntance<WndOpenServicesRank>().Show(Convert.ToInt32(_curCommonActivityVo.Info.Data1));
        });

        _showItemDic = new Dictionary<Transform, RewardItem>();

        var listObj = _go.Search("ScrollView");
        listObj.RaycastEnabled();
        _gridScroller = listObj.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = listObj.SearchIncludeChildren("item");
        _gridScroller._grid = listObj.Search<RectTransform>("grid");
        // Rows are fed through OnScrollChange; the count starts at zero and is set later by
        // UpdateRankInfo.
        _gridScroller.Init(OnScrollChange, 0, Vector2.zero);
    }

    /// <summary>
    /// Called by the scroller whenever a row object is bound to a list index; it creates the row
    /// view on first sight of that Transform, then refills it for the new index.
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
        info.SetData(_curCommonActivityVo, index);
    }

    /// <summary>
    /// Redraws everything from the current activity record and the rank model, and restarts the
    /// countdown timer so the time text stays current after each refresh.
    /// </summary>
    private void UpdateRankInfo()
    {
        string rankDec = "";
        if (_curCommonActivityVo.Info.Type == 14)
        {
            rankDec = "充值元宝";
        }
        else if (_curCommonActivityVo.Info.Type == 15)
        {
            rankDec = "已花费";
        }
        _txtRankValueDec.text = rankDec;
        // Info.Tips is used as a format string whose placeholder receives RankValue.
        _txtTip.text = string.Format(_curCommonActivityVo.Info.Tips, _curCommonActivityVo.RankValue);

        // One list row per entry in ConfigList, so row index i shows ConfigList[i].
        _gridScroller.UpdateItemCount(_curCommonActivityVo.ConfigList.Count, true, false);

        var d = ModelManager.Get<RankModel>().GetSelfRankingListInfo(Convert.ToInt32(_curCommonActivityVo.Info.Data1));
        // Position is zero-based: 0 shows "1", and any negative position shows the localized
        // unranked word.
        _txtRank.text = d.position >= 0 ? (d.position + 1).ToString() : LanguageManager.GetWord(1001479);
        _txtRankValue.text = _curCommonActivityVo.RankValue.ToString();

        _timer.Start(true);
    }

    /// <summary>
    /// Handles both activity update events by fetching the record again from the model list by the
    /// current Id, since the model may hold a new object, then redrawing.
    /// </summary>
    private void ListenCommonActivityDetailUpdate(object obj)
    {
        // First throws if the id is no longer in the list, and the as cast yields null if the
        // record is not a CommonActivityRankVo.
        _curCommonActivityVo = _commonActivityModel.ActivityHelper.GetActivityList(_isCombineService ? CommonActivityTypeEnum.CombineActivity : CommonActivityTypeEnum.CommonActivity)
            .First(v => v.Id == _curCommonActivityVo.Id) as CommonActivityRankVo;
        UpdateRankInfo();
    }

    private void ListenRankInfoUpdate(object obj)
    {
        UpdateRankInfo();
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnCommonActivityUpdate, ListenCommonActivityDetailUpdate);
        RegistEvent(EventEnum.OnCommonActivityDetailUpdate, ListenCommonActivityDetailUpdate);
        RegistEvent(EventEnum.OnRankInfoUpdate, ListenRankInfoUpdate);
    }

    /// <summary>
    /// Expects paramlist[0] as the activity id (int) and paramlist[1] as the combine-service flag
    /// (bool); the casts throw on other types.
    /// </summary>
    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);

        int activityId = (int)paramlist[0];
        _isCombineService = (bool)paramlist[1];

        _curCommonActivityVo = _commonActivityModel.ActivityHelper.GetActivityList(_isCombineService ? CommonActivityTypeEnum.CombineActivity : CommonActivityTypeEnum.CommonActivity)
            .First(v => v.Id == activityId) as CommonActivityRankVo;

        // An already visible window is refreshed by calling OnShow directly; otherwise the window
        // is flagged visible.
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
    /// Draws cached data first so the window is filled at once, then sends the activity-info and
    /// rank-list requests whose replies come back through the registered events.
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();
        _panelList.Foreach(panel => panel.OnViewShow());

        UpdateRankInfo();
        _commonActivityMsg.ReqActivityInfo(_curCommonActivityVo.Id);

        ModelManager.Get<RankModel>().ReqRankListInfo(RoleControl.SelfPlayerID, Convert.ToInt32(_curCommonActivityVo.Info.Data1));
        // Opening the window clears this activity's red-point flag.
        _curCommonActivityVo.RedPointShow = false;
    }

    protected override void OnEndShow()
    {
        base.OnEndShow();
        // Takes the sorting order of the WndCommonActivity window so this one layers the same as
        // it.
        sortingOrder = ViewManager.Get<WndCommonActivity>().sortingOrder;
    }

    protected override void OnHide()
    {
        base.OnHide();

        _panelList.Foreach(panel => panel.OnViewHide());
        // Stops the countdown so no ticks run while hidden; UpdateRankInfo starts it again.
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

        _btnRank.Dispose();
        _btnSend.Dispose();
    }

    /// <summary>
    /// One reward-tier row: a condition text and five fixed reward icon slots.
    /// </summary>
    private class RewardItem : BaseItemView, IDisposable
    {
        private Text _txtDes;

        private List<IconHelper> _rewardList;

        public RewardItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            InitView();
        }

        protected override void InitView()
        {
            base.InitView();
            
            _txtDes = gameObject.Search<Text>("txtCondition");

            _rewardList = new List<IconHelper>();
            // Slots are found as rewards/item1 to rewards/item5; a tier with more than five
            // rewards shows only the first five.
            for (var i = 0; i < 5; i++)
            {
                var rewardGo = gameObject.Search("rewards/item" + (i + 1));
                var itemHelper = new IconHelper(rewardGo, true);
                _rewardList.Add(itemHelper);
            }
        }

        public void SetData(CommonActivityRankVo vo, int i)
        {
            var cfg = vo.ConfigList[i];

            _txtDes.text = cfg.Desc;
            // ItemList parses to rows of ints used as [itemId, count]; the row count decides how
            // many slots are visible.
            var rewardList = StringUtil.FormatStr2Int2D(cfg.ItemList);
            var rewardCount = rewardList.Count;

            _rewardList.Foreach((v,index)=>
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
                    // A count of 1 is hidden, so only stacks larger than one show a number.
                    v.SetNumVisible(reward[1] > 1);
                    v.SetQuality(item.Quality);
                    
                    // Star number comes from ExtendAttrNum for equipment, StarNum for holy
                    // equipment, and is 0 for any other item.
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
                    // The handler captures this call's reward list and slot index and is set again
                    // on every SetData, so a recycled row always opens the tip for its current
                    // reward.
                    v.SetClickEvent(go =>
                    {
                        ViewManager.Get<WndTemplateItemTip>().Show(ConfigManager.GetConfig<ConfigItemBase>(rewardList[index][0]), ItemMenuType.None, TipCloseOptions.Out);
                    });
                }
            });
        }
        

        /// <summary>
        /// Releases the five icon helpers; the row's GameObject stays owned by the scroller.
        /// </summary>
        public override void Dispose()
        {
            _rewardList.ForeachDispose();
            _rewardList.Clear();
        }
    }
}
