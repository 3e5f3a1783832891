/*
 * Guild shop window with five level tabs and a scrolling item list. A tab click sets _showingLevel
 * to the tab index plus one, sizes the scroller from ShopHelper's item list for that level, and
 * highlights that tab. The scroller binds rows through OnScrollChange into cached ShopItem
 * wrappers. OnShow opens the tab chosen by SetParam, shows guild money and requests the shop list;
 * store-limit and resource events refresh the list or the money text. Each ShopItem checks shop
 * level, money and remaining limit before requesting to buy one unit.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using BRIBETEC;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class WndGuildShop : WndBase
{
    private GameObject _basePanel;
    private Text _txtMoney;
    private IconHelper _imgMoney;
    private List<ButtonHelper> _btnList;
    private GridScroller _gridScroller;
    private Dictionary<Transform, ShopItem> _showItemDic;
    /// <summary>
    /// One-based level of the tab being shown, starting at 0 so the first tab click is never
    /// skipped. It is not reset on hide, and HandleBtnClick does nothing when asked for the level
    /// already shown.
    /// </summary>
    private int _showingLevel;
    /// <summary>
    /// Zero-based tab index opened on show; it is reset to 0 on hide and set by SetParam.
    /// </summary>
    private int _goingLevel;

    private GuildModel _guildModel;
    private StoreModel _storeModel;

    public override void Init()
    {
        base.Init();
        this.wndType = WndType.NeedBg;

        _showingLevel = 0;
        _guildModel = ModelManager.Get<GuildModel>();
        _storeModel = ModelManager.Get<StoreModel>();
        _showItemDic = new Dictionary<Transform, ShopItem>();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _basePanel = CachedGo;
        _basePanel.RaycastEnabled("CommonWnd", "firstBg");
        Button btnClose = _basePanel.SearchIncludeChildren<Button>("CommonCloseBtn");
        btnClose.RaycastEnabled();
        btnClose.onClick.AddListener(() =>
        {
            IsVisible = false;
        });
        Button btnHelp = _basePanel.Search<Button>("btnHelp");
        btnHelp.RaycastEnabled();
        UIUtil.SetClickFunc(btnHelp, go =>
        {
            UIManager.Instance.GetWndIntance<WndPopup>().Show(LanguageManager.GetWord(1001003), LanguageManager.GetWord(6024));
        });

        Text txtTip1 = _basePanel.SearchIncludeChildren<Text>("txtTip");
        txtTip1.text = LanguageManager.GetWord(6024);
        Text txtTip2 = _basePanel.SearchIncludeChildren<Text>("txtTip2");
        txtTip2.text = LanguageManager.GetWord(61015);
        ConfigItemmoney itemmoney = ConfigManager.GetConfig<ConfigItemmoney>(20);

        _txtMoney = _basePanel.Search<Text>("money/txtMoney");
        _imgMoney = new IconHelper(_basePanel.Search<Image>("money/imgMoney"));
        _imgMoney.SetIcon(itemmoney.Icon);

        _btnList = new List<ButtonHelper>();

        // index copies i because a C# for-loop variable is shared across iterations, and without
        // the copy every lambda would see 5.
        for (int i = 0; i < 5; i++)
        {
            ButtonHelper btn = new ButtonHelper(_basePanel.Search("buttons", "btn" + i));
            int index = i;
            btn.SetClickEvent(() =>
            {
                HandleBtnClick(index);
            });
            // Every level tab is shown so each shop level can be selected.
            btn.SetVisible(true);
            _btnList.Add(btn);
        }

        // A new GridScroller is added to the scroll view here; rows come from its "item" child.
        GameObject scroll = _basePanel.Search("ScrollView");
        _gridScroller = scroll.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = scroll.SearchIncludeChildren("item");
        _gridScroller._grid = scroll.Search<RectTransform>("grid");
        _gridScroller.Init(OnScrollChange);
    }

    /// <summary>
    /// The list is fetched on every bind; when it is null the row keeps whatever it showed before.
    /// </summary>
    private void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            ShopItem item = new ShopItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }
        // vo is read from the level currently shown, so rows always reflect _showingLevel at bind
        // time.
        List<GuildShopItemVo> list = _guildModel.ShopHelper.GetGuildShopItemList(_showingLevel);
        if(list == null)
        {
            return;
        }
        GuildShopItemVo vo = list[index];
        ShopItem trb = _showItemDic[trans];
        trb.SetData(vo);
    }

    /// <summary>
    /// Only the item count changes here, and a null list leaves the previous count in place.
    /// </summary>
    void UpdateShopPanel()
    {
        List<GuildShopItemVo> list = _guildModel.ShopHelper.GetGuildShopItemList(_showingLevel);
        if (list == null)
        {
            return;
        }
        _gridScroller.UpdateItemCount(list.Count);
    }

    private void HandleBtnClick(int index)
    {
        // Tab index 0 shows level 1, and so on up to index 4, which shows level 5.
        int showingLevel = index + 1;
        if (_showingLevel == showingLevel)
        {
            return;
        }
        _showingLevel = showingLevel;
        UpdateShopPanel();
        // Exactly one tab is marked selected, and the rest are marked unselected.
        for (int i = 0; i < _btnList.Count; i++)
        {
            if (i == index)
            {
                _btnList[i].Selected();
            }
            else
            {
                _btnList[i].UnSelected();
            }
        }
    }

    //商店当前商品数量限制更新
    void ListenStoreLimitNumChange(object obj)
    {
        UpdateShopPanel();
    }

    /// <summary>
    /// Money is read from ShopHelper rather than from the resource event's data.
    /// </summary>
    void ListenPlayerResourceUpdate()
    {
        _txtMoney.text = _guildModel.ShopHelper.GuildMoney.ToString();
    }

    /// <summary>
    /// Limit changes resize the list; player resource_list updates refresh the money text.
    /// </summary>
    protected override void RegistEvents()
    {
        this.RegistEvent(EventEnum.OnStoreLimitNumChange, ListenStoreLimitNumChange);
        this.RegistPlayerEvent("resource_list", ListenPlayerResourceUpdate);
    }

    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        // Without a parameter, _goingLevel keeps its value, which is 0 after a hide.
        if (paramlist.Length > 0)
        {
            // The parameter is the 1-based shop level (callers default to 1); the tab index is one less.
            _goingLevel = Convert.ToInt32(paramlist[0]) - 1;
        }
    }

    /// <summary>
    /// The window opens only when GuildControl reports that the player is in a guild.
    /// </summary>
    protected override bool CheckCanOpen()
    {
        return ControlManager.Get<GuildControl>().CheckIsInGuild();
    }

    protected override void OnShow()
    {
        base.OnShow();
        // The tab is set from current data first, then money is shown, then a fresh shop list is
        // requested.
        HandleBtnClick(_goingLevel);
        ListenPlayerResourceUpdate();
        _storeModel.ReqShopList();
    }

    protected override void OnHide()
    {
        base.OnHide();
        // Reset so that the next open without a parameter starts on the first tab.
        _goingLevel = 0;
    }

    public override void Dispose()
    {
        base.Dispose();
        _imgMoney.Dispose();
        // Wrappers and buttons are disposed before their collections are cleared.
        _showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();
        _btnList.ForeachDispose();
        _btnList.Clear();
    }

    class ShopItem : BaseItemView
    {
        private Text _txtName;
        private Text _txtMoney;
        private IconHelper _icon;
        private IconHelper _imgMoney;
        private ButtonHelper _btnBuy;
        private GuildShopItemVo _vo;

        public ShopItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect) {
            InitView();
        }

        /// <summary>
        /// Runs from the constructor; the click handlers read _vo when clicked, so they act on
        /// whatever SetData last bound.
        /// </summary>
        protected sealed override void InitView()
        {
            base.InitView();
            bxm.RaycastEnabled("bg");
            _icon = new IconHelper(bxm.Search("icon"));
            _txtName = bxm.Search<Text>("txtName");
            _txtMoney = bxm.SearchIncludeChildren<Text>("txtMoney");
            _txtName.horizontalOverflow = HorizontalWrapMode.Overflow;
            _btnBuy = new ButtonHelper(bxm.Search("btnBuy"));
            _imgMoney = new IconHelper(bxm.SearchIncludeChildren<Image>("imgMoney"));
            _icon.SetClickEvent(o =>
            {
                if (_vo != null)
                {
                    ViewManager.Get<WndTemplateItemTip>().Show(_vo.itemConfig, ItemMenuType.None, TipCloseOptions.Out);
                }
            });
            // Checks run in order: shop level against the item's level, guild money against the
            // price, and limitNum above 0. The first check that fails shows its tip; otherwise one
            // unit is requested.
            _btnBuy.SetClickEvent(() =>
            {
                if (_vo != null)
                {
                    GuildModel guildModel = ModelManager.Get<GuildModel>();
                    if (guildModel.ShopHelper.Level < _vo.shopLevel)
                    {
                        QuickTips.ShowMsg(LanguageManager.GetWord(1001004));
                        return;
                    }
                    if (ModelManager.Get<GuildModel>().ShopHelper.GuildMoney < _vo.money)
                    {
                        QuickTips.ShowMsg(LanguageManager.GetWord(1001005));
                        return;
                    }
                    if (_vo.limitNum <= 0)
                    {
                        QuickTips.ShowMsg(LanguageManager.GetWord(1001006));
                        return;
                    }
                    ModelManager.Get<StoreModel>().ReqShopBuy(_vo.id, 1);
                }
            });
        }

        public void SetData(GuildShopItemVo vo)
        {
            this._vo = vo;
            // The object is renamed item_ plus the item id, so each bound row can be found by
            // item.
            bxm.name = "item_" + vo.itemId;
            _icon.SetIcon(vo.icon);
            _icon.SetNum(string.Format(LanguageManager.GetWord(1001007), vo.limitNum), 18, "fefefe");
            _icon.SetQuality(vo.quality);
            _txtName.text = vo.name;
            _txtMoney.text = vo.money.ToString();
            _imgMoney.SetIcon(vo.moneyIcon);
            // The buy button is greyed when CanBuy is false; its handler still runs its own
            // checks.
            _btnBuy.SetGray(!vo.CanBuy);
        }

        public override void Dispose()
        {
            _icon.Dispose();
            _imgMoney.Dispose();
            _btnBuy.Dispose();
        }
    }
}
