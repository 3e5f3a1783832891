/*
 * Shows one activity with a "high" value target, found by id and by the combine-service flag in
 * SetParam, as two vertical grid lists: reward tiers and conditions. InitUI and OnShow both read
 * _highVo, so they depend on SetParam having set it first. OnShow fills both lists from the cached
 * activity, asks the server for fresh activity info and starts a timer that rewrites the countdown
 * text. The detail-update event then rebuilds both lists and refreshes the value and tip texts.
 * Each scroller reuses row transforms, and each row is mapped to a cached item view that is bound
 * again to a config index on every scroll change.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;
using BRIBETEC.Linq;

using BRIBETEC.Base.Utils;

/// <summary>
/// 战力目标界面
/// </summary>
public class WndCommonActivityHigh : WndBase 
{
    private CommonActivityModel _commonActivityModel;
    private CommonActivityMsg _commonActivityMsg;
    private List<PanelBase> _panelList;
    private CommonActivityHighVo _highVo;
    /// <summary>
    /// Holds the same object as _highVo after SetParam, and the timer callback reads its start and
    /// end times.
    /// </summary>
    private CommonActivityVo _curCommonActivityVo;
    private Timer _timer;

    private GridScroller _rewardGridScroller;
    /// <summary>
    /// Keyed by the row transform the scroller reuses, so each row builds its view and helpers once
    /// and is only re-bound afterwards.
    /// </summary>
    private Dictionary<Transform, RewardItem> _rewardShowItemDic;

    private GridScroller _conditionGridScroller;
    private Dictionary<Transform, ConditionItem> _conditionShowItemDic;

    private Text _txtHighValue;
    private Text _txtTime;
    private Text _txtTip;

    private IconHelper _imgHigh;

    /// <summary>
    /// Sorted indices into the activity's config lists, where scroller row i shows config entry
    /// _rewardSortingIndexList[i]; the condition list works the same way.
    /// </summary>
    private List<int> _rewardSortingIndexList;
    private List<int> _conditionSortingIndexList;

    /// <summary>
    /// Picks which activity list SetParam searches: CombineActivity when true, CommonActivity when
    /// false.
    /// </summary>
    private bool _isCombineService;

    public override void Init()
    {
        base.Init();

        _panelList = new List<PanelBase>();
        _commonActivityModel = ModelManager.Get<CommonActivityModel>();
        _commonActivityMsg = ModelManager.Get<CommonActivityMsg>();
        _timer = new Timer();
        // Runs with an interval of 1 and picks one of three texts by server time: with StartTime
        // 1000 and now 940 it shows 60 left until start; once past EndTime it shows a fixed ended
        // message.
        _timer.Set(1, delegate(int i) {
            var curTime = Util.GetServerTime();
            if (curTime < _curCommonActivityVo.StartTime)
            {
                _txtTime.text = string.Format(LanguageManager.GetWord(1000489), Util.FormatTime(_curCommonActivityVo.StartTime-curTime, TimeFormatType.Day_Hour_Min_Sec, LanguageManager.GetWord(1000490)));  
            }
            else if (curTime < _curCommonActivityVo.EndTime)
            {
                _txtTime.text = string.Format(LanguageManager.GetWord(1000491), Util.FormatTime(_curCommonActivityVo.EndTime-curTime, TimeFormatType.Day_Hour_Min_Sec, LanguageManager.GetWord(1000492)));  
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

        _txtHighValue = _go.Search<Text>("num");
        _txtTime = _go.Search<Text>("tipTime");
        _txtTip = _go.Search<Text>("tip");
        // The prefix text is built from the activity's Info.Data1, so it is set once per InitUI
        // and not on later detail updates.
        _go.Search<Text>("own").text = string.Format("当前{0}:", _highVo.Info.Data1);
        _imgHigh = new IconHelper(_go.Search<Image>("high"));
        _rewardShowItemDic = new Dictionary<Transform, RewardItem>();
        var scrollView = _go.Search("rewardScrollView");
        scrollView.RaycastEnabled();
        _rewardGridScroller = scrollView.AddComponent<GridScroller>();
        _rewardGridScroller.MoveType = UIPageViewScrollType.Vertical;
        _rewardGridScroller._itemPrefab = scrollView.SearchIncludeChildren("item");
        _rewardGridScroller._grid = scrollView.Search<RectTransform>("grid");
        // The scroller calls OnRewardScrollChange for each row it needs to show, passing the
        // reused transform and the row index.
        _rewardGridScroller.Init(OnRewardScrollChange);

        _conditionShowItemDic = new Dictionary<Transform, ConditionItem>();
        scrollView = _go.Search("conditionScrollView");
        scrollView.RaycastEnabled();
        _conditionGridScroller = scrollView.AddComponent<GridScroller>();
        _conditionGridScroller.MoveType = UIPageViewScrollType.Vertical;
        _conditionGridScroller._itemPrefab = scrollView.SearchIncludeChildren("item");
        _conditionGridScroller._grid = scrollView.Search<RectTransform>("grid");
        _conditionGridScroller.Init(OnConditionScrollChange);
    }

    /// <summary>
    /// Creates the item view only the first time a transform is seen, then binds it to the config
    /// index at this row position.
    /// </summary>
    void OnRewardScrollChange(Transform trans, int index)
    {
        RewardItem item;
        if (!_rewardShowItemDic.ContainsKey(trans))
        {
            item = new RewardItem(trans.gameObject);
            _rewardShowItemDic.Add(trans, item);
        }

        var _item = _rewardShowItemDic[trans];
        // The row index is mapped through the sorted list, so the on-screen order follows
        // GetRewardSortingIndexList and not ConfigList order.
        _item.SetData(_highVo, _rewardSortingIndexList[index]);
    }

    void OnConditionScrollChange(Transform trans, int index)
    {
        ConditionItem item;
        if (!_conditionShowItemDic.ContainsKey(trans))
        {
            item = new ConditionItem(trans.gameObject);
            _conditionShowItemDic.Add(trans, item);
        }

        var _item = _conditionShowItemDic[trans];
        _item.SetData(_highVo, _conditionSortingIndexList[index]);
    }

    void UpdateConditionList()
    {
        // The index list is replaced before the count is updated because the scroll callbacks
        // index into it for every row the new count allows.
        _conditionSortingIndexList = _highVo.GetConditionSortingIndexList();
        _conditionGridScroller.UpdateItemCount(_conditionSortingIndexList.Count);
    }

    void UpdateRewardList()
    {
        _rewardSortingIndexList = _highVo.GetRewardSortingIndexList();
        _rewardGridScroller.UpdateItemCount(_rewardSortingIndexList.Count);
    }

    /// <summary>
    /// Handler for OnCommonActivityDetailUpdate. The event argument is not used, and all data comes
    /// from _highVo.
    /// </summary>
    void ListenCommonActivityDetailUpdate(object obj)
    {
        UpdateConditionList();
        UpdateRewardList();

        _txtHighValue.text = _highVo.HighValue.ToString();
        _txtTip.text = LanguageManager.GetWord(26105, _highVo.Info.Data1);
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnCommonActivityDetailUpdate, ListenCommonActivityDetailUpdate);
    }

    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        // Expects an int activity id at index 0 and a bool combine flag at index 1. First throws
        // when no activity has this id, and the as cast gives null when the match is not a
        // CommonActivityHighVo.
        var id = (int) paramlist[0];
        _isCombineService = (bool)paramlist[1];
        _highVo = _commonActivityModel.ActivityHelper.GetActivityList(_isCombineService ? CommonActivityTypeEnum.CombineActivity : CommonActivityTypeEnum.CommonActivity).First(v => v.Id == id) as CommonActivityHighVo;
        _curCommonActivityVo = _highVo;

        // When the window is already visible, OnShow is called directly so it refreshes for the
        // new id.
        if (IsVisible)
        {
            OnShow();
        }
        else
        {
            IsVisible = true;
        }
    }

    protected override void OnShow()
    {
        base.OnShow();

        _panelList.Foreach(panel => panel.OnViewShow());

        // Both lists are first built from cached data. The requested info comes back through the
        // detail-update event, which rebuilds them.
        UpdateConditionList();
        UpdateRewardList();
        _commonActivityMsg.ReqActivityInfo(_highVo.Id);
        _imgHigh.SetIcon(_highVo.Info.Data2);
        _timer.Start(true);
    }

    protected override void OnHide()
    {
        base.OnHide();

        _panelList.Foreach(panel => panel.OnViewHide());
        // Stopping the timer keeps the countdown callback from writing to the text while the
        // window is hidden.
        _timer.Stop();
    }

    public override void Dispose()
    {
        base.Dispose();

        _panelList.ForeachDispose();
        _panelList.Clear();
        _timer.Dispose();
        _imgHigh.Dispose();
    }

    /// <summary>
    /// One reward tier row: the condition text, up to six reward icons and a claim button.
    /// </summary>
    private class RewardItem : BaseItemView
    {
        private CommonActivityHighVo _vo;
        private int _index;
        private GameObject _imgTook;
        private Text _txtCondtion;
        private ButtonHelper _btnGet;
        private List<IconHelper> _rewardList;

        public RewardItem(GameObject go, ScrollRect scrollRect = null)
            : base(go, scrollRect)
        {
            InitView();
        }

        protected override void InitView()
        {
            base.InitView();

            _imgTook = go.Search("took");
            _txtCondtion = go.Search<Text>("txtCondition");
            _rewardList = new List<IconHelper>(6);
            // The six slots are fixed children named item1 to item6, and SetData only fills these,
            // so rewards after the sixth are not shown.
            for (int i = 1; i <= 6; i++)
            {
                var icon = go.Search(string.Format("rewards/item{0}", i));
                var iconHelper = new IconHelper(icon);
                _rewardList.Add(iconHelper);
            }
            _btnGet = new ButtonHelper(go.Search("btnGet"));
            _btnGet.GetEffect();
            // The click reads the current _index, so a reused row always claims the tier it is
            // bound to at that moment, and only when IsGettable still holds.
            _btnGet.SetClickEvent(delegate
            {
                var curConfig = _vo.ConfigList[_index];
                if (_vo.IsGettable(curConfig.ID))
                {
                    ModelManager.Get<CommonActivityMsg>().ReqActivityRewardTook(_vo.Id, curConfig.ID);
                }
            });
        }

        public void SetData(CommonActivityHighVo vo, int i)
        {
            _vo = vo;
            _index = i;

            var config = vo.ConfigList[i];
            _txtCondtion.text = config.Desc;
            // A tier already in RewardTook hides the button and shows the took marker. An untaken
            // tier that is not yet gettable keeps the button visible but gray.
            _btnGet.SetVisible(!vo.RewardTook.Contains(config.ID));
            _btnGet.SetGray(!vo.IsGettable(config.ID));
            _imgTook.SetActive(vo.RewardTook.Contains(config.ID));
            // ItemList is parsed into rows of item id and count. A count of 1 hides the number, so
            // "1001,1" would show an icon with no number.
            var rewardList = StringUtil.FormatStr2Int2D(config.ItemList);
            var rewardCount = rewardList.Count;
            // Slots whose position is at or past the reward count are hidden. Only the remaining
            // slots are filled.
            _rewardList.Foreach((v, index) =>
            {
                v.SetVisible(index < rewardCount);
                if (index < rewardCount)
                {
                    var reward = rewardList[index];
                    var configItemBase = ConfigManager.GetConfig<ConfigItemBase>(reward[0]);
                    if (string.IsNullOrEmpty(configItemBase.Folder))
                    {
                        v.SetIcon(configItemBase.Icon);
                    }
                    else
                    {
                        v.SetIcon(configItemBase.Folder, configItemBase.Icon);
                    }
                    v.SetNum(reward[1]);
                    v.SetNumVisible(reward[1] > 1);
                    v.SetQuality(configItemBase.Quality);
                    // The star value comes from ExtendAttrNum for equipment, StarNum for holy
                    // equipment, and is 0 for any other item type.
                    if (configItemBase is ConfigItemequip)
                    {
                        v.SetStartNum((configItemBase as ConfigItemequip).ExtendAttrNum);
                    }
                    else if (configItemBase is ConfigItemholyequip)
                    {
                        v.SetStartNum((configItemBase as ConfigItemholyequip).StarNum);
                    }
                    else
                    {
                        v.SetStartNum(0);
                    }
                    // The handler captures this slot's index and looks the item config up again on
                    // click to open its tip.
                    v.SetClickEvent(go => ViewManager.Get<WndTemplateItemTip>().Show(ConfigManager.GetConfig<ConfigItemBase>(rewardList[index][0]), ItemMenuType.None, TipCloseOptions.Out));
                }
            });
        }

        public override void Dispose()
        {
            _btnGet.Dispose();
            _rewardList.ForeachDispose();
            _rewardList.Clear();
        }
    }

    /// <summary>
    /// One condition row: an optional icon and name, reached count against required times, and a
    /// button that leads to where the task is done.
    /// </summary>
    private class ConditionItem : BaseItemView
    {
        private CommonActivityHighVo _vo;
        private int _index;
        private Text _txtCondtion;
        private Text _txtName;
        private Text _txtInfo;
        private IconHelper _imgIcon;
        private ButtonHelper _btnGo;
        private GameObject _imgFinish;

        public ConditionItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            InitView();
        }

        protected override void InitView()
        {
            base.InitView();

            _imgIcon = new IconHelper(go.Search("item"));
            _txtName = go.Search<Text>("name");
            _txtInfo = go.Search<Text>("info");
            _txtCondtion = go.Search<Text>("txtCondition");
            _imgFinish = go.Search("finish");
            _btnGo = new ButtonHelper(go.Search("btnGet"));
            _btnGo.GetEffect();
            _btnGo.SetClickEvent(delegate
            {
                var curConfig = _vo.ConfigConditionList[_index];
                // Passes the row's defaultOprate string to GotoDoSomethingUtil, read from the
                // config at the row's current index.
                GotoDoSomethingUtil.ToDo(curConfig.defaultOprate);
            });
        }

        public void SetData(CommonActivityHighVo vo, int i)
        {
            _vo = vo;
            _index = i;

            var config = vo.ConfigConditionList[i];
            _txtName.text = config.IconName;
            // Shows how many times the task was reached against the config's required Times, for
            // example 2/5.
            _txtInfo.text = string.Format("{0}/{1}", vo.GetTaskReachNum(config.ID), config.Times);
            // A colored progress suffix is added only when Schedule is 1 and the task is not
            // finished. Otherwise an empty string is appended.
            _txtCondtion.text = string.Format("{0}{1}",
                config.Desc,
                config.Schedule == 1 && !vo.IsFinish(config.ID) ? string.Format("<color=#63899d>({0}/{1})</color>", vo.GetTaskProgress(config.ID), vo.GetTaskMaxProgress(config.ID)) : "");
            _txtName.SetActive(!string.IsNullOrEmpty(config.IconName));
            _imgIcon.SetVisible(!string.IsNullOrEmpty(config.Icon));
            if (!string.IsNullOrEmpty(config.Icon))
            {
                _imgIcon.SetIcon(config.Icon);
            }
            // The go button appears only when the config has an operation and the task is
            // unfinished. The finish marker shows exactly when the task is finished.
            _btnGo.SetVisible(!string.IsNullOrEmpty(config.defaultOprate) && !vo.IsFinish(config.ID));
            _imgFinish.SetActive(vo.IsFinish(config.ID));
        }

        public override void Dispose()
        {
            _btnGo.Dispose();
            _imgIcon.Dispose();
        }
    }
}
