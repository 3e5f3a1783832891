/*
 * Binds one rune bag cell: the rune icon and level through a RuneCell, the attribute lines, the
 * name and an inserted marker, and it reports clicks through clickCallback. Each instance listens
 * for rune item updates and, while the ShanHaiZhi window is visible, fetches its own rune from the
 * model again by uid. The marker can also count a same-type rune already inserted, under a flag
 * the owning list sets for each binding.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RuneBagItemView
{
    private GameObject _gameObject;
    private RuneCell _runeCell;
    private Text _txtAttr;
    private Image _imgInsert;
    private Text _txtName;

    /// <summary>
    /// When true, HadUse also counts an inserted rune of the same type; it is set at construction
    /// and changed by SetNeedConsiderSameType.
    /// </summary>
    private bool _needConsiderSameType;

    private RuneItemInfo _runeItemInfo;

    private RuneModel _model;

    public Action<RuneBagItemView> clickCallback;

    public RuneBagItemView(GameObject gameObject, bool needShowSameType = false)
    {
        _gameObject = gameObject;
        _needConsiderSameType = needShowSameType;
        _model = ModelManager.Get<RuneModel>();
        InitView();
    }

    private void InitView()
    {
        GameObject itemRuneGo = GetGameObject("itemrune");
        _runeCell = new RuneCell(itemRuneGo);
        _txtAttr = GetComponent<Text>("txtatt");
        _txtName = GetComponent<Text>("txtname");
        _imgInsert = GetComponent<Image>("imgInsert");
        UIEventListener.Get(_gameObject)._onClick = ClickHandler;
        EventManager.Regist(EventEnum.OnRuneItemInfoUpdate, OnRuneItemInfoUpdate);
    }

    private void ClickHandler(GameObject go)
    {
        if (clickCallback != null)
        {
            clickCallback(this);
        }
    }

    public RuneItemInfo info
    {
        get { return _runeItemInfo; }
        set
        {
            _runeItemInfo = value;
            // Assigning null stores it but keeps the previous display, since only non-null values
            // redraw.
            if (_runeItemInfo != null) UpdateView();
        }
    }

    public void SetNeedConsiderSameType(bool value)
    {
        _needConsiderSameType = value;
    }

    private void OnRuneItemInfoUpdate(object obj)
    {
        WndShanHaiZhi shanHaiZhiWnd = UIManager.Instance.GetWndIntance<WndShanHaiZhi>();
        // Updates that arrive while the ShanHaiZhi window is hidden are ignored.
        if (!shanHaiZhiWnd.IsVisible)
        {
            return;
        }
        // The event payload is cast to the changed rune's uid; only the cell showing that uid
        // rebinds, to the model's current entry.
        int uid = (int)obj;
        if (info != null && info.uid == uid)
        {
            info = _model.getRuneItemInfoDic[uid];
        }
    }

    private void UpdateView()
    {
        _runeCell.info = _runeItemInfo;
        // Regular attribute lines come first and god-rune lines follow, each ending in a newline.
        List<string> attriList = AttriUtil.GetAttriStrList(_runeItemInfo.runeLvCfg.AttrList, "+");
        string str = "";
        for (int i = 0; i < attriList.Count; i++)
        {
            str = str + attriList[i] + "\n";
        }
        List<string> list = AttriUtil.GetAttriStrList(_runeItemInfo.runeLvCfg.GodRuneAttrList,"+");
        for (int i = 0; i < list.Count; i++)
        {
            str = str + list[i] + "\n";
        }

        _txtAttr.text = str;
        _txtName.text = _runeItemInfo.runeCfg.Name;
        _imgInsert.gameObject.SetActive(HadUse);
    }

    public bool HadUse
    {
        // True when this rune is inserted, or, with the flag set, when the model reports an
        // inserted rune of the same type.
        get { return _runeItemInfo.isInsert || (_needConsiderSameType && _model.IsInsertSameTypeRune(_runeItemInfo)); }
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
