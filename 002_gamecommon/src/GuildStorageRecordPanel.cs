/*
 * Lists guild storage log entries in a vertical scrolling grid. The grid starts with zero cells.
 * OnShow and each OnGuildStorageInfoUpdate set the cell count to the model's LogList length, and
 * OnScrollChange binds each recycled cell to LogList[index]. Each LogItem replaces the prefab's
 * Text with a clickable rich-text ExtendText, whose "player" and "item" tags open a player menu or
 * an item tip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class GuildStorageRecordPanel : PanelBase
{
	private GuildModel _guildModel;

	private GridScroller _gridScroller;
	private Dictionary<Transform, LogItem> _showItemDic;

	public GuildStorageRecordPanel(GameObject basePanel) : base(basePanel) { }

	protected override void Init()
	{
		base.Init();

		_guildModel = ModelManager.Get<GuildModel>();
		_showItemDic = new Dictionary<Transform, LogItem>();

		GameObject goScroll = _basePanel.Search("ScrollView");

		_gridScroller = goScroll.AddComponent<GridScroller>();
		_gridScroller.MoveType = UIPageViewScrollType.Vertical;
		_gridScroller._itemPrefab = goScroll.SearchIncludeChildren("item");
		_gridScroller._grid = goScroll.Search<RectTransform>("grid");
		// The count starts at 0; UpdateLogList supplies the real one from LogList.
		_gridScroller.Init(OnScrollChange, 0, new Vector2(0, 0));
	}

	private void OnScrollChange(Transform trans, int index)
	{
		LogItem item;
		if (!_showItemDic.ContainsKey(trans))
		{
			item = new LogItem(trans.gameObject);
			_showItemDic.Add(trans, item);
		}

		// Relies on index staying inside LogList, which holds while the count last set by
		// UpdateLogList matches the list's current length.
		GuildStorageLogVo vo = _guildModel.StorageHelper.LogList[index];

		item = _showItemDic[trans];
		item.SetData(vo);
	}

	private void UpdateLogList()
	{
		_gridScroller.UpdateItemCount(_guildModel.StorageHelper.LogList.Count);
	}

	private void ListenStorageItemUpdate(object obj)
	{
		UpdateLogList();
	}

	protected override void RegistEvents()
	{
		RegistEvent(EventEnum.OnGuildStorageInfoUpdate, ListenStorageItemUpdate);
	}

	protected override void OnShow()
	{
		base.OnShow();

		UpdateLogList();
	}

	protected override void OnHide()
	{
		base.OnHide();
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

		_showItemDic.Values.ForeachDispose();
		_showItemDic.Clear();
	}

	private class LogItem : BaseItemView, IDisposable
	{
		private GuildStorageLogVo _vo;

		private ExtendText _txtLog;

		public LogItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect) { InitView(); }

		protected override void InitView()
		{
			base.InitView();

			// The prefab Text is destroyed immediately, not at the end of the frame, before
			// ExtendText is added to content and styled.
			var content = bxm.Search("content");

			// 移除不需要的text
			UnityEngine.Object.DestroyImmediate(content.Search<Text>());

			_txtLog = content.AddMissingComponent<ExtendText>();
			_txtLog.rectTransform.SetWH(375, 30);
			_txtLog.SetFontSize(20);
			_txtLog.SetAnchor(TextAnchor.MiddleLeft);
			_txtLog.SetColor(ColorUtil.ArtistColor[6]);

			// A "player" tag opens a private-chat menu for anyone other than the local player. An
			// "item" tag on a Donate log whose cell is still in storage shows the full tip; equip
			// details are fetched first if missing, and roomType is 8 when the player may destroy
			// storage items, else 9. Any other case falls back to a template tip, using list[0] as
			// the item config id.
			_txtLog.OnClick = delegate(string tag, string[] list)
			{
				if (_vo == null)
				{
					return;
				}

				if (tag == "player")
				{
					if (_vo.PlayerId != RoleControl.SelfPlayerID)
					{
						RoleListMenuInfo info = new RoleListMenuInfo
						{
							playerId = _vo.PlayerId,
						};

						WndRoleListMenu.ShowMenu(DisplayMenuType.Scene, info, RoleListMenuItem.PrivateChat);
					}
				}
				else if (tag == "item")
				{
					if (_vo.OpModel == GuildStorageLogVo.OpMode.Donate)
					{
						var storageItem = ModelManager.Get<GuildModel>().StorageHelper.GetStorageItemVo(_vo.CellId);
						if (storageItem == null)
						{
							ViewManager.Get<WndTemplateItemTip>()
								.Show(ConfigManager.GetConfig<ConfigItemBase>(Convert.ToInt32(list[0])),
									ItemMenuType.None,
									TipCloseOptions.Out);
							return;
						}

						System.Action doAction = () =>
						{
							var itemInfo = storageItem.ItemEquipInfo ?? storageItem.ItemInfo;
							itemInfo.roomType =
								ModelManager.Get<GuildModel>().CanStorageDestory() ? 8 : 9;

							ViewManager.Get<WndItemTip>()
								.Show(itemInfo, null, -430f, 186f, TipCloseOptions.Out,
									ItemMenuType.All);
						};

						// 检查是不是装备需要拉取装备详细
						if (storageItem.ItemEquipInfo == null)
						{
							ModelManager.Get<GuildModel>()
								.ReqStorageItemEquip(storageItem.CellId, i => { doAction.Invoke(); });
						}
						else
						{
							doAction.Invoke();
						}
					}
					else
					{
						ViewManager.Get<WndTemplateItemTip>()
							.Show(ConfigManager.GetConfig<ConfigItemBase>(Convert.ToInt32(list[0])), ItemMenuType.None,
								TipCloseOptions.Out);
					}
				}
			};
		}

		public void SetData(GuildStorageLogVo vo)
		{
			_vo = vo;
			// The overflow modes are set after the rich text on every bind: the text overflows
			// horizontally and is truncated vertically.
			_txtLog.SetRichText(vo.LogInfo);
			_txtLog.horizontalOverflow = HorizontalWrapMode.Overflow;
			_txtLog.verticalOverflow = VerticalWrapMode.Truncate;
		}

		public override void Dispose() { base.Dispose(); }
	}
}
