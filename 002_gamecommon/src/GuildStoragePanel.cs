/*
 * Shows the guild storage as a vertical scrolling grid of item icons, filtered by a rank and a
 * quality picked from two pop-up lists (built from constant configs 1214 and 1215) and by an
 * optional check mark that passes the player's own model id. Every filter change goes through
 * UpdateItemList, which re-queries the model's storage helper and rebinds the visible cells.
 * OnScrollChange binds recycled cells by index and shows indices past the result list as empty
 * slots. While the panel is shown, a repeating 10-second timer asks the model for fresh storage
 * info. A static selected index shared by all cells drives the highlight after a click.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

/// <summary>
/// 仓库
/// </summary>
public class GuildStoragePanel : PanelBase
{
	private GuildModel _guildModel;

	/// <summary>
	/// Rank filter passed unchanged to GetItemList; it stays -1 until an entry in the rank list is
	/// clicked, and _curItemQuality works the same way.
	/// </summary>
	private int _curItemRank = -1;
	private int _curItemQuality = -1;

	private GameObject _selectRankPanel; // 选择等阶
	private GameObject _selectQualityPanel; // 选择品质
	/// <summary>
	/// Full-screen blocker shown while either pop-up list is open; clicking it closes both lists
	/// and then itself.
	/// </summary>
	private GameObject _mask;
	private Text _txtStoragePoin;

	private ButtonHelper _btnRank;
	private ButtonHelper _btnQuality;
	private ButtonHelper _btnDonate;
	private ButtonHelper _btnDestroy;

	private CheckMarkHelper _fitCheckMark;
	private Timer _refreshTimer;

	private GridScroller _gridScroller;
	/// <summary>
	/// Keyed by the recycled cell transform, so a cell the scroller reuses keeps its existing
	/// StorageItem instead of getting a new one.
	/// </summary>
	private Dictionary<Transform, StorageItem> _showItemDic;
	private List<GuildStorageItemVo> _itemList;

#region 初始化

	public GuildStoragePanel(GameObject basePanel) : base(basePanel) { }

	protected override void Init()
	{
		base.Init();

		_guildModel = ModelManager.Get<GuildModel>();

		_itemList = new List<GuildStorageItemVo>();

		_showItemDic = new Dictionary<Transform, StorageItem>();

		GameObject goScroll = _basePanel.Search("ScrollView");
		goScroll.RaycastEnabled();

		_gridScroller = goScroll.AddComponent<GridScroller>();
		_gridScroller.MoveType = UIPageViewScrollType.Vertical;
		_gridScroller._itemPrefab = goScroll.SearchIncludeChildren("item");
		_gridScroller._grid = goScroll.Search<RectTransform>("grid");
		// The grid always gets 120 cells, however many items match; OnScrollChange renders indices
		// beyond _itemList as blank slots.
		_gridScroller.Init(OnScrollChange, 120, new Vector2(0, 0));

		_mask = _basePanel.Search("mask");
		_mask.RaycastEnabled();
		UIUtil.SetClickFunc(_mask, (go) =>
		{
			_selectRankPanel.SetActive(false);
			_selectQualityPanel.SetActive(false);
			_mask.SetActive(false);
		});

		InitSelectRankPanel();
		InitSelectQualityPanel();

		_btnRank = new ButtonHelper(_basePanel.Search("btnLevel"));
		_btnQuality = new ButtonHelper(_basePanel.Search("btnQuality"));
		_btnDonate = new ButtonHelper(_basePanel.Search("btnDonate"));
		_btnDestroy = new ButtonHelper(_basePanel.Search("btnDestroy"));

		// Opening one list always closes the other, and the mask follows whether the toggled list
		// ended up open.
		_btnRank.SetClickEvent(() =>
		{
			_selectRankPanel.SetActive(!_selectRankPanel.activeSelf);
			_selectQualityPanel.SetActive(false);
			_mask.SetActive(_selectRankPanel.activeSelf);
		});

		_btnQuality.SetClickEvent(() =>
		{
			_selectQualityPanel.SetActive(!_selectQualityPanel.activeSelf);
			_selectRankPanel.SetActive(false);
			_mask.SetActive(_selectQualityPanel.activeSelf);
		});

		_btnDonate.SetClickEvent(() => { EventManager.Send(EventEnum.OnGuildStorageDonate); });
		_btnDestroy.SetClickEvent(() => { EventManager.Send(EventEnum.OnGuildStorageDestroy); });

		_txtStoragePoin = _basePanel.Search<Text>("storgePoint");

		// Starts unchecked, so the first query passes 0 as the model id; each toggle re-runs the
		// query.
		_fitCheckMark = new CheckMarkHelper(_basePanel.Search("fitCheckmark"), (isOn) =>
		{
			UpdateItemList();
		}) {IsOn = false};

		_refreshTimer = new Timer();
		// Third argument true makes it repeat; it only runs between Start in OnShow and Stop in
		// OnHide.
		_refreshTimer.Set(10f, i => { _guildModel.ReqGuildStorageInfo(); }, true);
	}

	/// <summary>
	/// 初始化选择等阶列表
	/// </summary>
	private void InitSelectRankPanel()
	{
		_selectRankPanel = _basePanel.Search("levelSelectPanel");

		// Each parsed row holds the rank value at element 0 (converted to int on click) and the
		// label at element 1, which is shown both on the entry and on the rank button.
		var rankList = StringUtil.FormatStr22DList(ConfigManager.GetConfig<ConfigConstconfig>(1214).ConstList);

		Dictionary<Transform, FilterItem> showItemDic = new Dictionary<Transform, FilterItem>();

		GameObject goScroll = _selectRankPanel.Search("ScrollView");

		GridScroller scroller = goScroll.AddComponent<GridScroller>();
		scroller.MoveType = UIPageViewScrollType.Vertical;
		scroller._itemPrefab = goScroll.SearchIncludeChildren("item");
		scroller._grid = goScroll.Search<RectTransform>("grid");

		// The captured local dictionary reuses wrappers per transform, as _showItemDic does.
		// OnClick is reassigned on every bind, so a recycled entry always applies the row it
		// currently shows.
		scroller.Init((Transform trans, int index) =>
		{
			if (!showItemDic.ContainsKey(trans))
			{
				FilterItem f = new FilterItem(trans.gameObject);
				showItemDic.Add(trans, f);
			}

			var vo = rankList[index];

			var item = showItemDic[trans];
			item.SetData(vo[1]);
			item.OnClick = filterItem =>
			{
				_curItemRank = Convert.ToInt32(vo[0]);
				_btnRank.SetName(vo[1]);
				_selectRankPanel.SetActive(false);
				_mask.SetActive(false);

				UpdateItemList();
			};
		}, rankList.Count, new Vector2(0, 0));
	}

	/// <summary>
	/// 初始化选择品质列表
	/// </summary>
	private void InitSelectQualityPanel()
	{
		_selectQualityPanel = _basePanel.Search("qualitySelectPanel");

		// Built the same way as the rank list, but from config 1215, and it sets the quality
		// filter.
		var qualityList = StringUtil.FormatStr22DList(ConfigManager.GetConfig<ConfigConstconfig>(1215).ConstList);

		Dictionary<Transform, FilterItem> showItemDic = new Dictionary<Transform, FilterItem>();

		GameObject goScroll = _selectQualityPanel.Search("ScrollView");

		GridScroller scroller = goScroll.AddComponent<GridScroller>();
		scroller.MoveType = UIPageViewScrollType.Vertical;
		scroller._itemPrefab = goScroll.SearchIncludeChildren("item");
		scroller._grid = goScroll.Search<RectTransform>("grid");

		scroller.Init((Transform trans, int index) =>
		{
			if (!showItemDic.ContainsKey(trans))
			{
				FilterItem f = new FilterItem(trans.gameObject);
				showItemDic.Add(trans, f);
			}

			var vo = qualityList[index];

			var item = showItemDic[trans];
			item.SetData(vo[1]);
			item.OnClick = filterItem =>
			{
				_curItemQuality = Convert.ToInt32(vo[0]);
				_btnQuality.SetName(vo[1]);
				_selectQualityPanel.SetActive(false);
				_mask.SetActive(false);

				UpdateItemList();
			};
		}, qualityList.Count, new Vector2(0, 0));
	}

	private void OnScrollChange(Transform trans, int index)
	{
		StorageItem item;
		if (!_showItemDic.ContainsKey(trans))
		{
			item = new StorageItem(trans.gameObject);
			_showItemDic.Add(trans, item);
		}

		// For example, with 5 matches, indices 0–4 get items and 5–119 get null, which SetData
		// draws as empty slots.
		GuildStorageItemVo vo = index >= _itemList.Count ? null : _itemList[index];

		item = _showItemDic[trans];
		item.SetData(vo, index);
	}

#endregion

#region 数据

	private void UpdateItemList()
	{
		// The third argument is the player's model_id when the check mark is on, else 0. No cell
		// count is set here, so the grid keeps its 120 cells.
		_itemList = _guildModel.StorageHelper.GetItemList(_curItemRank, _curItemQuality,
			_fitCheckMark.IsOn ? RoleControl.SelfPlayerData.model_id : 0);
		_gridScroller.RefreshCurrent();
	}

	private void UpdateStoragePoint()
	{
		_txtStoragePoin.text = _guildModel.StorageHelper.GuildStoragePoint.ToString();
	}

	#endregion

#region 事件

	private void ListenStorageItemUpdate(object obj)
	{
		UpdateItemList();
	}

	private void ListenStoragePointUpdate()
	{
		UpdateStoragePoint();
	}

	private void ListenStorageItemClick(object obj)
	{
		// Rebinding the visible cells moves the highlight to whichever cell's index now equals the
		// shared _selectedIndex.
		_gridScroller.RefreshCurrent();
	}

	protected override void RegistEvents()
	{
		RegistEvent(EventEnum.OnGuildStorageInfoUpdate, ListenStorageItemUpdate);
		RegistEvent(EventEnum.OnGuildStorageItemClick, ListenStorageItemClick);

		// Storage points are re-read whenever the player's "resource_list" changes.
		RegistPlayerEvent("resource_list", ListenStoragePointUpdate);
	}

	#endregion

#region 启动

	protected override void OnShow()
	{
		base.OnShow();

		UpdateItemList();
		UpdateStoragePoint();

		// 校长特殊权限
		_btnDestroy.SetVisible(_guildModel.CanStorageDestory());

		_refreshTimer.Start();
	}

	protected override void OnHide()
	{
		base.OnHide();

		_refreshTimer.Stop();
	}

	/// <summary>
	/// 用以处理界面显示时的数据更新
	/// </summary>
	public override void OnViewShow()
	{
		base.OnViewShow();
	}

	/// <summary>
	/// 用以处理界面显示时的数据更新
	/// </summary>
	public override void OnViewHide()
	{
		base.OnViewHide();
	}

	protected override void OnDispose()
	{
		base.OnDispose();

		// Disposes the StorageItem wrappers created in OnScrollChange.
		_showItemDic.Values.ForeachDispose();
		_showItemDic.Clear();

		_btnRank.Dispose();
		_btnQuality.Dispose();
		_btnDonate.Dispose();
		_btnDestroy.Dispose();

		_fitCheckMark.Dispose();

		_refreshTimer.Dispose();
	}

	#endregion

	/// <summary>
	/// 仓库项
	/// </summary>
	private class StorageItem : BaseItemView, IDisposable
	{
		private GuildStorageItemVo _vo;

		private IconHelper _icon;

		/// <summary>
		/// Static, so all cells share one value: only one index is highlighted across the grid, and
		/// the highlight survives rebinding.
		/// </summary>
		private static int _selectedIndex = -1; // 当前组件被选中的index

		private int _index; // 当前组件的index

		public StorageItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect) { InitView(); }

		protected override void InitView()
		{
			base.InitView();

			_icon = new IconHelper(bxm, false);

			bxm.RaycastEnabled("bg");
			UIUtil.SetClickFunc(bxm, (go) =>
			{
				// Items with CellId 0 show a tip built from ItemInfo right away. Other items first
				// request equip details when none are cached, then show ItemEquipInfo if it
				// exists, else ItemInfo. Both paths set roomType to 9. The selection and the click
				// event are updated even when the cell is empty.
				if (_vo != null)
				{
					if (_vo.CellId == 0)
					{
						_vo.ItemInfo.roomType = 9;
						ViewManager.Get<WndItemTip>()
							.Show(_vo.ItemInfo, null, -430f, 186f, TipCloseOptions.Out, ItemMenuType.All);
					}
					else
					{
						System.Action doAction = () =>
						{
							var itemInfo = _vo.ItemEquipInfo ?? _vo.ItemInfo;
							itemInfo.roomType = 9;

							ViewManager.Get<WndItemTip>()
								.Show(itemInfo, null, -430f, 186f, TipCloseOptions.Out,
									ItemMenuType.All);
						};

						// 检查是不是装备需要拉取装备详细
						if (_vo.ItemEquipInfo == null)
						{
							ModelManager.Get<GuildModel>()
								.ReqStorageItemEquip(_vo.CellId, i => { doAction.Invoke(); });
						}
						else
						{
							doAction.Invoke();
						}
					}
				}

				_selectedIndex = _index;
				EventManager.Send(EventEnum.OnGuildStorageItemClick);
			});
		}

		public void SetData(GuildStorageItemVo vo, int index)
		{
			_vo = vo;

			_index = index;

			if (vo != null)
			{
				_icon.SetIcon(vo.ItemConfig.Icon);
				_icon.SetQuality(vo.Quality);

				if (vo.CellId == 0)
				{
					_icon.SetIconOperateStateVisible(false);
				}
				else if (vo.ItemEquipInfo == null) // 检查是不是装备需要拉取装备详细
				{
					// The reply may arrive after this cell was rebound or disposed. The callback
					// therefore checks that the cell still holds a vo with the same CellId and a
					// live icon before setting the operate state.
					ModelManager.Get<GuildModel>().ReqStorageItemEquip(vo.CellId, i =>
					{
						if (_vo != null && i == _vo.CellId && !_icon.IsDispose())
						{
							_icon.SetIconOperateState(
								ModelManager.Get<BagModel>().GetOperateState(_vo.ItemInfo?.template));
						}
					});
				}
				else
				{
					_icon.SetIconOperateState(ModelManager.Get<BagModel>().GetOperateState(vo.ItemInfo?.template));
				}

				// Star count and rank come from EquipConfig. Without one, the stars are 0 and the
				// rank is hidden.
				_icon.SetStartNum(vo.EquipConfig != null ? vo.EquipConfig.ExtendAttrNum : 0);
				_icon.SetRankVisible(vo.EquipConfig != null, vo.EquipConfig != null ? vo.EquipConfig.Rank : 0);
			}
			else
			{
				_icon.SetQuality(0);
				_icon.SetStartNum(0);
				_icon.SetIconOperateStateVisible(false);
				_icon.SetRankVisible(false);
			}

			_icon.SetIconVisible(vo != null);
			_icon.SetIconBorderVisible(vo != null);

			if (_index == _selectedIndex)
			{
				_icon.SetIconSelected("ui/common", "w-xuan");
			}

			// Visibility is set on every bind, so a recycled cell drops a stale highlight; the
			// sprite itself is assigned only for the matching cell.
			_icon.SetIconSelectedVisible(_index == _selectedIndex);
		}

		public override void Dispose()
		{
			base.Dispose();

			_icon.Dispose();
		}
	}
}

/// <summary>
/// One text row in the rank or quality pop-up list; the list binders assign its OnClick.
/// </summary>
public class FilterItem : BaseItemView, IDisposable
{
	private Text _txtName;

	public FilterItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect) { InitView(); }

	protected override void InitView()
	{
		base.InitView();

		bxm.RaycastEnabled();
		_txtName = bxm.Search<Text>("Text");
	}

	public void SetData(string name)
	{
		_txtName.text = name;
	}
}
