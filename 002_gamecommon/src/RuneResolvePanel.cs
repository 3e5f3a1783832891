/*
 * Shows the player's runes in a vertical recycled grid and lets them mark runes for decomposition.
 * It totals the experience the marked runes would give and sends their uids to the rune model on
 * request. Selection is stored on each RuneItemInfo as its selectedToResolve flag. The four page
 * check boxes set that flag for a whole quality, and getSelectedRuneItem rescans the model to
 * rebuild the uid list and the total. Rune update and delete events refresh the list only while
 * the panel is visible; Show resets selections and fills the grid, and ClearOnChangeRole unhooks
 * the events and disposes the cell views.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Linq;

public class RuneResolvePanel
{
    private GameObject _gameObject;
    private RunePanel _runePanel;
    private RuneModel _model;
    private GridScroller _gridScroller;
    /// <summary>
    /// Maps each recycled grid cell Transform to the view wrapping it, so a cell gets one
    /// RuneResolveItemView for its lifetime and is only rebound to new data as it scrolls.
    /// </summary>
    private Dictionary<Transform, RuneResolveItemView> _showItemDic = new Dictionary<Transform, RuneResolveItemView>();
    /// <summary>
    /// Set by Show and cleared by Hide; update events are ignored while it is false, so a hidden
    /// panel rebuilds nothing.
    /// </summary>
    private bool _visible;
    private Text _txtNoRune;
    private Text _txtGet;
    private CheckBox skipAnimToggle;
    private const int PAGEBTNS_SIZE = 4;
    /// <summary>
    /// Page check box index 0..3 mapped to its CheckBox; index i sets rune quality i + 1 through
    /// the matching ResolveCheckHander.
    /// </summary>
    private Dictionary<int, CheckBox> pageBtnsDic;



    /// <summary>
    /// Uids of runes that are marked and not inserted, rebuilt from scratch by getSelectedRuneItem
    /// and passed to the model by the decompose button.
    /// </summary>
    private List<int> _selectRuneItemUid = new List<int>();

    public RuneResolvePanel(GameObject gameObject, RunePanel runePanel)
    {
        _gameObject = gameObject;
        _runePanel = runePanel;
        // The model must be fetched before InitView runs, because InitView reads runeItemInfoList
        // to size the grid.
        _model = ModelManager.Get<RuneModel>();
        pageBtnsDic = new Dictionary<int, CheckBox>();
        InitView();
        InitEvent();
    }

    private void InitView()
    {
        initPageBtnsDic();

        GameObject fenjieBtn = GetGameObject("btnFenjie");
        UIButton.Get(fenjieBtn)._onClick = BatchResolvedBtnClickHandler;

        _txtNoRune = this.GetComponent<Text>("lblno");
        _txtNoRune.gameObject.SetActive(false);
        _txtGet = this.GetComponent<Text>("text2");

        GameObject scrollSkillBag = GetGameObject("scrollSkillBag");
        GameObject grid = GetGameObject("scrollSkillBag/grid");
        GameObject itemPrefab = GetGameObject("scrollSkillBag/grid/itemPrefab");
        itemPrefab.SetActive(false);
        // The scroller builds cells from the hidden prefab and calls OnScrollChange to bind each
        // visible cell to a list index; the starting count is the current filtered rune count.
        _gridScroller = UGUITools.AddMissingComponent<GridScroller>(scrollSkillBag);
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = itemPrefab;
        _gridScroller._grid = grid.GetComponent<RectTransform>();
        _gridScroller.Init(OnScrollChange, runeItemInfoList.Count);
    }

    /// <summary>
    /// Each of these four handlers is wired to one page check box and applies its checked state to
    /// one quality, then recomputes the selection total.
    /// </summary>
    private void ResolveCheckHander1(bool value)
    {
        SetSelectValue(1, value);
        getSelectedRuneItem();
    }

    private void ResolveCheckHander2(bool value)
    {
        SetSelectValue(2, value);
        getSelectedRuneItem();
    }

    private void ResolveCheckHander3(bool value)
    {
        SetSelectValue(3, value);
        getSelectedRuneItem();
    }

    private void ResolveCheckHander4(bool value)
    {
        SetSelectValue(4, value);
        getSelectedRuneItem();
    }

    private void InitEvent()
    {
        EventManager.Regist(EventEnum.OnRuneItemInfoUpdate, OnRuneItemInfoUpdate);
        EventManager.Regist(EventEnum.OnDeleteRuneItem, OnRuneItemInfoUpdate);
    }

    private void BatchResolvedBtnClickHandler(GameObject go)
    {
        // With nothing selected a tip is shown and no request is sent; otherwise the model
        // receives this same list instance.
        if(_selectRuneItemUid.Count == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001876));
            return;
        }

        _model.MsgRequestDecomposeRune(_selectRuneItemUid);
    }

    /// <summary>
    /// Handles both rune update and rune delete events; the payload is ignored and the whole list
    /// is rebuilt.
    /// </summary>
    private void OnRuneItemInfoUpdate(object obj)
    {
        if (_gameObject != null && _visible)
        {
            UpdateItemListView();
        }
    }

    private void OnScrollChange(Transform trans, int index)
    {
        RuneResolveItemView itemView;
        // Cells are pooled by the scroller, so a view is built only the first time a Transform
        // appears; later calls just rebind info.
        if (!_showItemDic.ContainsKey(trans))
        {
            itemView = new RuneResolveItemView(trans.gameObject);
            itemView.clickCallback = RuneResolveItemClickHandler;
            _showItemDic.Add(trans, itemView);
        }
        RuneResolveItemView view = _showItemDic[trans];
        // Reading runeItemInfoList here queries and sorts the model list again, so index refers to
        // the order at the moment of binding.
        RuneItemInfo info = runeItemInfoList[index];
        view.info = info;
    }

    /// <summary>
    /// Folds the ordering into one ascending int. Example: quality 5, level 3, ID 1001 gives
    /// -1,000,000 - 6,000 + 1,001 = -1,004,999, which sorts before quality 4, level 10, ID 1001 at
    /// -818,999. The order holds while ID stays below 2000 and level below 100, so that no lower
    /// field spills into a higher one.
    /// </summary>
    private int SortValue(RuneItemInfo runeItemInfo)
    {
        int value = 0;
        //先按品质降序，再按等级降序，最后按ID升序
        value = runeItemInfo.runeCfg.Quality * -200000 + runeItemInfo.runeInfo.level * -2000 + runeItemInfo.runeCfg.ID;
        // RuneType 999 gets +2,000,000, which moves those runes behind the others in the ascending
        // sort within the ranges above.
        if (runeItemInfo.runeCfg.RuneType == 999)
        {
            value += 2000000;
        }
       
        
        return value;
    }

    List<RuneItemInfo> _infoList;

    /// <summary>
    /// Each read asks the model for the quality-0 list, drops runes of quality 6, sorts by
    /// SortValue and stores the result in _infoList; nothing is reused between reads.
    /// </summary>
    private List<RuneItemInfo> runeItemInfoList
    {
        get
        {
            _infoList = _model.GetRuneItemInfoListByQuality(0);
            _infoList = _infoList.Where(info => info.runeCfg.Quality != 6).ToList();
            _infoList.Sort((RuneItemInfo a, RuneItemInfo b) =>
            {
                int sortValue1 = SortValue(a);
                int sortValue2 = SortValue(b);
                return sortValue1.CompareTo(sortValue2);
            });
            return _infoList;
        }
    }

    // 处理符文分解列表符文到item被点击事件
    private void RuneResolveItemClickHandler(RuneResolveItemView itemView)
    {
        getSelectedRuneItem();
    }

    private void BackBtnClickHandler(GameObject go)
    {
        _runePanel.ShowRuneAllAttrPanel();
    }

    private void BatchDecomposeBtnClickHandler(GameObject go)
    {
        UIManager.Instance.ShowWnd<WndRunesResolved>();
    }

    /// <summary>
    /// Recomputes the selection first so the gain text matches the flags, then toggles the
    /// empty-list label and resizes the grid to the current rune count.
    /// </summary>
    private void UpdateItemListView()
    {
        getSelectedRuneItem();
        int runeItemCount = runeItemInfoList.Count;
        if (runeItemCount > 0)
        {
            _txtNoRune.gameObject.SetActive(false);
        }
        else
        {
            _txtNoRune.gameObject.SetActive(true);
        }
        _gridScroller.UpdateItemCount(runeItemCount);
    }

    /// <summary>
    /// Scans every rune in the model, not only the listed ones, so a selected rune left out of the
    /// list still counts. A rune counts when selectedToResolve is set and isInsert is false. Its
    /// uid is added in every such case, but DecomposeExp[1] is added only when that config has at
    /// least two entries. Example: two selected runes whose second entries are 30 and 50 show
    /// "+80".
    /// </summary>
    private void getSelectedRuneItem()
    {
        int totalExp = 0;
        _selectRuneItemUid.Clear();
        Dictionary<int, RuneItemInfo>.Enumerator itEnumerator = _model.getRuneItemInfoDic.GetEnumerator();
        while (itEnumerator.MoveNext())
        {
            RuneItemInfo item = itEnumerator.Current.Value;
            if (item.selectedToResolve && !item.isInsert)
            {
                if((item.runeLvCfg != null) && item.runeLvCfg.DecomposeExp.Count >= 2)
                {
                    totalExp += item.runeLvCfg.DecomposeExp[1];
                }
                _selectRuneItemUid.Add(item.uid);
            }
        }

        string name = ConfigManager.GetConfig<ConfigItemmoney>(24).ItemName;
        _txtGet.text = "+" + totalExp.ToString();
    }


    /// <summary>
    /// Marks every rune the model returns for the given quality; Show calls it with 0.
    /// </summary>
    private void SetRuneJINGSHISelectedState(int quality, bool value)
    {
        List<RuneItemInfo> itemInfoList = _model.GetRuneJINGSHI(quality);
        for (int i = 0; i < itemInfoList.Count; i++)
        {
            RuneItemInfo item = itemInfoList[i];
            item.selectedToResolve = value;
        }
    }

    /// <summary>
    /// Flags all model runes of one quality, then refreshes the grid, the empty label and the
    /// selection total.
    /// </summary>
    private void SetSelectValue(int quality, bool value)
    {
        List<RuneItemInfo> itemInfoList = _model.GetRuneItemInfoListByQuality(quality);
        for (int i = 0; i < itemInfoList.Count; i++)
        {
            RuneItemInfo item = itemInfoList[i];
            item.selectedToResolve = value;
        }
        UpdateItemListView();
    }
    
     /// <summary>
     /// Builds the four page check boxes once; the ContainsKey guard means repeated calls add
     /// nothing. pageBtn0..pageBtn3 drive qualities 1..4; the first two are constructed with true
     /// as the second argument, the other two with false.
     /// </summary>
     void initPageBtnsDic()
    {
        for (int i = 0; i < PAGEBTNS_SIZE; i++)
        {
            if (!pageBtnsDic.ContainsKey(i))
            {
                string path = "pageBtns/pageBtn" + i.ToString();
                GameObject btnGo = GetGameObject(path);
                CheckBox tempBtn;
                if (i == 0)
                {
                    tempBtn = new CheckBox(btnGo, true, false);
                    tempBtn.valueChangeCallback = ResolveCheckHander1;
                }
                else if(i == 1)
                {
                    tempBtn = new CheckBox(btnGo, true, false);
                    tempBtn.valueChangeCallback = ResolveCheckHander2;
                }
                else if(i == 2)
                {
                    tempBtn = new CheckBox(btnGo, false, false);
                    tempBtn.valueChangeCallback = ResolveCheckHander3;
                }
                else
                {
                    tempBtn = new CheckBox(btnGo, false, false);
                    tempBtn.valueChangeCallback = ResolveCheckHander4;
                }
                pageBtnsDic.Add(i, tempBtn);
            }
        }
    }

    /// <summary>
    /// Clears only runes that pass the list filter; runes of quality 6 keep whatever flag they had.
    /// </summary>
    void SetRuneItemSelectStateToFalse()
    {
        List<RuneItemInfo>.Enumerator itEnumerator = runeItemInfoList.GetEnumerator();
        while (itEnumerator.MoveNext())
        {
            RuneItemInfo item = itEnumerator.Current;
            item.selectedToResolve = false;
        }
    }

    T GetComponent<T>(string path) where T : Component
    {
        return UGUITools.GetComponent<T>(_gameObject, path);
    }

    GameObject GetGameObject(string path)
    {
        return UGUITools.Find(_gameObject, path);
    }

    /// <summary>
    /// The steps run in this order: listed flags are cleared, the page boxes are set to match
    /// qualities 1 and 2, those qualities and the quality-0 JINGSHI runes are flagged, and then the
    /// view is rebuilt. _visible is set last.
    /// </summary>
    public void Show()
    {
        SetRuneItemSelectStateToFalse();
        pageBtnsDic[0].SetSelect(true);
        pageBtnsDic[1].SetSelect(true);
        pageBtnsDic[2].SetSelect(false);
        pageBtnsDic[3].SetSelect(false);
        SetSelectValue(1, true);
        SetSelectValue(2, true);
        SetRuneJINGSHISelectedState(0, true);

        if (_gameObject != null)
        {
            _gameObject.SetActive(true);
        }
        UpdateItemListView();
        _visible = true;
    }

    public void Hide()
    {
        if (_gameObject != null)
        {
            _gameObject.SetActive(false);
        }
        _visible = false;
    }

    /// <summary>
    /// Unhooks both event handlers and disposes every pooled cell view; the dictionary entries
    /// themselves are left in place.
    /// </summary>
    public void ClearOnChangeRole()
    {
        EventManager.UnRegist(EventEnum.OnRuneItemInfoUpdate, OnRuneItemInfoUpdate);
        EventManager.UnRegist(EventEnum.OnDeleteRuneItem, OnRuneItemInfoUpdate);
        foreach (var kv in _showItemDic)
        {
            kv.Value.Dispose();
        }
    }
}
