/*
 * Shows the player's draw storage as a scrolling vertical grid and lets the player take items out
 * of it. Init sets up the close button, a button that asks the server for every stored item, and a
 * GridScroller. The scroller's callback binds each visible cell to the drawitems entry at key
 * index + 1 through a StorageItem cached per cell Transform. A cell click records the slot, opens
 * an item tip and broadcasts an event. That event and any update of the drawitems field both
 * redraw the visible cells, and the canvas is kept at a fixed offset above the gamble window.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using game_common.net_msg;

public class GambleStoragePanel : PanelBase
{
	#region MemVar
	private GambleModel _gambleModel;
	private GambleMsg _gambleMsg;
	private ButtonHelper _btnGet;
	private GridScroller _gridScroller;
	/// <summary>
	/// Keyed by the scroller's reused cell Transform, so each cell gets one StorageItem that is
	/// rebound on every scroll instead of being rebuilt; all of them are disposed in OnDispose.
	/// </summary>
	private Dictionary<Transform, StorageItem> _showItemDic;
	private Canvas _canvas;
	#endregion

    #region Constructor
    public GambleStoragePanel(GameObject basePanel) : base(basePanel) { }
    #endregion

    #region Init
    protected override void Init()
    {
		base.Init();
		_canvas = _basePanel.Search<Canvas>();
		_gambleModel = ModelManager.Get<GambleModel>();
		_gambleMsg = ModelManager.Get<GambleMsg>();
		_basePanel.RaycastEnabled("bg/mask");
		var btnClose = _basePanel.SearchIncludeChildren("CommonCloseBtn");
		btnClose.RaycastEnabled();
		UIUtil.SetClickFunc(btnClose, (GameObject go) => {
			SetVisible(false);
		});
		_btnGet = new ButtonHelper(_basePanel.Search("btnGet"));
		_btnGet.SetClickEvent(() =>
		{
			_gambleMsg.ReqGetAllItemInStorage();
		});
		_showItemDic = new Dictionary<Transform, StorageItem>();
		var scrollObj = _basePanel.Search("ScrollView");
		scrollObj.RaycastEnabled();
		_gridScroller = scrollObj.AddComponent<GridScroller>();
		_gridScroller.MoveType = UIPageViewScrollType.Vertical;
		_gridScroller._itemPrefab = scrollObj.SearchIncludeChildren("item");
		_gridScroller._grid = scrollObj.Search<RectTransform>("grid");
		// The second argument is read from constant config entry 310001 and truncated to int.
		_gridScroller.Init(OnScrollChange, (int)ConfigManager.GetConfig<ConfigConstconfig>(310001).ConstValue);
    }

	private void OnScrollChange(Transform trans, int index)
	{
		if (!_showItemDic.ContainsKey(trans))
		{
			var item = new StorageItem(trans.gameObject);
			_showItemDic.Add(trans, item);
		}
		// Grid indices start at zero while drawitems is read with keys starting at 1, so cell 0
		// shows key 1; the cast yields null for a missing or non-ItemInfo entry, which SetData
		// draws as an empty slot.
		var value = RoleControl.SelfPlayerData.draw_data.drawitems.GetValue(index + 1) as game_common.net_msg.ItemInfo;
		var storageItem = _showItemDic[trans];
		storageItem.SetData(value, index);
	}

	private void UpdateSortingOrder()
	{
		if (_canvas)
			_canvas.sortingOrder = ViewManager.Get<WndGamble>().sortingOrder + 23;
	}

	private void ListenStorageItemClick(object obj)
	{
		_gridScroller.RefreshCurrent();
	}

	private void ListenGambleStorageUpdate()
	{
		_gridScroller.RefreshCurrent();
	}

	private void ListenSortingOrderUpdate(object obj)
	{
		UpdateSortingOrder();
	}
    #endregion

    #region Event
    protected override void RegistEvents()
    {
		RegistEvent(EventEnum.OnGambleStorageItemClick,ListenStorageItemClick);
		RegistEvent(EventEnum.OnSortingOrderUpdate, ListenSortingOrderUpdate);
        RoleControl.SelfPlayerData.draw_data.RegisterFieldUpdateCallBack("drawitems", ListenGambleStorageUpdate);
    }

    protected override void UnRegistAllEvent()
    {
        base.UnRegistAllEvent();
        RoleControl.SelfPlayerData.draw_data.RemoveFieldUpdateCallBack("drawitems", ListenGambleStorageUpdate);
    }
    #endregion

    #region virtual
    protected override void OnShow()
    {
        base.OnShow();
		_gridScroller.Reset();
		_gridScroller.RefreshCurrent();
		UpdateSortingOrder();
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    public override void OnEndShow()
    {
        UpdateSortingOrder();
    }

    public override void OnViewShow()
    {
        base.OnViewShow();
    }

    public override void OnViewHide()
    {
        base.OnViewHide();
    }
    #endregion

    protected override void OnDispose()
    {
        base.OnDispose();
		_showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();
		_btnGet.Dispose();
    }

	#region Class
	class StorageItem : BaseItemView, System.IDisposable
	{
		/// <summary>
		/// Static, so one selected slot is shared by every StorageItem; after a click the broadcast
		/// event makes the panel refresh all visible cells, and only the cell whose index matches
		/// shows the highlight.
		/// </summary>
		private static int _selectedIndex = -1;

		private game_common.net_msg.ItemInfo _vo;
		private ConfigItemBase _configItem;
		private IconHelper _icon;
		private int _index;

		public StorageItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
		{
			InitView();
		}

		protected override void InitView()
		{
			base.InitView();
			_icon = new IconHelper(bxm);
			bxm.RaycastEnabled("bg");
			UIUtil.SetClickFunc(bxm, (GameObject go) => {
				if (_vo != null)
				{
					var gambleModel = ModelManager.Get<GambleModel>();
					// Stored as a one-based slot, matching the drawitems key used when the cell
					// was bound.
					gambleModel.ItemSlotReadyTakeFromStorage = _index + 1;
					ViewManager.Get<WndTemplateItemTip>().Show(_vo.item_id, ItemMenuType.GambleStorageToBag, TipCloseOptions.Out);
				}
				// Empty slots are selected too; they just open no tip.
				_selectedIndex = _index;
				EventManager.Send(EventEnum.OnGambleStorageItemClick, null);
			});
		}

		public void SetData(game_common.net_msg.ItemInfo vo, int index)
		{
			_vo = vo;
			_index = index;
			_configItem = null;
			// Quality, star count and rank are cleared first because cells are reused; without
			// this an empty or plain item would keep the previous item's markings.
			_icon.SetQuality(0);
			_icon.SetStartNum(0);
			_icon.SetRankVisible(false);
			if (vo != null)
			{
				_configItem = ConfigManager.GetConfig<ConfigItemBase>(vo.item_id);
				_icon.SetIcon(_configItem.Icon);
				_icon.SetNum(vo.num);
				_icon.SetQuality(_configItem.Quality);
				if (_configItem is ConfigItemequip)
				{
					var equipConfig = _configItem as ConfigItemequip;
					_icon.SetStartNum(equipConfig.ExtendAttrNum);
					_icon.SetRankVisible(true, equipConfig.Rank);
				}
				else if (_configItem is ConfigItemholyequip)
				{
					var holyEquipConfig = _configItem as ConfigItemholyequip;
					_icon.SetStartNum(holyEquipConfig.StarNum);
					_icon.SetRankVisible(false);
				}
			}
			// A count of 1 hides the number; only 2 or more shows it.
			_icon.SetNumVisible(vo != null && vo.num > 1);
			_icon.SetIconVisible(vo != null);
			if (_index == _selectedIndex)
			{
				_icon.SetIconSelected("ui/common", "w-xuan");
			}
			_icon.SetIconSelectedVisible(_index == _selectedIndex);
		}

		public override void Dispose()
		{
			base.Dispose();
			_icon.Dispose();
		}
	}
	#endregion
}
