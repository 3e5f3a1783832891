/*
 * Shows one activity entry, chosen by ID, with a reward-tier list, a condition list, a countdown
 * and the current value, all read from DionysiaModel. For each list, HighHelper supplies an index
 * list that maps scroll position to config position, and cells are wrapped once per Transform in
 * RewardItem or ConditionItem, which re-read state on every bind. OnVisible caches the entry,
 * subscribes to the info-update event, builds both lists, requests fresh data and starts the
 * timer. The update event rebuilds both lists and the value text, and OnInvisible unsubscribes and
 * stops the timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class DionysiaHightView : DionysiaBaseSubView
{
    public int ID { get; set; }
    public DionysiaHightView(int id, GameObject go)
        : base(go)
    {
        this.ID = id;
    }

    private Text _txtTip;
    private Text _txtHighTip;
    private Text _txtHighValue;
    private Text _txtTime;
    private IconHelper _imgHigh;
    private Timer _timer;
    private GridScroller _rewardGridScroller;
    private Dictionary<Transform, RewardItem> _rewardShowItemDic;
    private GridScroller _conditionGridScroller;
    private Dictionary<Transform, ConditionItem> _conditionShowItemDic;
    private DionysiaModel _dionysiaModel;

    protected override void InitView()
    {
        base.InitView();
        _dionysiaModel = ModelManager.Get<DionysiaModel>();
        _txtTip = UnityUtils.Search<Text>(_gameObject, "tip");
        _txtHighTip = UnityUtils.Search<Text>(_gameObject, "own");
        _txtHighValue = UnityUtils.Search<Text>(_gameObject, "num");
        _txtTime = UnityUtils.Search<Text>(_gameObject, "tipTime");
        _imgHigh = new IconHelper(UnityUtils.Search<Image>(_gameObject, "high"), false);

        _rewardShowItemDic = new Dictionary<Transform, RewardItem>();
        GameObject scrollView = UnityUtils.Search(_gameObject, "rewardScrollView");
        scrollView.RaycastEnabled();
        _rewardGridScroller = scrollView.AddComponent<GridScroller>();
        _rewardGridScroller.MoveType = UIPageViewScrollType.Vertical;
        _rewardGridScroller._itemPrefab = UnityUtils.SearchIncludeChildren(scrollView, "item");
        _rewardGridScroller._grid = UnityUtils.Search<RectTransform>(scrollView, "grid");
        _rewardGridScroller.Init(OnRewardScrollChange, 0, new Vector2());

        _conditionShowItemDic = new Dictionary<Transform, ConditionItem>();
        scrollView = UnityUtils.Search(_gameObject, "conditionScrollView");
        scrollView.RaycastEnabled();
        _conditionGridScroller = scrollView.AddComponent<GridScroller>();
        _conditionGridScroller.MoveType = UIPageViewScrollType.Vertical;
        _conditionGridScroller._itemPrefab = UnityUtils.SearchIncludeChildren(scrollView, "item");
        _conditionGridScroller._grid = UnityUtils.Search<RectTransform>(scrollView, "grid");
        _conditionGridScroller.Init(OnConditionScrollChange, 0, new Vector2());

        _timer = new Timer();
        // Each tick compares server time with the cached entry's window. Before StartTime it
        // counts down to the start, before EndTime it counts down to the end, and afterwards it
        // shows a fixed word. For example, with StartTime 1000 and time 400, the difference of 600
        // is formatted as days, hours, minutes and seconds. The callback reads _dionysiaVo, which
        // OnVisible assigns before _timer.Start.
        _timer.Set(1, i =>
        {
            var time = Util.GetServerTime();
            if (time < _dionysiaVo.StartTime)
            {
                _txtTime.text = string.Format(LanguageManager.GetWord(390010), Util.FormatTime(_dionysiaVo.StartTime - time, TimeFormatType.Day_Hour_Min_Sec, LanguageManager.GetWord(1000490)));
            }
            else if (time < _dionysiaVo.EndTime)
            {
                _txtTime.text = string.Format(LanguageManager.GetWord(390011), Util.FormatTime(_dionysiaVo.EndTime - time, TimeFormatType.Day_Hour_Min_Sec, LanguageManager.GetWord(1000492)));
            }
            else
            {
                _txtTime.text = LanguageManager.GetWord(1000493);
            }
        }, true);
    }

    private void OnRewardScrollChange(Transform trans, int index)
    {
        if (!_rewardShowItemDic.ContainsKey(trans))
        {
            RewardItem item = new RewardItem(trans.gameObject);
            _rewardShowItemDic.Add(trans, item);
        }
        RewardItem i = _rewardShowItemDic[trans];
        // The stored value, not the scroll index, is the position in HighHelper's config list for
        // this ID, so the display order is the order GetRewardSortingIndexList returns. With [2,
        // 0, 1], the first cell shows config 2.
        i.SetData(ID, _rewardSortingIndexList[index]);
    }

    private void OnConditionScrollChange(Transform trans, int index)
    {
        if (!_conditionShowItemDic.ContainsKey(trans))
        {
            ConditionItem item = new ConditionItem(trans.gameObject);
            _conditionShowItemDic.Add(trans, item);
        }
        ConditionItem i = _conditionShowItemDic[trans];
        // Uses the same mapping as the reward list, going through the condition index list into
        // GetConfigConditionList.
        i.SetData(ID, _conditionSortingIndexList[index]);
    }

    private List<int> _rewardSortingIndexList;
    private void UpdateConditionList()
    {
        // The index list is replaced before the count is set, so any cell bound after the count
        // change reads the new list.
        _conditionSortingIndexList = _dionysiaModel.HighHelper.GetConditionSortingIndexList(ID);
        _conditionGridScroller.UpdateItemCount(_conditionSortingIndexList.Count);
    }

    private List<int> _conditionSortingIndexList;
    private void UpdateRewardList()
    {
        _rewardSortingIndexList = _dionysiaModel.HighHelper.GetRewardSortingIndexList(ID);
        _rewardGridScroller.UpdateItemCount(_rewardSortingIndexList.Count);
    }

    public override bool RedPointChecker()
    {
        if (_dionysiaModel == null)
        {
            // The model is fetched here when InitView has not yet set it, so the red-point check
            // also works before the view is built.
            _dionysiaModel = ModelManager.Get<DionysiaModel>();
        }
        return _dionysiaModel.HighHelper.ShouldShowRedPoint(ID);
    }

    private void ListenDionysiaHighInfoUpdate(object obj)
    {
        UpdateConditionList();
        UpdateRewardList();
        // The current value text is filled only by this handler and is never set in OnVisible.
        _txtHighValue.text = _dionysiaModel.HighHelper.GetHighValue(ID).ToString();
    }

    private DionysiaVo _dionysiaVo;
    protected override void OnVisible()
    {
        base.OnVisible();
        // Marks this ID's red point as already shown.
        _dionysiaModel.HighHelper.SetHasShowRedPoint(ID);
        _dionysiaVo = _dionysiaModel.Helper.Get(ID);
        EventManager.Regist(EventEnum.OnDionysiaHighInfoUpdate, ListenDionysiaHighInfoUpdate);

        var vo = _dionysiaModel.Helper.Get(ID);
        // The first label inserts Info.Para into a fixed prefix, the tip inserts it into word
        // 26105, and Para2 is used as the icon name.
        _txtHighTip.text = string.Format("当前{0}:",vo.Info.Para);
        _txtTip.text = LanguageManager.GetWord(26105, vo.Info.Para);
        _imgHigh.SetIcon(vo.Info.Para2);

        UpdateConditionList();
        UpdateRewardList();
        // The lists are drawn first from the data already held, and then a fresh request is sent
        // for this ID; the update event handler redraws them.
        _dionysiaModel.ReqOpenServiceHighData(ID);

        _timer.Start(true);
    }

    protected override void OnInvisible()
    {
        base.OnInvisible();
        EventManager.UnRegist(EventEnum.OnDionysiaHighInfoUpdate, ListenDionysiaHighInfoUpdate);
        _timer.Stop();
    }

    public override void OnDispose()
    {
        base.OnDispose();
        // Unsubscribing again here covers disposal that happens without a preceding OnInvisible.
        EventManager.UnRegist(EventEnum.OnDionysiaHighInfoUpdate, ListenDionysiaHighInfoUpdate);
        _conditionShowItemDic.Values.ForeachDispose();
        _conditionShowItemDic.Clear();
        _rewardShowItemDic.Values.ForeachDispose();
        _rewardShowItemDic.Clear();
        _imgHigh.Dispose();
        _timer.Dispose();
    }

    private class RewardItem : BaseItemView, IDisposable
    {
        private int _id;
        private int _index;
        private GameObject _imgTook;
        private Text _txtCondtion;
        private ButtonHelper _btnGet;
        /// <summary>
        /// Holds six fixed icon slots, found under rewards/item1 through rewards/item6.
        /// </summary>
        private List<IconHelper> _rewardList;

        public RewardItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            InitView();
        }


        protected override void InitView()
        {
            base.InitView();

            _imgTook = UnityUtils.Search(_go, "took");
            _txtCondtion = UnityUtils.Search<Text>(_go, "txtCondition");
            _rewardList = new List<IconHelper>(6);
            for (var i = 0; i < 6; i++)
            {
                GameObject itemGO = UnityUtils.Search(_go, "rewards/item" + (i + 1));
                IconHelper helper = new IconHelper(itemGO);
                _rewardList.Add(helper);
            }
            _btnGet = new ButtonHelper(UnityUtils.Search(_go, "btnGet"));
            _btnGet.GetEffect();
            _btnGet.SetClickEvent(() =>
            {
                var helper = ModelManager.Get<DionysiaModel>().HighHelper;
                // The config is re-read at click time from the stored id and index, and the
                // request is sent only when HighHelper reports that tier as gettable.
                var config = helper.GetConfigList(_id)[_index];
                if (helper.IsGettable(_id, config.ID))
                {
                    ModelManager.Get<DionysiaModel>().ReqOpenServiceReward(_id, config.ID);
                }
            });
        }

        public void SetData(int id, int i)
        {
            _id = id;
            _index = i;
            var model = ModelManager.Get<DionysiaModel>();
            var helper = model.HighHelper;
            var config = helper.GetConfigList(id)[i];
            _txtCondtion.text = config.Desc;
            // The button is hidden once the tier is taken and grayed while it is not gettable. The
            // taken marker uses the same condition, so it shows exactly when the button is hidden.
            _btnGet.SetVisible(!helper.IsRewardTook(id, config.ID));
            _btnGet.SetGray(!helper.IsGettable(id, config.ID));
            _imgTook.SetActive(helper.IsRewardTook(id, config.ID));

            // ItemList is parsed into rows of [itemId, count]. Slots past the row count are
            // hidden, and rows beyond the sixth have no slot. For example, three rows fill slots 1
            // to 3 and hide slots 4 to 6.
            var reward = StringUtil.FormatStr2Int2D(config.ItemList);
            var rewardCount = reward.Count;
            _rewardList.Foreach((icon, index) =>
            {
                icon.SetVisible(index < rewardCount);
                if (index < rewardCount)
                {
                    var item = reward[index];
                    var itemConfig = ConfigManager.GetConfig<ConfigItemBase>(item[0]);
                    if (string.IsNullOrEmpty(itemConfig.Folder))
                    {
                        icon.SetIcon(itemConfig.Icon);
                    }
                    else
                    {
                        icon.SetIcon(itemConfig.Folder, itemConfig.Icon);
                    }
                    icon.SetNum(item[1], 24, "fefefe", "000000", TextAnchor.MiddleRight);
                    icon.SetNumVisible(item[1] > 1);
                    icon.SetQuality(itemConfig.Quality);
                    if (itemConfig is ConfigItemequip)
                    {
                        icon.SetStartNum((itemConfig as ConfigItemequip).ExtendAttrNum);
                    }
                    else if (itemConfig is ConfigItemholyequip)
                    {
                        icon.SetStartNum((itemConfig as ConfigItemholyequip).StarNum);
                    }
                    else
                    {
                        icon.SetStartNum(0);
                    }
                    // The handler looks the item up again through the reward rows and the slot
                    // index captured for this bind.
                    icon.SetClickEvent(go =>
                    {
                        ViewManager.Get<WndTemplateItemTip>().Show(ConfigManager.GetConfig<ConfigItemBase>(reward[index][0]), ItemMenuType.None, TipCloseOptions.Out);
                    });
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

    private class ConditionItem : BaseItemView, IDisposable
    {
        private int _id;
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
            _imgIcon = new IconHelper(UnityUtils.Search(_go, "item"));
            _txtName = UnityUtils.Search<Text>(_go, "name");
            _txtInfo = UnityUtils.Search<Text>(_go, "info");
            _txtCondtion = UnityUtils.Search<Text>(_go, "txtCondition");
            _imgFinish = UnityUtils.Search(_go, "finish");
            _btnGo = new ButtonHelper(UnityUtils.Search(_go, "btnGet"));
            _btnGo.GetEffect();
            _btnGo.SetClickEvent(() =>
            {
                var helper = ModelManager.Get<DionysiaModel>().HighHelper;
                var config = helper.GetConfigConditionList(_id)[_index];
                GotoDoSomethingUtil.ToDo(config.defaultOprate);
            });
        }

        public void SetData(int id, int i)
        {
            _id = id;
            _index = i;
            var helper = ModelManager.Get<DionysiaModel>().HighHelper;
            var config = helper.GetConfigConditionList(id)[i];
            _txtName.text = config.IconName;
            // Shows the reached count over the required Times, for example 3/5.
            _txtInfo.text = string.Format("{0}/{1}", helper.GetTaskReachNum(id, config.ID), config.Times);
            // When Schedule is 1 and the condition is not finished, a colored (progress/max)
            // suffix is added after Desc, for example Desc(2/10); otherwise Desc appears alone.
            _txtCondtion.text = string.Format("{0}{1}", config.Desc, (config.Schedule == 1 && !helper.IsFinish(id, config.ID) ? string.Format("<color=#63899d>({0}/{1})</color>", helper.GetTaskProgress(id, config.ID), helper.GetTaskMaxProgress(id, config.ID)) : ""));
            // The name and icon are hidden when their config strings are empty, and the icon is
            // set only when a name is present.
            _txtName.SetActive(!string.IsNullOrEmpty(config.IconName));
            _imgIcon.SetVisible(!string.IsNullOrEmpty(config.Icon));
            if (!string.IsNullOrEmpty(config.Icon))
            {
                _imgIcon.SetIcon(config.Icon);
            }
            // The go button needs both a non-empty defaultOprate and an unfinished condition; the
            // finish marker shows once the condition is finished.
            _btnGo.SetVisible(!string.IsNullOrEmpty(config.defaultOprate) && !helper.IsFinish(id, config.ID));
            _imgFinish.SetActive(helper.IsFinish(id, config.ID));
        }

        public override void Dispose()
        {
            _btnGo.Dispose();
            _imgIcon.Dispose();
        }
    }

}
