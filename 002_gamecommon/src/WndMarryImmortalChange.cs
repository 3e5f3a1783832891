/*
 * Shows the immortal appearance configs whose Appearance flag is 1 in a vertical scroll list. For
 * the selected one it shows the model effect, stars, attribute rows with next-level increments,
 * fight value and cost-item progress. On show the list is filled first, then the first shown item
 * is selected. Selecting an item runs UpdateView, which loads the effect and calls UpdateData.
 * Immortal-data and bag events refresh the selected view and rebuild the list, but only while the
 * window is visible. Both buttons send requests through the shared MarryMainModel.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using BRIBETEC;
using System.Linq;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using game_common.net_msg;


//-----------------------------------------
// 成亲->化形界面
//-----------------------------------------
public class WndMarryImmortalChange : WndBase
{
    /// <summary>
    /// Fetched once in Init and used for all config lookups, dynamic immortal data and network
    /// requests.
    /// </summary>
    MarryMainModel model;


    Button _closeBtn;

    // 左面板
    GameObject _leftPanel;
    GameObject _scrollViewRoot;
    GameObject _templateGo;
    UIScrollView _scrollView;

    // 右面板
    GameObject _rightPanel;
    GameObject _attributePanel;
    /// <summary>
    /// Six rows, bound in InitUI; UpdateAttrItems indexes this list directly, so at most six
    /// attributes are shown.
    /// </summary>
    List<MarryImmortalAttributeItem> _attributeItems = new List<MarryImmortalAttributeItem>();
    Text _NameText;

    // 操作面板
    GameObject _operaPanel;

    GameObject _uiModelEffect;
    Button _huaXingBtn;
    Button _shengXingBtn;
    Text _operText;
    GameObject _goBtnSXTip;
    GameObject _fightPanel;
    Text _fightText;
    GameObject _progressPanel;
    Image _progressBar;
    Text _progressText;
    /// <summary>
    /// Shows the cost item; only its go is bound here, and UpdateData sets templateId on every
    /// refresh.
    /// </summary>
    TemplateItemCell _itemIcon;
    /// <summary>
    /// Null until the first selection; the button handlers and UpdateView return early while it is
    /// null.
    /// </summary>
    MarryImmortalChangeItem _curSelectItem;
   
    GameObject _starPanel;
    /// <summary>
    /// Holds star1 to starMAX_STAR in order, so index i is star number i+1.
    /// </summary>
    List<GameObject> _starList;
    
    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = false;
        wndType = WndType.NeedBg;
        model = ModelManager.Get<MarryMainModel>();
    }

    protected override void InitUI()
    {
        _closeBtn = UGUITools.GetComponent<Button>(_go, "closeBtn");
        // Closing hides this window and brings back the main marry view.
        _closeBtn.onClick.AddListener(() =>
        {
            IsVisible = false;
            ViewManager.Get<WndMarryMainView>().IsVisible = true;
        });
        _leftPanel = UGUITools.Find(_go, "mainPanel/leftPanel");
        _scrollViewRoot = UGUITools.Find(_leftPanel, "scroll");
        _templateGo = UGUITools.Find(_scrollViewRoot, "item");
        _scrollView = new UIScrollView(_scrollViewRoot, _templateGo, typeof(MarryImmortalChangeItem).Name, 350, 510);
        _scrollView.SetDir(UIScrollViewScrollType.Vertical);
        // A click passes the clicked MarryImmortalChangeItem as an object to OnSelectImmortalItem.
        _scrollView.SetItemClickCallBack(OnSelectImmortalItem);

        _rightPanel = UGUITools.Find(_go, "mainPanel/rightPanel");
        _attributePanel = UGUITools.Find(_rightPanel, "attributePanel");
        _operaPanel = UGUITools.Find(_rightPanel, "operaPanel");
        _NameText = UGUITools.GetComponent<Text>(_rightPanel, "GoName/nameText");

        // Binds item1 to item6; this count must stay in step with the i > 5 cap in
        // UpdateAttrItems.
        for (int i = 0; i < 6; i++)
        {
            GameObject go = UGUITools.Find(_attributePanel, string.Format("item{0}", i + 1));
            MarryImmortalAttributeItem item = new MarryImmortalAttributeItem(go);
            _attributeItems.Add(item);

        }
        // 操作面板
        _huaXingBtn = UGUITools.GetComponent<Button>(_operaPanel, "huaXingBtn");
        _huaXingBtn.onClick.AddListener(OnClickChange);
        _shengXingBtn = UGUITools.GetComponent<Button>(_operaPanel, "upgradeBtn");
        _operText = UGUITools.GetComponent<Text>(_shengXingBtn.gameObject, "Text");
        _goBtnSXTip = UGUITools.Find(_shengXingBtn.gameObject, "tip");
        _shengXingBtn.onClick.AddListener(OnClickUpgrade);
        _fightPanel = UGUITools.Find(_operaPanel, "fightPanel");
        _fightText = UGUITools.GetComponent<Text>(_fightPanel, "power");
        _progressPanel = UGUITools.Find(_operaPanel, "item");
        _progressBar = UGUITools.GetComponent<Image>(_progressPanel, "proBar");
        _progressText = UGUITools.GetComponent<Text>(_progressPanel, "proNum");

        var itemGo = UGUITools.Find(_progressPanel, "item1");
        _itemIcon = new TemplateItemCell();
        _itemIcon.go = itemGo;
        #region 星星控制
        _starList = new List<GameObject>();
        _starPanel = UGUITools.Find(_rightPanel, "starPanel");
        // Starts at 1 so the object names star1, star2 and so on line up with the loop counter.
        for (int i = 1; i <= MarryMainModel.MAX_STAR; i++)
        {
            var starGo = UGUITools.Find(_starPanel, "star" + i);
            _starList.Add(starGo);
        }
        #endregion
    }

    protected override void OnShow()
    {
        base.OnShow();
        // The list must be filled before SelectDefaultItem runs, because that method reads the
        // items the scroll view is showing.
        UpdateBaseData();
        SelectDefaultItem();

    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    public override void Dispose()
    {
        base.Dispose();
        // The loaded model effect is not released by base.Dispose, so it is destroyed here.
        UIModelEffectDispose();
    }

    protected override void RegistEvents()
    {
        base.RegistEvents();
        // Each registration here is undone in UnRegistAllEvent.
        EventManager.Regist(EventEnum.OnImmortalDataChange, OnImmortalDataChange);
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
    }

    protected override void UnRegistAllEvent()
    {
        base.UnRegistAllEvent();
        EventManager.UnRegist(EventEnum.OnImmortalDataChange, OnImmortalDataChange);
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
    }

    private void OnImmortalDataChange(object obj)
    {
        // Events are ignored while hidden; OnShow rebuilds the list and the selection anyway.
        if (!IsVisible)
        {
            return;
        }
        UpdateView();
        UpdateBaseData();
    }

    private void OnBagUpdate(object obj)
    {
        if(!IsVisible)
        {
            return;
        }
        UpdateView();
        UpdateBaseData();
    }

    void OnClickChange()
    {
        // Transforming requires a marriage; error 950014 is shown otherwise.
        if (!ModelManager.Get<LoveModel>().isMarried)
        {
            QuickTips.ShowMsg(LanguageManager.GetError(950014));
            return;
        }
        if (_curSelectItem != null)
        {
            // Sends the selected appearance ID with the GRAFT_EFFECT transfer type; nothing on
            // screen changes here.
            model.MsgRequestChangeImmortal(_curSelectItem.GetBaseData().ID, (int)ImmortalTrasferType.GRAFT_EFFECT);
        }
    }

    void OnClickUpgrade()
    {
        if (_curSelectItem == null)
        {
            return;
        }

        if (!ModelManager.Get<LoveModel>().isMarried)
        {
            QuickTips.ShowMsg(LanguageManager.GetError(950014));
            return;
        }

        // curlevelData is the row for the current level, or level 0 if not yet activated. baseData
        // is the next level's row and is looked up only when dynamic data exists.
        ConfigImmortaltransconfig curlevelData = null;
        ConfigImmortaltransconfig baseData = null;

        ImmortalTrans dynamicData = model.GetImmortalTransDynamic(_curSelectItem.GetBaseData().ID);
        if (dynamicData != null)
        {
            curlevelData = model.GetImmortalTransData(_curSelectItem.GetBaseData().ID, dynamicData.lv);
            baseData = model.GetImmortalTransData(_curSelectItem.GetBaseData().ID, dynamicData.lv + 1);
        }
        else
        {
            curlevelData = model.GetImmortalTransData(_curSelectItem.GetBaseData().ID, 0);
        }

        if (curlevelData != null)
        {
            // The role-level gate uses the current row's NeedLevel.
            int needLevel = curlevelData.NeedLevel;
            int curlevel = RoleControl.SelfData._level;
            if (curlevel < needLevel)
            {
                QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1001923), needLevel));
                return;
            }

            // The max-level check comes after the level gate, so a role below NeedLevel sees the
            // level message first.
            if (model.IsImmortalTransMax(_curSelectItem.GetBaseData().ID))
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001700));
                return;
            }

            // Item ID comes from the current row and the count from the next row when one exists.
            // Example: at lv 2 the item is lv2's Costs[0][0], and the count needed is lv3's
            // Costs[0][1].
            int ownNum = BagModel.NumOwn(curlevelData.Costs[0][0]);
            int needNum = curlevelData.Costs[0][1];
            if (baseData != null)
            {
                needNum = baseData.Costs[0][1];
            }
            if (ownNum < needNum)
            {

                QuickTips.ShowMsg(LanguageManager.GetWord(1000351));
                return;
            }
            model.MsgRequestImmortalTrans(_curSelectItem.GetBaseData().ID);
            return;
        }
        // Reached only when no row exists for the current level; it shows the same message as the
        // max-level case.
        QuickTips.ShowMsg(LanguageManager.GetWord(1001700));



    }

    private void OnSelectImmortalItem(object obj)
    {
        // The previous item is deselected first; clicking the same item again just sets it
        // selected once more.
        MarryImmortalChangeItem item = obj as MarryImmortalChangeItem;
        if (_curSelectItem != null)
        {
            _curSelectItem.SetSelect(false);
        }
        _curSelectItem = item;
        _curSelectItem.SetSelect(true);
        UpdateView();
    }

    private void UpdateView()
    {
        if (_curSelectItem == null)
        {
            return;
        }

        ConfigImmortalappearance cfgData = _curSelectItem.GetBaseData();
        if (cfgData != null)
        {
            ShowModelEffect(cfgData.ID);
            UpdateData(cfgData.ID);
            _NameText.text = cfgData.Name;
        }

      
    }

    private void SelectDefaultItem()
    {
        if (_scrollView.GetShowItemDic().Count > 0)
        {
            // Selects whichever entry the scroll view's dictionary enumerates first.
            OnSelectImmortalItem(_scrollView.GetShowItemDic().First().Value);
        }
    }

    private void UpdateBaseData()
    {
        // Keeps only the configs with Appearance == 1; the see window lists the ones with 0.
        List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigImmortalappearance>();
        List<ConfigImmortalappearance> cfgDatas = new List<ConfigImmortalappearance>();
        for (int i = 0; i < configs.Count; i++)
        {
            ConfigImmortalappearance item = configs[i] as ConfigImmortalappearance;
            if (item.Appearance == 1)
            {
                cfgDatas.Add(item);
            }
        }
        _scrollView.SetDatas(cfgDatas.Cast<object>().ToList(), false, false);
    }

    private void UpdateData(int immortalId)
    {
        ConfigImmortaltransconfig baseData = null;
        ConfigImmortaltransconfig nextBaseData = null;

        // Null dynamic data means not activated. Both rows are then level 0, so each next-level
        // increment is level 0 minus itself.
        ImmortalTrans dynamicData = model.GetImmortalTransDynamic(immortalId);
        if (dynamicData != null)
        {
            baseData = model.GetImmortalTransData(immortalId, dynamicData.lv);
            nextBaseData = model.GetImmortalTransData(immortalId, dynamicData.lv + 1);
            UpdateStarView(dynamicData.lv);
        }
        else
        {
            baseData = model.GetImmortalTransData(immortalId, 0);
            nextBaseData = model.GetImmortalTransData(immortalId, 0);
            Util.SetActiveExt(_starPanel, false);
        }
        UpdateAttrItems(baseData, nextBaseData);

        // Fight value is computed from the current row's attributes only.
        _fightText.text = Util.CaculateFightValue(baseData.AttrList, 0).ToString();

        int costItemTempId = baseData.Costs[0][0];
        _itemIcon.templateId = costItemTempId;
        _itemIcon.SetText(string.Empty);
        // At max level the text reads 0/0 and the bar is drawn at its full width of 346.
        if (model.IsImmortalTransMax(immortalId))
        {
            _progressText.text = string.Format("{0}/{1}", 0, 0);
            _progressBar.rectTransform.sizeDelta = new Vector2(346, 26);
        }
        else
        {
            // The amount needed comes from the next row when the immortal is activated and that
            // row exists, otherwise from the current row. Example: 30 owned of 60 gives rate 0.5
            // and width 173; owning more than needed is clamped to 346.
            int needValue = baseData.Costs[0][1];
            if (dynamicData != null && nextBaseData != null)
            {
                needValue = nextBaseData.Costs[0][1];
            }
            int curValue = BagModel.NumOwn(costItemTempId);
            _progressText.text = string.Format("{0}/{1}", curValue, needValue);
            float rateDt = 1.0f * curValue / (needValue);
            rateDt = Mathf.Clamp01(rateDt);
            _progressBar.rectTransform.sizeDelta = new Vector2(346 * rateDt, 26);
        }

        
        // The label is activate before the immortal is activated and star upgrade after.
        _operText.text = dynamicData == null ? LanguageManager.GetWord(1000112) /*激活*/: LanguageManager.GetWord(1000655) /*升星*/;
        // The transform button shows only when the immortal is activated and is not the one
        // recorded in ImmortalData as in use.
        Util.SetActiveExt(_huaXingBtn.gameObject, dynamicData!=null && model.ImmortalData.immortal_id != dynamicData.immortal_id);
        // The gray state and the tip both come from IsImmortalCanChange, so the tip shows exactly
        // when the button is not gray.
        _shengXingBtn.SetGray(!model.IsImmortalCanChange(immortalId));
        _goBtnSXTip.SetActive(model.IsImmortalCanChange(immortalId));
    }

    private void UpdateAttrItems(ConfigImmortaltransconfig baseData, ConfigImmortaltransconfig nextBaseData)
    {
        // Fills rows up to six; when AttrList has more than six entries, the hiding loop below
        // does not run.
        for (int i = 0; i < baseData.AttrList.Count; i++)
        {
            if (i > 5)
            {
                break;
            }
            List<int> attrData = baseData.AttrList[i];
            // A null next row hides the next-level panel inside SetData.
            _attributeItems[i].SetData(attrData, nextBaseData!=null?nextBaseData.AttrList:null);
            _attributeItems[i].SetVisible(true);
        }

        for (int i = baseData.AttrList.Count; i < _attributeItems.Count; i++)
        {
            _attributeItems[i].SetVisible(false);
        }
    }

    private void UpdateStarView(int lv)
    {
        Util.SetActiveExt(_starPanel, true);
        // Lights lv stars, capped at MAX_STAR, and hides the rest. Example: lv 3 lights star1 to
        // star3.
        for (int i = 0; i < lv; i++)
        {
            if (i >= MarryMainModel.MAX_STAR)
            {
                break;
            }
            Util.SetActiveExt(_starList[i], true);
        }

        for (int i = lv; i < _starList.Count; i++)
        {
            Util.SetActiveExt(_starList[i], false);
        }
    }

    private void ShowModelEffect(int immortalModleId)
    {
        // ID 0 is skipped and the current effect is left in place.
        if (immortalModleId == 0) return;

        ConfigImmortalappearance baseData = ConfigManager.GetConfig<ConfigImmortalappearance>(immortalModleId);
        if (baseData == null) return;
        // The previous effect is destroyed before the new one is requested.
        UIModelEffectDispose();

        // Falls back to a fixed prefab when the config's SecondResModelId asset is not found.
        string resModel = "sfx/prefabs/" + baseData.SecondResModelId;
        if (!ResourceManager.HasAssets(resModel))
        {
            resModel = "sfx/prefabs/b_ui_xingtai1";
        }
        // OnEffectLoaded keeps the loaded object so that UIModelEffectDispose can destroy it
        // later.
        AddEffect(resModel, "mainPanel/rightPanel/display", Vector2.zero, OnEffectLoaded);

    }

    private void OnEffectLoaded(GameObject go)
    {
        this._uiModelEffect = go;
        this._uiModelEffect.SetActive(true);
    }


    private void UIModelEffectDispose()
    {
        if (this._uiModelEffect != null)
        {
            GameObject.Destroy(this._uiModelEffect);
        }
        // Reset even when already null, so a second call does nothing.
        this._uiModelEffect = null;
    }
}



/// <summary>
/// List cell for one appearance config. It shows the icon, quality border, name, an in-use flag,
/// stars or an activation hint, and a tip marker.
/// </summary>
public class MarryImmortalChangeItem : UIScrollItem
{
	public MarryImmortalChangeItem(GameObject go) : base(go)
	{
        _root = go;
        _iconHelper = new IconHelper(Search(_root, "CommonItemCell"), true);
        _selectGo = Search(_root, "selectBorder");
        _nameText = Search<Text>(_root, "name");
        _stateText = Search<Text>(_root, "state");
        _huaXingGo = Search(_root, "huaXingFlag");
        // The selection border starts hidden; the window toggles it through SetSelect.
        SetSelect(false);

        #region 星星控制
        _starPanel = Search(_root, "starPanel");
        _starList = new List<GameObject>();
        for (int i = 1; i <= MarryMainModel.MAX_STAR; i++)
        {
            var starGo = Search(_starPanel, "star" + i);
            _starList.Add(starGo);
        }
        #endregion
        _tipGo = Search(_root, "tip");
        // The tip is hidden until SetData decides whether to show it.
        Util.SetActiveExt(_tipGo, false);
        _model = ModelManager.Get<MarryMainModel>();
    }

    GameObject _root;
    IconHelper _iconHelper;
    GameObject _selectGo;
	Text _nameText;
	ConfigImmortalappearance _baseData;
    Text _stateText;
    GameObject _huaXingGo;
    GameObject _starPanel;
    List<GameObject> _starList;
    GameObject _tipGo;
    MarryMainModel _model;
	public void SetSelect(bool selected)
	{
		SetActive(_selectGo, selected);
	}
    public string GetBorderName(int quality)
    {
        // Quality is clamped into the table range: -1 gives "white", and 10 gives the last entry.
        string[] borders = { "white", "p-lv", "p-lan", "p-zi", "p-jin", "p-cheng", "p-fen" };
        if (quality < 0)
        {
            quality = 0;
        }
        else if (quality >= borders.Length)
        {
            quality = borders.Length - 1;
        }
        return borders[quality];
    }
    public override void SetData(object data)
    {
        _baseData = data as ConfigImmortalappearance;
        _nameText.text = _baseData.Name;
        _iconHelper.SetIcon(_baseData.Icon, "");
        _iconHelper.SetIconBorder("ui/common", GetBorderName(_baseData.Quality));
        ImmortalTrans imortalDynamic = _model.GetImmortalTransDynamic(_baseData.ID);
        // The in-use flag shows only when the immortal is activated and its immortal_id matches
        // ImmortalData's.
        Util.SetActiveExt(_huaXingGo, imortalDynamic != null && _model.ImmortalData.immortal_id == imortalDynamic.immortal_id);
        _stateText.text = string.Empty;
        Util.SetActiveExt(_tipGo, false);
        // Not activated: the hint shows the required level if the role is below the level-0 row's
        // NeedLevel, otherwise the forge hint.
        if (imortalDynamic == null)
        {
            Util.SetActiveExt(_starPanel, false);
            ConfigImmortaltransconfig imortalTransConfigData = _model.GetImmortalTransData(_baseData.ID, 0);
            
            int curlevel = RoleControl.SelfData._level;
            if (curlevel < imortalTransConfigData.NeedLevel)
            {
                _stateText.text = string.Format(LanguageManager.GetWord(1001921), imortalTransConfigData.NeedLevel);// 等级达到{0}级可激活
            }
            else
            {
                _stateText.text = LanguageManager.GetWord(1001701);// 开启锻造可激活
            }
        }
        else
        {
            Util.SetActiveExt(_starPanel, true);
            
            // Lights lv stars, capped at MAX_STAR, and hides the rest, the same way as the
            // window's UpdateStarView.
            for (int i = 0; i < imortalDynamic.lv; i++)
            {
                if (i >= MarryMainModel.MAX_STAR)
                {
                    break;
                }
                Util.SetActiveExt(_starList[i], true);
            }
            for (int i = imortalDynamic.lv; i < _starList.Count; i++)
            {
                Util.SetActiveExt(_starList[i], false);
            }
            
            // With more than six stars the panel sits higher, at y -35 instead of -50.
            if (imortalDynamic.lv > 6)
            {
                _starPanel.GetComponent<RectTransform>().anchoredPosition = new Vector2(110, -35);
            }
            else
            {
                _starPanel.GetComponent<RectTransform>().anchoredPosition = new Vector2(110, -50);
            }
        }
        // Set last, so it overrides the false set earlier in this method.
        bool isCanChange = _model.IsImmortalCanChange(_baseData.ID);
        Util.SetActiveExt(_tipGo, isCanChange);

    }

    public ConfigImmortalappearance GetBaseData()
    {
        return _baseData;
    }

	public override void Dispose()
	{
		_iconHelper.Dispose();
	}
}

/// <summary>
/// One attribute row: name, current value, and an optional next-level increment.
/// </summary>
public class MarryImmortalAttributeItem
{
    GameObject _root;
    Text _attrNameText;
    Text _attrValueText;
    GameObject _nextLevelPanel;
    Text _nextLevelText;
    public MarryImmortalAttributeItem(GameObject go)
    {
        _root = go;
        _attrNameText = UGUITools.GetComponent<Text>(_root, "attrName");
        _attrValueText = UGUITools.GetComponent<Text>(_root, "attrValue");
        _nextLevelPanel = UGUITools.Find(_root, "nextLevel");
        _nextLevelText = UGUITools.GetComponent<Text>(_nextLevelPanel, "value");
    }

    public void SetVisible(bool visible)
    {
        Util.SetActiveExt(_root, visible);
    }

    /// <summary>
    /// Finds the entry in the next-level list with the same attribute type and shows "+" plus that
    /// value minus the current one. With no match the old text stays.
    /// </summary>
    public void SetAttrAdd(int attrType, int attrValue, List<List<int>> nextAttrDatas)
    {
        if (nextAttrDatas != null)
        {
            for (int i = 0; i < nextAttrDatas.Count; i++)
            {
                if (nextAttrDatas[i][0] == attrType)
                {
                    _nextLevelText.text = "+" + AttriUtil.GetAttriValue(attrType, nextAttrDatas[i][1] - attrValue);
                    break;
                }
            }
        }
    }

    public void SetData(List<int> attrData, List<List<int>> nextAttrDatas = null)
    {
        string attrName = AttriUtil.GetAttriNameById(attrData[0]);
        string attrValue = AttriUtil.GetAttriValue(attrData[0], attrData[1]);
        _attrNameText.text = attrName;
        _attrValueText.text = attrValue;
        // The next-level panel is shown only when a next-level list is given.
        Util.SetActiveExt(_nextLevelPanel, nextAttrDatas!=null);
        SetAttrAdd(attrData[0], attrData[1], nextAttrDatas);
    }

    public void Dispose()
    {

    }

}
