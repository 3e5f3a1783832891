/*
 * Shows guild daily tasks in a vertically recycling scroll list, with a level tip, the remaining
 * daily attempts and five reward slots that lock by task level. Showing the window redraws the
 * level and count text and then asks the guild model for fresh task data; later model events
 * redraw the same parts. Row views are built lazily for each recycled Transform, cached in a
 * dictionary and filled from the model's task list by index. A row's button sends a task-click
 * event that this window turns into a take request, and a take event hides this window along with
 * the guild and daily-activity windows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class WndGuildTask : WndBase
{
    #region fields
    private GameObject _basePanel;
    private Text _txtTip;
    private Text _txtLeftTimes;
    private Text _txtDes;
    private GridScroller _gridScroller;

    /// <summary>
    /// Keyed by the recycled row Transform, so each pooled row gets one TaskItem that is reused for
    /// whatever index it shows next.
    /// </summary>
    private Dictionary<Transform, TaskItem> _showItemDic;
    private List<TaskAwardItem> _rewardList;

    private GuildModel _guildModel;
    #endregion


    #region 父类方法重载

    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
        _guildModel = ModelManager.Get<GuildModel>();
        _showItemDic = new Dictionary<Transform, TaskItem>();
        // Holds exactly five slots, filled in InitUI for levels 1 to 5.
        _rewardList = new List<TaskAwardItem>(5);
    }

    protected override void InitUI()
    {
        base.InitUI();
        _basePanel = CachedGo;
        var closeBtn = _basePanel.SearchIncludeChildren<Button>("CommonCloseBtn");
        closeBtn.RaycastEnabled();
        closeBtn.onClick.AddListener(() =>
        {
            IsVisible = false;
        });
        _txtTip = _basePanel.Search<Text>("txtTip");
        _txtLeftTimes = _basePanel.Search<Text>("txtTimes");
        _txtDes = _basePanel.Search<Text>("imgDesBg", "txtDes");
        for (int i = 0; i < 5; i++)
        {
            // The slot's level is i + 1, so "Container_reward1" gets level 1 and its reward config
            // is looked up by that level.
            _rewardList.Add(new TaskAwardItem(_basePanel.Search(string.Format("Container_reward{0}", i + 1)), i + 1));
        }
        var go = _basePanel.Search("ScrollView");
        _gridScroller = go.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = go.SearchIncludeChildren("item");
        _gridScroller._grid = go.Search<RectTransform>("grid");
        // The row count is taken once here from the task list size at that moment.
        _gridScroller.Init(OnScrollChange, 0);
        _gridScroller.UpdateItemCount(_guildModel.TaskHelper.guildTaskVoList.Count);
    }

    /// <summary>
    /// Called by the scroller whenever a pooled row is bound to a list index.
    /// </summary>
    private void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans)) //更新每一itemView的组件
        {
            var temp = new TaskItem(trans.gameObject);
            _showItemDic.Add(trans, temp);
        }
        // The index is used directly on the model's list, so it must stay within the count given
        // to the scroller.
        var vo = _guildModel.TaskHelper.guildTaskVoList[index];
        var item = _showItemDic[trans];
        item.SetData(vo);
    }

    //显示宗族任务数据
    private void UpdateGuildTaskInfo()
    {
        var helper = _guildModel.TaskHelper;
        ConfigGuildtaskaward cfg = ConfigManager.GetConfig<ConfigGuildtaskaward>(helper.level);
        // The tip is filled with the current task level and that level's configured Num.
        _txtTip.text = string.Format(LanguageManager.GetWord(1001008),helper.level,cfg.Num);
        _txtDes.text = ConfigManager.GetConfig<ConfigLanguage>(61014).Descript;
        for (int i = 0; i < _rewardList.Count; i++)
        {
            _rewardList[i].NoticeTaskLevel(helper.level);
        }
        // Redraws the visible rows from the model without changing the row count.
        _gridScroller.RefreshCurrent();
    }

    private void UpdateGuildTaskCnt()
    {
        var cfg = ConfigManager.GetConfig<ConfigDailyactivites>(56);
        var costTimes = ModelManager.Get<DailyActivitesModel>().GetActivityCnt(ActivityCntId.GuildDailyTask);
        // Remaining attempts are the configured maximum minus the count already used; for example,
        // a maximum of 10 with 3 used shows 7.
        _txtLeftTimes.text = string.Format(LanguageManager.GetWord(1001009), cfg.MaxCount - costTimes);
    }
    #endregion

    #region 事件监听

    private void ListenGuildTaskClick(object obj)
    {
        // The event payload is the task type boxed as an int by the row button, so a payload of
        // any other type would throw here.
        int type = (int)obj;
        _guildModel.ReqTakeGuildTask(type);
    }

    private void ListenGuildTaskUpdate(object obj)
    {
        UpdateGuildTaskInfo();
    }

    /// <summary>
    /// Taking a task closes this window and the two windows it is opened from.
    /// </summary>
    private void ListenGuildTaskTake(object obj)
    {
        IsVisible = false;
        ViewManager.Get<WndGuild>().IsVisible = false;
        ViewManager.Get<WndDailyActivites>().IsVisible = false;
    }

    private void ListenActivityCntUpdate(object obj)
    {
        UpdateGuildTaskCnt();
    }
    #endregion

    #region class 任务项Item类

    private class TaskItem : BaseItemView, IDisposable
    {
        private GuildTaskVo _vo;

        private Text _txtName;
        private Text _txtProgress;
        private IconHelper _imgReward;
        private Slider _sliderProgress;
        private GridLayoutGroup _starsGridGroup;
        private ButtonHelper _btnGet;

        private List<GameObject> _imgStars;



        public TaskItem(GameObject go, ScrollRect scrollRect = null)
            : base(go, scrollRect)
        {
            InitView();
        }

        protected override void InitView()
        {
            base.InitView();
            bxm.Search("imgBg").RaycastEnabled();
            _txtProgress = bxm.Search<Text>("txtProgress");
            _txtName = bxm.Search<Text>("txtName");
            _imgReward = new IconHelper(bxm.Search<Image>("imgReward"),true);
            _sliderProgress = bxm.Search<Slider>("Slider");
            _starsGridGroup = bxm.Search<GridLayoutGroup>("Container_stars");
            _imgStars = new List<GameObject>();
            for (int i = 0; i < 5; i++) 
            {
                _imgStars.Add(bxm.SearchIncludeChildren("imgStar"+(i+1)));
            }

            _btnGet = new ButtonHelper(bxm.Search("btnGet"));
            _btnGet.GetEffect();
            _btnGet.SetClickEvent(()=>
            {
                // Reads _vo at click time, so the type belongs to the task last given by SetData,
                // even after the row has been recycled.
                EventManager.Send(EventEnum.OnGuildTaskClick, _vo.type);
            });
        }

        public void SetData(GuildTaskVo vo)
        {
            _vo = vo;
            _txtName.text = vo.name;
            _txtProgress.text = vo.process + "/" + vo.totalProcess;
            _sliderProgress.value = vo.progress;
            _imgReward.SetIcon("ui/guild", "timeX" + vo.realTimes, false, null);
            SetTaskLevel(vo.stars);
        }

        private void SetTaskLevel(int level)
        {
            // Sets the grid's column count to the star count so the visible stars lay out in one
            // row. Only the first `level` stars out of five are shown.
            _starsGridGroup.constraintCount = level;
            for (int i = 0; i < _imgStars.Count; i++)
            {
                _imgStars[i].SetActive(i < level);
            }
        }

        public override void Dispose()
        {
            _imgStars.Clear();
            _imgStars = null;
            _imgReward.Dispose();
            _btnGet.Dispose();
        }
    }
    #endregion

    #region class 领取奖励提示类
    /// <summary>
    /// Reward slot for one fixed task level; its item config is resolved once in the constructor.
    /// </summary>
    private class TaskAwardItem : BRIBETEC.Base.Disposable
    {
        private readonly int _level;
        private readonly Text _txtTip;
        private readonly IconHelper _icon;
        private readonly ConfigItemconsume _item;
        public TaskAwardItem(GameObject gameObject, int level)
        {
            _level = level;
            _txtTip = gameObject.Search<Text>("tip");
            _icon = new IconHelper(gameObject, true);
            var cfg = ConfigManager.GetConfig<ConfigGuildtaskaward>(level);
            _item = ConfigManager.GetConfig<ConfigItemconsume>(cfg.PackId);

            // Clicking the slot opens the item tip for that level's reward pack.
            gameObject.SetClickFunc(go =>
            {
                ViewManager.Get<WndTemplateItemTip>().Show(_item, ItemMenuType.None, TipCloseOptions.Out);
            });
        }

        public void NoticeTaskLevel(int level)
        {
            _txtTip.text = string.Format(LanguageManager.GetWord(1001010), _level);
            var temp = ModelManager.Get<GuildModel>().TaskHelper;
            // A slot is locked when its level is at or above the current level, unless every task
            // is finished. At current level 3, slots 1 and 2 are open and slots 3 to 5 are locked.
            bool isLock = _level >= level && !temp.IsAllFinish();
            // The icon, mask and lock images are set on every call; only their visibility depends
            // on the lock state.
            _icon.SetIcon(_item.Icon, "", false, null);
            _icon.SetIconMask("ui/guild", "jiesuozhezhao");
            _icon.SetIconLock("ui/common", "locked");
            _icon.SetIconMaskVisible(isLock);
            _icon.SetIconLockVisible(isLock);
        }

        protected override void OnDispose()
        {
            base.OnDispose();
            _icon.Dispose();
        }
    }
    #endregion

    #region 生命周期函数

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnGuildTaskClick, ListenGuildTaskClick);
        RegistEvent(EventEnum.OnGuildTaskUpdate, ListenGuildTaskUpdate);
        RegistEvent(EventEnum.OnGuildTaskTake, ListenGuildTaskTake);
        RegistEvent(EventEnum.OnActivityCntUpdate, ListenActivityCntUpdate);
    }

    protected override bool CheckCanOpen()
    {
        // The window can open only while the player is in a guild.
        return ControlManager.Get<GuildControl>().CheckIsInGuild();
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateGuildTaskInfo();
        UpdateGuildTaskCnt();
        // The request comes after the local redraw, so cached data shows first and the update
        // event redraws again when new data arrives.
        _guildModel.ReqGuildDailyTask();
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    public override void Dispose()
    {
        base.Dispose();
        // Reward slots and cached row views are disposed before their collections are cleared.
        _rewardList.ForeachDispose();
        _rewardList.Clear();
        _showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();
    }

    #endregion
}
