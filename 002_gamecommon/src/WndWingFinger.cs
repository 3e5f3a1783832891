/*
 * Lists every wing config in a vertical scroll list. Selecting one shows its model, name and up to
 * five attributes, plus a button that switches the worn wing. WingNameItem is a list row and
 * WingFingerAttributeItem is one attribute row. OnShow registers for OnWingDetailUpdate, fills the
 * list and selects the first shown row. The switch button checks the choice and sends
 * RequestUsingWing; when the wing detail event fires, UpdateSwitchBtnState redraws everything for
 * the current selection.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;

/// <summary>
/// Scroll-list row showing one wing config's name and a highlight for the selected row.
/// </summary>
public class WingNameItem : UIScrollItem
{
    private GameObject _root;

    private Text _nameText;

    private GameObject _selectGo;
    
    private ConfigWingconfig _wingBaseData;

    public WingNameItem(GameObject go)
    :base (go)
    {
        _root = go;

        _nameText = Search<Text>(_root, "Name");
        _selectGo = Search(_root, "select");
        // Rows start unhighlighted.
        SetSelect(false);
    }

    public void SetSelect(bool selected)
    {
        SetActive(_selectGo, selected);
    }
    
    /// <summary>
    /// data must be a ConfigWingconfig; any other type yields null through "as", and reading Name
    /// then throws.
    /// </summary>
    public override void SetData(object data)
    {
        _wingBaseData = data as ConfigWingconfig;
        _nameText.text = _wingBaseData.Name;
    }
    
    public ConfigWingconfig GetWingBaseData()
    {
        return _wingBaseData;
    }

    public override void Dispose()
    {

    }
}

/// <summary>
/// One name/value row in the attribute panel.
/// </summary>
public class WingFingerAttributeItem
{
    private GameObject _root;

    private Text _attributeNameText;
    private Text _attributeValueText;

    public WingFingerAttributeItem(GameObject go)
    {
        _root = go;
        _attributeNameText = UGUITools.GetComponent<Text>(_root, "attributeName");
        _attributeValueText = UGUITools.GetComponent<Text>(_root, "attributeValue");
    }

    public void SetData(string attrName, int attrValue)
    {
        _attributeNameText.text = attrName;
        // The value is shown with a leading plus, e.g. 120 becomes "+120".
        _attributeValueText.text = "+" + attrValue;
    }

    public void SetVisible(bool visible)
    {
        Util.SetActiveExt(_root, visible);
    }

    public void Dispose()
    {

    }
}

public class WndWingFinger : WndBase
{
    private Button _closeBtn;

    private GameObject _displayPanel;
    private UIComModel _uiModel;
    
    private GameObject _contentPanel;

    private Text _wingNameText;
    
    private GameObject _scrollViewRoot;
    private GameObject _templateGo;
    private UIScrollView _scrollView;
    
    /// <summary>
    /// Highlighted row; null until something is selected and cleared again in OnHide.
    /// </summary>
    private WingNameItem _curSelectItem;

    private GameObject _attributePanel;

    /// <summary>
    /// Holds the five rows item1 to item5 found in InitUI.
    /// </summary>
    private List<WingFingerAttributeItem> _attributeItemList;

    private Text _levelLimitText;
    private Button _switchBtn;
    private Text _switchText;

    private WingModel _wingModel;
    
    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = false;
        wndType = WndType.NeedBg;

        _wingModel = ModelManager.Get<WingModel>();
        _attributeItemList = new List<WingFingerAttributeItem>();
    }

    protected override void InitUI()
    {
        _closeBtn = Search<Button>(_go, "CommonCloseBtn");
        _closeBtn.onClick.AddListener(() =>
        {
            IsVisible = false;
        });

        _displayPanel = UGUITools.Find(_go, "contentPanel/display");
        
        _contentPanel = UGUITools.Find(_go, "contentPanel");
        _wingNameText = UGUITools.GetComponent<Text>(_contentPanel, "wingName");
        
        _scrollViewRoot = UGUITools.Find(_contentPanel, "scrollView");
        _templateGo = UGUITools.Find(_scrollViewRoot, "item");
        _scrollView = new UIScrollView(_scrollViewRoot, _templateGo, nameof(WingNameItem), 182, 375);
        _scrollView.SetDir(UIScrollViewScrollType.Vertical);
        _scrollView.SetSpacing(0, 10);
        // The callback receives the clicked row object, which OnSelectWingItem casts to
        // WingNameItem.
        _scrollView.SetItemClickCallBack(OnSelectWingItem);

        _attributePanel = UGUITools.Find(_contentPanel, "attributePanel");
        for (int i = 0; i < 5; ++i)
        {
            GameObject itemGo = UGUITools.Find(_attributePanel, $"item{i+1}");
            WingFingerAttributeItem attributeItem = new WingFingerAttributeItem(itemGo);
            _attributeItemList.Add(attributeItem);
        }

        _levelLimitText = UGUITools.GetComponent<Text>(_contentPanel, "levelLimit");
        _switchBtn = UGUITools.GetComponent<Button>(_contentPanel, "switchBtn");
        _switchText = UGUITools.GetComponent<Text>(_switchBtn.gameObject, "Text");
        // Checks in order that a row is selected, that the wing is active and that it is not
        // already worn, with a message for each failure, and only then sends the request.
        _switchBtn.onClick.AddListener(()=>
        {
            if (_curSelectItem == null)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001944));
                return;
            }

            ConfigWingconfig wingBaseData = _curSelectItem.GetWingBaseData();
            if (!_wingModel.IsWingActive(wingBaseData.ID))
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001947));
                return;
            }

            if (_wingModel.WingDetailInfo.wing_id == wingBaseData.ID)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001948));
                return;
            }

            ControlManager.Get<WingControl>().RequestUsingWing(wingBaseData.ID);
        });
    }

    /// <summary>
    /// Relies on _curSelectItem being set; it runs on every OnWingDetailUpdate as well as after
    /// each selection, and redraws the model, attributes, name and button from that row's config.
    /// </summary>
    private void UpdateSwitchBtnState(object obj)
    {
        ConfigWingconfig configWingconfig = _curSelectItem.GetWingBaseData();
        if (configWingconfig != null)
        {
            UpdateModel(configWingconfig.ID);
            UpdateAttribute(configWingconfig.ID);

            _wingNameText.text = configWingconfig.Name;
            _levelLimitText.text = string.Empty;
            // For an inactive wing, shows the required level from GetMinLevelByWingId and grays
            // the button. For an active one, the button is grayed only when that wing is the one
            // worn, and its label differs accordingly.
            if (!_wingModel.IsWingActive(configWingconfig.ID))
            {
                int wingStarLvl = _wingModel.GetMinLevelByWingId(configWingconfig.ID);
                _levelLimitText.text = string.Format(LanguageManager.GetWord(1001949), wingStarLvl);
                _switchText.text = LanguageManager.GetWord(1000678);
                _switchBtn.SetGray(true);
            }
            else
            {
                _switchBtn.SetGray(_wingModel.WingDetailInfo.wing_id == configWingconfig.ID);
                _switchText.text = _wingModel.WingDetailInfo.wing_id == configWingconfig.ID ? LanguageManager.GetWord(1001950) : LanguageManager.GetWord(1001951);   
            }
        }
    }
    
    private void AddListener()
    {
        EventManager.Regist(EventEnum.OnWingDetailUpdate, UpdateSwitchBtnState);
    }

    private void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.OnWingDetailUpdate, UpdateSwitchBtnState);
    }
    
    /// <summary>
    /// Disposes any previous model first. AddMissingComponent reuses a UIComModel already on
    /// _displayPanel or adds one, then the wing model is built with the config's scale and effect.
    /// </summary>
    private void UpdateModel(int wingId)
    {
        UIModelDispose();           
        _uiModel = UGUITools.AddMissingComponent<UIComModel>(_displayPanel);
        _uiModel.SetParam(420, 420, new Vector3(0,0,0));
        ConfigWingconfig config = ConfigManager.GetConfig<ConfigWingconfig>(wingId);
        float scale = config.ModelScale;
        _uiModel.CreateModel(ResUtil.GetPlayerWingesUrl(wingId), 15, true, scale, false, () =>
        {
        }, 180, 1, UIComModel.AnimationType.OnlyShow, true, config.WingEffect);
    }
    
    private void UIModelDispose()
    {
        if (_uiModel != null)
        {
            _uiModel.Dispose();
        }

        _uiModel = null;
    }

    private void UpdateWingBaseData()
    {
        // The rows get all wing configs, boxed to object as SetDatas expects.
        List<ConfigWingconfig> wingBaseConfigs = _wingModel.GetAllWingBaseDatas();
        _scrollView.SetDatas(wingBaseConfigs.Cast<object>().ToList());
    }

    /// <summary>
    /// Clicking the highlighted row again does nothing; otherwise the old row is unhighlighted
    /// before the new one is highlighted and drawn.
    /// </summary>
    private void OnSelectWingItem(object obj)
    {
        WingNameItem item = obj as WingNameItem;
        
        if (_curSelectItem != null && _curSelectItem == item)
            return;

        if (_curSelectItem != null)
        {
            _curSelectItem.SetSelect(false);
        }

        _curSelectItem = item;
        _curSelectItem.SetSelect(true);
        
        UpdateSwitchBtnState(null);
    }
    
    /// <summary>
    /// Picks the first entry that GetShowItemDic enumerates; with no shown rows, nothing is
    /// selected.
    /// </summary>
    private void SelectDefaultItem()
    {
        if (_scrollView.GetShowItemDic().Count > 0)
        {
            OnSelectWingItem(_scrollView.GetShowItemDic().First().Value);
        }
    }

    /// <summary>
    /// Uses the wing's max level from the model to fetch the level config, whose AttrList entries
    /// each hold [attribute id, value]. A missing attribute config leaves the name empty. For
    /// example, 3 entries fill item1 to item3 and hide item4 and item5. If the level config is
    /// missing, the rows keep their previous content.
    /// </summary>
    private void UpdateAttribute(int wingId)
    {
        int wingLvl = _wingModel.GetMaxLevelByWingId(wingId);
        ConfigWinglevelconfig configWinglevelconfig = ConfigManager.GetConfig<ConfigWinglevelconfig>(wingLvl);
        if (configWinglevelconfig != null)
        {
            List<List<int>> attrList = configWinglevelconfig.AttrList;
            for (int i = 0; i < attrList.Count; ++i)
            {
                // Only five rows exist, so any further entries are skipped.
                if (i >= 5)
                {
                    break;
                }
                
                List<int> wingAttrComfigs = attrList[i];
                string tempAttrName = string.Empty;
                int tempAttrValue = 0;
                    
                ConfigAttributedefinenew attributeConfigTemplate = ConfigManager.GetConfig<ConfigAttributedefinenew>(wingAttrComfigs[0]);
                if (attributeConfigTemplate != null)
                {
                    tempAttrName = attributeConfigTemplate.attriName;
                }
                tempAttrValue = wingAttrComfigs[1];
                
                _attributeItemList[i].SetData(tempAttrName, tempAttrValue);
                _attributeItemList[i].SetVisible(true);
            }

            // When AttrList has five or more entries, this loop does not run.
            for (int i = attrList.Count; i < _attributeItemList.Count; ++i)
            {
                _attributeItemList[i].SetVisible(false);
            }
        }
    }

    protected override void OnShow()
    {
        AddListener();
          
        // The list must be filled before the default row can be selected.
        UpdateWingBaseData();
        SelectDefaultItem();
    }

    protected override void OnHide()
    {
        RemoveListener();
        
        base.OnHide();

        // Frees the displayed model and clears the highlight so that the next show starts from the
        // first row again.
        UIModelDispose();
        
        if (_curSelectItem != null)
        {
            _curSelectItem.SetSelect(false);
            _curSelectItem = null;
        }
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }

    /// <summary>
    /// Also frees the model and the scroll view created in InitUI.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        UIModelDispose();
        _scrollView.Dispose();
    }
}
