/*
 * Ring shop for marriage: three RingItem slots show the ring configs, their prices and a scrolling
 * list of marriage rewards, and the player picks one to buy. The selection is mirrored into
 * LoveModel.CurSelRing, and the buy button is grayed for rings already in LoveModel.LoveToken.
 * Buying first passes proposal, bag-space, selection and ownership checks. If the player lacks an
 * exchangeable currency, the exchange window opens; otherwise ReqBuyRing is sent. A row of
 * dot-and-text conditions under the tips label is built after its dot sprite loads.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;
public class RingItem : BaseItemView
{
    private IconHelper _icon;
    private Image _title;
    private Image _priceIcon;
    private Text _priceText;
    private GameObject _select;
    private GridScroller _rewardScroller;
    /// <summary>
    /// Cell data keyed by recycled scroller Transform, so a cell reused for another index keeps its
    /// TemplateItemCell.
    /// </summary>
    private Dictionary<Transform, TemplateItemCell> _showItems;
    private ConfigLovering _loveRingCfg;
    public ConfigLovering Ring
    {
        get
        {
            return _loveRingCfg;
        }
    }

    public RingItem(GameObject go) : base(go, null)
    {
        InitView();
    }

    protected override void InitView()
    {
        base.InitView();
        _showItems = new Dictionary<Transform, TemplateItemCell>();
        _icon = new IconHelper(gameObject.Search<Image>("img"));
        _title = gameObject.Search<Image>("imgTitile");
        _priceText = gameObject.Search<Text>("money/priceText");
        _priceIcon = gameObject.Search<Image>("money/curIcon");
        _select = gameObject.Search("select");
        _select.SetActive(false);

        // Horizontal scroller over itemScroll whose cells come from CommonItemCell; each shown
        // cell calls OnRewardScrollChanged with its index.
        GameObject grid = gameObject.Search("itemScroll");
        _rewardScroller = grid.AddComponent<GridScroller>();
        _rewardScroller.MoveType = UIPageViewScrollType.Horizontal;
        _rewardScroller._itemPrefab = grid.SearchIncludeChildren("CommonItemCell");
        _rewardScroller._grid = grid.Search<RectTransform>("grid");
        _rewardScroller.Init(OnRewardScrollChanged);
    }
    private void OnRewardScrollChanged(Transform trans, int index)
    {
        if (!_showItems.ContainsKey(trans))
        {
            TemplateItemCell neItem = new TemplateItemCell();
            neItem.go = trans.gameObject;
            _showItems.Add(trans, neItem);
        }
        // Before SetData has run there is no ring config, so cells are left without data.
        if (_loveRingCfg == null) {
            return;
        }

        // MarryRewardShow is read as rows of template id, count and flag; a flag of 0 shows the
        // bind mark, so a row 1001,2,0 shows two of item 1001 marked as bound.
        List<List<int>> rewardDic = StringUtil.FormatStr2Int2D(_loveRingCfg.MarryRewardShow);
        if(index > rewardDic.Count) {
            return;
        }
        var item = _showItems[trans];
        item.templateId = rewardDic[index][0];
        item.count = rewardDic[index][1];
        item.SetBindVisible(rewardDic[index][2] == 0);
    }
    public void SetData(ConfigLovering cfg)
    {
        if (cfg == null)
            return;
        _loveRingCfg = cfg;
        // The ring's ID also serves as its item id for the icon lookup.
        ConfigItemBase item = ConfigManager.GetConfig<ConfigItemBase>(cfg.ID);
        if (item != null)
        {
            _icon.SetIcon(item.Icon);
            ConfigTitleconfig title = ConfigManager.GetConfig<ConfigTitleconfig>(cfg.PowerTitle);
            if (title != null)
                _title.SetImage("ui/title", title.PicName);
            _priceText.text = cfg.CoinCount.ToString();

            ConfigItemmoney money = ConfigManager.GetConfig<ConfigItemmoney>(cfg.CoinID);
            // The currency icon loads asynchronously using the two specialIcon entries and is
            // applied in OnIconLoaded.
            ResourceManager.LoadAsset("ui/" + money.specialIcon[0], OnIconLoaded, money.specialIcon[1]);
            List<List<int>> rewardDic = StringUtil.FormatStr2Int2D(cfg.MarryRewardShow);
            // The number of reward rows sets how many cells the scroller shows.
            _rewardScroller.UpdateItemCount(rewardDic.Count);
        }
    }
    public void Select(bool bsel)
    {
        _select.SetActive(bsel);
    }
    void OnIconLoaded(object obj, string p)
    {
        UGUITools.SetSprite(_priceIcon, obj as Sprite);
        _priceIcon.SetNativeSize();
    }
    public override void Dispose()
    {
        base.Dispose();
        _icon.Dispose();
    }
}

public class WndWantMarry : WndBase {
    RingItem _curSel;
    ButtonHelper _btnOK;
    ButtonHelper _btnDesc;
    GameObject _inviteLover;

    GameObject _tips;
    Text _condition;
    /// <summary>
    /// Static, so once one instance has built the condition row the flag stays true for the rest of
    /// the run and later loads skip the build.
    /// </summary>
    static bool s_dirty = false;
    /// <summary>
    /// Dot sprite used by UpdateTip, set only when the asset load yields a Sprite.
    /// </summary>
    Sprite _spr = null;
    List<RingItem> _rings = new List<RingItem>();

    protected override void InitUI() {
        base.InitUI();
        _inviteLover = _go.Search( "inviateLover" );
        UIButton.Get(_inviteLover)._onClick = OnInviteLoverHandler;
        _btnOK = new ButtonHelper( _go.Search( "buttonOK" ) );
        _btnOK.SetClickEvent( OnButtonOKClickHandler );
        _btnDesc= new ButtonHelper( _go.Search( "buttonDesc" ) );
        _btnDesc.SetClickEvent( OnButtonDescClickHandler );
        _tips = _go.Search("tips");
        _condition = _go.Search<Text>("tips/condition");
        Button _closebtn = _go.Search<Button>( "CommonCloseBtn" );
        _closebtn.onClick.AddListener( delegate ()
        {
            IsVisible = false;
        } );
        // Three slots, Rings/Ring1 to Ring3; Refresh fills them in config order.
        for( int i = 0; i < 3; ++i ) {
            var ring = _go.Search( "Rings/Ring" + ( i + 1 ) );
            RingItem item = new RingItem( ring );
            _rings.Add( item );
            item.OnClick = OnClickRingHandler;
        }

        // A load that yields no Sprite leaves _spr unset and the condition row unbuilt.
        System.Action<UnityEngine.Object, string> onLoaded = (UnityEngine.Object obj, string p)=>
        {
            Sprite _sprImp;
            _sprImp = obj as Sprite;
            if (_sprImp == null)
            {
                return;
            }
            _spr = _sprImp;
            LoadDotImageFinished();
        };
        ResourceManager.LoadAsset("ui/marrymain", onLoaded, "qiuhun_dot");
    }

    void LoadDotImageFinished()
    {
        if (!s_dirty)
        {
            UpdateTip();
            s_dirty = true;
        }
    }

    /// <summary>
    /// Moves the highlight to the clicked slot, records its ring ID in the model and grays OK when
    /// that ring is already owned.
    /// </summary>
    void OnClickRingHandler( BaseItemView obj ) {
        if( _curSel != null ) {
            _curSel.Select( false );
        }
        _curSel = obj as RingItem;
        _curSel.Select( true );
        LoveModel _model = ModelManager.Get<LoveModel>();
        _model.CurSelRing = _curSel.Ring.ID;
        _btnOK.SetGray( RingIsToken(),false);
    }

    /// <summary>
    /// Linear search of LoveToken for the selected ring's ID; it needs _curSel to be set.
    /// </summary>
    bool RingIsToken() {
        List<int> ring = ModelManager.Get<LoveModel>().LoveToken;
        int _ring = _curSel.Ring.ID;
        for( int i = 0; i < ring.Count; ++i ) {
            var id = ring[i];
            if( _ring == id )
                return true;
        }
        return false;
    }

    void OnButtonDescClickHandler() {
        ViewManager.Get<WndPopup>().Show(LanguageManager.GetWord(1001337), LanguageManager.GetWord(70000));
    }

    /// <summary>
    /// Checks run in this order: proposal possible (with tips), bag not full, a ring selected, ring
    /// not yet owned, then currency.
    /// </summary>
    void OnButtonOKClickHandler() {
        LoveModel _model = ModelManager.Get<LoveModel>();
        FriendItemInfo _friendinfo;
        if (!LoveUtil.CheckPropose(out _friendinfo, true))
        {
            return;
        }
            
        if (ModelManager.Get<BagModel>().Pack.IsFull) {
            QuickTips.ShowMsg( 70009 );
            return;
        }
        if( _curSel == null ) {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001342)); //没有选中戒指
            return;
        }
        if( RingIsToken() ) {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001343)); //购买过此戒指
            return;
        }
        // A positive curNum is passed to the exchange window as the amount to obtain when the
        // currency can be exchanged. With curNum at 0 or below, or a currency that cannot be
        // exchanged, the buy request is sent.
        int curNum = MoneyUtil.CheckLackMoneyNum(_curSel.Ring.CoinID, _curSel.Ring.CoinCount);

        if (curNum > 0 && MoneyUtil.IsCanExchange(_curSel.Ring.CoinID) )
        {
            UIManager.Instance.ShowWnd<WndChangeMoney>(_curSel.Ring.CoinID, curNum);
            return;
        }
        _model.ReqBuyRing( _curSel.Ring.ID );
        IsVisible = false;
    }

    void OnInviteLoverHandler( GameObject obj ) {
        WndSimpleFriend wnd = ViewManager.Get<WndSimpleFriend>();
        wnd.ConfigParams(1);
        wnd.IsVisible = true;
    }
    
    protected override void RegistEvents() {
        base.RegistEvents();
    }

    protected override void OnShow() {
        base.OnShow();
        Refresh();
    }

    /// <summary>
    /// Lays the four condition words out in one row to the right of the condition label. The x
    /// position starts at the label's anchored x plus half its preferred width. Each dot, then each
    /// text, is centred at x plus half its width, and x then advances by that width plus 2 after a
    /// dot or 10 after a text. From a start of 200, a 16-wide dot is centred at 208 and x becomes
    /// 218; a 60-wide text is then centred at 248 and x becomes 288.
    /// </summary>
    void UpdateTip()
    {
        TextGenerator gen = new TextGenerator();
        int[] cnIndex = new int[] { 70201, 70202, 70203, 70204 };
        float fontWidth = _condition.rectTransform.anchoredPosition.x + (_condition.preferredWidth) / 2;
        float fontHeight = _condition.rectTransform.anchoredPosition.y;
        for (int i = 0; i < cnIndex.Length; ++i)
        {
            GameObject go = new GameObject("dot" + (i + 1));
                _tips.AddChild(go);
            Image image = go.AddComponent<Image>();
            image.sprite = _spr;
            image.SetNativeSize();
            UIUtil.SetXY(image.rectTransform, fontWidth + (image.preferredWidth) / 2, fontHeight);
            fontWidth += image.preferredWidth;
            fontWidth += 2;
            string cn = LanguageManager.GetWord(cnIndex[i]);
            GameObject _go = new GameObject("text" + (i + 1));
            _tips.AddChild(_go);
            Text _text = _go.AddComponent<Text>();
            _text.font = _condition.font;
            _text.fontSize = 18;
            _text.color = new Color32(255, 189, 186, 255);
            _text.raycastTarget = false;
            _text.alignment = TextAnchor.MiddleLeft;
            // Overflow in both directions lets preferredWidth and preferredHeight report the full
            // unwrapped size used for placement and sizing.
            _text.horizontalOverflow = HorizontalWrapMode.Overflow;
            _text.verticalOverflow = VerticalWrapMode.Overflow;
            _text.text = cn;
            float fontPreferedWidth = _text.preferredWidth;
            float fontPreferedHeight = _text.preferredHeight;
            UIUtil.SetXY(_text.rectTransform, fontWidth + (fontPreferedWidth) / 2, fontHeight);
            UIUtil.SetWH(_text.rectTransform, fontPreferedWidth, fontPreferedHeight);
            fontWidth += fontPreferedWidth;
            fontWidth += 10;
        }
    }

    /// <summary>
    /// Configs beyond the three slots are ignored. The first slot is selected on every show, and
    /// the model and the OK button are updated to match.
    /// </summary>
    void Refresh() {
        List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigLovering>();
        for( int i = 0; i < configs.Count; ++i ) {
            if( i < _rings.Count ) {
                _rings[i].SetData(configs[i] as ConfigLovering);
            }
        }
        _curSel = _rings[0];
        _curSel.Select( true );
        ModelManager.Get<LoveModel>().CurSelRing = _curSel.Ring.ID;
       _btnOK.SetGray( RingIsToken(),false);
    }

    /// <summary>
    /// Clears the highlight and the selection; Refresh selects the first slot again on the next
    /// show.
    /// </summary>
    protected override void OnHide() {
        base.OnHide();
        _curSel.Select( false );
        _curSel = null;
    }

    public override void Dispose() {
        base.Dispose();
        _btnOK.Dispose();
    }
}
