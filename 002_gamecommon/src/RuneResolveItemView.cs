/*
 * Displays one rune in the resolve list and toggles whether it is marked for resolving. A click
 * flips IsSelected, shows or hides the select frame, writes the same flag into the rune's
 * selectedToResolve and then calls clickCallback. Assigning info redraws the cell and copies
 * selectedToResolve back into the frame and IsSelected, so the mark is kept on the RuneItemInfo
 * across rebinding. Rune updates for this cell's uid reload the rune from the model, but only
 * while the WndShanHaiZhi window is visible.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public  class RuneResolveItemView 
{
    private GameObject _gameObject;
    private RuneCell _runeCell;

    private Text _txtAttr;
    private Text _txtName;
    private Image _imgSelect;

    private bool _needShowSameType;

    private RuneItemInfo _runeItemInfo;
    private RuneModel _model;

	 public Image IMGSelect {
        get { return _imgSelect; }
    }

    /// <summary>
    /// Setting this changes only the flag, not the frame or selectedToResolve, so the next click
    /// toggles from the new value.
    /// </summary>
    public bool ISSELECTED
    {
        get
        {
            return IsSelected;
        }
        set
        {
            IsSelected = value;
        }
    }

    public Action<RuneResolveItemView> clickCallback;

    readonly StringBuilder attrBuilder = new StringBuilder();

    public RuneResolveItemView(GameObject gameObject,bool needShowSameType = false) {
        _gameObject = gameObject;
        _needShowSameType = needShowSameType;
        _model = ModelManager.Get<RuneModel>();
        InitView();
    }
    private void InitView() {
        GameObject itemGo = GetGameObject("itemrune");
        _runeCell = new RuneCell(itemGo);
        _txtAttr = this.GetComponent<Text>("txtAttri");
        _txtName = this.GetComponent<Text>("txtName");
        _imgSelect = this.GetComponent<Image>("select");
        _imgSelect.gameObject.SetActive(false);
        UIEventListener.Get(_gameObject)._onClick = ClickHandler;
        EventManager.Regist(EventEnum.OnRuneItemInfoUpdate, OnRuneItemInfoUpdate);
    }

    public void Dispose() {
        EventManager.UnRegist(EventEnum.OnRuneItemInfoUpdate, OnRuneItemInfoUpdate);
    }

    bool IsSelected;
    private void ClickHandler(GameObject go) 
    {
        // info must be set before any click, since its selectedToResolve is written here.
        if (IsSelected)
        {
            _imgSelect.gameObject.SetActive(false);
            info.selectedToResolve = false;
        }
        else
        {
            _imgSelect.gameObject.SetActive(true);
            info.selectedToResolve = true;
            
        }

        IsSelected = !IsSelected;

        if (clickCallback != null) 
        {
            clickCallback(this);
        }
    }

    public RuneItemInfo info {
        get { return _runeItemInfo; }
        set {
            _runeItemInfo = value;
            if (_runeItemInfo != null) {
                UpdateView();
            }
        }
    }

    public void SetNeedShowSameType(bool value) {
        _needShowSameType = value;
    }
    private void OnRuneItemInfoUpdate(object obj) {

        ///这里返回的id，为uid

        if (!UIManager.Instance.GetWndIntance<WndShanHaiZhi>().IsVisible)
        {
            return;
        }

        // The uid arrives as a boxed int. Only the cell showing that uid reloads, and the indexer
        // throws if the uid has left the dictionary.
        int id = (int)obj;
        if (info != null &&info.uid ==  id )
        {
            info = _model.getRuneItemInfoDic[id];
        }
    }
    private void UpdateView() 
    {
        _runeCell.info = _runeItemInfo;

        // Setting Length to 0 clears the builder for reuse.
        attrBuilder.Length = 0;
        int runeType = _runeItemInfo.runeCfg.RuneType;
        // Runes of RuneType 999 list only DecomposeExp[1], which needs at least two entries; a
        // value of 50 there shows 符篆经验+50.
        if (runeType == 999)
        {
            int exp = _runeItemInfo.runeLvCfg.DecomposeExp[1];  
            attrBuilder.AppendFormat("符篆经验+{0}", exp);
        }
        else
        {
            List<string> attrList = AttriUtil.GetAttriStrList(_runeItemInfo.runeLvCfg.AttrList, "+",true);
            for (int i = 0; i < attrList.Count; i++)
            {
                attrBuilder.Append(attrList[i]);
                // Line breaks go between entries, not after the last one: [A, B] gives "A\nB". No
                // separator is added before the god-rune list.
                if (i != attrList.Count - 1) attrBuilder.AppendLine();
            }

            List<string> godRuneAttrList = AttriUtil.GetAttriStrList(_runeItemInfo.runeLvCfg.GodRuneAttrList, "+", true);
            for (int i = 0; i < godRuneAttrList.Count; i++)
            {
                attrBuilder.Append(godRuneAttrList[i]);
                if (i != godRuneAttrList.Count - 1) attrBuilder.AppendLine();
            }
        }
        _txtAttr.text = attrBuilder.ToString();
        _model.IsInsertSameTypeRune(_runeItemInfo);
        // A rune named Foo at level 3, for example, shows "FooLv.3".
        _txtName.text = _runeItemInfo.runeCfg.Name + "Lv." + _runeItemInfo.runeInfo.level;
        _imgSelect.gameObject.SetActive(_runeItemInfo.selectedToResolve);
        // IsSelected mirrors the stored flag, so the next click toggles from the rune's own state.
        IsSelected = _runeItemInfo.selectedToResolve;
    }

    private T GetComponent<T>(string path) where T : Component {
        return UGUITools.GetComponent<T>(_gameObject, path);
    }
    private GameObject GetGameObject(string path) {
        return UGUITools.Find(_gameObject, path);
    }
}
