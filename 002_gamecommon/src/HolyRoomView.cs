/*
 * Shows one bag room as a vertically scrolling grid of item cells that GridScroller builds from a
 * template. The scroller calls OnScrollChange to fill each visible Transform with the item at its
 * index, and ItemCells are created once per Transform and reused. Show and Hide flag the room as
 * open in BagModel and attach or detach the bag-update and mask-click handlers; Hide reports
 * through onHide. Clicks and cell refreshes are forwarded through onClickCell and onUpdateCell so
 * an owner can track selection.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HolyRoomView {
	private int _roomType;
	private int _page;
	private bool _isShow;

	private GameObject _go;
	private GameObject _mask;
	private ScrollRect _scroll;
	private GridLayoutGroup _grid;

	public Action<ItemCell> onClickCell;
	public Action<ItemCell> onUpdateCell;

	private BagModel _bag;
	private GridScroller _scroller;
	public Action<HolyRoomView> onHide;
	private int _tabIndex;
	/// <summary>
	/// One ItemCell per pooled Transform, so recycled cell objects keep their click wiring.
	/// </summary>
	private Dictionary<Transform, ItemCell> _cellDic = new Dictionary<Transform, ItemCell>();

	public HolyRoomView(int type) {
		_roomType = type;
	}

	public int RoomType {
		get { return _roomType; }
	}

	public void Init(GameObject go, GameObject cellTemplate) {
		if (null != _go || null == go) {
			return;
		}
		_bag = ModelManager.Get<BagModel>();
		_go = go;
		_go.SetActive(false);

		_mask = UGUITools.Find(_go, "mask");

		_scroll = UGUITools.GetComponent<ScrollRect>(_go, "scroll");
		_scroll.inertia = true;
		_grid = UGUITools.GetComponent<GridLayoutGroup>(_go, "scroll/hh");

		_scroller = UGUITools.AddMissingComponent<GridScroller>(_scroll.gameObject);
		_scroller.MoveType = UIPageViewScrollType.Vertical;
		_scroller._grid = UGUITools.GetComponent<GridLayoutGroup>(_go, "scroll/hh").transform as RectTransform;
		_scroller._itemPrefab = cellTemplate;
		// Item count 200; HandleTabChange sets the same count again.
		_scroller.Init(OnScrollChange, 200);
	}

	void HandleTabChange(int index) {
		_tabIndex = index;
		_page = 0;
		SetPage(_page);
		_scroller.UpdateItemCount(200);
	}

	void OnClickItem(CellBase c) {
		ItemCellUtil.OnClickCell(c, ItemMenuType.All, TipCloseOptions.In, OnMenu);

		var ic = c as ItemCell;

		if (null != onClickCell) {
			onClickCell(ic);
		}
	}

	void OnMenu(ItemMenu m) {
		ItemMenuType opt = m.MenuType;
	}

	public void Show(int roomType) {
		if (_isShow) {
			// Already visible with the same room: nothing to do; with a different room only the
			// room type changes, since events are already registered.
			if (_roomType == roomType) {
				return;
			}
			_roomType = roomType;
		} else {
			_roomType = roomType;
			_isShow = true;
			_go.SetActive(true);
			AddEvent();

		}
		
		// The room is flagged open before the first refresh; Hide clears the flag on the current
		// room.
		_bag.GetRoom(_roomType).IsOpen = true;
		HandleTabChange(0);
	}

	private void AddEvent() {
		EventManager.Regist(EventEnum.bagUpdate, OnRoomUpdate);
		UIEventListener.Get(_mask)._onClick = OnClickMask;
		UIEventListener.Get(_scroll.gameObject)._onClick = OnClickMask;
	}

	public void Hide() {
		if (!_isShow) {
			return;
		}
		_go.SetActive(false);

		_isShow = false;
		ModelManager.Get<BagModel>().GetRoom(_roomType).IsOpen = false;
		RemoveEvent();

		if (null != onHide) {
			onHide(this);
		}
	}

	private void RemoveEvent() {
		EventManager.UnRegist(EventEnum.bagUpdate, OnRoomUpdate);
		UIEventListener.Get(_mask)._onClick = null;
		UIEventListener.Get(_scroll.gameObject)._onClick = null;
	}

	private void OnClickMask(GameObject go) {
		var wnd = ViewManager.Get<WndItemTip>();
		if (wnd != null && wnd.IsVisible) {
			wnd.IsVisible = false;
		}
	}

	/// <summary>
	/// 数据变化 刷新
	/// </summary>
	/// <param name="obj"></param>
	private void OnRoomUpdate(object obj) {
		BagEvent e = (BagEvent)obj;
		if (e.roomType == _roomType) {
			_scroller.RefreshCurrent();
			UpdateView();
		}
	}

	void SetPage(int v) {
		_page = v;
		UpdateView();
		_scroller.RefreshCurrent();
	}

	void UpdateView() {
		UpdateGridPos();
	}

	/// <summary>
	/// Offsets the grid by five columns per page: page 2 with cell width 100 and spacing 10 gives
	/// basePos 10 and x = -(1000 + 100) = -1100, tweened over 0.2 s. Page 0 or below stays at 0.
	/// </summary>
	void UpdateGridPos() {
		int basePos = 0;
		if (_page > 0) {
			basePos = _page * 5;
		}
		RectTransform t = _scroller._grid;
		Vector2 v = t.anchoredPosition;
		v.x = _grid.cellSize.x * basePos + _grid.spacing.x * basePos;
		v.x = (v.x) * -1;
		TweenUIPosition.Begin(_grid.gameObject, 0.2f, v);
	}

	void OnScrollChange(Transform trans, int index) {
		ItemCell ic = null;
		if (!_cellDic.TryGetValue(trans, out ic)) {
			_cellDic[trans] = ic = CreateCell(trans);
		}
		ItemRoom room = _bag.GetRoom(_roomType);
		// The scroller index doubles as the slot in the room, and the object is renamed to it.
		ItemInfo iInfo = room.GetItem(index);

		var info = iInfo;
		ic.SetSlot(info, index, _roomType);
		ic.go.name = index.ToString();

		if (null != onUpdateCell) {
			onUpdateCell(ic);
		}
	}

	ItemCell CreateCell(Transform trans) {
		return new ItemCell() {
			go = trans.gameObject,
			_onClick = OnClickItem,
			setNative = false
		};
	}
}
