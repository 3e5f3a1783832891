/*
 * ItemRoomView drives the grid view of one BagModel room, selected by a room type number. Init
 * builds tab buttons from const config 403, per-tab filter lists from config 404, and a recycling
 * GridScroller sized to 300 slots (200 for room type 2). Show marks the room open in BagModel,
 * registers the bag-update and click handlers on first display and resets to tab 0; Hide reverses
 * this. Tab 0 shows the room's slots by index. Other tabs show only items whose template Type is
 * in that tab's filter row, padded to whole rows of five with at least 25 cells. Cells are created
 * lazily per recycled transform and filled in OnScrollChange, and double clicks move items between
 * rooms through BagModel requests.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

public class ItemRoomView {

    # region 成员变量

    /// <summary>
    /// Room number passed to BagModel.GetRoom; room type 2 is treated as having 200 slots instead
    /// of 300.
    /// </summary>
    private int _roomType;
    private ItemEnum _type;

    private bool _isShow;

    private GameObject _go;
    private UIButton _btnArrange;
    private GameObject _mask;

    private Text _tip;

    private ScrollRect _scroll;
    private GridLayoutGroup _grid;

    private List<ButtonHelper> _tabBtns = new List<ButtonHelper>();

    public Action<ItemRoomView> onHide;
    public Action<ItemRoomView> onArrange;
    public Action<ItemCell> onClickCell;
    public Action<ItemCell> onUpdateCell;

    private BagModel _bag;

    /// <summary>
    /// One row of template Type values per tab, indexed by tab number. DataFilter reads only rows 1
    /// to 3.
    /// </summary>
    private List<List<int>> _filterList = new List<List<int>>();

    private GridScroller _scroller;

    private int _tabIndex = 0;

    private float _startDragX;

    /// <summary>
    /// For tabs other than 0 this holds the list returned by GetItemInfoSortByIndex, which is the
    /// _tempItemInfos instance itself, so each rebuild refills it in place.
    /// </summary>
    private List<ItemInfo> _curItemInfolist =new List<ItemInfo>();
    #endregion
    /// <summary>
    /// When false, UpdateState leaves the tip's visibility untouched.
    /// </summary>
    public bool needUpdateTipState=true;
    public ItemRoomView(int type) {
        _roomType = type;
    }

    public int RoomType {
        get { return _roomType; }
    }

    /// <summary>
    /// Only the first call with a non-null object takes effect, so the view cannot be set up twice.
    /// It starts hidden until Show.
    /// </summary>
    public void Init(GameObject go, GameObject cellTemplate) {
        if (null != _go || null == go) { return; }

        _bag = ModelManager.Get<BagModel>();
        _go = go;
        _go.SetActive(false);

        _mask = UGUITools.Find(_go, "mask");
        ConfigConstconfig constConfig = ConfigManager.GetConfig<ConfigConstconfig>(403);
        List<string> itemPageTabNames = StringUtil.FormatStr2D2List(constConfig.ConstList, ',');

        for (int i = 0; i < itemPageTabNames.Count; i++) {
            // Copying i gives each click closure its own tab number. Clicking the tab that is
            // already selected is ignored.
            int index = i;
            var btnGo = UGUITools.Find(_go, "toggles/btn" + i);
            var btnHelper = new ButtonHelper(btnGo);
            btnHelper.SetName(itemPageTabNames[i]);
            btnHelper.SetClickEvent(() => {
                if (_tabIndex != index) {
                    HandleTabChange(index);
                }
            });
            _tabBtns.Add(btnHelper);
        }
        ConfigConstconfig filerConstConfig = ConfigManager.GetConfig<ConfigConstconfig>(404);
        _filterList = StringUtil.FormatStr2Int2D(filerConstConfig.ConstList, null, ',');


         _scroll = UGUITools.GetComponent<ScrollRect>(_go, "scroll");
        _scroll.inertia = true;
        _grid = UGUITools.GetComponent<GridLayoutGroup>(_go, "scroll/hh");
        _btnArrange = UGUITools.AddMissingComponent<UIButton>(UGUITools.Find(_go, "btnArrange"));
        _tip = UGUITools.GetComponent<Text>(_go, "tip");

        _scroller = UGUITools.AddMissingComponent<GridScroller>(_scroll.gameObject);
        _scroller.MoveType = UIPageViewScrollType.Vertical;
        _scroller._grid = UGUITools.GetComponent<GridLayoutGroup>(_go, "scroll/hh").transform as RectTransform;
        _scroller._itemPrefab = cellTemplate;

        // The scroller is created with the full slot capacity, matching what tab 0 shows.
        int gridNum = 300;
        if (_roomType == 2) {
            gridNum = 200;
        }

        _scroller.Init(OnScrollChange,gridNum);

        var btnItemRefine = UGUITools.Find(_go, "btnItemRefine");
        if (null != btnItemRefine) {
            Util.SetActiveExt(btnItemRefine, false);
        }
    }

    /// <summary>
    /// Rounds up to a whole row of five cells, for example 23 becomes 25, 26 becomes 30, and 30
    /// stays 30.
    /// </summary>
    private int GetShowGridNum(int itemNum) {
        if (itemNum % 5 == 0) {
            return itemNum;
        }
      return Mathf.CeilToInt(1f * itemNum / 5) * 5;
    }

    /// <summary>
    /// Tab 0 restores the full capacity without moving the scroll position. Any other tab rebuilds
    /// the filtered list, sizes the grid to at least 25 cells (12 items gives 25, 27 items gives
    /// 30) and scrolls back to the first cell.
    /// </summary>
    private void HandleTabChange(int index) {

        _tabIndex = index;

        _tabBtns.Selected(_tabIndex);

        if (_tabIndex == 0) {
            if (_roomType == 2) {
                _scroller.UpdateItemCount(200);
            } else {
                _scroller.UpdateItemCount(300);
            }
        } else {
            _curItemInfolist = GetItemInfoSortByIndex(_tabIndex);
            _scroller.UpdateItemCount(_curItemInfolist.Count > 25 ? GetShowGridNum(_curItemInfolist.Count) : 25);
            _scroller.DisplayItemFromStartIdx(0);
        }
        UpdateView();
    }

    /// <summary>
    /// Opens the item tip with all menu types allowed. In room 1, the first click on a new item
    /// clears its new flag and re-evaluates its "tip" marker from the model.
    /// </summary>
    private void OnClickItem(CellBase c) {
        ItemCellUtil.OnClickCell(c, ItemMenuType.All, TipCloseOptions.In, OnMenu);

        ItemCell cell = c as ItemCell;
        if (1 == _roomType && cell.Info != null) {
            BagModel bag = ModelManager.Get<BagModel>();
            if (bag.IsNewItem(cell.slot)) {
                bag.RemoveNewFlag(cell.slot);
                UGUITools.Find(cell.go, "tip").SetActive(bag.IsNewItem(cell.slot));
            }
        }
        if (null != onClickCell) {
            onClickCell(cell);
        }
    }

    private void OnMenu(ItemMenu m) {
        ItemMenuType type = m.MenuType;
    }

    /// <summary>
    /// Calling again with the same room and filter does nothing. Switching rooms while shown closes
    /// the previous room in BagModel before the new one is opened. Events are registered only on
    /// the hidden-to-shown transition so handlers are never added twice. The arrange button appears
    /// only for room types 1, 2 and 4.
    /// </summary>
    public void Show(int roomType, ItemEnum type = ItemEnum.All) {

        if (_isShow) {
            if (_type == type && _roomType == roomType) {
                return;
            } else {
                _bag.GetRoom(_roomType).IsOpen = false;
                _type = type;
                _roomType = roomType;
            }
        } else {
            _type = type;
            _roomType = roomType;
            _isShow = true;
            _go.SetActive(true);
            AddEvent();
        }

        _btnArrange.gameObject.SetActive((1 == _roomType || 2 == _roomType || 4 == _roomType));
        _bag.GetRoom(_roomType).IsOpen = true;
        HandleTabChange(0);
    }

    private void AddEvent() {
        EventManager.Regist(EventEnum.bagUpdate, OnRoomUpdate);
        _btnArrange._onClick = OnClickArrange;

        UIEventListener.Get(_mask)._onClick = OnClickMask;
        UIEventListener.Get(_scroll.gameObject)._onClick = OnClickMask;
    }

    /// <summary>
    /// Resets the filter to All and unregisters handlers before onHide is raised, so listeners see
    /// a fully closed view.
    /// </summary>
    public void Hide() {

        if (!_isShow) { return; }

        _go.SetActive(false);
        _isShow = false;
        ModelManager.Get<BagModel>().GetRoom(_roomType).IsOpen = false;

        _type = ItemEnum.All;

        RemoveEvent();

        if (null != onHide) {
            onHide(this);
        }
    }

    private void RemoveEvent() {
        EventManager.UnRegist(EventEnum.bagUpdate, OnRoomUpdate);
        _btnArrange._onClick = null;

        UIEventListener.Get(_mask)._onClick = null;
        UIEventListener.Get(_scroll.gameObject)._onClick = null;
    }

    /// <summary>
    /// A click on the mask or the scroll area only closes the item tip when it is visible.
    /// </summary>
    private void OnClickMask(GameObject go) {
        WndItemTip tip = ViewManager.Get<WndItemTip>();

        if (tip != null && tip.IsVisible) {
            tip.IsVisible = false;
            return;
        }
    }

    /// <summary>
    /// onArrange runs first and the tip is closed before a sort request is sent for room types 1, 2
    /// or 4. Other room types send no request.
    /// </summary>
    private void OnClickArrange(GameObject go) {
        if (null != onArrange) {
            onArrange(this);
        }
        OnClickMask(null);
        switch (_roomType) {
            case 1:
                ModelManager.Get<BagModel>().ReqFixBag();
                break;
            case 2:
                ModelManager.Get<BagModel>().ReqFixWarehouse();
                break;
            case 4:
                ModelManager.Get<BagModel>().ReqArrangeHomeWarehouse();
                break;
        }
    }

    /// <summary>
    /// On a filtered tab the list and cell count are rebuilt on every bag update, whichever room
    /// changed. The visible cells are redrawn only when the event's room matches this view's room.
    /// </summary>
    private void OnRoomUpdate(object obj) {
        if (_tabIndex != 0) {
            _curItemInfolist = GetItemInfoSortByIndex(_tabIndex);
            _scroller.UpdateItemCount(_curItemInfolist.Count > 25 ? GetShowGridNum(_curItemInfolist.Count) : 25,true);
        }
        BagEvent info = (BagEvent)obj;
        if (info.roomType == _roomType) {
            _scroller.RefreshCurrent();
            UpdateView();
        }
    }


    private void SetPage(int v) {
        UpdateView();
        _scroller.RefreshCurrent();
    }

    private void UpdateView() {
        UpdateGridPos();
        UpdateState();
    }

    private void UpdateGridPos() {

        int idx = 0;

        RectTransform rt = _scroller._grid;
        Vector2 position = rt.anchoredPosition;
        position.x = _grid.cellSize.x * idx + (idx) * _grid.spacing.x;
        position.x = position.x * -1;
        TweenUIPosition.Begin(_grid.gameObject, 0.2f, position);
    }

    /// <summary>
    /// For room types 2 and 4 the tip follows whether the pack is open. For any other room it is
    /// shown when either the warehouse or the home warehouse is open.
    /// </summary>
    public void UpdateState() {
        if (null == _tip || !needUpdateTipState) { return; }
        BagModel bag = ModelManager.Get<BagModel>();
        bool state = (_roomType == 2 || _roomType == 4) ? bag.Pack.IsOpen : bag.Warehouse.IsOpen||bag.HomeWarehouse.IsOpen;
        _tip.gameObject.SetActive(state);
    }

    private void OnBeginDrag(GameObject go) {
        _startDragX = _grid.transform.localPosition.x;
    }

    private void OnDragOut(GameObject go) {
        Vector3 localPosition = _grid.transform.localPosition;
        float totalCellWidth = _grid.cellSize.x*5 + _grid.spacing.x*4;
        int idx;
        float floatIdx = -localPosition.x %totalCellWidth;

        if (floatIdx < totalCellWidth/8 || floatIdx > (totalCellWidth/8)*7) {
            idx = Mathf.RoundToInt(-localPosition.x/totalCellWidth);
        } else {
            int pageStep = localPosition.x - _startDragX > 0 ? 0 : 1;
            idx = (int) ((-localPosition.x)/totalCellWidth);
            idx += pageStep;
        }
        if (idx >= _tabBtns.Count) {
            idx = _tabBtns.Count - 1;
        }
        if (idx < 0) {
            idx = 0;
        }
        UpdateGridPos();
    }

    /// <summary>
    /// Maps each recycled cell transform to its ItemCell so a cell is built once and then reused.
    /// </summary>
    private Dictionary<Transform, ItemCell> _cellDic = new Dictionary<Transform, ItemCell>();

    /// <summary>
    /// Called by the scroller for each cell it shows. Tab 0 reads the room slot at the same index,
    /// so empty slots stay visible. Filtered tabs take the item at that position in the filtered
    /// list, and indexes past its end get an empty cell. The new-item marker shows only in room 1
    /// on tab 0.
    /// </summary>
    private void OnScrollChange(Transform trans, int index) {
        ItemCell cell = null;
        if (!_cellDic.TryGetValue(trans, out cell)) {
            _cellDic[trans] = cell = CreateCell(trans);
        }

        if (_tabIndex == 0) {
            ItemRoom room = _bag.GetRoom(_roomType);
            ItemInfo info = room.GetItem(index);
          
            ItemInfo dataInfo =info;
            cell.SetSlot(dataInfo, index, _roomType, true);
            cell.go.name = index.ToString();
        } else if (index < _curItemInfolist.Count) {
            cell.SetSlot(_curItemInfolist[index], index, _roomType, true);
            cell.go.name = index.ToString();
        } else {
            cell.SetSlot(null, index, _roomType, true);
            cell.go.name = index.ToString();
        }

        UGUITools.Find(cell.go, "tip").SetActive(_bag.IsNewItem(cell.slot) && 1 == _roomType && _tabIndex == 0);

        if (null != onUpdateCell) {
            onUpdateCell(cell);
        }
    }
    //按页码输出物品Item列表
    private List<ItemInfo> GetItemInfoSortByIndex(int itemRoomTab) {
        _tempItemInfos.Clear();
        int gridNum = 300;
        if (_roomType == 2) {
            gridNum = 200;
        }
        for (int i = 0; i < gridNum; i++) {
            ItemRoom room = _bag.GetRoom(_roomType);
            ItemInfo info = room.GetItem(i);
            var filterInfo=DataFilter(info);
            if (filterInfo != null) {
                _tempItemInfos.Add(filterInfo);
            }
        }
        return _tempItemInfos;
    }
    /// <summary>
    /// 筛选途径表数据
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    private ItemInfo DataFilter(ItemInfo info) {
        ItemInfo result =null;
        if (_tabIndex == 0) {
          result =info;
        }
        else if (_tabIndex == 1) {
            if (info != null && _filterList[1].Contains(info.template.Type)) {
                result = info;
            }
        }
        else if (_tabIndex == 2) {
            if (info != null && _filterList[2].Contains(info.template.Type)) {
                result = info;
            }
        }
        else if (_tabIndex == 3) {
            if (info != null && _filterList[3].Contains(info.template.Type)) {
                result = info;
            }
        }

        return result;
    }

    private List<ItemInfo> _tempItemInfos = new List<ItemInfo>();
    /// <summary>
    /// A double click closes the tip, then acts on the item's own room. For a bag item (1), it
    /// moves the item to the warehouse if that is open, otherwise to the home warehouse if that is
    /// open, and refuses templates with CanPutDep false. Items in rooms 2, 4 and 5 move back only
    /// while the pack is open.
    /// </summary>
    private ItemCell CreateCell(Transform trans) {
        ItemCell cell = new ItemCell();
        cell.go = trans.gameObject;
        cell._onClick = OnClickItem;
        cell.setNative = false;
        cell.listener._onDoubleClick = (t) => {
            ViewManager.Get<WndItemTip>().IsVisible = false;
            if (cell.Info == null) {
                return;
            }

            BagModel bag = ModelManager.Get<BagModel>();
            if (1 == cell.Info.roomType) {
                if (bag.Warehouse.IsOpen) {
                    if (!cell.Info.template.CanPutDep) {
                        QuickTips.ShowMsg(LanguageManager.GetWord(1000223));
                        return;
                    }
                    bag.ReqMoveToWarehouse(cell.Info.slot);
                } else if (bag.HomeWarehouse.IsOpen) {
                    if (!cell.Info.template.CanPutDep) {
                        QuickTips.ShowMsg(LanguageManager.GetWord(1000223));
                        return;
                    }
                    bag.ReqMoveToHomeBag(cell.Info.slot);
                }
            } else if (2 == cell.Info.roomType) {
                if (bag.Pack.IsOpen) {
                    bag.ReqMoveToBag(cell.Info.slot);
                }
            } else if (4 == cell.Info.roomType) {
                //host仓库取东西
                if (bag.Pack.IsOpen) {
                    bag.ReqMoveFromHomeBag(cell.Info.slot);
                }
            } else if (5 == cell.Info.roomType) {
                if (bag.Pack.IsOpen) {
                    bag.ReqMoveFromTemp(cell.Info.slot);
                }
            }
            
        };
        return cell;
    }
}
