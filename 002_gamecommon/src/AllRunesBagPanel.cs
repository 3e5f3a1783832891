/*
 * Shows the player's runes in a scrolling grid, filtered by one of six quality page toggles and
 * ordered by quality, highest first, then by ID. The constructor builds the view and subscribes to
 * the rune update and delete events. Both those events and Show reload the list for the current
 * page through UpdateView. The GridScroller asks OnScrollChange to fill each visible cell, which
 * reads that sorted list by index, so the count handed to the scroller has to match the list. The
 * back and batch-resolve buttons hand off to the owning RunePanel and to a resolve window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AllRunesBagPanel
{
    GameObject _gameObject;

    Text _txtNoRune;

    GridScroller _gridScroller;

    List<GameObject> _pageBtnGoList = new List<GameObject>();
    Dictionary<Transform, RuneBagItemView> _showItemDic = new Dictionary<Transform, RuneBagItemView>();

    RunePanel _runePanel;

    RuneModel _model;

    int _curQuality;

    public AllRunesBagPanel(GameObject gameObject, RunePanel runePanel)
    {
        _gameObject = gameObject;
        _runePanel = runePanel;
        _model = ModelManager.Get<RuneModel>();

        InitView();
        InitEvent();
    }

    void InitView()
    {
        GameObject btnBack = GetGameObject("btnBack");
        UIButton.Get(btnBack)._onClick = BackBtnClickHandler;

        //分解
        GameObject btnFenjie = GetGameObject("btnFenjie");
        UIButton.Get(btnFenjie)._onClick = BatchResolveBtnClickHandler;

        _txtNoRune = GetComponent<Text>("lblno");
        _txtNoRune.gameObject.SetActive(false);
        // Page toggle i stands for the quality value i passed to GetRuneItemInfoListByQuality.
        // Page 0 starts on to match the quality 0 list loaded below. A toggle's position in
        // _pageBtnGoList is how PageBtnClickHandler recovers that value.
        for(int i = 0; i < 6; i++)
        {
            Toggle btn = GetComponent<Toggle>("pageBtns/page" + i);
            _pageBtnGoList.Add(btn.gameObject);
            if(i == 0){
                btn.isOn = true;
            }
            UIEventListener.Get(btn.gameObject)._onClick = PageBtnClickHandler;
        }

		GameObject scrollSkillBag = GetGameObject("scrollSkillBag");
        GameObject grid = GetGameObject("scrollSkillBag/grid");
        GameObject item = GetGameObject("scrollSkillBag/grid/item");
        item.SetActive(false);
        _gridScroller = UGUITools.AddMissingComponent<GridScroller>(scrollSkillBag);
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = item;
        _gridScroller._grid = grid.GetComponent<RectTransform>();
        // The setter only stores the list. Reading runeItemInfoList back sorts it, so the count
        // given to Init comes from the sorted list.
        runeItemInfoList = _model.GetRuneItemInfoListByQuality(0, true);
        _gridScroller.Init(OnScrollChange, runeItemInfoList.Count);
    }

    void InitEvent()
    {
        EventManager.Regist(EventEnum.OnRuneItemInfoUpdate, OnRuneItemInfoUpdate);
        EventManager.Regist(EventEnum.OnDeleteRuneItem, OnRuneItemInfoUpdate);
    }

    /// <summary>
    /// Events that arrive while the panel is hidden are ignored. Show runs UpdateView anyway, so
    /// the list is current when the panel reopens.
    /// </summary>
    void OnRuneItemInfoUpdate(object obj)
    {
        if (_gameObject != null && _visible)
        {
            UpdateView();
        }
    }

    //回调添加符文item
    void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            RuneBagItemView runesBagItemView = new RuneBagItemView(trans.gameObject, false);
            runesBagItemView.clickCallback = RuneBagItemClickHandler;
            _showItemDic.Add(trans, runesBagItemView);
        }
        RuneBagItemView bagItemView = _showItemDic[trans];
        RuneItemInfo info = runeItemInfoList[index];
        bagItemView.info = info;
    }

    void RuneBagItemClickHandler(RuneBagItemView itemView)
    {
        WndRunesTips wndRunesTips = UIManager.Instance.GetWndIntance<WndRunesTips>();
        wndRunesTips.Show(itemView.info);
    }

    void BackBtnClickHandler(GameObject go)
    {
        _runePanel.ShowRuneAllAttrPanel();
    }

    void BatchResolveBtnClickHandler(GameObject go)
    {
        UIManager.Instance.ShowWnd<WndRunesResolved>();
    }

    void PageBtnClickHandler(GameObject go)
    {
        // IndexOf gives the page number, which is used directly as the quality. A game object not
        // in the list yields -1 and causes no reload.
        int index = _pageBtnGoList.IndexOf(go);
        _curQuality = index;
        if(index > -1)
        {
            runeItemInfoList = _model.GetRuneItemInfoListByQuality(index, true);
            if(runeItemInfoList.Count == 0)
            {
                _txtNoRune.gameObject.SetActive(true);
            }else{
                _txtNoRune.gameObject.SetActive(false);
            }
            _gridScroller.UpdateItemCount(runeItemInfoList.Count, false);
        }
    }

    /// <summary>
    /// Lower values sort first, and each quality step outweighs the ID by 10000. Quality 3 with ID
    /// 120 gives -29880 and quality 2 with ID 5 gives -19995, so the quality 3 rune is listed
    /// first. Within one quality, smaller IDs come first as long as IDs stay below 10000.
    /// </summary>
    int SortValue(RuneItemInfo runeItemInfo)
    {
        int sortValue = runeItemInfo.runeCfg.Quality * (-10000) + runeItemInfo.runeCfg.ID;
        return sortValue;
    }

    List<RuneItemInfo> _infoList = new List<RuneItemInfo>();
    /// <summary>
    /// Every get sorts the held list in place with SortValue before returning it, so every reader
    /// sees the same order. The setter does no sorting.
    /// </summary>
    List<RuneItemInfo> runeItemInfoList
    {
        set
        {
            _infoList = value;
        }
        get
        {
            _infoList.Sort(delegate(RuneItemInfo a, RuneItemInfo b) {
                int value1 = SortValue(a);
                int value2 = SortValue(b);
                return value1.CompareTo(value2);
            });
            return _infoList;
        }
    }

    /// <summary>
    /// Reloads the list for the page last chosen and resizes the scroller. The empty-state label
    /// shows only when that list has no runes.
    /// </summary>
    void UpdateView()
    {
        runeItemInfoList = _model.GetRuneItemInfoListByQuality(_curQuality, true);
        int count = runeItemInfoList.Count;

        if(count > 0)
        {
            _txtNoRune.gameObject.SetActive(false);
        }else{
            _txtNoRune.gameObject.SetActive(true);
        }
        _gridScroller.UpdateItemCount(runeItemInfoList.Count, false);
    }

	bool _visible;
	/// <summary>
	/// A second Show while already visible does nothing. _visible is set after UpdateView, so
	/// update events are acted on only once the panel is shown.
	/// </summary>
	public void Show()
    {
        if (_visible)
        {
            return;
        }

        if (_gameObject != null)
        {
            _gameObject.SetActive(true);
        }

        UpdateView();
        this._visible = true;
    }

    public void Hide()
    {
        if (_gameObject != null)
        {
            _gameObject.SetActive(false);
        }
        this._visible = false;
    }

    T GetComponent<T>(string path) where T : Component
    {
        return UGUITools.GetComponent<T>(_gameObject, path);
    }

    GameObject GetGameObject(string path)
    {
        return UGUITools.Find(_gameObject, path);
    }
}
