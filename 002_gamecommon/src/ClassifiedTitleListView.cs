/*
 * Builds a collapsible title list with one type button per title type. Each button is cloned from
 * a hidden template under the scroll content and holds that type's sorted titles from TitleModel;
 * type names come from a const config parsed into an id-to-name map. Clicking a type toggles its
 * child list, and _selectedTitleType keeps only one type selected; clicking a title name sends it
 * to WndTitle and clears its unread mark. OnShow recomputes unread flags, and Dispose only marks
 * the data stale so the next OnShow reloads each type's title list into the existing buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

public class ClassifiedTitleListView
{
    /// <summary>
    /// Config id whose ConstList holds the title-type-to-display-name pairs parsed in the
    /// constructor.
    /// </summary>
    private const int TITLE_NAME_ID = 400001;
    private WndTitle _wndTitle;
    private RectTransform _root;
    private RectTransform _rtScrollRect;
    private RectTransform _rtContent;
    private GameObject _titleTypeTemplate;
    private GameObject _titleTemplate;

    private TitleModel _titleModel;
    private ConfigConstconfig _configConstOfTitleName;
    private Dictionary<int, string> _mapIdToName;

    private List<int> _titleTypeList;
    private List<TitleTypeBtn> _titleTypeBtnList;

    /// <summary>
    /// Set by Dispose. While it is false, Refresh does nothing, so the first OnShow after
    /// construction uses the lists loaded in InitTypeBtnList.
    /// </summary>
    private bool needRefresh = false;

    private TitleTypeBtn _selectedTitleType = null;

    /// <summary>
    /// The model, type list and name map must be ready before InitView, because InitTypeBtnList
    /// reads _titleTypeList and _mapIdToName.
    /// </summary>
    public ClassifiedTitleListView(WndTitle wndTitle, RectTransform go)
    {
        _wndTitle = wndTitle;
        _root = go;

        _titleModel = ModelManager.Get<TitleModel>();
        _configConstOfTitleName = ConfigManager.GetConfig<ConfigConstconfig>(TITLE_NAME_ID);
        _mapIdToName = StringUtil.ParseMapintstr(_configConstOfTitleName.ConstList);

        _titleTypeList = _titleModel.GetSortedTypeList();
        _titleTypeBtnList = new List<TitleTypeBtn>();

        InitView();
    }

    private void Refresh()
    {
        if(!needRefresh)
            return;
        
        _titleTypeList = _titleModel.GetSortedTypeList();

        // Buttons are matched to types by position and only their title lists are replaced; the
        // text set in InitTypeBtnList stays as it was.
        for (int i = 0; i != _titleTypeList.Count; ++i)
        {
            int titleTypeId = _titleTypeList[i];
            
            TitleTypeBtn typeBtn = _titleTypeBtnList[i];

            typeBtn.TitleInfoList = _titleModel.GetSortedTitleBy(titleTypeId);
        }
        
        needRefresh = false;
    }

    private void InitView()
    {
        _rtScrollRect = Util.GetComponent<RectTransform>(_root, "titleList/scrollRect");
        _rtContent = Util.GetComponent<RectTransform>(_rtScrollRect, "viewport/content");

        // The templates are hidden so that only the clones made by UGUITools.AddChild appear in
        // the list.
        _titleTypeTemplate = this._rtContent.Find("titleTypeBtn").gameObject;
        _titleTypeTemplate.SetActive(false);

        _titleTemplate = this._rtContent.Find("titleNameBtn").gameObject;
        _titleTemplate.SetActive(false);

        InitTypeBtnList();
    }

    private void InitTypeBtnList()
    {
        for (int i = 0; i != _titleTypeList.Count; ++i)
        {
            int typeEnumValue = _titleTypeList[i];

            GameObject typeGo = UGUITools.AddChild(_rtContent.gameObject, _titleTypeTemplate);
            // The name-click handler goes in through the constructor and the type-click handler
            // through OnClickCallback, so both click paths end in this class.
            TitleTypeBtn typeBtn = new TitleTypeBtn(_rtContent.gameObject, typeGo, OnNameBtnClickHandler);
            typeBtn.text = GetNameByEnum(typeEnumValue);
            typeBtn.TitleInfoList = _titleModel.GetSortedTitleBy(typeEnumValue);
            typeBtn.OnClickCallback = OnTypeBtnClickHandler;

            _titleTypeBtnList.Add(typeBtn);
        }
    }

    public void OnShow()
    {
        Refresh();

        // A type shows the unread flag when at least one of its titles has notRead; the inner loop
        // stops at the first such title. For example, titles [read, unread, read] set NotRead at
        // j=1 and break.
        for (int i = 0; i != _titleTypeBtnList.Count; ++i)
        {
            TitleTypeBtn typeBtn = _titleTypeBtnList[i];
            typeBtn.NotRead = false;

            for (int j = 0; j != typeBtn.TitleInfoList.Count; ++j)
            {
                TitleInfo titleInfo = typeBtn.TitleInfoList[j];
                if (titleInfo.notRead)
                {
                    typeBtn.NotRead = true;
                    break;
                }
            }
        }
    }

    public void RefreshBtn(TitleInfo titleInfo)
    {
        // Finds the first type button whose list holds a title with the same titleId. It is null
        // when no type holds it, and then nothing changes.
        var targetTypeBtn = _titleTypeBtnList.Find((typeBtn) =>
        {
            return typeBtn.TitleInfoList.FindIndex((info) => { return info.titleId == titleInfo.titleId; }) > -1;
        });

        if (targetTypeBtn != null)
        {
            // Clears the previous type and name highlight before selecting, so at most one type
            // and one name stay highlighted.
            if (_selectedTitleType != null)
                _selectedTitleType.IsSelected = false;
            if (_selectedTitleType != null && _selectedTitleType._selectedNameBtn != null)
                _selectedTitleType._selectedNameBtn.IsSelected = false;

            targetTypeBtn.IsSelected = true;
            _selectedTitleType = targetTypeBtn;
            // OnTypeBtnClickHandler toggles IsChildShown, so if the target type's list was already
            // open, this call collapses it.
            OnTypeBtnClickHandler(targetTypeBtn);
           
            TitleNameBtn btn = targetTypeBtn.titleBtnList.Find((nameBtn)=>
                                {
                                    return nameBtn.titleInfo.titleId == titleInfo.titleId;
                                });
            
            if (btn != null)
                    btn.IsSelected = true;
            
            // Stored even when null, so a title with no matching name button leaves the type with
            // no selected name.
            _selectedTitleType._selectedNameBtn = btn;
        }
    }

    public void OnHide()
    {
        if (_selectedTitleType != null)
        {
            // Closing an open type goes through the same toggle handler, so the child list
            // collapses before the selection is dropped.
            if (_selectedTitleType.IsChildShown)
            {
                OnTypeBtnClickHandler(_selectedTitleType);
            }
            _selectedTitleType.IsSelected = false;
            _selectedTitleType = null;
        }
    }

    public void UpdateDisplayState()
    {
        if (_selectedTitleType != null)
        {
            _selectedTitleType.UpdateTitleNameList();
        }
    }

    private void OnTypeBtnClickHandler(TitleTypeBtn typeBtn)
    {
        // Switching to another type deselects and collapses the old one first. Clicking the same
        // type skips this and only toggles below.
        if (_selectedTitleType != null && _selectedTitleType != typeBtn)
        {
            _selectedTitleType.IsSelected = false;
            _selectedTitleType.IsChildShown = false;
            _selectedTitleType = null;
        }

        typeBtn.IsSelected = true;
        _selectedTitleType = typeBtn;

        if (typeBtn.IsChildShown)
        {
            typeBtn.IsChildShown = false;
            return;
        }

        typeBtn.IsChildShown = true;

        // Each later type button is moved to the end in list order, which keeps their relative
        // order while placing them after every other child of the content. For example, opening
        // index 1 of 4 moves button 2 and then button 3.
        var index = _titleTypeBtnList.IndexOf(typeBtn);
        for (var i = index + 1; i != _titleTypeBtnList.Count; ++i)
        {
            _titleTypeBtnList[i].SetAsLastSibling();
        }
    }

    private void OnNameBtnClickHandler(TitleNameBtn nameBtn)
    {//下方的获得属性
        _wndTitle.UpdateTitleAttr(nameBtn.titleInfo);

        int titleId = nameBtn.titleInfo.titleId;

        // Unread state is cleared only while the model still reports it, so repeated clicks do not
        // call RemoveTitleFromNotReadBy again.
        if (_titleModel.CheckNotReadStateBy(titleId))
        {
            _titleModel.RemoveTitleFromNotReadBy(titleId);
        }

    }

    private string GetNameByEnum(int titleType)
    {
        // Dictionary indexer: a type id with no entry in the config map throws
        // KeyNotFoundException.
        return _mapIdToName[titleType];
    }

    public void Dispose()
    {
        // Destroys nothing; it only marks the data stale so that the next OnShow runs Refresh.
        needRefresh = true;
    }
}
