/*
 * Lets the player pick an HSV tint for the role's hair or wear, previews it live in the colouring
 * window, and requests the change through FashionModel after checking the cost. Each of h, s and v
 * is edited by a 0–1 slider and a text field kept in step: h = slider − 0.5, s = slider × 2 and v
 * = slider × 5. The per-channel slider-change flags stop a slider's own text write from feeding
 * back into it. Show picks the target and loads the saved colour with _needResfresh off. It then
 * reads the cost, previews once, and registers money and bag listeners until Hide.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;
using System.Collections.Generic;

public class ColoringHairAndWearPanel
{
    /// <summary>
    /// Real channel ranges; the sliders run from 0 to 1, so H is shifted by 0.5 and S and V are
    /// divided by Max_S and Max_V.
    /// </summary>
    const float Min_H = -0.5f;
    const float Max_H = 0.5f;
    const float Default_H = 0.0f;

    const float Min_S = 0.0f;
    const float Max_S = 2.0f;
    /// <summary>
    /// The defaults 0, 1 and 1 put the sliders at 0.5, 0.5 and 0.2.
    /// </summary>
    const float Default_S = 1;

    const float Min_V = 0.0f;
    const float Max_V = 5.0f;
    const float Default_V = 1;
    //实际的h,s,v值需要发给后台保存
    float h,s,v;

    /// <summary>
    /// Cleared while SetDefaultSliderValue writes the sliders and fields, so none of the handlers
    /// below recompute or preview during loading.
    /// </summary>
    bool _needResfresh = true;
    /// <summary>
    /// Set while a slider handler writes its field's text, so the field handler fired by that write
    /// returns at once.
    /// </summary>
    bool _isRedSliderChange;
    bool _isGreenSliderChange;
    bool _isBlueSliderChange;

    /// <summary>
    /// Cost cached by UpdateView and re-checked by the colour button and by bag updates.
    /// </summary>
    int _itemId;
    int _needItemCount;
    int _needMoney;

    GameObject _gameObject;
    Slider _redSlider;
    Slider _greenSlider;
    Slider _blueSlider;

    InputField _inputRed;
    InputField _inputGreen;
    InputField _inputBlue;

    Text _txtColorSpeedMoney;
    Text _txtOwn;
    Text _txtItemCount;
    Image _imgCostMoneyIcon;
    Image _imgOwnMoneyIcon;
    GameObject _itemGo;
    TemplateItemCell _itemCell;

    FashionModel _model;
    BagModel _bagModel;
    WndColoring _coloringWnd;
    bool _isVisible;

    /// <summary>
    /// 改色目标
    //    头发
    //    服装
    /// </summary>
    ShowColoringType _showColoringType;  

    /// <summary>
    /// ChangeColor replaces this with a six-entry list: three empty strings, then h, s and v as
    /// text.
    /// </summary>
    List<string> _colorData = new List<string>()
    {
        "",
        "",
        ""
    };

    public ColoringHairAndWearPanel(GameObject gameObject)
    {
        _gameObject = gameObject;
        _model = ModelManager.Get<FashionModel>();
        _bagModel = ModelManager.Get<BagModel>();
        _coloringWnd = ViewManager.Get<WndColoring>();
        InitView();
        // The slider and field listeners last for the panel's lifetime; the money and bag
        // listeners are added only while the panel is shown.
        InitEvent();
    }

    private void InitView()
    {
        _redSlider = GetComponent<Slider>("sliderRed");
        _greenSlider = GetComponent<Slider>("sliderGreen");
        _blueSlider = GetComponent<Slider>("sliderBlue");

        _inputRed = GetComponent<InputField>("redValue");
        _inputGreen = GetComponent<InputField>("greenValue");
        _inputBlue = GetComponent<InputField>("blueValue");

        _txtColorSpeedMoney = GetComponent<Text>("txtColorSpeedMoney");
        _txtOwn = GetComponent<Text>("txtOwn");
        _imgCostMoneyIcon = GetComponent<Image>("img6");
        _imgOwnMoneyIcon = GetComponent<Image>("img7");

        _itemGo = GetGameObject("CommonItemCell");
        _itemCell = new TemplateItemCell();
        _itemCell.go = _itemGo;
        _itemCell.needShowTextCountAways = true;
        _txtItemCount = GetComponent<Text>("CommonItemCell/text");
        _txtItemCount.supportRichText = true;

        GameObject confirmBtnGo = GetGameObject("colorBtn");
        UIButton confirmBtn = UIButton.Get(confirmBtnGo);
        confirmBtn._onClick = ColoringBtnClickHandler;

        var btnAskGo = GetGameObject("btnAddSilver");
        var Add = UIButton.Get(btnAskGo);
        // Opens the guide for obtaining silver currency.
        Add._onClick = g =>
        {
            BuyUtil.GuildToGetCoin((int)eCurrencyID.Sliver);
        };
    }

    private void InitEvent()
    {
        _redSlider.onValueChanged.AddListener(RedValueChangedHandler);
        _greenSlider.onValueChanged.AddListener(GreenValueChangedHandler);
        _blueSlider.onValueChanged.AddListener(BlueValueChangedHandler);

        _inputRed.onValueChanged.AddListener(RedInputFieldValueChanged);
        _inputGreen.onValueChanged.AddListener(GreenInputFieldValueChanged);
        _inputBlue.onValueChanged.AddListener(BlueInputFieldValueChanged);
    }

    private void AddEvent()
    {
        EventManager.Regist(EventEnum.MoneyUpdate, OnMoneyChange);
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
    }

    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.MoneyUpdate, OnMoneyChange);
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
    }

    private void OnMoneyChange(object data)
    {
        if (_gameObject != null && _isVisible)
        {
            // Shows the coin balance, not the balance of the money type read from the cost config.
            _txtOwn.text = _bagModel.OwnMoney((int)MONEY_TYPE.MONEY_TYPE_COIN).ToString();
        }
    }

    private void OnBagUpdate(object data)
    {
        if (_gameObject != null && _isVisible && _itemCell != null)
        {
            UpdateItemTextCount();
        }
    }


    private void RedInputFieldValueChanged(string content)
    {
        // Reads the field, ignores text that does not parse (h stays as it was), clamps to
        // −0.5..0.5 and moves the slider to h + 0.5. Example: typing 0.8 clamps h to 0.5 and sets
        // the slider to 1.
        if (_isRedSliderChange) return;

        if (!_needResfresh)
        {
            return;
        }
        float parsed;
        if (!float.TryParse(_inputRed.text, out parsed)) return;
        h = parsed;
        h = Mathf.Max(h, Min_H);
        h = Mathf.Min(Max_H, h);

        float value = h + 0.5f;

        // Setting a new slider value fires RedValueChangedHandler, which rewrites the field with
        // the clamped h; the flag it sets keeps this handler from re-entering.
        if (_redSlider.value != value)
        {
            _redSlider.value = value;
         
        }
        ChangeColor(h, s, v);
    }

    private void GreenInputFieldValueChanged(string content)
    {
        if (_isGreenSliderChange) return;

        if (!_needResfresh)
        {
            return;
        }
        float parsed;
        if (!float.TryParse(_inputGreen.text, out parsed)) return;
        s = parsed;
        // Clamped to 0..2, with the slider at s / 2; for example, 1.5 gives 0.75.
        s = Mathf.Max(s, Min_S);
        s = Mathf.Min(Max_S, s);

        float value = s / Max_S;

        if (_greenSlider.value != value)
        {
            _greenSlider.value = value;

        }
        ChangeColor(h, s, v);
    }

    private void BlueInputFieldValueChanged(string content)
    {
        if (_isBlueSliderChange) return;

        if (!_needResfresh)
        {
            return;
        }
        float parsed;
        if (!float.TryParse(_inputBlue.text, out parsed)) return;
        v = parsed;
        // Clamped to 0..5, with the slider at v / 5; for example, 2.5 gives 0.5.
        v = Mathf.Max(v, Min_V);
        v = Mathf.Min(Max_V, v);
        float value = v / Max_V;

        if (_blueSlider.value != value)
        {
            _blueSlider.value = value;
        }
        ChangeColor(h,s,v);
    }

    private void RedValueChangedHandler(float value)
    {

        if (!_needResfresh)
        {
            return;
        }
        // Uses the slider's current value rather than the argument. h = slider − 0.5, so 0.75
        // gives 0.25, and the result is written to the field while the flag blocks the field
        // handler.
        _isRedSliderChange = true;

        float SliderValue = _redSlider.value;
        h = SliderValue - 0.5f;
        _inputRed.text = h.ToString();
        _isRedSliderChange = false;
        ChangeColor(h, s, v);
    }

    private void GreenValueChangedHandler(float value)
    {
        if (!_needResfresh)
        {
            return;
        }
        _isGreenSliderChange = true;
        
        float SliderValue = _greenSlider.value;
        // s = slider × 2, so 0.25 gives 0.5.
        s = SliderValue * Max_S;
        _inputGreen.text = s.ToString();
        _isGreenSliderChange = false;
        ChangeColor(h, s, v);
    }

    private void BlueValueChangedHandler(float value)
    {
        if (!_needResfresh)
        {
            return;
        }
        _isBlueSliderChange = true;
        float SliderValue = _blueSlider.value;
        // v = slider × 5, so 0.4 gives 2.
        v =  SliderValue * Max_V ;
        _inputBlue.text = v.ToString();
        _isBlueSliderChange = false;
        ChangeColor(h, s, v);
    }

    private void ChangeColor(float h,float s,float v)
    {
        // The first three entries stay empty and only the last three carry the HSV text; the
        // preview goes to hair or wear depending on the type set in Show.
        _colorData = new List<string>()
        { "", "", "", h.ToString(), s.ToString(), v.ToString()};
        if (_showColoringType == ShowColoringType.Hair)
        {
            _coloringWnd.ChangeRoleHair(_colorData);
        }
        else if (_showColoringType == ShowColoringType.Wear)
        {
            _coloringWnd.ChangeRoleWear(_colorData);
        }
    }

    private void UpdateView()
    {
        // Cost lists are [[moneyType, amount], [itemId, count]]. With fewer than two entries the
        // method returns, and the previous cost, icons and texts stay.
        List<List<int>> list;
        if (_showColoringType == ShowColoringType.Hair)
        {
            list = _model.curSelectFashionItemInfo.fashionCfg.HairCost;
        }
        else
        {
            list = _model.curSelectFashionItemInfo.fashionCfg.DecorateCost;
        }

        if (list.Count < 2)
        {
            return;
        }
        
        List<int> MoneyInfo = list[0];
        int MoneyType = MoneyInfo[0];
        int MoneyNum = MoneyInfo[1];

        MoneyUtil.GetMoneyIconSprite(_imgCostMoneyIcon,MoneyType); 
        MoneyUtil.GetMoneyIconSprite(_imgOwnMoneyIcon,MoneyType);
        _txtColorSpeedMoney.text = MoneyNum.ToString();
        _txtOwn.text = _bagModel.OwnMoney(MoneyType).ToString();

        List<int> ItemInfo = list[1];
        int itemId = ItemInfo[0];
        int itemCount = ItemInfo[1];

        _itemId = itemId;
        _needItemCount = itemCount;
        _needMoney = MoneyNum;

        _bagModel.Pack.NumOf(itemId);
        _itemCell.templateId = itemId;
        // The item text is refreshed here and again on each bag update while the panel is visible.
        UpdateItemTextCount();

    }

    private void UpdateItemTextCount()
    {
        // Short stock is wrapped in a red rich-text tag, which is why InitView enables
        // supportRichText. Example: owning 1 of 3 shows <color=#b50d0d>1/3</color>.
        int ownItemCount = _bagModel.Pack.NumOf(_itemId);
        if (ownItemCount < _needItemCount)
        {
            _txtItemCount.text = string.Format("{0}{1}/{2}{3}", "<color=#b50d0d>", ownItemCount, _needItemCount, "</color>");
        }
        else
        {
            _txtItemCount.text = string.Format("{0}/{1}", ownItemCount, _needItemCount);
        }
    }

    private void ColoringBtnClickHandler(GameObject go)
    {
        // Checks run in order: item stock, then coin balance against the configured amount, then
        // an unchanged colour; each failure shows a tip and sends nothing.
        int ownItemCount = _bagModel.Pack.NumOf(_itemId);
        if (ownItemCount < _needItemCount)
        {
            //求购物品不足
            QuickTips.ShowMsg(LanguageManager.GetWord(1000604));
            return;
        }

        int ownMoney = _bagModel.OwnMoney((int)MONEY_TYPE.MONEY_TYPE_COIN);
        if (ownMoney < _needMoney)
        {
            //金币不足
            QuickTips.ShowMsg(LanguageManager.GetWord(1000605));
            return;
        }

        //判断当前颜色没有改动
        UsingFashionData usingData = RoleControl.MainRole.RoleBaseData.CurUsingFashionData;
        // Compares with the saved hair or ornament HSV by exact float equality; when there is no
        // saved data, or no saved entry for the target, the request goes out.
        if (usingData != null)
        {
            ColorHSV hairHSV = usingData.hair;
            ColorHSV wearHSV = usingData.ornament;
            if (_showColoringType == ShowColoringType.Hair)
            {
                if (hairHSV != null)
                {
                    if (hairHSV.h == h && hairHSV.s == s && hairHSV.v == v)
                    {
                        QuickTips.ShowErrorMsg(400006);
                        return;
                    }
                }
            }
            else
            {
                if (wearHSV != null)
                {
                    if (wearHSV.h == h && wearHSV.s == s && wearHSV.v == v)
                    {
                        QuickTips.ShowErrorMsg(400006);
                        return;
                    }
                }
            }
        }


        // Sends the current h, s and v for the target chosen in Show.
        if (_showColoringType == ShowColoringType.Hair)
        {
            _model.MsgRequestHairColorChange(h, s, v);
        }
        else
        {
            _model.MsgRequestOrnamentColorChange(h, s, v);
        }

    }

    private void SetDefaultSliderValue()
    {
        // Both the saved and the default path set the sliders and fields; with _needResfresh off
        // their change events do nothing, so h, s and v come only from the assignments here.
        _needResfresh = false;
        UsingFashionData usingData = RoleControl.MainRole.RoleBaseData.CurUsingFashionData;
        if (usingData == null)
        {
            SetHSVDefaultValue();
        }
        else
        {
            ColorHSV hairHSV = usingData.hair;
            ColorHSV wearHSV = usingData.ornament;
            if (_showColoringType == ShowColoringType.Hair)
            {
              
                // A saved colour is used only when ColoringUtil reports it is not the default;
                // otherwise defaults apply. Example: a saved h 0.2, s 1.4, v 3 puts the sliders at
                // 0.7, 0.7 and 0.6.
                if (!ColoringUtil.ColoringDataIsDefault(hairHSV))
                {
                    h = hairHSV.h;
                    s = hairHSV.s;
                    v = hairHSV.v;

                    float hSlider = h + 0.5f;
                    float sSlider = s / 2f;
                    float vSlider = v / 5;

                    _redSlider.value = hSlider;
                    _greenSlider.value = sSlider;
                    _blueSlider.value = vSlider;

                    _inputRed.text = h.ToString();
                    _inputGreen.text = s.ToString();
                    _inputBlue.text = v.ToString();

                }
                else
                {
                    SetHSVDefaultValue();
                }
            }
            else
            {
                if (!ColoringUtil.ColoringDataIsDefault(wearHSV))
                {
                    h = wearHSV.h;
                    s = wearHSV.s;
                    v = wearHSV.v;

                    float hSlider = h + 0.5f;
                    float sSlider = s / 2f;
                    float vSlider = v / 5;

                    _redSlider.value = hSlider;
                    _greenSlider.value = sSlider;
                    _blueSlider.value = vSlider;

                    _inputRed.text = h.ToString();
                    _inputGreen.text = s.ToString();
                    _inputBlue.text = v.ToString();

                }
                else
                {
                    SetHSVDefaultValue();
                }
            }
        }
        _needResfresh = true;
    }

    private void SetHSVDefaultValue()
    {
        h = Default_H;
        s = Default_S;
        v = Default_V;
        // Slider positions matching the defaults: 0 + 0.5, 1 / 2 and 1 / 5.
        _redSlider.value = 0.5f;
        _greenSlider.value = 0.5f;
        _blueSlider.value = 0.2f;

        _inputRed.text = h.ToString();
        _inputGreen.text = s.ToString();
        _inputBlue.text = v.ToString();
    }


	public void Show(ShowColoringType showColoringType)
	{
		if(_gameObject!=null)
		{
			_gameObject.SetActive(true);
		}
        // The type is set first because SetDefaultSliderValue, UpdateView and ChangeColor all
        // branch on it.
        _showColoringType = showColoringType;
        SetDefaultSliderValue();
        UpdateView();
        // Previews once explicitly, because the saved colour was loaded with the handlers muted.
        ChangeColor(h, s, v);
        AddEvent();
        // Set last, so OnMoneyChange and OnBagUpdate act only once the cost has been loaded.
        _isVisible = true;

    }

	public void Hide()
	{
		if(_gameObject!=null)
		{
			_gameObject.SetActive(false);
		}
		// Removes only the money and bag listeners; the slider and field listeners stay attached.
		RemoveEvent();
        _isVisible = false;
    }

	private T GetComponent<T>(string path) where T : Component
	{
	    return UGUITools.GetComponent<T>(_gameObject, path);
	}

	private GameObject GetGameObject(string path)
	{
	    return UGUITools.Find(_gameObject, path);
	}
    
}
