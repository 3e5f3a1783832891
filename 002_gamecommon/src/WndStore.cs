/*
 * Store window. It holds one store (_storeCore, taken from StoreModel.tabMap) and up to four tab
 * buttons; the store's last tab opens the mystery limited-purchase panel and the others drive the
 * normal list and item info views. Show picks the store, tab, sub tab and item, and OnShow
 * requests shop data, falls back to store 1 when none was chosen, and applies the selection
 * through HandleTabChange. Store, money, bag and mystery-shop events refresh tabs and red dots
 * while shown, and OnHide resets the selection.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;
using BRIBETEC.UI;
using Object = UnityEngine.Object;
using BRIBETEC.Base;
using BRIBETEC.Base.Utils;

/// <summary>
/// 商店界面
/// </summary>
public class WndStore : WndBase
{
	private Button _closeBtn;

    private GameObject _normalPanelGo;
    private GameObject _limitPanelGo;

	private StoreListView _storeListView;

	private StoreItemInfoView _itemInfoView;

	private Store _storeCore;

    private List<Text> _tabTexts;
    private List<Outline> _tabOutlines;

	/// <summary>
	/// _tabIndex, _subIndex and _cfgId hold the selection from Show. HandleTabChange applies the
	/// sub index and item only when open is true, and OnHide resets all three to 0.
	/// </summary>
	private int _tabIndex = 0;
	private int _subIndex;
	private int _cfgId;
	/// <summary>
	/// Description text handed to the list view each time SetIndex runs.
	/// </summary>
	string des = "";
    private StoreModel _storeModel;

    private Image _titleImg;
    private List<string> _titleUrlList;
    private Text _desTxt;
    private GameObject _desBtn;
    private StoreLimitPanel _limitPanel;
    private GameObject _effect;
    private List<GameObject> _bigTabRedDotList = new List<GameObject>();
    private List<BRIBETEC.UI.ButtonHelper> _tabBtns = new List<BRIBETEC.UI.ButtonHelper>();
    /// <summary>
    /// Text sizes for tab labels: the last store tab gets the wider special size, and every other
    /// tab gets the normal size.
    /// </summary>
    private Vector2 _btnNormalSize = new Vector2(44f, 104f);
    private Vector2 _btnSpecialSize = new Vector2(60f, 104f);

    /// <summary>
    /// 初始化
    /// </summary>
    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;

        this.wndType = WndType.NeedBg;

        _storeModel = ModelManager.Get<StoreModel>();
        // Bundle holding the title sprites loaded in SetIndex and HandleTabChange.
        DependentList.Add("ui/arttitle");
    }

    protected override void InitUI()
    {
        base.InitUI();
        InitView();
    }

    void InitNormalPanel()
    {
        _normalPanelGo = UGUITools.Find(_go, "normalPanel");
        _storeListView = new StoreListView(GetGameObject("normalPanel/shopListView"));
        _itemInfoView = new StoreItemInfoView(GetGameObject("normalPanel/shopItemInfoView"));
        // The list view gets the info view and this window so it can drive item details from its
        // own selection.
        _storeListView._infoView = _itemInfoView;
        _storeListView.parentView = this;

        _desTxt = GetComponent<Text>("normalPanel/shopItemInfoView/txts/des");
        _desBtn = GetGameObject("normalPanel/shopItemInfoView/descBtn");
        Util.SetActiveExt(_desTxt.gameObject, false);
        Util.SetActiveExt(_desBtn.gameObject, false);
    }

    void InitLimitPanel()
    {
        _limitPanelGo = UGUITools.Find(_go, "limitPanel");
        _limitPanel = new StoreLimitPanel(_limitPanelGo);
        _limitPanel.isActive = false;
    }

    void InitView()
    {
        _closeBtn = GetComponent<Button>("CommonCloseBtn");

        _closeBtn.onClick.AddListener(() =>
        {
            UIManager.Instance.HideWnd<WndStore>();
        });

        _titleUrlList = new List<string>() { "yuanbaoshangcheng", "duihuanshangcheng" };
        _titleImg = GetComponent<Image>("CommonWnd/TitleImg");

        _tabTexts = new List<Text>();
        _tabOutlines = new List<Outline>();

        // Four tab buttons, btn0 to btn3, are built once; index is copied per iteration so each
        // click handler keeps its own tab number.
        for (int i = 0; i < 4; i++)
        {
            GameObject btnObj = GetGameObject("buttons/btn" + i);
            var btn = new ButtonHelper(btnObj);
            _tabBtns.Add(btn);
            _uiTab.AddTab(btn);

            int index = i;
            btn.SetClickEvent(() =>
            {
                // Clicking the already selected tab does nothing.
                if (_tabIndex != index)
                {
                    HandleTabChange(index, false);
                }

                return;
            });

            GameObject tip = UGUITools.Find(btnObj, "tip");
            Util.SetActiveExt(tip, false);
            _bigTabRedDotList.Add(tip);

            Text txt = UGUITools.GetComponent<Text>(_go, "buttons/btn" + i + "/Text");
            txt.color = GlobalDefine.Normal_Color;
            _tabTexts.Add(txt);

            Outline outline = UGUITools.GetComponent<Outline>(_go, "buttons/btn" + i + "/Text");
            outline.effectColor = GlobalDefine.Normal_Border_Color;
            _tabOutlines.Add(outline);
        }

        InitNormalPanel();
        InitLimitPanel();
        // Registered here and removed only in Dispose, so it stays active while the window is
        // hidden.
        EventManager.Regist(EventEnum.selfPlayerCreated, Reconnect);
    }

    /// <summary>
    /// 增加guide用特效
    /// </summary>
    /// <param name="goName"></param>
    public void AddGuideEffect(string goName)
    {
        AddEffect("sfx/prefabs/ui_renwuzhuizong", "normalPanel/shopListView/toggles/" + goName, default(Vector2), eff =>
        {
            _effect = eff;
            _effect.transform.localScale = new Vector3(0.6f, 0.5f);
        });
    }

    public void RemoveGuideEffect()
    {
        if (_effect != null)
        {
            _effect.SetActive(false);
        }
    }

    void Reconnect(object obj)
    {
        // _storeCore is null between OnHide and the next Show or OnShow, so a reconnect while
        // hidden does nothing.
        if (_storeCore == null)
        {
            return;
        }

        // Re-reads the store from tabMap by its id, resets to the first tab and asks the model for
        // a fresh shop list.
        _storeCore = _storeModel.tabMap[_storeCore.storeId];
        HandleTabChange(0);
        _storeModel.ReqShopList();
    }

    /// <summary>
    /// 设置描述
    /// </summary>
    /// <param name="des"></param>
    public void SetDesText(string des)
    {
        this.des = des;
    }

	/// <summary>
	/// 处理标签切换
	/// </summary>
	/// <param name="index"></param>
	private void HandleTabChange(int index, bool open = false)
    {
        // A Lua hook can take over. A return of 1 skips the C# handling entirely, and a return of
        // 2 also calls the "HandleTabChangeed" hook at the end. A negative index stops after the
        // hook.
        int ret = _uiTab.CheckLuaFunc("HandleTabChange", index.ToString(), open);
        if (ret == 1)
            return;

        if (index < 0)
        {
            return;
        }

        _tabIndex = index;
        // The store's last tab is the mystery limited-purchase tab: it hides the normal panel and
        // uses a fixed title sprite.
        if (index == _storeCore.storeTabList.Count - 1)
        {
            //神秘限购
            _limitPanel.isActive = true;
            Util.SetActiveExt(_normalPanelGo, false);

            Sprite tmpIO = ResourceManager.GetAsset("ui/arttitle", "shenmixiangou") as Sprite;
            _titleImg.sprite = tmpIO;
        }
        else
        {
            // open is true when the selection comes from Show or OnShow, so the stored sub index
            // and item id are applied; tab clicks pass false and start at sub tab 0.
            if (!open)
            {
                SetIndex(_tabIndex);
            }
            else
            {
                SetIndex(_tabIndex, _subIndex, _cfgId);
            }
            _limitPanel.isActive = false;
            Util.SetActiveExt(_normalPanelGo, true);

        }

        _tabBtns.Selected(_tabIndex);
        UpdateTabText();

        if (ret == 2)
            ret = _uiTab.CheckLuaFunc("HandleTabChangeed", index.ToString(), open);
    }

    /// <summary>
    /// 设置主标签索引
    /// </summary>
    /// <param name="index"></param>
    /// <param name="subtabId"></param>
    /// <param name="configId"></param>
    private void SetIndex(int index, int subtabId = 0, int configId = 0)
    {
        Sprite tmpIO = ResourceManager.GetAsset("ui/arttitle", _titleUrlList[index]) as Sprite;
        _titleImg.sprite = tmpIO;

        _storeListView.SetDes(des);
        _storeListView.SetTabInfo(_storeCore.storeTabList[index], subtabId, configId);

        // 界面在显示时更新，商店打开就会清0
        _storeListView.UpdateTabRedDot();
    }

    /// <summary>
    /// 更新数据
    /// </summary>
    /// <param name="obj"></param>
    private void UpdateMysteryData(object obj)
    {
        if (_limitPanel.isActive)
        {
            _limitPanel.SetData();
        }
    }

    #region OVERRIDE FUNCTION

    /// <summary>
    /// 添加事件
    /// </summary>
    private void AddEvent()
    {
        // Each registration here has a matching removal in RemoveEvent. OnMysteryShopListUpdate
        // gets two handlers, one for the panel data and one for tab visibility.
        EventManager.Regist(EventEnum.OnStoreLimitNumChange, UpdateToggles);
        EventManager.Regist(EventEnum.MoneyUpdate, UpdateRedDot);
        EventManager.Regist(EventEnum.bagUpdate, UpdateRedDot);

        EventManager.Regist(EventEnum.OnMysteryShopListUpdate, UpdateMysteryData);
        EventManager.Regist(EventEnum.OnMysteryShopListUpdate, UpdateToggles);
    }

    /// <summary>
    /// 移除事件
    /// </summary>
    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.OnStoreLimitNumChange, UpdateToggles);
        EventManager.UnRegist(EventEnum.MoneyUpdate, UpdateRedDot);
        EventManager.UnRegist(EventEnum.bagUpdate, UpdateRedDot);

        EventManager.UnRegist(EventEnum.OnMysteryShopListUpdate, UpdateMysteryData);
        EventManager.UnRegist(EventEnum.OnMysteryShopListUpdate, UpdateToggles);
    }

    protected override void OnShow()
    {
        base.OnShow();

        AddEvent();
        // Shop data is requested before the tab is applied. A window opened without Show falls
        // back to store 1. _storeCore must be set before HandleTabChange, UpdateRedDot and
        // UpdateToggles, which all read its tab list.
        _storeModel.ReqShopList();
        _storeModel.RequestMysteryShopList();
        if (_storeCore == null)
        {
            _storeCore = _storeModel.tabMap[1];
        }
        HandleTabChange(_tabIndex, true);
        UpdateRedDot();
        UpdateToggles(null);
        _storeListView.OnShow();
        // 注意：检查商店特效表现方式，不管商场是否有红点，只要购买了，就取消头顶特效
        ControlManager.Get<StoreControl>().CheckHideIconEffect();
    }


    //重置的参数
    protected override void OnHide()
    {
        base.OnHide();
        RemoveEvent();
        // Clearing the store and indexes makes the next opening without Show start at store 1, tab
        // 0.
        _storeCore = null;
        _subIndex = 0;
        _tabIndex = 0;
        _cfgId = 0;
        des = "";
        _storeListView.OnHide();
        _limitPanel.isActive = false;
        
        ModelManager.Get<StoreModel>().ClearBuyInfo();
        _storeModel.ClearNotice();
    }

	/// <summary>
	/// 释放
	/// </summary>
	public override void Dispose()
    {
        // Disposes the sub views and tab buttons and removes the Reconnect handler added in
        // InitView.
        base.Dispose();
        if (_storeListView != null)
        {
            _storeListView.OnDispose();
        }
        _storeListView = null;

        if (_itemInfoView != null)
        {
            _itemInfoView.OnDispose();
        }
        _itemInfoView = null;

        if (_limitPanel != null)
        {
            _limitPanel.OnDispose();
        }
        _limitPanel = null;

        _tabTexts.Clear();
        _tabOutlines.Clear();

        for (int i = 0; i < _tabBtns.Count; i++)
        {
            _tabBtns[i].Dispose();
        }
        _tabBtns.Clear();

        EventManager.UnRegist(EventEnum.selfPlayerCreated, Reconnect);
    }

    #endregion

    public void SelectItemId(int cfg)
    {
        // Item to select the next time the selection is applied with open set to true.
        _cfgId = cfg;
    }
    
    public void Show(int store, int tabId = 1, int subTabId = 1,int cfgId = 0)
    {
        // An unknown store id logs an error and leaves the window unchanged.
        if (!_storeModel.tabMap.ContainsKey(store))
        {
            Log.LogError("未找到商店Id" + store);
            return;
        }

        _storeCore = _storeModel.tabMap[store];

        // Checked against the tab count before the sub index lookup, which indexes with this
        // value.
        _tabIndex = _storeCore.GetIndex(tabId);
        // A tab id not found in the store logs an error and returns before the sub index is read.
        if (_tabIndex >= _storeCore.storeTabList.Count)
        {
            Log.LogError("未找到标签Id " + " storeId = " + store + " tabId =" + tabId);
            return;
        }
        _subIndex = _storeCore.storeTabList[_tabIndex].GetIndex(subTabId);
        // A cfgId of 0 keeps any item id set earlier through SelectItemId.
        if (cfgId != 0)
        {
            _cfgId = cfgId;
        }

        // If the window is already shown, the new selection is applied at once; otherwise the
        // stored indexes are left for OnShow.
        if (IsVisible)
        {
            HandleTabChange(_tabIndex, true);
        }

        IsVisible = true;
    }
    
    private void UpdateRedDot(object obj = null)
    {
        // Sets one red dot per store tab from StoreModel by tabId; dots past the store's tab count
        // keep their last state.
        for (int i = 0; i < _storeCore.storeTabList.Count; ++i)
        {
            // 大小标签的红点（带大标签的种类）
            Util.SetActiveExt(_bigTabRedDotList[i], ModelManager.Get<StoreModel>().IsShowRedDot(_storeCore.storeTabList[i].tabId));
        }
    }

    private void UpdateTabText()
    {
        for (int i = 0; i < _tabTexts.Count; i++)
        {
            if (i == _tabIndex)
            {
                _tabTexts[i].color = GlobalDefine.Selected_Color;
                _tabOutlines[i].effectColor = GlobalDefine.Selected_Border_Color;
            }
            else
            {
                _tabTexts[i].color = GlobalDefine.Normal_Color;
                _tabOutlines[i].effectColor = GlobalDefine.Normal_Border_Color;
            }

            // The last store tab gets the wider size (60 instead of 44).
            if (i == _storeCore.storeTabList.Count - 1)
            {
                _tabTexts[i].rectTransform.sizeDelta = _btnSpecialSize;
            }
            else
            {
                _tabTexts[i].rectTransform.sizeDelta = _btnNormalSize;
            }
        }
    }

    private void UpdateToggles(object obj)
    {
        // A store with one tab or none hides every tab button.
        if (_storeCore.storeTabList.Count <= 1)
        {
            for (int i = 0; i < _tabBtns.Count; ++i)
            {
                HideTab(i);
            }
        }
        else
        {
            for (int i = 0; i < _tabBtns.Count; ++i)
            {
                if (i < _storeCore.storeTabList.Count)
                {
                    bool isVisible = true;
                    if (i == _storeCore.storeTabList.Count - 1)
                    {
                        // The mystery tab is shown only while its maximum remaining time is above
                        // 0. If it disappears while selected, the window switches to tab 0.
                        int mysteryMaxLeftTime = _storeModel.GetMysteryMaxLeftTime();
                        if (mysteryMaxLeftTime <= 0)
                        {
                            isVisible = false;
                            if (_tabIndex == _storeCore.storeTabList.Count - 1)
                            {
                                HandleTabChange(0);
                            }
                        }
                    }
                    _tabBtns[i].SetVisible(isVisible);
                    _tabBtns[i].SetName(_storeCore.storeTabList[i].tabName);
                }
                else
                {
                    // Buttons beyond the store's tab count are hidden.
                    HideTab(i);
                }
            }
        }

        _storeListView.UpdateToggles();
    }

    private void HideTab(int index)
    {
        // Indexes outside the button list are ignored.
        if (index >= 0 && index < _tabBtns.Count)
            _tabBtns[index].SetVisible(false);
    }
}
