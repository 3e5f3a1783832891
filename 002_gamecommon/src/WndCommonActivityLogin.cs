/*
 * Shows a login-reward activity window with one claimable row per reward tier and a countdown
 * line. SetParam finds the login activity by id in the combined-server or common list, and OnShow
 * builds the list from that cached data before asking the server for fresh activity info. Both
 * activity update events look the activity up again by its id and rebuild the list. Each row is a
 * RewardItem bound to a config index taken from GetSortingIndexList, and it holds its own grid of
 * IconItem reward icons parsed from the config's item string. A one-second timer, started in
 * UpdateLoginInfo and stopped on hide, shows the time to start, the time to end, or a finished
 * text.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using BRIBETEC.UI;

public class WndCommonActivityLogin : WndBase
{
    #region 成员变量

    //活动管理
    private CommonActivityModel _commonActivityModel;

    //请求消息
    private CommonActivityMsg _commonActivityMsg;

    //面板集合（用于管理整个Wnd）
    private List<PanelBase> _panelList;

    //配置
    private CommonActivityLoginVo _curCommonActivityVo;

    //倒计时
    private Timer _timer;

    private GridScroller _gridScroller;

    private Dictionary<Transform, RewardItem> _showItemDic;

    private Text _txtTime;

    private Text _txtTip;

    /// <summary>
    /// Maps each row position to an index into the activity's ConfigList, so rows appear in the
    /// order the activity supplies.
    /// </summary>
    private List<int> _sortingIndexList;

    /// <summary>
    /// Chooses whether the activity is looked up in the CombineActivity list or the CommonActivity
    /// list.
    /// </summary>
    private bool _isCombineService;
    #endregion

    #region 继承方法

    public override void Init()
    {
        base.Init();
        _panelList = new List<PanelBase>();
        _commonActivityModel = ModelManager.Get<CommonActivityModel>();
        _commonActivityMsg = ModelManager.Get<CommonActivityMsg>();

        _timer = new Timer();
        // Server time is read on every tick and compared with StartTime and EndTime. With a start
        // of 1000, an end of 5000 and a time of 3000, word 1000491 is shown with 2000 seconds
        // left; from 5000 onward, word 1000493 is shown.
        _timer.Set(1, i =>
        {
            int time = Util.GetServerTime();
            if (time < _curCommonActivityVo.StartTime)
            {
                _txtTime.text = string.Format(LanguageManager.GetWord(1000489), Util.FormatTime(_curCommonActivityVo.StartTime - time, TimeFormatType.Day_Hour_Min_Sec, LanguageManager.GetWord(1000490)));
            }
            else if (time < _curCommonActivityVo.EndTime)
            {
                _txtTime.text = string.Format(LanguageManager.GetWord(1000491), Util.FormatTime(_curCommonActivityVo.EndTime - time, TimeFormatType.Day_Hour_Min_Sec, LanguageManager.GetWord(1000492)));
            }
            else
            {
                _txtTime.text = LanguageManager.GetWord(1000493);
            }
        }, true);
    }

    protected override void InitUI()
    {
        base.InitUI();
        _txtTime = UnityUtils.Search<Text>(_go, "tipTime");
        _txtTip = UnityUtils.Search<Text>(_go, "tip");
        _showItemDic = new Dictionary<Transform, RewardItem>();
        //初始化滚动列表
        GameObject scrollView = UnityUtils.Search(_go, "ScrollView");
        scrollView.RaycastEnabled();
        _gridScroller = scrollView.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = UnityUtils.SearchIncludeChildren(scrollView, "item");
        _gridScroller._grid = UnityUtils.Search<RectTransform>(scrollView, "grid");
        _gridScroller.Init(OnScrollChange);
    }

    /// <summary>
    /// 滚动列表item更新回调
    /// </summary>
    /// <param name="trans"></param>
    /// <param name="index"></param>
    private void OnScrollChange(Transform trans, int index)
    {
        // index is the row position and is translated through _sortingIndexList into the config
        // index the row displays.
        RewardItem item;
        if (!_showItemDic.ContainsKey(trans))
        {
            //获取group对象并绑定新trans
            item = new RewardItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }
        //获取group对象并绑定新trans
        var rewardItem = _showItemDic[trans];
        rewardItem.SetData(_curCommonActivityVo, _sortingIndexList[index]);//这里传进去的要用activityID去拉下配表信息的info，因为info里面有配置rewardId去下配表看可领取奖励
    }

    /// <summary>
    /// Needs _curCommonActivityVo to be set. The tip string is formatted with the login-day count,
    /// and the timer is started again on every call, including calls from update events.
    /// </summary>
    private void UpdateLoginInfo()
    {
        //传进去的index是activityInfo的info的序列号，而trans是用于点击奖励时候回调方法传递使用的index来监听是哪个奖励被点击（这里与奖励id并无关系，只是用于依次遍历info的序号）
        //rewardID存在于info里面
        _txtTip.text = string.Format(_curCommonActivityVo.Info.Tips, _curCommonActivityVo.LoginDays);
        _sortingIndexList = _curCommonActivityVo.GetSortingIndexList();
        _gridScroller.UpdateItemCount(_sortingIndexList.Count,autoSnap:true,addLock:false);

        _timer.Start(true);
    }

    /// <summary>
    /// Uses the id of the activity currently held, so SetParam must have run first; the new object
    /// then replaces the held one.
    /// </summary>
    private void ListenCommonActivityDetailUpdate(object obj)
    {
        _curCommonActivityVo =
           _commonActivityModel.ActivityHelper.GetActivityList(_isCombineService ? CommonActivityTypeEnum.CombineActivity : CommonActivityTypeEnum.CommonActivity).First(v => v.Id == _curCommonActivityVo.Id) as
                CommonActivityLoginVo;
        UpdateLoginInfo();
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnCommonActivityUpdate, ListenCommonActivityDetailUpdate);
        RegistEvent(EventEnum.OnCommonActivityDetailUpdate, ListenCommonActivityDetailUpdate);
    }

    /// <summary>
    /// paramlist[0] must be the activity id (int) and paramlist[1] the combine flag (bool). A
    /// visible window runs OnShow again at once; otherwise it is made visible.
    /// </summary>
    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        int id = (int)paramlist[0];
        _isCombineService = (bool)paramlist[1];
        _curCommonActivityVo =
          _commonActivityModel.ActivityHelper.GetActivityList(_isCombineService ? CommonActivityTypeEnum.CombineActivity : CommonActivityTypeEnum.CommonActivity).First(v => v.Id == id) as
                CommonActivityLoginVo;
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
    /// The list is drawn from cached data first and refreshed later when the update event for the
    /// request arrives.
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();
        _panelList.Foreach(panel => { panel.OnViewShow(); });
        UpdateLoginInfo();

        //请求最新活动数据（vip不是大餐版同步给客户端的vip任务是0），且不知道nowserver是否有活动开启，动态开启的活动好像需要客户端请求，否则会不通知开启活动
        _commonActivityMsg.ReqActivityInfo(_curCommonActivityVo.Id);
    }

    protected override void OnEndShow()
    {
        base.OnEndShow();
        sortingOrder = ViewManager.Get<WndCommonActivity>().sortingOrder;
    }

    protected override void OnHide()
    {
        base.OnHide();
        _panelList.Foreach(panel => { panel.OnViewHide(); });
        // Stopping on hide means the countdown only runs while the window is shown.
        _timer.Stop();
    }

    /// <summary>
    /// Releases the timer, sub-panels and every cached row view.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        _timer.Dispose();
        //处理子面板
        _panelList.ForeachDispose();
        _panelList.Clear();

        _showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();
    }

    #endregion

    #region 公共方法



    #endregion

    #region 内部成员

    //具体的每一个item
    class RewardItem : BaseItemView
    {
        /// <summary>
        /// Activity data used both to fill the row and to check claimability on click.
        /// </summary>
        private CommonActivityLoginVo _loginVo;

        //info中的序列号
        private int _index;

        private Text _txtDes;

        private ButtonHelper _btnGet;

        /// <summary>
        /// Shown once this tier's reward id is in RewardTook.
        /// </summary>
        private GameObject _imgTook;

        private GridScroller _gridScroller;

        /// <summary>
        /// Each inner list is [item id, count], as read by IconItem.SetData.
        /// </summary>
        private List<List<int>> _rewardList;

        private Dictionary<Transform, IconItem> _showItemDic;

        public RewardItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            InitView();
        }

        protected override void InitView()
        {
            base.InitView();
            _txtDes = UnityUtils.Search<Text>(gameObject, "txtCondition");
            _imgTook = UnityUtils.Search(gameObject, "took");
            _btnGet = new ButtonHelper(UnityUtils.Search(gameObject, "btnGet"));
            _btnGet.GetEffect();
            // The claim request is sent only while IsGettable is true for this tier's config ID; a
            // grayed button click does nothing.
            _btnGet.SetClickEvent(() =>
            {
                if (_loginVo != null)
                {
                    ConfigCommonactivityreward config = _loginVo.ConfigList[_index];

                    //可以点击领取按钮
                    if (_loginVo.IsGettable(config.ID))
                    {
                        ModelManager.Get<CommonActivityMsg>().ReqActivityRewardTook(_loginVo.Id, config.ID, 0);
                    }
                }
            });

            _showItemDic = new Dictionary<Transform, IconItem>();
            //初始化滚动列表
            GameObject scrollView = UnityUtils.Search(gameObject, "ScrollView");
            scrollView.RaycastEnabled();
            _gridScroller = scrollView.AddComponent<GridScroller>();
            _gridScroller._itemPrefab = UnityUtils.SearchIncludeChildren(scrollView, "item");
            _gridScroller._grid = UnityUtils.Search<RectTransform>(scrollView, "grid");
            _gridScroller.Init(OnScrollChange);
        }

        private void OnScrollChange(Transform trans, int index)
        {
            IconItem item;
            if (!_showItemDic.ContainsKey(trans))
            {
                //获取group对象并绑定新trans
                item = new IconItem(trans.gameObject);
                _showItemDic.Add(trans, item);
            }
            //获取group对象并绑定新trans
            var groupItem = _showItemDic[trans];
            groupItem.SetData(_rewardList[index]);
        }

        /// <summary>
        /// i is an index into ConfigList, not a reward id. A tier that is already taken hides the
        /// button and shows the took mark; otherwise the button is gray unless the tier is
        /// claimable.
        /// </summary>
        public void SetData(CommonActivityLoginVo vo, int i)
        {
            _loginVo = vo;
            _index = i;
            ConfigCommonactivityreward config = vo.ConfigList[i];
            _txtDes.text = config.Desc;
            _btnGet.SetGray(!vo.IsGettable(config.ID));
            _btnGet.SetName(vo.RewardTook.Contains(config.ID) ? LanguageManager.GetWord(1000494) : LanguageManager.GetWord(1000495));
            _btnGet.SetVisible(!vo.RewardTook.Contains(config.ID));
            _imgTook.SetActive(vo.RewardTook.Contains(config.ID));
            // Parses the config's item string into [item id, count] pairs and sizes this row's
            // inner grid to match.
            _rewardList = StringUtil.FormatStr2Int2D(config.ItemList);
            _gridScroller.UpdateItemCount(_rewardList.Count, false, false);
        }
        /// <summary>
        /// Releases the button and the icon views cached for the inner grid.
        /// </summary>
        public override void Dispose()
        {
            _btnGet.Dispose();
            _showItemDic.Values.ForeachDispose();
            _showItemDic.Clear();
        }

        //阶奖励物品icon
        class IconItem : BaseItemView
        {
            /// <summary>
            /// Icon helper built on this row's own object.
            /// </summary>
            private IconHelper _imgItem;

            private GridScroller _gridScroller;

            private Dictionary<Transform, IconItem> _showItemDic;

            public IconItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
            {
                InitView();
            }

            protected override void InitView()
            {
                base.InitView();
                _imgItem = new IconHelper(gameObject);
            }

            /// <summary>
            /// rewardConfig[0] is the item id and rewardConfig[1] the count. The count is shown
            /// only when it is above 1, e.g. [id, 1] shows a bare icon.
            /// </summary>
            public void SetData(List<int> rewardConfig)
            {
                //物品icon
                ConfigItemBase item = ConfigManager.GetConfig<ConfigItemBase>(rewardConfig[0]);
                // Items with no Folder use the single-argument icon call.
                if (string.IsNullOrEmpty(item.Folder))
                {
                    _imgItem.SetIcon(item.Icon);
                }
                else
                {
                    _imgItem.SetIcon(item.Folder, item.Icon);
                }
                _imgItem.SetNum(ModelManager.Get<BagModel>().ConvertCountToStringDesc(rewardConfig[1]), 24, "fefefe", "000000", TextAnchor.MiddleRight);
                _imgItem.SetNumVisible(rewardConfig[1] > 1);
                _imgItem.SetQuality(item.Quality);
                // The star count comes from ExtendAttrNum for equipment and StarNum for holy
                // equipment; any other item shows 0.
                if (item is ConfigItemequip)
                {
                    _imgItem.SetStartNum((item as ConfigItemequip).ExtendAttrNum);
                }
                else if (item is ConfigItemholyequip)
                {
                    _imgItem.SetStartNum((item as ConfigItemholyequip).StarNum);
                }
                else
                {
                    _imgItem.SetStartNum(0);
                }
                // Clicking the icon opens the item tip for the same item id.
                _imgItem.SetClickEvent(delegate (GameObject go)
                {
                    ViewManager.Get<WndTemplateItemTip>().Show(ConfigManager.GetConfig<ConfigItemBase>(rewardConfig[0]),
                        ItemMenuType.None, TipCloseOptions.Out);
                });
            }
            /// <summary>
            /// _showItemDic is never assigned inside IconItem, so the null check guards its
            /// cleanup.
            /// </summary>
            public override void Dispose()
            {
                _imgItem.Dispose();
                if (_showItemDic != null)
                {
                    _showItemDic.Values.ForeachDispose();
                    _showItemDic.Clear();
                }
            }
        }
    }
    #endregion
}
