/*
 * Runs a limited-time shop activity window that sells a different item list in each term. SetParam
 * looks up the offer data by activity id in either the combined-server or the common activity
 * list, and OnShow requests the shop list for the current term and starts a one-second countdown.
 * Each tick recomputes the current term and state, updates the countdowns and the preview button,
 * and requests shop info again when the state changes to 1. The OnGetLimitShopList event reloads
 * the offer data and resizes the grid, whose callback fills a LimitedTimerOfferItem per row. Each
 * item checks the state and the purchase caps before it sends a buy request.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using BRIBETEC.UI;
using game_common.net_msg;

public class WndCommonActivityLimitedTimeOffer : WndBase
{
    #region 成员变量

    //活动管理
    private CommonActivityModel _commonActivityModel;

    //请求消息
    private CommonActivityMsg _commonActivityMsg;

    //面板集合（用于管理整个Wnd）
    private List<PanelBase> _panelList;

    //预览按钮
    private ButtonHelper _btnPreview;

    private Text _txtTip;

    /// <summary>
    /// Countdown to the current term opening (state 0) or closing (any state other than 0 and 2).
    /// </summary>
    private Text _refreshTime;

    /// <summary>
    /// Countdown to the end of the whole activity; in state 2 it shows the fixed word 230006
    /// instead.
    /// </summary>
    private Text _activityTime;

    /// <summary>
    /// Container of the gold display, hidden while the state is 2.
    /// </summary>
    private GameObject _gold;

    /// <summary>
    /// Amount owned of money type 1, rewritten on every tick that calls UpdateActivtiyText.
    /// </summary>
    private Text _txtGold;

    private GameObject _finishGo;

    //滚动列表
    private GridScroller _gridScroller;

    //显示字典
    private Dictionary<Transform, LimitedTimerOfferItem> _showItemDic;

    //数据
    private CommonActivityLimitedTimeOfferVo _offerVo;

    //计时器
    private Timer _timer;

    //当前阶段
    private int _curTerm;

    //当前时期
    private int _curState;

    //上次打开的时期（用于请求受限商店数据）
    private int _lastState;

    //活动id
    private int _activityId;

    /// <summary>
    /// Chooses whether the activity is looked up in the CombineActivity list or the CommonActivity
    /// list.
    /// </summary>
    private bool _isCombineService;
    #endregion

    #region 继承方法

    /// <summary>
    /// Creates the model and message references and the single timer that every later show reuses.
    /// </summary>
    public override void Init()
    {
        base.Init();
        _panelList = new List<PanelBase>();
        _commonActivityModel = ModelManager.Get<CommonActivityModel>();
        _commonActivityMsg = ModelManager.Get<CommonActivityMsg>();
        _timer = new Timer();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _btnPreview = new ButtonHelper(UnityUtils.Search(_go, "btnConfirm"));
        _refreshTime = UnityUtils.Search<Text>(_go, "refreshTime");
        _activityTime = UnityUtils.Search<Text>(_go, "activityTime");
        _txtGold = UnityUtils.Search<Text>(_go, "gold/goldText");
        _gold = UnityUtils.Search(_go, "gold");
        _finishGo = UnityUtils.Search(_go, "ScrollView/finish");
        _showItemDic = new Dictionary<Transform, LimitedTimerOfferItem>();
        //初始化滚动列表
        GameObject scrollView = UnityUtils.Search(_go, "ScrollView");
        scrollView.RaycastEnabled();
        // The GridScroller is added at runtime and calls OnScrollChange with a row transform and a
        // data index for each row it lays out.
        _gridScroller = scrollView.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = UnityUtils.SearchIncludeChildren(scrollView, "item");
        _gridScroller._grid = UnityUtils.Search<RectTransform>(scrollView, "grid");
        _gridScroller.Init(OnScrollChange);

        //响应点击按钮预览下一期商品
        _btnPreview.SetClickEvent(delegate
        {
            //如果当前已是最后一期则弹提示
            if (_curTerm >= _offerVo.TermList.Count)
            {
                //弹提示
                QuickTips.ShowErrorMsg(910013);
                // _curTerm is 1-based (TermList[_curTerm - 1]), so with 3 terms, clicking during
                // term 3 shows error 910013 and opens nothing.
                return;
            }
            //准备时不响应点击
            if (_curState == 0)
            {
                return;
            }
            // The preview window receives [next term, activity id] plus the combine flag; during
            // term 2 of activity id N this is [3, N].
            List<int> param = new List<int>();
            //仅下一期数据
            param.Add(_curTerm + 1);
            param.Add(_activityId);
            ViewManager.Get<WndPreviewNextTerm>().ConfigParams(param, _isCombineService);
        });
    }

    /// <summary>
    /// 滚动列表item更新回调
    /// </summary>
    /// <param name="trans"></param>
    /// <param name="index"></param>
    private void OnScrollChange(Transform trans, int index)
    {
        // Views are cached per transform, so a row transform the scroller lays out again reuses
        // its existing LimitedTimerOfferItem.
        if (!_showItemDic.ContainsKey(trans))
        {
            //获取group对象并绑定新trans
            LimitedTimerOfferItem item = new LimitedTimerOfferItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }
        // If the current term has no list yet, or the index is past its end, the row keeps
        // whatever it showed before.
        if (_offerVo.ShopItemDict.ContainsKey(_curTerm))
        {
            List<ActivityLimitShopData> dataList = _offerVo.ShopItemDict[_curTerm];
            if (index >= dataList.Count)
            {
                return;
            }
            LimitedTimerOfferItem groupItem = _showItemDic[trans];
            //设置数据
            groupItem.SetData(dataList[index], _curState);
        }
    }

    /// <summary>
    /// 刷新商店列表UI
    /// </summary>
    private void UpdateShopList()
    {
        // Sets the row count to the current term's list length; the rows are then filled through
        // OnScrollChange. With no entry for the term, the count is left unchanged.
        if (_offerVo.ShopItemDict.ContainsKey(_curTerm))
        {
            List<ActivityLimitShopData> list = _offerVo.ShopItemDict[_curTerm];
            if (list != null)
            {
                _gridScroller.UpdateItemCount(list.Count, false, false);
            }
        }
    }

    /// <summary>
    /// GetCurrentTermAndState writes straight into _curTerm and _curState. The preview button is
    /// active only when a later term exists and the state is neither 0 nor 2, e.g. term 2 of 3 in
    /// state 1 is active, while term 3 of 3 is gray.
    /// </summary>
    private void RefreshUI()
    {
        _offerVo.GetCurrentTermAndState(out _curTerm, out _curState);
        _btnPreview.SetGray(!(_curTerm < _offerVo.TermList.Count && _curState != 0 && _curState != 2));
        _btnPreview.BasePanel.SetActive(_curState != 2);
        _gold.SetActive(_curState != 2);
    }

    /// <summary>
    /// Called once per second with the locally advanced server time, so the term and state are
    /// re-derived before any text is chosen.
    /// </summary>
    private void UpdateText(int curTime)
    {
        RefreshUI();
        if (_curState == 0)
        {
            //准备阶段
            TimeOfferTerm curTerm = _offerVo.TermList[_curTerm - 1];
            if (curTerm != null)
            {
                // Seconds until this term opens; once this is negative the line is blanked rather
                // than showing a negative time.
                int timeToOpen = curTerm.OpenTime - curTime;
                if (timeToOpen >= 0)
                {
                    string timeStr = Util.FormatTime(timeToOpen, TimeFormatType.Day_Hour_Min_Sec, LanguageManager.GetWord(1000490));
                    _refreshTime.text = LanguageManager.GetWord(26101) + String.Format("<color=#ade556>{0}</color>", timeStr);
                }
                else
                {
                    _refreshTime.text = "";
                }
            }
            else
            {
                _refreshTime.text = "";
            }
            UpdateActivtiyText(curTime);
        }

        else if (_curState == 2)
        {
            _refreshTime.text = "";
            _activityTime.text = LanguageManager.GetWord(230006);
        }
        else
        {
            //售卖阶段
            TimeOfferTerm curTerm = _offerVo.TermList[_curTerm - 1];
            if (curTerm != null)
            {
                // Seconds until this term closes, handled the same way as the opening countdown.
                int timeToClose = curTerm.CloseTime - curTime;
                if (timeToClose >= 0)
                {
                    string timeStr = Util.FormatTime(timeToClose, TimeFormatType.Day_Hour_Min_Sec, LanguageManager.GetWord(1000490));
                    _refreshTime.text = LanguageManager.GetWord(26102) + String.Format("<color=#ade556>{0}</color>", timeStr);
                }
                else
                {
                    _refreshTime.text = "";
                }
            }
            else
            {
                _refreshTime.text = "";
            }
            UpdateActivtiyText(curTime);
        }
        //如果当前状态不同于记忆状态，而且当前状态为售卖期，则更新kv
        if (_curState != _lastState && _curState == 1)
        {
            // Fires only on a change into state 1, not on every tick of it. Because OnShow sets
            // _lastState before the first tick, a window opened during sale does not send a second
            // request, and the red point is raised only for sales that begin while the window is
            // open.
            _commonActivityMsg.RequestActivityLimitShopInfo(_offerVo.Id, _curTerm);
            _offerVo.RedPointShow = true;
        }
        // Remembered so the next tick can detect a state change.
        _lastState = _curState;
    }

    /// <summary>
    /// Besides the activity countdown, this refreshes the gold text. When the end time is reached
    /// the timer is stopped, so no further ticks update this window until BeginTimer runs again.
    /// </summary>
    private void UpdateActivtiyText(int curTime)
    {
        int activityToClose = _offerVo.EndTime - curTime;
        if (activityToClose > 0)
        {
            string timeStr = Util.FormatTime(activityToClose, TimeFormatType.Day_Hour_Min_Sec, LanguageManager.GetWord(1000490));
            _activityTime.text = LanguageManager.GetWord(26103) + String.Format("<color=#ade556>{0}</color>", timeStr);
        }
        else
        {
            _activityTime.text = "";
        }
        _txtGold.text = ModelManager.Get<BagModel>().OwnMoney(1).ToString();

        //活动结束，停止计时器
        if (activityToClose <= 0)
        {
            EndTimer();
        }
    }

    /// <summary>
    /// The shop list answer arrives asynchronously through this event after
    /// RequestActivityLimitShopInfo.
    /// </summary>
    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnGetLimitShopList, OnGetLimitShopListHandler);
    }

    private void OnGetLimitShopListHandler(object obj)
    {
        // Looks the offer up again by _activityId rather than keeping the old reference, then
        // resizes the grid for the current term.
        _offerVo =
             _commonActivityModel.ActivityHelper.GetActivityList(_isCombineService ? CommonActivityTypeEnum.CombineActivity : CommonActivityTypeEnum.CommonActivity).First(v => v.Id == _activityId) as
                CommonActivityLimitedTimeOfferVo;
        UpdateShopList();
    }

    /// <summary>
    /// paramlist[0] must be the activity id (int) and paramlist[1] the combine flag (bool). If the
    /// window is already visible, OnShow is run directly so the new activity is shown at once;
    /// otherwise the window is made visible.
    /// </summary>
    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        int id = (int)paramlist[0];
        _isCombineService = (bool)paramlist[1];
        _activityId = id;
        _offerVo =
            _commonActivityModel.ActivityHelper.GetActivityList(_isCombineService ? CommonActivityTypeEnum.CombineActivity : CommonActivityTypeEnum.CommonActivity).First(v => v.Id == id) as
                CommonActivityLimitedTimeOfferVo;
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
        // Both countdown lines stay blank until the first timer tick, one second later.
        _refreshTime.text = "";
        _activityTime.text = "";
        _panelList.Foreach(panel => { panel.OnViewShow(); });
        RefreshUI();
        // Syncing _lastState here keeps the first tick from treating the current state as a change
        // and requesting the shop info twice.
        _lastState = _curState;
        _commonActivityMsg.RequestActivityLimitShopInfo(_offerVo.Id, _curTerm);
        _offerVo.RedPointShow = false;
        BeginTimer();
    }

    /// <summary>
    /// Server time is read once and then advanced by one per tick, so the countdowns follow a local
    /// clock. Stopping first keeps a repeated show from leaving an earlier run active before the
    /// timer is re-armed.
    /// </summary>
    private void BeginTimer()
    {
        int startTime = Util.GetServerTime();
        _timer.Stop();
        _timer.Set(1, delegate
        {
            startTime += 1;
            UpdateText(startTime);
        }, true);
        _timer.Start(false);
    }

    private void EndTimer()
    {
        _timer.Stop();
    }

    protected override void OnEndShow()
    {
        base.OnEndShow();
        // Takes the sorting order of WndCommonActivity once it has been shown.
        sortingOrder = ViewManager.Get<WndCommonActivity>().sortingOrder;
    }

    protected override void OnHide()
    {
        base.OnHide();
        _panelList.Foreach(panel => { panel.OnViewHide(); });
    }

    /// <summary>
    /// Releases the sub-panels, every cached row view, the preview button and the timer.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        //处理子面板
        _panelList.ForeachDispose();
        _panelList.Clear();
        _showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();
        _btnPreview.Dispose();
        _timer.Dispose();
    }

    #endregion

    #region 公共方法



    #endregion

    #region 内部成员

    /// <summary>
    /// 限时购滚动列表item
    /// </summary>
    private class LimitedTimerOfferItem : BaseItemView
    {
        //item内容
        private Text _txtName;

        /// <summary>
        /// Price of the shop entry.
        /// </summary>
        private Text _txtMoney;

        private GameObject _imgEmpty;

        //显示的物品
        private IconHelper _icon;

        //货币图标
        private IconHelper _imgMoney;

        /// <summary>
        /// Buy button; it is grayed by SetData and re-checked on click.
        /// </summary>
        private ButtonHelper _btnBuy;

        /// <summary>
        /// Server-wide remaining count, blank when the entry has no server cap.
        /// </summary>
        private Text _txtLeft;

        /// <summary>
        /// Filled from the shop config's Discount field.
        /// </summary>
        private Text _txtDiscount;

        //shopid表数据
        private ConfigShopconfig _shopConfig;

        //此物品的数据
        private ActivityLimitShopData _vo;

        private int _activityId;

        /// <summary>
        /// State passed in by the last SetData, checked again on every click of the buy button.
        /// </summary>
        private int _curState;

        /// <summary>
        /// The view is built in the constructor, so the item can be used as soon as it is created.
        /// </summary>
        public LimitedTimerOfferItem(GameObject go, ScrollRect scrollRect = null)
            : base(go, scrollRect)
        {
            InitView();
        }

        protected override sealed void InitView()
        {
            base.InitView();
            gameObject.RaycastEnabled("bg");
            _icon = new IconHelper(UnityUtils.Search(gameObject, "icon"));
            _txtName = UnityUtils.Search<Text>(gameObject, "txtName");
            _txtMoney = UnityUtils.SearchIncludeChildren<Text>(gameObject, "txtMoney");
            _txtName.horizontalOverflow = HorizontalWrapMode.Overflow;
            _imgEmpty = UnityUtils.Search(gameObject, "shoukong");
            _btnBuy = new ButtonHelper(UnityUtils.Search(gameObject, "btnBuy"));
            _imgMoney = new IconHelper(UnityUtils.SearchIncludeChildren<Image>(gameObject, "imgMoney"));
            _txtLeft = UnityUtils.Search<Text>(gameObject, "txtLeft");
            _txtDiscount = UnityUtils.Search<Text>(gameObject, "discount/txt");

            //响应点击物品
            _icon.SetClickEvent(delegate (GameObject o)
            {
                // _shopConfig stays null until SetData finds a valid config, so a click before
                // that does nothing.
                if (_shopConfig != null)
                {
                    ViewManager.Get<WndTemplateItemTip>().Show(ConfigManager.GetConfig<ConfigItemBase>(_shopConfig.ItemID),
                        ItemMenuType.None, TipCloseOptions.Out);
                }

            });
            //响应点击购买
            _btnBuy.SetClickEvent(delegate
            {
                // State 0 shows error 910010 and state 2 shows message 230006; any other state
                // continues to the purchase checks.
                if (_curState == 0)
                {
                    QuickTips.ShowErrorMsg(910010);
                    return;
                }
                else if (_curState == 2)
                {
                    QuickTips.ShowMsg(230006);
                    return;
                }

                //快捷购买
                int needJewelNum = MoneyUtil.CheckLackMoneyNum(1, _shopConfig.Price);
                // When money type 1 is short and can be exchanged, the exchange window opens with
                // the shortfall instead of buying. When it is short but cannot be exchanged, the
                // checks continue.
                if (needJewelNum > 0 && MoneyUtil.IsCanExchange(1))
                {
                    UIManager.Instance.ShowWnd<WndChangeMoney>(1, needJewelNum);
                    return;
                }

                var shopConfig = ConfigManager.GetConfig<ConfigCommonactivitylimitshop>((int)_vo.limitshop_id);
                if (shopConfig == null)
                {
                    return;
                }

                //个人购买次数不足
                int personNum = 0;
                // A PersonLimit of 0 or less means no personal cap. With a limit of 5 and 5
                // already bought, personNum is 0 and error 910011 is shown.
                if (shopConfig.PersonLimit > 0)
                {
                    personNum = shopConfig.PersonLimit - (int)_vo.person_buy_count;
                }
                if (personNum <= 0 && shopConfig.PersonLimit > 0)
                {
                    QuickTips.ShowErrorMsg(910011);
                    return;
                }

                //全服购买次数不足
                int serverNum = 0;
                // The same rule applies to the server-wide cap: with a ServerLimit of 100 and 100
                // sold, error 910012 is shown.
                if (shopConfig.ServerLimit > 0)
                {
                    serverNum = shopConfig.ServerLimit - (int)_vo.server_buy_count;
                }
                if (serverNum <= 0 && shopConfig.ServerLimit > 0)
                {
                    QuickTips.ShowErrorMsg(910012);
                    return;
                }
                //请求购买
                if (_vo != null)
                {
                    CommonActivityMsg msg = ModelManager.Get<CommonActivityMsg>();
                    if (msg != null)
                    {
                        // One unit is requested per click.
                        msg.RequestBuyActivityLimitShopItem(_vo.limitshop_id, 1);
                    }
                }

            });
        }

        /// <summary>
        /// The state is stored before the config lookup, so even when the config is missing and the
        /// method returns early, clicks still use the new state.
        /// </summary>
        public void SetData(ActivityLimitShopData vo, int state)
        {
            _vo = vo;
            _curState = state;
            var shopConfig = ConfigManager.GetConfig<ConfigCommonactivitylimitshop>((int)vo.limitshop_id);

            if (shopConfig == null)
            {
                return;
            }
            _shopConfig = ConfigManager.GetConfig<ConfigShopconfig>(shopConfig.Shopid);

            // Names the row object after the item id it is displaying.
            gameObject.name = "item_" + _shopConfig.ItemID;
            //物品
            var item = ConfigManager.GetConfig<ConfigItemBase>(_shopConfig.ItemID);
            _icon.SetIcon(item.Folder, item.Icon);
            _icon.SetQuality(item.Quality);
            //个人购买次数不足
            int personNum = 0;
            // The remaining personal count appears on the icon only when a personal cap exists;
            // otherwise the number is hidden.
            if (shopConfig.PersonLimit > 0)
            {
                personNum = shopConfig.PersonLimit - (int)vo.person_buy_count;
                _icon.SetNum(string.Format("剩:{0}", personNum.ToString()), 24, "fefefe", "000000", TextAnchor.MiddleRight);
            }
            _icon.SetNumVisible(shopConfig.PersonLimit > 0);
            //名称
            _txtName.text = item.ItemName;

            //价格
            _txtMoney.text = _shopConfig.Price.ToString();

            //原价
            _txtDiscount.text = _shopConfig.Discount.ToString();
            //全服购买次数不足
            int serverNum = 0;
            if (shopConfig.ServerLimit > 0)
            {
                serverNum = shopConfig.ServerLimit - (int)vo.server_buy_count;
                _txtLeft.text = "全服剩余:" + serverNum;
            }
            else
            {
                _txtLeft.text = "";
            }
            // Buying is enabled only in state 1 and only while every cap that exists has stock
            // left, e.g. no personal cap and a server cap of 100 with 100 sold gives serverNum 0,
            // so the button is gray.
            _btnBuy.SetGray(!(state == 1 && (personNum > 0 || shopConfig.PersonLimit <= 0) && (serverNum > 0 || shopConfig.ServerLimit <= 0)));
        }


        /// <summary>
        /// Releases the helpers this item created.
        /// </summary>
        public override void Dispose()
        {
            _icon.Dispose();
            _imgMoney.Dispose();
            _btnBuy.Dispose();
        }
    }
    #endregion
}
