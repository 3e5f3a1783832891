/*
 * Shows the list of item subtypes for a stall category and switches to a single-subtype item view
 * when a row is chosen. UpdateView only asks the model for data. The list is built when the reply
 * arrives as OnStallNewTypeInfoChange, which is listened to only between OnVisible and
 * OnInvisible. Rows are pooled in _cacheList: they are reused by position, created from the
 * template when a reply has more entries, and hidden when it has fewer. A row click comes back as
 * OnStallNewTypeItemClicked, which hides the list and shows _itemView for that row.
 */
using System;
using System.Collections.Generic;
using Game;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class StallNewItemTypeView : BaseStallNewView
{
	private GameObject _grid;

	private GameObject _itemTemplete;

	private Text _txtTip;

	private StallNewItemView _itemView;

	private GameObject _itemTypeScroll;

	private List<StallNewItemTypeCell> _cacheList = new List<StallNewItemTypeCell>();

	private bool _isRate;

	public StallNewItemTypeView(GameObject go, bool isRate = false)
		: base(go)
	{
		_isRate = isRate;
		InitUI();
	}

	public override void OnDispose()
	{
		isActive = false;
		for (int i = 0; i < _cacheList.Count; i++)
		{
			_cacheList[i].OnDispose();
		}
		_cacheList.Clear();
		_itemView.OnDispose();
		base.OnDispose();
	}

	public void UpdateView(int subType)
	{
		_itemView.isActive = false;
		_itemTypeScroll.SetActive(true);
		_txtTip.gameObject.SetActive(true);
		_model.MsgRequestNewStallTypeList(subType, _isRate);
	}

	private void CheckPreOpen()
	{
		// _showSubType2 names a subtype to open automatically, and zero or less means none. It is
		// cleared after one attempt whether or not a row matched.
		if (_showSubType2 <= 0)
		{
			return;
		}
		foreach (StallNewItemTypeCell item in _cacheList)
		{
			if (item.data.subtype == _showSubType2)
			{
				item.OnSelfClicked();
				_showSubType2 = 0;
				break;
			}
		}
		_showSubType2 = 0;
	}

	protected override void OnVisible()
	{
		base.OnVisible();
		EventManager.Regist(EventEnum.OnStallNewTypeItemClicked, OnStallNewTypeItemClicked);
		EventManager.Regist(EventEnum.OnStallNewTypeInfoChange, OnStallNewTypeInfoChange);
	}

	protected override void OnInvisible()
	{
		base.OnInvisible();
		EventManager.UnRegist(EventEnum.OnStallNewTypeItemClicked, OnStallNewTypeItemClicked);
		EventManager.UnRegist(EventEnum.OnStallNewTypeInfoChange, OnStallNewTypeInfoChange);
	}

	private void InitUI()
	{
		_itemView = new StallNewItemView();
		_itemView.gameObject = GetGameObject("itemView");
		_itemTypeScroll = GetGameObject("itemTypeScroll");
		_grid = GetGameObject("itemTypeScroll/grid");
		_itemTemplete = GetGameObject("itemTypeScroll/grid/item");
		_txtTip = this.GetComponent<Text>("txtTip");
		_txtTip.text = ConfigManager.GetConfig<ConfigLanguage>(16039).Descript;
	}

	private void OnStallNewTypeItemClicked(object item)
	{
		StallNewItemTypeCell stallNewItemTypeCell = item as StallNewItemTypeCell;
		_itemTypeScroll.SetActive(false);
		_itemView.isActive = true;
		// The detail view gets the clicked row's StallTypeData and the rate flag fixed when this
		// view was built.
		_itemView.UpdateView(stallNewItemTypeCell.data, _isRate);
	}

	private void OnStallNewTypeInfoChange(object obj)
	{
		MsgResponseNewStallTypeList infoUpdate = obj as MsgResponseNewStallTypeList;
		StallNewItemTypeCell cellToOpen = null;
		List<StallTypeData> typeList = infoUpdate.type_list;
		// Sorting puts each reply in ascending subtype order, whatever order it arrived in, before
		// the rows are reused by index.
		typeList.Sort((StallTypeData data1, StallTypeData data2) => data1.subtype.CompareTo(data2.subtype));
		int shownCount = 0;
		for (int i = 0; i < typeList.Count; i++)
		{
			StallNewItemTypeCell cell;
			if (i >= _cacheList.Count)
			{
				GameObject go = UGUITools.AddChild(_grid, _itemTemplete);
				cell = new StallNewItemTypeCell(go);
				_cacheList.Add(cell);
			}
			else
			{
				cell = _cacheList[i];
			}
			cell.go.SetActive(true);
			cell.UpdateView(typeList[i]);
			shownCount++;
			// Keeps the last row that matches the pending subtype; it is clicked only after every
			// row has been filled.
			if (cell.data.subtype == _showSubType2)
			{
				cellToOpen = cell;
			}
		}
		if (cellToOpen != null)
		{
			cellToOpen.OnSelfClicked();
			SetTabInfoToDefault();
		}
		// Pooled rows beyond this reply's count are hidden rather than destroyed, so a later,
		// larger reply can reuse them.
		for (int j = shownCount; j < _cacheList.Count; j++)
		{
			StallNewItemTypeCell unusedCell = _cacheList[j];
			unusedCell.go.SetActive(false);
		}
		CheckPreOpen();
	}
}
