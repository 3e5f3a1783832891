/*
 * Represents one fashion row in the list beside the colouring view. It shows the fashion's item
 * icon, name and unlocked-cloth count, toggles a selection highlight, and reports clicks through
 * clickCallback. The texts are refreshed by SetInfo and by every onFashionDataUpdate event, which
 * each row registers for when it is created.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;
using DG.Tweening;

/// <summary>
/// 雇员改色左侧的雇员列表ItemView
/// </summary>
public class FashionListItemView
{
    GameObject _gameObject;

    Text _txtName;
    Text _txtColoringCount;
    Image _imgSelect;

    GameObject _itemGo;
    TemplateItemCell _itemCell;

    FashionModel _model;
    FashionItemInfo _info;

    /// <summary>
    /// Called with this row after the row highlights itself; this row does not clear the highlight
    /// on other rows.
    /// </summary>
    public Action<FashionListItemView> clickCallback;

    public FashionListItemView(GameObject gameObject)
    {
        _gameObject = gameObject;
        _model = ModelManager.Get<FashionModel>();
        InitView();
    }

    private void InitView()
    {
        _txtName = GetComponent<Text>("txtName");
        _txtColoringCount = GetComponent<Text>("txtColoringCount");
        _imgSelect = GetComponent<Image>("imgSelect");
        _imgSelect.gameObject.SetActive(false);
        
        _itemGo = GetGameObject("CommonItemCell");
        _itemCell = new TemplateItemCell();
        _itemCell.go = _itemGo;
        // The icon cell's own listener is disabled; clicks are taken by the listener on the row's
        // root object.
        _itemCell.listener.enable = false;
        UIEventListener.Get(_gameObject)._onClick = OnClickHandler;
        EventManager.Regist(EventEnum.onFashionDataUpdate, OnFashionDataUpdate);
    }

    private void OnClickHandler(GameObject go)
    {
        Select(true);
        if (clickCallback != null)
        {
            clickCallback(this);
        }
    }

    public FashionItemInfo info
    {
        get
        {
            return _info;
        }
    }

    public void SetInfo(FashionItemInfo info)
    {
        _info = info;
        // A null info is stored but leaves the current texts untouched.
        if (_info != null)
        {
            UpdateView();
        }
    }

    public void Select(bool value)
    {
        if (_imgSelect != null)
        {
            _imgSelect.gameObject.SetActive(value);
        }
    }

    private void OnFashionDataUpdate(object data)
    {
        // Any fashion data update refreshes the row whenever its object exists, whether or not the
        // list is visible.
        if (_gameObject != null)
        {
            UpdateView();
        }
    }


    private void UpdateView()
    {
        if (_itemCell != null)
        {
            _itemCell.templateId = _info.fashionCfg.itemId;
        }
        if (_txtName != null)
        {
            _txtName.text = _info.fashionCfg.Name;
        }
        if (_txtColoringCount != null)
        {
            // Formats word 1000606 with the unlocked cloth count and the total number of dress
            // IDs, counting 0 when the config has no dressID list.
            _txtColoringCount.text = string.Format(LanguageManager.GetWord(1000606),_info.UnlockClothCount(), _info.fashionCfg.dressID != null ? _info.fashionCfg.dressID.Count : 0);
        }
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
