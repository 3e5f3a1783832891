/*
 * Drives a two-sided screen for the married couple's immortal companion, fed by
 * MarryMainModel.ImmortalData and config tables keyed by star and break level. The left side shows
 * the companion model, its score, name and hidden flag. Pre and next buttons step through the
 * appearances allowed at the current break level. The right side has two tabs, star upgrade and
 * break; each lists attribute rows (MarryImmortalAttrItem), the cost items and the action buttons.
 * Clicks only send requests through the model. Redraws come from the OnImmortalDataChange and
 * bagUpdate events, which are registered in OnVisible and removed in OnInvisible and OnDispose.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

/// <summary>
/// One attribute row: the attribute's current name and value, plus an optional "next level" badge
/// with the gain from the next star or break level.
/// </summary>
public class MarryImmortalAttrItem
{
    private GameObject _root;
    /// <summary>
    /// Set by SetData before SetAttrAdd runs, and chooses whether ConfigImmortalgrade (break) or
    /// ConfigImmortallevel (star) is compared.
    /// </summary>
    private int _itemType; // 0 升星属性  1 突破属性
    private Text _attrName;
    private Text _attrValue;
    private GameObject _nextAttr;
    private Text _nextAddValue;
    private MarryMainModel _model;

    /// <summary>
    /// Looks up child widgets by relative path under go, so the prefab must contain attrName,
    /// attrValue and nextLevel/value.
    /// </summary>
    public MarryImmortalAttrItem(GameObject go)
    {
        _root = go;
        _attrName = UGUITools.GetComponent<Text>(_root, "attrName");
        _attrValue = UGUITools.GetComponent<Text>(_root, "attrValue");
        _nextAttr = UGUITools.Find(_root, "nextLevel");
        _nextAddValue = UGUITools.GetComponent<Text>(_nextAttr, "value");
        _model = ModelManager.Get<MarryMainModel>();
    }

    /// <summary>
    /// Finds attrType in the current and next config attribute lists, each stored as [type, value]
    /// pairs, and shows the difference. Example: next has [[1,500],[2,30]], current has [[1,400]];
    /// for type 1 the badge shows 100, and for type 2 it shows 30 because an absent current entry
    /// counts as 0.
    /// </summary>
    private void SetAttrAdd(int attrType)
    {
        Util.SetActiveExt(_nextAttr, true);
        List<List<int>> nextAttrList = new List<List<int>>();
        List<List<int>> curngAttrList = new List<List<int>>();
        if (_itemType == 1) // 突破
        {
            ConfigImmortalgrade curImmortalgradeData = ConfigManager.GetConfig<ConfigImmortalgrade>(_model.ImmortalData.break_lv);
            ConfigImmortalgrade nextImmortalgradeData = ConfigManager.GetConfig<ConfigImmortalgrade>(_model.ImmortalData.break_lv + 1);
            // At the top level the next config is null, both lists stay empty, and the else branch
            // below hides the badge.
            if (nextImmortalgradeData != null)
            {
                nextAttrList = nextImmortalgradeData.AttrList;
                curngAttrList = curImmortalgradeData.AttrList;
            }
        }
        else // 升星
        {
            ConfigImmortallevel curImmortallevelData = ConfigManager.GetConfig<ConfigImmortallevel>(_model.ImmortalData.star);
            ConfigImmortallevel nextImmortallevelData = ConfigManager.GetConfig<ConfigImmortallevel>(_model.ImmortalData.star + 1);
            if (nextImmortallevelData != null)
            {
                nextAttrList = nextImmortallevelData.AttrList;
                curngAttrList = curImmortallevelData.AttrList;
            }
        }
        if (nextAttrList.Count > 0)
        {
            int nextValue = 0;
            for (int i = 0; i < nextAttrList.Count; i++)
            {
                if (nextAttrList[i][0] == attrType)
                {
                    nextValue = nextAttrList[i][1];
                    break;
                }
            }
            int curValue = 0;
            for (int i = 0; i < curngAttrList.Count; i++)
            {
                if (curngAttrList[i][0] == attrType)
                {
                    curValue = curngAttrList[i][1];
                    break;
                }
            }
            nextValue = nextValue - curValue;
            // A zero gain hides the badge, so attributes that do not change between levels show no
            // "+0".
            Util.SetActiveExt(_nextAttr, (nextValue == 0) ? false : true);
            _nextAddValue.text = AttriUtil.GetAttriValue(attrType, nextValue);
        }
        else
        {
            Util.SetActiveExt(_nextAttr, false);
        }
    }

    /// <summary>
    /// attrData is one [type, value] pair. An empty list returns early and leaves the previous
    /// row's text in place, though the item type is already updated.
    /// </summary>
    public void SetData(List<int> attrData, int type)
    {
        _itemType = type;
        if (attrData.Count <= 0)
            return;
        String name = AttriUtil.GetAttriNameById(attrData[0]);
        _attrName.text = name;
        _attrValue.text = AttriUtil.GetAttriValue(attrData[0], attrData[1]);
        SetAttrAdd(attrData[0]);
    }

    public void SetVisible(bool visible)
    {
        Util.SetActiveExt(_root, visible);
    }

    public void Dispose()
    {
    }
}

/// <summary>
/// Tab page for the immortal companion, hosted inside WndMarryMainView, which also owns the effect
/// loading used for the model display.
/// </summary>
public class MarryImmortalView : BaseSubView
{
    /// <summary>
    /// Appearance ids allowed at the current break level, taken from
    /// ConfigImmortalgrade.AppearanceList in UpdateModel. _curSelectModel indexes into it.
    /// </summary>
    private List<int> _modelList = new List<int>();
    private List<ButtonHelper> _tabBtns = new List<ButtonHelper>();
    private List<MarryImmortalAttrItem> _upgradeAttrItems = new List<MarryImmortalAttrItem>();
    /// <summary>
    /// Single cost cell of the star-upgrade panel. Its item id comes from const config 96301, not
    /// from the star config.
    /// </summary>
    private TemplateItemCell _costItem = new TemplateItemCell();
    private List<MarryImmortalAttrItem> _breakAttrItems = new List<MarryImmortalAttrItem>();
    private List<TemplateItemCell> _breakCostItems = new List<TemplateItemCell>();
    private MarryMainModel model;
    //左边
    private GameObject _displayPanel;
    private GameObject _uiModelEffect;
    private Text _textFight;
    private Text _textName;
    private Button _btnHideSwitch;
    private GameObject _goHideFlag;

    private Button _btnPre;
    private Button _btnNext;
    private Button _btnChange;
    private Button _btnHuaXing;
    private Button _btnSee;
    private Text _textChange;
    private GameObject _goBtnHuaXingTip;
    private int _curSelectModel = 0;
    //右边
    private List<GameObject> _rightToggleRedTips = new List<GameObject>();
    /// <summary>
    /// 0 = star upgrade panel, 1 = break panel; SwithRightView acts only on these two values.
    /// </summary>
    private int _rightSubTabIndex;
    //仙位提升
    private GameObject _goUpgradePanel;
    private Text _levelText;
    private Image _levelBar;
    private Text _levelPer;
    private Button _btnUpgradeOne;
    private Button _btnUpgradeAll;
    //仙位突破
    private GameObject _goBreakPanel;
    private Button _btnBreakOne;
    private Button _btnBreakAll;

    /// <summary>
    /// Binds every widget once by path and wires the button handlers. It must run before OnVisible,
    /// because all update methods dereference these fields without null checks.
    /// </summary>
    protected override void InitView()
    {
        base.InitView();
        model = ModelManager.Get<MarryMainModel>();
        _displayPanel = GetGameObject("leftPanel/display");
        _textFight = GetComponent<Text>("leftPanel/fightPanel/power");
        _textName = GetComponent<Text>("leftPanel/GoName/nameText");
        _btnHideSwitch = GetComponent<Button>("leftPanel/hideSwitch");
        _btnHideSwitch.onClick.AddListener(OnClickHideSwitch);
        _goHideFlag = GetGameObject("leftPanel/hideSwitch/bg2");
        _btnPre = GetComponent<Button>("leftPanel/preBtn");
        _btnPre.onClick.AddListener(OnClickPre);
        _btnNext = GetComponent<Button>("leftPanel/nextBtn");
        _btnNext.onClick.AddListener(OnClickNext);
        _btnChange = GetComponent<Button>("leftPanel/btnChange");
        _btnChange.onClick.AddListener(OnClickChange);
        _textChange = GetComponent<Text>("leftPanel/btnChange/Text");
        _btnHuaXing = GetComponent<Button>("leftPanel/huaXingBtn");
        _btnHuaXing.onClick.AddListener(OnClickHuaXing);
        _btnSee = GetComponent<Button>("leftPanel/seeBtn");
        _btnSee.onClick.AddListener(OnClickSee);
        _goBtnHuaXingTip = GetGameObject("leftPanel/huaXingBtn/tip");

        List<int> tabBtnsNameLang = new List<int> {
            530055, //"仙位提升"
            530056, //"仙位突破"
        };
        _rightToggleRedTips = new List<GameObject>();
        for (int i = 0; i < 2; i++)
        {
            // Copies the loop counter so each click lambda captures its own value. Capturing i
            // directly would give every tab the final value 2, which SwithRightView ignores.
            int index = i;
            ButtonHelper btn_temp = new ButtonHelper(GetGameObject("rightPanel/tabBtns/btn" + i));
            btn_temp.SetName(LanguageManager.GetWord(tabBtnsNameLang[i]));
            btn_temp.SetClickEvent(() =>
            {
                SetRightTabIndex(index);
            });
            _tabBtns.Add(btn_temp);
            GameObject temp_tip = GetGameObject("rightPanel/tabBtns/btn" + i + "/tip");
            Util.SetActiveExt(temp_tip, false);
            _rightToggleRedTips.Add(temp_tip);
        }

        _goUpgradePanel = GetGameObject("rightPanel/upgradePanel");
        // Six star-attribute rows, four break-attribute rows and five break cost cells are fixed
        // by the prefab. Config entries beyond these counts are not displayed.
        for (int i = 0; i < 6; i++)
        {
            GameObject item = GetGameObject(string.Format("rightPanel/upgradePanel/attributePanel/item{0}", (i + 1)));
            MarryImmortalAttrItem itemView = new MarryImmortalAttrItem(item);
            _upgradeAttrItems.Add(itemView);
        }
        _costItem.go = GetGameObject("rightPanel/upgradePanel/CostItem");
        _levelText = GetComponent<Text>("rightPanel/upgradePanel/levels/subLevel");
        _levelBar = GetComponent<Image>("rightPanel/upgradePanel/levels/pro");
        _levelPer = GetComponent<Text>("rightPanel/upgradePanel/levels/proText");

        _btnUpgradeOne = GetComponent<Button>("rightPanel/upgradePanel/onceBtn");
        _btnUpgradeOne.onClick.AddListener(OnClickUpgradeOne);
        _btnUpgradeAll = GetComponent<Button>("rightPanel/upgradePanel/cntBtn");
        _btnUpgradeAll.onClick.AddListener(OnClickUpgradeAll);

        _goBreakPanel = GetGameObject("rightPanel/breakPanel");
        for (int i = 0; i < 4; i++)
        {
            GameObject item = GetGameObject(string.Format("rightPanel/breakPanel/attributePanel/item{0}", (i + 1)));
            MarryImmortalAttrItem itemView = new MarryImmortalAttrItem(item);
            _breakAttrItems.Add(itemView);
        }
        for (int i = 0; i < 5; i++)
        {
            GameObject item = GetGameObject(string.Format("rightPanel/breakPanel/GoItems/item{0}",i));
            TemplateItemCell itemCell = new TemplateItemCell();
            itemCell.go = item;
            _breakCostItems.Add(itemCell);
        }
        _btnBreakOne = GetComponent<Button>("rightPanel/breakPanel/onceBtnBreak");
        _btnBreakOne.onClick.AddListener(OnClickBreakOne);
        _btnBreakAll = GetComponent<Button>("rightPanel/breakPanel/cntBtnBreak");
        _btnBreakAll.onClick.AddListener(OnClickBreakAll);
        GetComponent<Text>("rightPanel/upgradePanel/Title").text = LanguageManager.GetWord(530057);
        GetComponent<Text>("rightPanel/upgradePanel/attributePanel/Text").text = LanguageManager.GetWord(530063);
        GetComponent<Text>("rightPanel/upgradePanel/onceBtn/Text").text = LanguageManager.GetWord(530058);
        GetComponent<Text>("rightPanel/upgradePanel/cntBtn/Text").text = LanguageManager.GetWord(530059);
        GetComponent<Text>("rightPanel/breakPanel/onceBtnBreak/Text").text = LanguageManager.GetWord(530061);
        GetComponent<Text>("rightPanel/breakPanel/cntBtnBreak/Text").text = LanguageManager.GetWord(530062);
        GetComponent<Text>("rightPanel/breakPanel/attributePanel/Text").text = LanguageManager.GetWord(530063);
    }

    /// <summary>
    /// Listeners are registered on each show and removed on each hide, so events arriving while
    /// hidden are not handled; the full UpdateView here catches up instead.
    /// </summary>
    protected override void OnVisible()
    {
        AddListener();
        UpdateView();
    }

    /// <summary>
    /// Stores the tab without redrawing; the choice takes effect at the next SwithRightView, such
    /// as the one OnVisible triggers. Values of 2 or more are ignored.
    /// </summary>
    public void SetOpenTab(int index)
    {
        if(index <2)
        {
            _rightSubTabIndex = index;
        }
    }

    protected override void OnInvisible()
    {
        RemoveListener();
    }

    /// <summary>
    /// Destroys the loaded model effect as well, since it is not among the lists being cleared.
    /// </summary>
    public override void OnDispose()
    {
        RemoveListener();
        _tabBtns.Clear();
        _upgradeAttrItems.Clear();
        _breakAttrItems.Clear();
        _breakCostItems.Clear();
        UIModelEffectDispose();
    }

    private void AddListener()
    {
        EventManager.Regist(EventEnum.OnImmortalDataChange, OnImmortalDataChange);
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
    }

    private void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.OnImmortalDataChange, OnImmortalDataChange);
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
    }

    /// <summary>
    /// Star, break, score, shown flag or selected appearance may have changed, so the whole view is
    /// rebuilt.
    /// </summary>
    private void OnImmortalDataChange(object obj)
    {
        if (!isActive)
            return;
        UpdateView();
    }

    /// <summary>
    /// Bag changes only affect owned-count texts and red-dot tips, so only the right side and its
    /// tips are refreshed.
    /// </summary>
    private void OnBagUpdate(object obj)
    {
        if(!isActive)
            return;
        SwithRightView();
    }

    #region 数据

    /// <summary>
    /// Order matters little, but UpdateModel also resets _modelList and _curSelectModel, which the
    /// pre, next and change buttons rely on.
    /// </summary>
    private void UpdateView()
    {
        SwithRightView();
        UpdateHideFlagView();
        UpdateFightView();
        UpdateModel();
    }

    #endregion

    #region 按钮点击
    private void OnClickHideSwitch()
    {
        // Only sends the request. The hidden flag icon updates when OnImmortalDataChange arrives
        // with a new is_show.
        model.MsgRequestImmortalShow();
    }

    private void OnClickPre()
    {
        ChangeShowModel(false);
    }

    private void OnClickNext()
    {
        ChangeShowModel(true);
    }

    /// <summary>
    /// Sends the appearance currently browsed with pre and next, not the one being played. The
    /// index check guards against an empty _modelList before UpdateModel has filled it.
    /// </summary>
    private void OnClickChange()
    {
        if(!ModelManager.Get<LoveModel>().isMarried)
        {
            QuickTips.ShowMsg(LanguageManager.GetError(950014));
            return;
        }
        if(_curSelectModel < _modelList.Count)
            model.MsgRequestChangeImmortal(_modelList[_curSelectModel],1);
    }

    /// <summary>
    /// Hides the whole main window rather than this tab before opening the change window.
    /// </summary>
    private void OnClickHuaXing()
    {
        ViewManager.Get<WndMarryMainView>().IsVisible = false;
        ViewManager.Get<WndMarryImmortalChange>().IsVisible = true;
    }

    private void OnClickSee()
    {
        ViewManager.Get<WndMarryImmortalSee>().IsVisible = true;
    }

    private void OnClickUpgradeOne()
    {
        UpgradeHandle(0);
    }

    private void OnClickUpgradeAll()
    {
        UpgradeHandle(1);
    }

    /// <summary>
    /// type 0 consumes one upgrade item per request, and type 1 sends the full owned count in one
    /// request. Example: owning 7 items, "all" requests with count 7 and "once" with count 1. The
    /// item id is the first entry of const config 96301.
    /// </summary>
    private void UpgradeHandle(int type)
    {
        if(!ModelManager.Get<LoveModel>().isMarried)
        {
            QuickTips.ShowMsg(LanguageManager.GetError(950014));
            return;
        }
        if(model.IsImmortalMaxStar())
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(70112));
            return;
        }
        ConfigConstconfig constConfig = ConfigManager.GetConfig<ConfigConstconfig>(96301);
        List<List<int>> costList = StringUtil.FormatStr2Int2D(constConfig.ConstList);
        if (costList.Count > 0)
        {
            int itemId = costList[0][0];
            int cnt = BagModel.NumOwn(itemId);
            if (cnt > 0)
            {
                //总星级用升星丹消耗最大
                if (type == 1)
                    model.MsgRequestImmortalUpStart(itemId, cnt);
                else
                    model.MsgRequestImmortalUpStart(itemId, 1);
            }
            else
                QuickTips.ShowMsg(LanguageManager.GetError(2001));//物品不足
        }
    }

    private void OnClickBreakOne()
    {
        BreakHandle(2);
    }
    private void OnClickBreakAll()
    {
        BreakHandle(1);
    }

    /// <summary>
    /// The type value is passed straight to the break request: OnClickBreakOne sends 2,
    /// OnClickBreakAll sends 1. The material check is left to IsImmortalCanBreak.
    /// </summary>
    private void BreakHandle(int type)
    {
        //未结婚
        if(!ModelManager.Get<LoveModel>().isMarried)
        {
            QuickTips.ShowMsg(LanguageManager.GetError(950014));
            return;
        }
        //满级
        if(model.IsImmortalMaxBreak())
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(70112));//已满级
            return;
        }
        if (model.IsImmortalCanBreak())
        {
            model.MsgRequestImmortalBreak(type);
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetError(2001));//物品不足
        }
    }
    #endregion
    #region 界面显示
    private void SetRightTabIndex(int index)
    {
        _rightSubTabIndex = index;
        SwithRightView();
    }

    /// <summary>
    /// Toggles the two panels, fills the active one, then refreshes both tab red dots and the
    /// change-button tip whichever tab is shown.
    /// </summary>
    private void SwithRightView()
    {
        _tabBtns.Selected(_rightSubTabIndex);
        if(_rightSubTabIndex == 0)
        {
            _goUpgradePanel.SetActive(true);
            _goBreakPanel.SetActive(false);
            UpdateUpgradeView();
        }
        else if(_rightSubTabIndex == 1)
        {
            _goUpgradePanel.SetActive(false);
            _goBreakPanel.SetActive(true);
            UpdateBreakView();
        }
        UpdateTabsBtnTip();
        _goBtnHuaXingTip.SetActive(model.IsImmortalHaveOneChange());
    }

    /// <summary>
    /// Each tab's red dot reflects whether that action is currently possible, independent of which
    /// tab is open.
    /// </summary>
    public void UpdateTabsBtnTip()
    {
        _rightToggleRedTips[0].SetActive(model.IsImmortalCanUpgrade());
        _rightToggleRedTips[1].SetActive(model.IsImmortalCanBreak());
    }

    private void UpdateHideFlagView()
    {
        // The flag object is shown when is_show is 0, i.e. while the companion is hidden.
        _goHideFlag.SetActive(model.ImmortalData.is_show == 0);
    }

    private void UpdateFightView()
    {
        _textFight.text = model.ImmortalData.score.ToString();
    }

    /// <summary>
    /// Logs and stops if the current star has no config row, leaving the panel with its last drawn
    /// contents. The cost text always asks for exactly one item, e.g. "3/1" in green or "0/1" in
    /// red.
    /// </summary>
    private void UpdateUpgradeView()
    {
        ConfigImmortallevel curConfig = ConfigManager.GetConfig<ConfigImmortallevel>(model.ImmortalData.star);
        if(curConfig == null)
        {
            Log.LogError("error not Immortallevel.xml exit id:" + model.ImmortalData.star);
            return;
        }
        ConfigConstconfig constConfig = ConfigManager.GetConfig<ConfigConstconfig>(96301);
        List<List<int>> costList = StringUtil.FormatStr2Int2D(constConfig.ConstList);
        if (costList.Count > 0)
        {
            int itemId = costList[0][0];
            int cnt = BagModel.NumOwn(itemId);
            _costItem.templateId = itemId;
            _costItem.SetText(string.Format("{0}/{1}", cnt, 1));
            _costItem.SetTextColor(cnt > 0 ? Color.green : Color.red);
        }
        // Rows beyond the config's attribute count are hidden, so a star with three attributes
        // shows rows 1 to 3 only.
        for (int i = 0; i < _upgradeAttrItems.Count; i++)
        {
            if (i < curConfig.AttrList.Count)
            {
                _upgradeAttrItems[i].SetVisible(true);
                _upgradeAttrItems[i].SetData(curConfig.AttrList[i], 0);
            }
            else
            {
                _upgradeAttrItems[i].SetVisible(false);
            }
        }
        StarLevelUpdate();
    }

    /// <summary>
    /// Same pattern as UpdateUpgradeView, but the rows use item type 1 so their badges compare
    /// break levels, and the costs come from the grade config itself.
    /// </summary>
    private void UpdateBreakView()
    {
        ConfigImmortalgrade curConfig = ConfigManager.GetConfig<ConfigImmortalgrade>(model.ImmortalData.break_lv);
        if(curConfig == null)
        {
            Log.LogError("error not Immortalgrade.xml exit id:" + model.ImmortalData.break_lv);
            return;
        }

        for (int i = 0; i < _breakAttrItems.Count; i++)
        {
            if (i < curConfig.AttrList.Count)
            {
                _breakAttrItems[i].SetVisible(true);
                _breakAttrItems[i].SetData(curConfig.AttrList[i], 1);
            }
            else
            {
                _breakAttrItems[i].SetVisible(false);
            }
        }

        UpdateBreakCostItem(curConfig);
    }

    /// <summary>
    /// The bar width is 320 times exp / NeedExp of the current star. Example: exp 150, NeedExp 600
    /// gives 0.25 and a width of 80. At the top star there is no next config, so the bar is full
    /// and the text reads "0/0".
    /// </summary>
    private void StarLevelUpdate()
    {
        _levelText.text =string.Format( LanguageManager.GetWord(1000667), model.ImmortalData.star);
        ConfigImmortallevel curConfig = ConfigManager.GetConfig<ConfigImmortallevel>(model.ImmortalData.star);
        ConfigImmortallevel nextConfig = ConfigManager.GetConfig<ConfigImmortallevel>(model.ImmortalData.star + 1);
        if(nextConfig != null)
        {
            _levelPer.text = string.Format("{0}/{1}", model.ImmortalData.exp, curConfig.NeedExp);
            float value = model.ImmortalData.exp / (float)curConfig.NeedExp;
            _levelBar.rectTransform.sizeDelta = new Vector2(320 * value, 27.2f);
        }
        else
        {
            _levelPer.text = string.Format("{0}/{1}", 0, 0);
            _levelBar.rectTransform.sizeDelta = new Vector2(320, 27.2f);
        }
    }

    /// <summary>
    /// Unused cells get template id 0 and an empty icon but stay active, so the slot frame remains
    /// visible. Green means the owned count meets the need, e.g. "5/3"; "2/3" is red.
    /// </summary>
    private void UpdateBreakCostItem(ConfigImmortalgrade data)
    {
        for (int i = 0; i < _breakCostItems.Count; i++)
        {
            if (data.Consumables != null && i < data.Consumables.Count)
            {
                _breakCostItems[i].go.SetActive(true);
                int materialId = data.Consumables[i][0];
                int needCount = data.Consumables[i][1];
                int cnt = BagModel.NumOwn(materialId);
                _breakCostItems[i].templateId = materialId;
                _breakCostItems[i].SetText(string.Format("{0}/{1}", cnt, needCount));
                _breakCostItems[i].SetTextColor(cnt >= needCount ? Color.green : Color.red);
            }
            else
            {
                _breakCostItems[i].templateId = 0;
                _breakCostItems[i].UpdateEmptyIcon();
            }
        }
    }

    #endregion

    #region 模型
    /// <summary>
    /// Refreshes name and appearance list from the current break level, then picks which model to
    /// display. If the current appearance config is missing, the list and name are updated but the
    /// previous model stays and nothing new is loaded.
    /// </summary>
    private void UpdateModel()
    {
        ConfigImmortalgrade curConfig = ConfigManager.GetConfig<ConfigImmortalgrade>(model.ImmortalData.break_lv);
        ConfigImmortalappearance appConfig = ConfigManager.GetConfig<ConfigImmortalappearance>(model.ImmortalData.immortal_id);
        if(curConfig == null)
        {
            return;
        }
        _textName.text = curConfig.Name;
        _modelList = curConfig.AppearanceList;
        if(appConfig != null)
        {
            // Appearance 0: the selection jumps to the played id's position in the list and stays
            // unchanged if the id is not in it. Otherwise the selection moves to the last list
            // entry and the grade's NewAppearance model is shown.
            if(appConfig.Appearance == 0)
            {
                for(int i = 0;i < _modelList.Count;++i)
                {
                    if(model.ImmortalData.immortal_id == _modelList[i])
                    {
                        _curSelectModel = i;
                        break;
                    }
                }
                ShowModelEffect(model.ImmortalData.immortal_id);
            }
            else
            {
                _curSelectModel = _modelList.Count - 1;
                ShowModelEffect(curConfig.NewAppearance);
            }
        }
    }

    /// <summary>
    /// Steps one entry without wrapping; at either end the click does nothing. Example: with three
    /// entries, next from index 2 is ignored.
    /// </summary>
    private void ChangeShowModel(bool isNext)
    {
        if(isNext)
        {
            if(_curSelectModel + 1 < _modelList.Count)
            {
                _curSelectModel++;
                ShowModelEffect( _modelList[_curSelectModel]);
            }
        }
        else
        {
            if(_curSelectModel > 0)
            {
                _curSelectModel--;
                ShowModelEffect( _modelList[_curSelectModel]);
            }
        }
    }

    /// <summary>
    /// Id 0 or an id without an appearance config returns before touching the button, so the change
    /// button keeps its previous state. The button is greyed when the browsed model is the one
    /// being played.
    /// </summary>
    private void ShowModelEffect(int immortalModleId)
    {
        if(immortalModleId == 0)
            return;
        ConfigImmortalappearance configImmo = ConfigManager.GetConfig<ConfigImmortalappearance>(immortalModleId);
        if (configImmo == null)
        {
            return;
        }
        if (model.ImmortalData.immortal_id == immortalModleId)
        {
            _btnChange.SetGray(true);
            _textChange.text = LanguageManager.GetWord(1001950);//饰演中
        }
        else
        {
            _btnChange.SetGray(false);
            _textChange.text = LanguageManager.GetWord(1001951);//饰演
        }
        // The old effect is destroyed before the new load starts, so only the instance from the
        // latest OnEffectLoaded remains referenced.
        UIModelEffectDispose();
        ViewManager.Get<WndMarryMainView>().AddEffect("sfx/prefabs/" + configImmo.SecondResModelId, "GoImmortalView/leftPanel/display", Vector2.zero, OnEffectLoaded);
    }

    /// <summary>
    /// Keeps the loaded instance so UIModelEffectDispose can destroy it on the next switch or on
    /// dispose.
    /// </summary>
    private void OnEffectLoaded(GameObject go)
    {
        _uiModelEffect = go;
        _uiModelEffect.SetActive(true);
    }

    /// <summary>
    /// Safe to call repeatedly; the field is cleared so a later call does not destroy the same
    /// object twice.
    /// </summary>
    private void UIModelEffectDispose()
    {
        if (_uiModelEffect != null)
        {
            GameObject.Destroy(_uiModelEffect);
        }
        _uiModelEffect = null;
    }
    #endregion
}
