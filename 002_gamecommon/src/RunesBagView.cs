/*
 * Rune bag panel. OnShowData reads the model's rune bag map, skips the rune whose item ID equals
 * curRunId, and sorts by type, level and sub-type. It then gives the count to a vertical
 * GridScroller, which binds visible rows on demand through OnScrollChange. Clicking a row records
 * it as the current selection and raises _clickSelCallBack, and the change button then passes that
 * selection to _clickChangeCallBack. OpenState sets the filter and button layout before
 * refreshing, and other buttons lead to crafting, batch resolve and back.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using game_common.net_msg;

public class RunesBagView : DailyActivityItemBase
{
    List<RuneItemBagCell> itemList;

    GameObject _btnBatchFenjieGo;
    GameObject gridItem;
    GameObject _gridGo;
    GameObject _scrollRectGo;
    GridScroller _gridScroll;

    UIButton btnget;
    UIButton btnchange;
    UIButton btback;

    Text lblDesc;

    Text lblno;

    CheckBox _checkBox;

    public Action<RuneItemBagCell> _clickChangeCallBack;
    public Action<RuneItemBagCell> _clickSelCallBack;
    public Action _clickBackCallBack;
    /// <summary>
    /// Item ID left out of the list. Zero leaves nothing out, because only grids with a positive
    /// item ID are compared.
    /// </summary>
    int curRunId = 0;
    public int ShowRuneNum;

    RuneItemBagCell curSelRune;
    /// <summary>
    /// Sorted display order. OnScrollChange indexes into it, so it must be replaced before the
    /// scroller count is updated.
    /// </summary>
    List<BagDataOrder> _runneBagItemInfoList = new List<BagDataOrder>();
    /// <summary>
    /// One cell per row Transform: the scroller reuses row objects, so each keeps a single wrapper
    /// that is rebound rather than recreated.
    /// </summary>
    Dictionary<Transform, RuneItemBagCell> _showItemDic = new Dictionary<Transform, RuneItemBagCell>();
    public int holeRuneType;
    public RunesBagView(GameObject _gameObject, int index) : base(_gameObject, index)
    {
        this.gameObject = _gameObject;
        this._index = index;
        InitView();
    }


    protected void InitView()
    {
        itemList = new List<RuneItemBagCell>();
        _scrollRectGo = GetGameObject("scrollSkillBag");
        _gridGo = GetGameObject("scrollSkillBag/grid");
        gridItem = GetGameObject("scrollSkillBag/grid/item");
        // The template row is hidden and serves only as the scroller's prefab.
        gridItem.SetActive(false);
        _gridScroll = UGUITools.AddMissingComponent<GridScroller>(_scrollRectGo);
        _gridScroll.MoveType = UIPageViewScrollType.Vertical;
        _gridScroll._itemPrefab = gridItem;
        _gridScroll._grid = _gridGo.GetComponent<RectTransform>();
        _gridScroll.Init(OnScrollChange, 0, Vector2.zero);
        // The list starts empty until OpenState or ShowCurData loads data.
        _gridScroll.UpdateItemCount(0, false);
        lblDesc = this.GetComponent<Text>("lblSel");

        btnget = GetGameObject("btnget").AddComponent<UIButton>();
        btnget._onClick = onCLickGet;
        btnchange = GetGameObject("btnchange").AddComponent<UIButton>();
        btnchange._onClick = onCLickChange;
        btback = GetGameObject("btback").AddComponent<UIButton>();
        btback._onClick = onCLickBack;

        GameObject gobtnunload = GetGameObject("btnunload");
        // The unload button from the shared layout is hidden in this panel.
        gobtnunload.SetActive(false);

        lblno = this.GetComponent<Text>("lblno");
        lblno.gameObject.SetActive(false);

        GameObject btnBatchFenjieBtn = GetGameObject("btnFenjie");
        _btnBatchFenjieGo = btnBatchFenjieBtn;
        UIButton.Get(btnBatchFenjieBtn)._onClick = BatchFenJieBtnClickHandler;

        GameObject goBox1 = GetGameObject("checkBox1");
        _checkBox = new CheckBox(goBox1, true, false);
        _checkBox.valueChangeCallback = CheckBoxValueChanged;
    }

    void CheckBoxValueChanged(bool value)
    {
    }

    private void BatchFenJieBtnClickHandler(GameObject go)
    {
        UIManager.Instance.ShowWnd<WndRunesResolved>();
    }

    private void OnScrollChange(Transform trans, int index)
    {
        RuneItemBagCell item;
        // The first time a row object is seen, its cell is created and its clicks are wired to
        // this view's selection handler.
        if (!_showItemDic.ContainsKey(trans))
        {
            item = new RuneItemBagCell(trans.gameObject, index);
            item._clickItemCallBack = _clickItemCallBack;
            _showItemDic.Add(trans, item);
        }
        item = _showItemDic[trans];
        // The index is the position in the sorted data, not the row slot.
        BagGrid grid = _runneBagItemInfoList[index].bag;
        item.SetDataObj(grid);
    }

    public void OpenState(int state, int _holeRuneType, int _curRunId = 0)
    {
        holeRuneType = _holeRuneType;
        this.curRunId = _curRunId;
        lblDesc.gameObject.SetActive(false);
        // The change button appears only in state 3; other states just browse.
        btnchange.gameObject.SetActive(state == 3);
        OnShowData();
    }

    private void onCLickGet(GameObject obj)
    {
        //打造界面
        EventManager.Send(EventEnum.OnRunesTAB2Made, null);
    }

    private void onCLickBack(GameObject obj)
    {
        if (_clickBackCallBack != null)
            _clickBackCallBack();
    }

    private void onCLickChange(GameObject obj)
    {
        if (curSelRune == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001883));
            return;
        }
        if (_clickChangeCallBack != null)
            _clickChangeCallBack(curSelRune);
    }



    public override void ShowCurData(int curDay)
    {
        base.ShowCurData(curDay);
        // Refreshes the list each time the base view shows data.
        OnShowData();
    }


    private void OnShowData()
    {
        SyncMap bagInfo = ModelManager.Get<RunesModel>().runesbags;

        var _bagInfos = bagInfo.GetMapIEnumerator();

      

        List<BagDataOrder> listbag = new List<BagDataOrder>();
        while (_bagInfos.MoveNext())
        {
            BagGrid grid = _bagInfos.Current.Value as BagGrid;
            // Empty grids, with an item ID of 0 or below, are never compared against curRunId.
            if (grid.itemid > 0)
            {
                int itemid = grid.itemid;
                if (curRunId == itemid)
                    continue;
            }

        }
        listbag.Sort(orderbagdata);
        _runneBagItemInfoList = listbag;
        _gridScroll.UpdateItemCount(_runneBagItemInfoList.Count, false);
        // The empty label and the batch resolve button are never shown together; which one shows
        // depends on whether the list count is zero.
        lblno.gameObject.SetActive(_runneBagItemInfoList.Count == 0);
        _btnBatchFenjieGo.SetActive(_runneBagItemInfoList.Count != 0);

    }

    int orderbagdata(BagDataOrder x, BagDataOrder y)
    {

        // Type ascending, then level descending, then sub-type ascending: (type 1, lv 5) comes
        // before (type 1, lv 3), which comes before (type 2, lv 9).
        if (x.RuneType < y.RuneType)
        {
            return -1;
        }
        else if (x.RuneType > y.RuneType)
        {
            return 1;
        }
        else
        {
            if (x.RuneLv < y.RuneLv)
            {
                return 1;
            }
            else if (x.RuneLv > y.RuneLv)
            {
                return -1;
            }
            else
            {
                if (x.RuneSubType < y.RuneSubType)
                {
                    return -1;
                }
                else if (x.RuneSubType > y.RuneSubType)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }

    }

    void _clickItemCallBack(RuneItemBaseCell objbase)
    {
        // The cast gives null for cells of another class, and the change button then treats that
        // as no selection.
        curSelRune = objbase as RuneItemBagCell;
        if (_clickSelCallBack!=null)
        {
            _clickSelCallBack(curSelRune);
        }
    }
}

/// <summary>
/// Sort record pairing a bag grid with the keys that orderbagdata compares.
/// </summary>
internal class BagDataOrder
{
    public BagGrid bag;
    public int RuneType;
    public int RuneLv;

    public int RuneSubType;
}
