/*
 * Offers a fixed pair of shop entries for buying gift items on behalf of a target player in the
 * Sing, Beauty or Moment activity. The window builds two SingBuyFlowerItemView rows and re-targets
 * both on every show with the stored player id and type. While it is shown, a money-update event
 * refreshes each row's owned-currency text. Each row shows the price and vote totals for its
 * quantity and sends the buy request that matches the activity type, then closes the window.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class WndSingBuyFlower:WndBase
{
    /// <summary>
    /// Shop config ids, one for each of the two rows; the loops below use a fixed count of 2, which
    /// must match this list and the buyItemView0/1 objects.
    /// </summary>
    static List<int> flowerIds = new List<int>() { 1301002, 1301003 };
    private Button _closeBtn;
    private List<SingBuyFlowerItemView> _itemList;

    private uint _playerId;
    private SpecialActivityType _type;

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
    }

    protected override void InitUI()
    {
        base.InitUI();
        _closeBtn = GetComponent<Button>("CommonPopupWnd2/CommonCloseBtn");
        // Closing only hides the window; the money subscription is removed in OnHide.
        _closeBtn.onClick.AddListener(()=> IsVisible = false);
        _itemList = new List<SingBuyFlowerItemView>();
        for (int i = 0; i < 2; i++)
        {
            SingBuyFlowerItemView view = new SingBuyFlowerItemView();
            view.gameObject = GetGameObject("buyItemView" + i);
            _itemList.Add(view);
        }
    }

    public void Show(uint playerId, SpecialActivityType type)
    {
        _playerId = playerId;
        _type = type;
        IsVisible = true;
    }

    protected override void OnShow()
    {
        base.OnShow();
        EventManager.Regist(EventEnum.MoneyUpdate, OnMoneyChange);
        for (int i = 0; i < 2; i++)
        {
            // Templates are reapplied on every show so that a new target or type from Show reaches
            // both rows.
            _itemList[i].SetTemplate(flowerIds[i], _playerId, _type);
        }
    }

    void OnMoneyChange(object obj)
    {
        for (int i = 0; i < 2; i++)
        {
            _itemList[i].UpdateMoney();
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
        EventManager.UnRegist(EventEnum.MoneyUpdate, OnMoneyChange);
    }
}

/// <summary>
/// One purchase row bound to a shop config. SetTemplate must run before the texts, the buy button
/// or UpdateMoney have data, because each of them reads _cfg.
/// </summary>
public class SingBuyFlowerItemView:BaseSubView
{
    private GameObject _minusBtn;
    private GameObject _addBtn;
    private GameObject _buyBtn;
    private Text _countTxt;
    private Text _totalTxt;
    private Text _voteTxt;
    private Text _ownTxt;
    private Text _lblVoteTxt;

    private Image _moneyIcon;
    private Image _moneyIcon1;

    private Text _nameTxt;
    private Image _flowerImage;

    private int _shopId;
    private ConfigShopconfig _cfg;

    int _count;

    /// <summary>
    /// Clamps the quantity to the range 1 to 99 and redraws the texts. The equality check runs
    /// before clamping, so setting 100 when the value is 99 still reclamps to 99 and redraws.
    /// Setting the same value does not redraw.
    /// </summary>
    int Count
    {
        get { return _count; }
        set
        {
            if (_count == value) return;
            _count = value;
            if (_count > 99)
            {
                _count = 99;
            }
            if (_count < 1)
            {
                _count = 1;
            }
            UpdateTexts();
        }
    }
    uint _playerId;
    SpecialActivityType _type;

    /// <summary>
    /// Total cost is quantity times unit price, and votes are quantity times the item's vote value
    /// for the activity. For example, 3 at a price of 10 shows 30.
    /// </summary>
    void UpdateTexts()
    {
        _countTxt.text = _count.ToString();
        _totalTxt.text = (_count * _cfg.Price).ToString();
        _voteTxt.text = (_count * SendFlowerVo.GetItemVoteNum(_cfg.ItemID, _type)).ToString();
    }

    protected override void InitView()
    {
        base.InitView();
        _minusBtn = GetGameObject("minusBtn");
        // Both quantity buttons start hidden, so the quantity stays at the value SetTemplate gives
        // it.
        _minusBtn.SetActive(false);
        _addBtn = GetGameObject("plusBtn");
        _addBtn.SetActive(false);
        _buyBtn = GetGameObject("sendBtn");
        UIButton.Get(_buyBtn)._onClick = OnBuyBtnClick;

        _countTxt = GetComponent<Text>("txts/numTxt");
        _totalTxt = GetComponent<Text>("txts/totalTxt");
        _voteTxt = GetComponent<Text>("txts/piaoTxt");
        _ownTxt = GetComponent<Text>("txts/ownTxt");
        _nameTxt = GetComponent<Text>("txts/itemName");

        _moneyIcon = GetComponent<Image>("moneyIcon0");
        _moneyIcon1 = GetComponent<Image>("moneyIcon1");
        _flowerImage = GetComponent<Image>("flower");
        _lblVoteTxt = GetComponent<Text>("txts/txt2");
    }

    void OnAddBtnClick(GameObject go)
    {
        Count++;
    }

    void OnMinusBtnClick(GameObject go)
    {
        Count--;
    }

    void OnBuyBtnClick(GameObject go)
    {
        // Buying for oneself is refused with the same tip that the send window uses.
        if (_playerId == RoleModel.PlayerId)
        {
            QuickTips.ShowMsg(110023);
            return;
        }
        // The affordability check uses the row's currency type and the full cost for the current
        // quantity.
        if (BuyUtil.CheckBuy(_cfg.MoneyType, _count * _cfg.Price))
        {
            switch (_type)
            {
                case SpecialActivityType.Sing:
                    ModelManager.Get<SingModel>().MsgBuyFlower(_playerId, _cfg.ID, Count);
                    break;
                case SpecialActivityType.Beauty:
                    ModelManager.Get<BeautyModel>().MsgBeautyBuyFlowerRequest(_playerId, _cfg.ID, Count);
                    break;
                case SpecialActivityType.Moment:
                    ModelManager.Get<FriendModel>().MsgSendGiftAutoBuy(_playerId, _cfg.ID, Count);
                    break;
            } 
            // The window is closed through the view manager, because the row holds no reference to
            // its parent.
            ViewManager.Get<WndSingBuyFlower>().IsVisible = false;
        }
    }

    public void SetTemplate(int id,uint playerId,SpecialActivityType type)
    {
        _shopId = id;
        _playerId = playerId;
        _type = type;
        // On a missing config the id is logged and the row keeps whatever it showed before.
        _cfg = ConfigManager.GetConfig<ConfigShopconfig>(id);

        if(_cfg==null)
        {
            Log.LogError("id =="+id);
            return;
        }

        MoneyUtil.GetMoneyIconSprite(_moneyIcon, _cfg.MoneyType, false);
        MoneyUtil.GetMoneyIconSprite(_moneyIcon1, _cfg.MoneyType, false);

        // The Count setter does nothing when the value is already 1, as on a second SetTemplate.
        // The explicit UpdateTexts therefore ensures the texts follow the new config.
        Count = 1;
        UpdateTexts();
        var item = ConfigManager.GetConfig<ConfigItemBase>(_cfg.ItemID);
        // The icon loads asynchronously, so the callback checks that the image still exists before
        // setting the sprite.
        ResourceManager.LoadAsset(item.Icon, (obj, p) =>
        {
            if (null != _flowerImage)
                UGUITools.SetSprite(_flowerImage, obj as Sprite);
        });
        _nameTxt.text = item.ItemName;

        UpdateMoney();

        _lblVoteTxt.text = (type == SpecialActivityType.Moment) ? LanguageManager.GetWord(1001963) : LanguageManager.GetWord(1001964);
    }

    /// <summary>
    /// Shows how much of the row's currency the player owns; it does nothing before a config has
    /// loaded.
    /// </summary>
    public void UpdateMoney()
    {
        if(_cfg!=null)
        _ownTxt.text = BagModel.NumOwn(_cfg.MoneyType).ToString();
    }

}
