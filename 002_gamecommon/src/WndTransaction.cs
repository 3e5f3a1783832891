/*
 * Hosts the trading window, with three tab views (stall, auction and request-buy), each with its
 * own toggle and red dot. Callers choose the tab and subtypes through Show, SetParam or the static
 * fields. OnShow hands these to the chosen view through SetPreShowInfo and selects its toggle, and
 * SetIndex then activates only that view. Red dots follow model state and the events registered
 * while the window is shown. OnHide deactivates and hides each view, resets the statics and
 * disposes the window.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Events;
using game_common.net_msg;

public class WndTransaction : WndBase
{
    /// <summary>
    /// Red-dot objects by tab: 0 stall, 1 auction, 2 request-buy.
    /// </summary>
    private Dictionary<int, GameObject> _redDotDic = new Dictionary<int, GameObject>();
    /// <summary>
    /// Static, so it outlives the window; Init sets keys 0 and 1 by index, so running Init again
    /// replaces the entries.
    /// </summary>
    public static Dictionary<int, CacheViewInfo> OpenViewCacheDic = new Dictionary<int, CacheViewInfo>();
    /// <summary>
    /// Toggles and views share indices, so toggle i shows view i.
    /// </summary>
    private List<NormalToggleView> _toggleList = new List<NormalToggleView>();
    private List<BaseStallNewView> _viewList = new List<BaseStallNewView>();
    // 三级标签默认选中
    private static int DefaultSubType = 103;

    private int _marketSubType = DefaultSubType;
    private int _type = 1;
    private Button _closeBtn;
    private NormalToggleView _currentItem;
    private int _index;   // index of the open view in _viewList

    /// <summary>
    /// These statics carry the requested tab and subtypes from a caller's Show or SetParam until
    /// OnShow reads them. OnHide resets them.
    /// </summary>
    public static int lastOpenedTabId = 0;
    public static int lastOpenedSubId = 0;
    private static int _subType = 0;
    private static int _subType1 = 0;
    private static int _subType2 = 0;
    public static bool OpenedStallSellView = false;
    public static int SelectMarketItemId = 0;
    public static bool needBigType = false;
    public static int selectedStallItemId = 0;


    /// <summary>
    /// Only cleared in OnHide here. While it is false, OnShow may redirect to tab 1.
    /// </summary>
    private bool OpenByOtherSystem;

    private StallModel _model;
    private int _subIndex = 0;



    public override void Init()
    {
      
        // Clears the remembered sub index and seeds OpenViewCacheDic: view 0 gets 1 and
        // DefaultSubType, and view 1 gets 1 and 0.
        base.Init();
        lastOpenedSubId = 0;
        _disposeOnSceneDispose = true;
        wndType = WndType.NeedBg;

        CacheViewInfo cacheView1 = new CacheViewInfo();
        cacheView1.param1 = 1;
        cacheView1.param2 = DefaultSubType;

        CacheViewInfo cacheView2 = new CacheViewInfo();
        cacheView2.param1 = 1;
        cacheView2.param2 = 0;

        OpenViewCacheDic[0] = cacheView1;
        OpenViewCacheDic[1] = cacheView2;
    }

    protected override void InitUI()
    {
        base.InitUI();
        _model = ModelManager.Get<StallModel>();
        _closeBtn = this.GetComponent<Button>("closeBtn");
        _closeBtn.onClick.AddListener(OnCloseClickHandler);

        // The views are added in toggle order (btn0 to btn2) because SetIndex uses one index for
        // both lists.
        StallNewView stallNewView = new StallNewView();
        stallNewView.gameObject = GetGameObject("stallNewView");
        _viewList.Add(stallNewView);

        AuctionView auctionView = new AuctionView();
        auctionView.gameObject = GetGameObject("auctionView");
        _viewList.Add(auctionView);

        ViewRequestBuy viewRequestBuy = new ViewRequestBuy(null);
        viewRequestBuy.gameObject = GetGameObject("requestBuyView");
        _viewList.Add(viewRequestBuy);

        // Three toggles, one for each view added above. Each toggle's red dot starts hidden.
        for (int i = 0; i < 3; i++)
        {
            NormalToggleView toggleItem = new NormalToggleView(OnToggleChangeHandler, GetGameObject("buttons/btn" + i));
            toggleItem.SetColor(GlobalDefine.Normal_Color, GlobalDefine.Selected_Color,
                GlobalDefine.Normal_Border_Color, GlobalDefine.Selected_Border_Color);
            _toggleList.Add(toggleItem);

            GameObject redDot = GetGameObject(string.Format("buttons/btn{0}/redPoint", i));
            Util.SetActiveExt(redDot, false);
            _redDotDic.Add(i, redDot);
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        if (OpenByOtherSystem == false)
        {
            // When the player's stall has sold something, the window opens on tab 1 instead of the
            // requested tab, and tab 1's cached param2 becomes 1.
            if (_model.StallHasSelled == true)
            {
                _type = 1;
                OpenViewCacheDic[1].param2 = 1;
                lastOpenedTabId = 1;
            }
        }
        SendReq();
        UpdateView();
        AddEvent();
        // The red dots are set from current model state after AddEvent, so later changes also
        // reach them.
        OnUpdateRedDot(null);
        OnUpdateStallRedDot(null);
        ModelManager.Get<AuctionModel>().UpdateAuctionRedPointStatus();
    }
    private void UpdateView()
    {
        // Passes the stored selection to the chosen view and clears lastOpenedSubId, so it applies
        // to this opening only. An index of 3 or more selects toggle 0.
        _index = lastOpenedTabId;
        _viewList[_index].SetPreShowInfo(lastOpenedTabId, lastOpenedSubId, _subType, _subType1, _subType2);
        lastOpenedSubId = 0;
        var realIndex = _index >= this._toggleList.Count ? 0 : _index;
        OnToggleChangeHandler(_toggleList[realIndex]);
    }

    private void SendReq()
    {
        _model.ReqSelfStallList();
        _model.ReqStallRemainTime();
    }

    private void OnCloseClickHandler()
    {
        UIManager.Instance.HideWnd<WndTransaction>();
    }

    private void OnToggleChangeHandler(NormalToggleView item)
    {
        // Selecting the current toggle again is ignored. Otherwise the old toggle turns off, the
        // new one turns on, and the view at the same index shows.
        if (_currentItem == item) return;

        if (_currentItem != null)
        {
            _currentItem.IsOn = false;
        }
        _currentItem = item;
        _currentItem.IsOn = true;
        SetIndex(_toggleList.IndexOf(_currentItem));
    }

    public void SetIndex(int index)
    {
        // Records the index as lastOpenedTabId for the next opening and activates only that view.
        // An index outside the list, such as -1, deactivates all views.
        _index = index;
        lastOpenedTabId = index;
        for (int i = 0; i < _viewList.Count; i++)
        {
            if (i == index)
            {
                _viewList[i].isActive = true;
            }
            else
            {
                _viewList[i].isActive = false;
            }
        }
    }

 
    public void SetSelectMarketId(int itemid)
    {
        SelectMarketItemId = itemid;
    }


    public void ShowStall(int itemId, bool needType)
    {
        // Records the item and whether it names a big type. The window opens only when the config
        // is missing, on tab 1 with default subtypes. If the config is found, the method returns
        // without opening it.
        needBigType = needType;
        selectedStallItemId = itemId;

        if (needType == false)
        {
            var config = ConfigManager.GetConfig<ConfigStallconfig>(itemId);
            if (config == null)
            {
                Show(1, 0, 0);
                return;
            }

            return;
        }
        else
        {
            var config2 = ConfigManager.GetConfig<ConfigBigtypeitem>(itemId);
            if (config2 == null)
            {
                Show(1, 0, 0);
                return;
            }
            // Scans the big type's item list and stops at the first entry that has a stall config.
            for (int i = 0; i < config2.ItemList.Count; ++i)
            {
                var config = ConfigManager.GetConfig<ConfigStallconfig>(config2.ItemList[i]);

                if(config != null)
                {
                    return;
                }
            }


        }

    }
    public void Show(int index = 0, int subIndex = 0, int subType = 0,int subType1 = 0 ,int subType2=0)
    {
        // Stores the requested tab and subtypes for UpdateView and makes the window visible.
        // Subtypes left at 0 are replaced later by SetPreShowInfo.
        lastOpenedTabId = index;
        lastOpenedSubId = subIndex;
        _subType = subType;
        _subType1 = subType1;
        _subType2 = subType2;
        IsVisible = true;
    }

    public void OpenRequestBuyViewById(int goodId)
    {
        // Opens on tab 2. If the toggles already exist, tab 2 is also selected at once.
        lastOpenedTabId = 2;
        IsVisible = true;
        if (_toggleList.Count > 2)
        {
            OnToggleChangeHandler(_toggleList[2]);
        }
    }

    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        // Element 0 is left to the base. Elements 1 to 5 are parsed from their string forms into
        // tab, sub index and three subtypes, and any missing element becomes 0; for example, (x,
        // 1, 0, 3) gives tab 1, sub 0, subType 3 and 0 for the rest. A non-numeric element makes
        // int.Parse throw a FormatException.
        lastOpenedTabId = paramlist.Length >= 2 ? int.Parse(paramlist[1].ToString()) : 0;
        lastOpenedSubId = paramlist.Length >= 3 ? int.Parse(paramlist[2].ToString()) : 0;
        _subType = paramlist.Length >= 4 ? int.Parse(paramlist[3].ToString()) : 0;
        _subType1 = paramlist.Length >= 5 ? int.Parse(paramlist[4].ToString()) : 0;
        _subType2 = paramlist.Length >= 6 ? int.Parse(paramlist[5].ToString()) : 0;
    }

    public void ShowStallItemByID(int itemID)
    {
        // The stall item is selected in a callback passed to AddCallback before the window is
        // shown. View 0 is the StallNewView added first in InitUI.
        AddCallback(() =>
        {
            var StallNewView = _viewList[0] as StallNewView;
            StallNewView.ShowStallItem(itemID);
        });
        IsVisible = true;
    }

    private void AddEvent()
    {
        EventManager.Regist(EventEnum.OnUpdateMainUIRedPoint, OnUpdateMainUIRedPoint);
        EventManager.Regist(EventEnum.OnRemoveMainUIRedPoint, OnRemoveMainUIRedPoint);

        EventManager.Regist(EventEnum.OnStallHolyItemEntranceUpdate, OnUpdateStallRedDot);
        EventManager.Regist(EventEnum.OnRequestBuyHolyItemEntranceUpdate, OnUpdateRedDot);
      
        EventManager.Regist(EventEnum.OnChangeMyLevel, OnUpdateStallRedDot);
        EventManager.Regist(EventEnum.OnChangeMyLevel, OnUpdateRedDot);
    }

    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.OnUpdateMainUIRedPoint, OnUpdateMainUIRedPoint);
        EventManager.UnRegist(EventEnum.OnRemoveMainUIRedPoint, OnRemoveMainUIRedPoint);
        EventManager.UnRegist(EventEnum.OnStallHolyItemEntranceUpdate, OnUpdateStallRedDot);
        EventManager.UnRegist(EventEnum.OnRequestBuyHolyItemEntranceUpdate, OnUpdateRedDot);
        EventManager.UnRegist(EventEnum.OnChangeMyLevel, OnUpdateStallRedDot);
        EventManager.UnRegist(EventEnum.OnChangeMyLevel, OnUpdateRedDot);
    }

    protected override void OnHide()
    {
        base.OnHide();
        // Clears the selections, the statics and open tooltips so a later opening starts fresh.
        // The subtypes go to 1 and 101, the same defaults SetPreShowInfo substitutes for 0.
        OpenByOtherSystem = false;
        SelectMarketItemId = 0;
        for (int i = 0; i < _viewList.Count; i++)
        {
            _viewList[i].isActive = false;
            _viewList[i].OnHide();
        }
        for (int i = 0; i < _toggleList.Count; i++)
        {
            _toggleList[i].IsOn = false;
        }
        _currentItem = null;
        ViewManager.Get<WndItemTip>().IsVisible = false;
        ViewManager.Get<WndTemplateItemTip>().IsVisible = false;
        EventManager.Send(EventEnum.OnTransactionHide);

        lastOpenedTabId = 0;
        lastOpenedSubId = 0;
        _subType = 1;
        _subType1 = 101;
        _subType2 = 0;

        // Events are removed before Dispose releases the views.
        RemoveEvent();
        Dispose();
    }

    private void OnUpdateRedDot(object obj)
    {
        bool isHasTimeOut = ModelManager.Get<RequestBuyModel>().HasTimeOutItem();

        bool isShowHolyEquipTip = ModelManager.Get<RequestBuyModel>().IsShowHolyEquipOpenTip();
        bool isShowHolyEquipTipEx = ModelManager.Get<RequestBuyModel>().IsShowHolyEquipOpenTipEx();
        // The request-buy dot shows when any item has timed out or either holy equip tip applies.
        bool requestBuyRP = isShowHolyEquipTip || isHasTimeOut || isShowHolyEquipTipEx;
       
        _redDotDic[2].SetActive(requestBuyRP);
    }
    private void OnUpdateStallRedDot(object obj)
    {
        bool isShowHolyEquipTip = ModelManager.Get<StallNewModel>().IsShowHolyEquipOpenTip();
       
        _redDotDic[0].SetActive(isShowHolyEquipTip);
    }
    private void OnUpdateMainUIRedPoint(object obj)
    {
        // Only messages naming WndTransactionAuction affect the auction dot.
        if (obj.ToString() != "WndTransactionAuction")
        {
            return;
        }

        _redDotDic[1].SetActive(true);
    }
    private void OnRemoveMainUIRedPoint(object obj)
    {
        if (obj.ToString() != "WndTransactionAuction")
        {
            return;
        }
          
        _redDotDic[1].SetActive(false);
    }

    public override void Dispose()
    {   
        // Each view is disposed before the lists are emptied. Clearing _redDotDic also stops a
        // later InitUI from adding duplicate keys, which Dictionary.Add would reject.
        for (int i = 0; i < _viewList.Count; i++)
        {
            _viewList[i].OnDispose();
        }
        _viewList.Clear();
        _toggleList.Clear();
        _redDotDic.Clear();
        base.Dispose();
    }
}
