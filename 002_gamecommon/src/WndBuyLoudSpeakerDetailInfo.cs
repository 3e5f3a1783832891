/*
 * Purchase popup for the small or big loudspeaker. Show records which type to sell and the
 * callbacks to use, then makes the window visible; OnShow reads the shop and item configs and
 * fills the name, description, unit price and total. The reduce, add and most buttons keep the
 * quantity between 1 and 99, and every change refreshes the total shown on the buy button. On buy,
 * the sure callback runs only when the amount owned covers the total, while the shop request is
 * sent either way. Hiding resets the quantity and disposes the window.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 买喇叭的显示(先使用大喇叭)
/// </summary>
public class WndBuyLoudSpeakerDetailInfo : WndBase
{
    /// <summary>
    /// These are the default shop ids; Init can replace the big one from the constant config.
    /// </summary>
    private int smallLoudspeakerShopId = 502001;
    private int bigLoudSpeakerShopId = 1305002;

    private int _count = 1;

    private Button _closeBtn;

    private GameObject _reduceBtnGo;
    private GameObject _addBtnGo;
    private GameObject _mostBtnGo;
    private GameObject _buyBtnGo;

    private GameObject _cellGo;
    private Text _des1Text;
    private Text _des2Text;
    private Text _nameText;
    private Text _priceText;
    private Text _btnText;

    private Text _countText;
    private TemplateItemCell _cell;

    private OpenLoudSpeakerType _openLoudSpeakerType;

    private Action<OpenLoudSpeakerType> _closeBtnClickCallback;
    private Action<OpenLoudSpeakerType> _sureBtnClickCallback;

    private ConfigShopconfig _smallLoudspeakerConfig;
    private ConfigShopconfig _bigLoudspeakerConfig;

    private ConfigItemconsume _smallLoudspeakerItemConfig;
    private ConfigItemconsume _bigLoudSpeakerItemConfig;

    private int _buyprice = 0;

    private string _name;
    private string _des;

    public override void Init()
    {
        base.Init();

        // The window sits on the top popup layer and asks for a background.
        _uiLayerConfig = UIConfig.UILayer.toppopup;

        wndType = WndType.NeedBg;

        // Constant config entry 95, when present, supplies the big loudspeaker shop id.
        ConfigConstconfig constConfig = ConfigManager.GetConfig<ConfigConstconfig>(95);
        if(constConfig != null)
        {
            bigLoudSpeakerShopId = (int)constConfig.ConstValue;
        }
    }

    protected override void InitUI()
    {
        base.InitUI();

        _closeBtn = GetComponent<Button>("CommonCloseBtn");
        _closeBtn.onClick.AddListener(() =>
        {
            if(_closeBtnClickCallback != null)
            {
                _closeBtnClickCallback(_openLoudSpeakerType);
            }

            IsVisible = false;
        });

        _reduceBtnGo = GetGameObject("reduceBtn");
        UIButton reduceBtn = UIButton.Get(_reduceBtnGo);
        reduceBtn._onClick = ReduceBtnClickHandler;

        _addBtnGo = GetGameObject("addBtn");
        UIButton addBtn = UIButton.Get(_addBtnGo);
        addBtn._onClick = AddBtnClickHandler;

        _mostBtnGo = GetGameObject("mostBtn");
        UIButton mostBtn = UIButton.Get(_mostBtnGo);
        mostBtn._onClick = MostBtnClickHandler;

        _buyBtnGo = GetGameObject("buyBtn");
        UIButton buyBtn = UIButton.Get(_buyBtnGo);
        buyBtn._onClick = BuyBtnClickHandler;

        _countText = GetComponent<Text>("count");
        _des1Text = GetComponent<Text>("labadesText");
        _des2Text = GetComponent<Text>("labades1Text");
        _nameText = GetComponent<Text>("labaText");
        _priceText = GetComponent<Text>("Text");
        _btnText = GetComponent<Text>("buyBtn/Text");

        _cellGo = GetGameObject("CommonItemCell");

        _cell = new TemplateItemCell()
        {
            go = _cellGo,
        };
    }

    protected override void OnShow()
    {
        base.OnShow();

        _smallLoudspeakerConfig = ConfigManager.GetConfig<ConfigShopconfig>(smallLoudspeakerShopId);
        _bigLoudspeakerConfig = ConfigManager.GetConfig<ConfigShopconfig>(bigLoudSpeakerShopId);
        // The big loudspeaker's item id is written into the shared ChatUtil field before the item
        // config lookup below uses it.
        ChatUtil.bigLoudspeakerId = _bigLoudspeakerConfig.ItemID;

        _smallLoudspeakerItemConfig = ConfigManager.GetConfig<ConfigItemconsume>(ChatUtil.smallLoudspeakerId);
        _bigLoudSpeakerItemConfig = ConfigManager.GetConfig<ConfigItemconsume>(ChatUtil.bigLoudspeakerId);

        // The hard-coded price (50 or 300) and localized name are used unless both the shop and
        // item configs for the selected type exist.
        if(_openLoudSpeakerType == OpenLoudSpeakerType.SMALLLOUDSPEAKERS)
        {
            _cell.templateId = ChatUtil.smallLoudspeakerId;
            _buyprice = 50;
            _name = LanguageManager.GetWord(1000417);

            if (_smallLoudspeakerConfig != null && _smallLoudspeakerItemConfig != null)
            {
                _buyprice = _smallLoudspeakerConfig.Price;
                _name = _smallLoudspeakerItemConfig.ItemName;
                _des = _smallLoudspeakerItemConfig.Descript;
            }
        }
        else
        {
			_cell.templateId = ChatUtil.bigLoudspeakerId;
            _buyprice = 300;
            _name = LanguageManager.GetWord(1000418);
            if (_bigLoudspeakerConfig != null && _bigLoudSpeakerItemConfig != null)
            {
                _buyprice = _bigLoudspeakerConfig.Price;
                _name = _bigLoudSpeakerItemConfig.ItemName;
                _des = _bigLoudSpeakerItemConfig.Descript;
            }
        }
        
        _des1Text.text = _des;
        _priceText.text = _buyprice.ToString();
        _nameText.text = _name;

        UpdateText();
    }

    /// <summary>
    /// Show must be used to open the window, so that the type and callbacks are set before OnShow
    /// reads them.
    /// </summary>
    public void Show(OpenLoudSpeakerType openType, Action<OpenLoudSpeakerType> sureCallback = null, Action<OpenLoudSpeakerType> closeBtnCallback = null)
    {
        _openLoudSpeakerType = openType;
        _sureBtnClickCallback = sureCallback;
        _closeBtnClickCallback = closeBtnCallback;

        IsVisible = true;
    }

    private void ReduceBtnClickHandler(GameObject go)
    {
        // This keeps the quantity at 1 or more.
        if(_count >= 2)
        {
            _count--;
            UpdateText();
        }
    }

    private void AddBtnClickHandler(GameObject go)
    {
        // This allows increments only up to 99.
        if(_count <= 98)
        {
            _count++;
            UpdateText();
        }
    }

    private void MostBtnClickHandler(GameObject go)
    {
        _count = 99;
        UpdateText();
    }

    /// <summary>
    /// Example: with a unit price of 50 and a count of 3, the count label shows 3 and the buy
    /// button shows 150.
    /// </summary>
    private void UpdateText()
    {
        _countText.text = _count.ToString();

        UpdatePriceText();
    }

    private void UpdatePriceText()
    {
        _btnText.text = (_buyprice * _count).ToString();
    }

    private void BuyBtnClickHandler(GameObject go)
    {
        int id;
        // The amount owned, as returned by BagModel.NumOwn(1, true, 0), is compared with price
        // times count.
        int hasCount = BagModel.NumOwn(1, true, 0);

        if (_openLoudSpeakerType == OpenLoudSpeakerType.SMALLLOUDSPEAKERS)
        {
            id = smallLoudspeakerShopId;
        }
        else
        {
            id = bigLoudSpeakerShopId;
        }

        if(hasCount >= _buyprice * _count)
        {
            if(_sureBtnClickCallback != null)
            {
                _sureBtnClickCallback(_openLoudSpeakerType);
            }
        }
        
        // 商城购买
        ModelManager.Get<StoreModel>().ReqShopBuy(id, _count);
    }

    protected override void OnHide()
    {
        base.OnHide();

        // The quantity returns to 1 so the next opening starts fresh.
        _count = 1;

        Dispose();
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}
