/*
 * Lists the immortal appearance configs whose Appearance flag is 0 and shows the selected one's
 * name, model effect and max-grade attributes. It also shows a use button whose state depends on
 * the player's immortal break level. The list is filled on show and the first shown item is
 * selected. Selecting an item updates name, attributes, button and effect together. The use button
 * sends a MODEL_EFFECT change request only when the grade config for the current break_lv lists
 * the selected ID. Immortal data changes refresh only the button state.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using BRIBETEC;
using game_common.net_msg;
using System.Linq;
using BRIBETEC.Base.Utils;

public class WndMarryImmortalSee:WndBase
{
    MarryMainModel model;

    // 固定部分
    Button _closeBtn;

    // 界面部分
    GameObject _uiModelEffect;
    GameObject _contentPanel;
    Text _nameText;
    GameObject _scrollViewRoot;
    GameObject _templateGo;
    UIScrollView _scrollView;
    /// <summary>
    /// Null until the first selection.
    /// </summary>
    ImmortalNameItem _curSelectItem;

    GameObject _attributePanel;
    /// <summary>
    /// Five rows bound in InitUI; UpdateAttribute stops at index 5 to match.
    /// </summary>
    List<ImmortalSeeAttributeItem> _attributeItemList = new List<ImmortalSeeAttributeItem>();

    Text _levelLimitText;
    Button _switchBtn;
    Text _switchText;

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = false;
        wndType = WndType.NeedBg;
        model = ModelManager.Get<MarryMainModel>();
    }

    protected override void InitUI()
    {
        _closeBtn = Search<Button>(_go, "CommonCloseBtn");
        // Closing only hides this window; no other view is reopened.
        _closeBtn.onClick.AddListener(()=> {
            IsVisible = false;
        });

        _contentPanel = UGUITools.Find(_go, "contentPanel");
        _nameText = UGUITools.GetComponent<Text>(_contentPanel, "textName");
        _scrollViewRoot = UGUITools.Find(_contentPanel, "scrollView");
        _templateGo = UGUITools.Find(_scrollViewRoot, "item");
        _scrollView = new UIScrollView(_scrollViewRoot, _templateGo, typeof(ImmortalNameItem).Name, 180, 420);
        _scrollView.SetDir(UIScrollViewScrollType.Vertical);
        _scrollView.SetSpacing(0, 5);
        // A click passes the clicked ImmortalNameItem to OnSelectWingItem.
        _scrollView.SetItemClickCallBack(OnSelectWingItem);

        _attributePanel = UGUITools.Find(_contentPanel, "attributePanel");
        for (int i = 0; i < 5; i++)
        {
            GameObject attributeGo = UGUITools.Find(_attributePanel, string.Format("item{0}", i + 1));
            ImmortalSeeAttributeItem attributeItem = new ImmortalSeeAttributeItem(attributeGo);
            _attributeItemList.Add(attributeItem);
        }
        UGUITools.GetComponent<Text>(_attributePanel, "Text").text = LanguageManager.GetWord(530080);

        _levelLimitText = UGUITools.GetComponent<Text>(_contentPanel, "levelLimit");
        _switchBtn = UGUITools.GetComponent<Button>(_contentPanel, "switchBtn");
        _switchText = UGUITools.GetComponent<Text>(_switchBtn.gameObject, "Text");
        _switchBtn.onClick.AddListener(OnClickSwitchBtn);
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateBaseData();
        SelectDefaultItem();
    }

    protected override void RegistEvents()
    {
        base.RegistEvents();
        EventManager.Regist(EventEnum.OnImmortalDataChange, OnImmortalDataChange);
    }

    protected override void OnHide()
    {
        base.OnHide();
    }
    protected override void UnRegistAllEvent()
    {
        base.UnRegistAllEvent();
        EventManager.UnRegist(EventEnum.OnImmortalDataChange, OnImmortalDataChange);
    }

    public override void Dispose()
    {
        base.Dispose();
        UIModelEffectDispose();
        _attributeItemList.Clear();
    }


    private void OnImmortalDataChange(object obj)
    {
        if (this.IsVisible)
        {
            // Only the button can change when the in-use immortal changes, so name and attributes
            // are left as they are.
            UpdateSwitchBtnState();
        }
    }

    private void OnClickSwitchBtn()
    {
        // The grade config is looked up by the player's immortal break_lv; the request is sent
        // only if its AppearanceList contains the selected ID.
        ConfigImmortalgrade data = ConfigManager.GetConfig<ConfigImmortalgrade>(ModelManager.Get<RoleModel>().SelfScenePlayer.player.immortal.break_lv);
        if (data != null && _curSelectItem != null)
        {
            int immortalModelId = _curSelectItem.GetBaseData().ID;
            if (data.AppearanceList.Contains(immortalModelId))
            {
                model.MsgRequestChangeImmortal(immortalModelId, (int)ImmortalTrasferType.MODEL_EFFECT);
            }
        }
    }

    private void UpdateBaseData()
    {
        List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigImmortalappearance>();
        List<ConfigImmortalappearance> cfgDatas = new List<ConfigImmortalappearance>();
        for (int i = 0; i < configs.Count; i++)
        {
            ConfigImmortalappearance item = configs[i] as ConfigImmortalappearance;
            if (item.Appearance == 0)
            {
                cfgDatas.Add(item);
            }
        }
        _scrollView.SetDatas(cfgDatas.Cast<object>().ToList(), false, false);
    }

    private void OnSelectWingItem(object obj)
    {
        ImmortalNameItem item = obj as ImmortalNameItem;
        // Clicking the item that is already selected does nothing.
        if(_curSelectItem != null && _curSelectItem == item)
        {
            return;
        }
        if(_curSelectItem!=null)
        {
            _curSelectItem.SetSelect(false);
        }
        _curSelectItem = item;
        _curSelectItem.SetSelect(true);
        _nameText.text = _curSelectItem.GetBaseData().Name;
        UpdateAttribute(_curSelectItem.GetBaseData().ID);
        UpdateSwitchBtnState();
        ShowModelEffect(_curSelectItem.GetBaseData().ID);
    }

    private void SelectDefaultItem()
    {
        if (_scrollView.GetShowItemDic().Count > 0)
        {
            OnSelectWingItem(_scrollView.GetShowItemDic().First().Value);
        }
    }

    private void UpdateAttribute(int immortalId)
    {
        // Shows the attributes of the immortal's max grade; if no grade is found, the rows keep
        // their previous content.
        ConfigImmortalgrade cfgGrade = model.GetImmortalMaxGrade(immortalId);
        if (cfgGrade != null)
        {
            List<List<int>> attrs = cfgGrade.AttrList;
            for (int i = 0; i < attrs.Count; i++)
            {
                if (i >= 5)
                {
                    break;
                }
                List<int> attr = attrs[i];
                _attributeItemList[i].SetData(AttriUtil.GetAttriNameById(attr[0]), AttriUtil.GetAttriValue(attr[0], attr[1]));
                _attributeItemList[i].SetVisible(true);
            }

            // Hides the rows beyond the attribute count; does nothing when the count is five or
            // more.
            for (int i = attrs.Count; i < _attributeItemList.Count; i++)
            {
                _attributeItemList[i].SetVisible(false);
            }
        }
    }

    // 化形按钮状态展示
    private void UpdateSwitchBtnState()
    {
        ConfigImmortalgrade data = ConfigManager.GetConfig<ConfigImmortalgrade>(ModelManager.Get<RoleModel>().SelfScenePlayer.player.immortal.break_lv);
        if (data != null && _curSelectItem!=null)
        {
            if (data.AppearanceList.Contains(_curSelectItem.GetBaseData().ID))
            {
                // Unlocked and already in use gives a gray "in use" label; unlocked and not in use
                // gives an active "use" label.
                if(model.ImmortalData.immortal_id == _curSelectItem.GetBaseData().ID)
                {
                    _switchBtn.SetGray(true);
                    _switchText.text = LanguageManager.GetWord(1001950);//使用中
                }
                else
                {
                    _switchBtn.SetGray(false);
                    _switchText.text = LanguageManager.GetWord(1001951);//使用
                }
                _levelLimitText.text = "";
                return;
            }
            else
            {
                _switchBtn.SetGray(true);
                _switchText.text = LanguageManager.GetWord(1000678);//未解锁
                // Locked: word 530081 is filled with the ID of the lowest grade config that
                // unlocks this appearance.
                _levelLimitText.text = string.Format(LanguageManager.GetWord(530081), model.GetImmortalMinGrade(_curSelectItem.GetBaseData().ID).ID);
            }
        }
        else
        {
            // Shown when there is no grade config for the current break_lv.
            _switchBtn.SetGray(true);
            _switchText.text = LanguageManager.GetWord(1000678);//未解锁
            _levelLimitText.text = string.Format(LanguageManager.GetWord(530081), model.GetImmortalMinGrade(_curSelectItem.GetBaseData().ID).ID);
        }
    }

    private void ShowModelEffect(int immortalModleId)
    {
        // Same loading steps as the change window's effect, but placed under contentPanel/display.
        if (immortalModleId == 0) return;
        ConfigImmortalappearance baseData = ConfigManager.GetConfig<ConfigImmortalappearance>(immortalModleId);
        if (baseData == null) return;
        UIModelEffectDispose();
        string resModel = "sfx/prefabs/" + baseData.SecondResModelId;
        if (!ResourceManager.HasAssets(resModel))
        {
            resModel = "sfx/prefabs/b_ui_xingtai1";
        }
        AddEffect(resModel, "contentPanel/display", Vector2.zero, OnEffectLoaded);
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
        this._uiModelEffect = null;
    }
}

/// <summary>
/// Name-only list cell holding one appearance config for the see window.
/// </summary>
public class ImmortalNameItem:UIScrollItem
{
    GameObject _root;
    Text _nameText;
    GameObject _selectGo;
    ConfigImmortalappearance _BaseData;

    public ImmortalNameItem(GameObject go) : base(go)
    {
        _root = go;
        _nameText = Search<Text>(_root, "Name");
        _selectGo = Search(_root, "select");
        SetSelect(false);
    }

    public void SetSelect(bool selected)
    {
        SetActive(_selectGo, selected);
    }

    /// <summary>
    /// Binds the config that GetBaseData later returns to the window.
    /// </summary>
    public override void SetData(object data)
    {
        _BaseData = data as ConfigImmortalappearance;
        _nameText.text = _BaseData.Name;
    }

    public ConfigImmortalappearance GetBaseData()
    {
        return _BaseData;
    }

    public override void Dispose()
    {

    }
}

public class ImmortalSeeAttributeItem
{
    GameObject _root;
    Text _attributeNameText;
    Text _attributeValueText;

    public ImmortalSeeAttributeItem(GameObject go)
    {
        _root = go;
        _attributeNameText = UGUITools.GetComponent<Text>(_root, "attributeName");
        _attributeValueText = UGUITools.GetComponent<Text>(_root, "attributeValue");
    }
    public void SetData(string attrName, string attrValue)
    {
        _attributeNameText.text = attrName;
        // Values are always shown with a leading "+".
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
