/*
 * Shows one item's refine slots as a grid of ItemRefineCell widgets, built from a prefab and
 * reused across items. Setting itemid redraws the name and all slots from RefineModel. UpdateGrid
 * then refreshes single slots by index and relies on that redraw having set the slot count.
 * GetCell creates a cell only when the pool is too short, and cells past the count are hidden
 * rather than destroyed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ItemRefineView
{
	private int _itemid;

	private GameObject _go;

	private GameObject _cellPrefab;

	private GridLayoutGroup _grid;

	private TemplateItemCell _cell;

	private Text _nameText;

	private int _numGrids;

	private List<ItemRefineCell> _grids = new List<ItemRefineCell>();

	public ItemRefineView(GameObject go, GameObject cellPrefab)
	{
		_go = go;
		_cellPrefab = cellPrefab;
		_grid = UGUITools.GetComponent<GridLayoutGroup>(_go, "itemlist");
		_cell = new TemplateItemCell();
		_cell.autoUpdateText = false;
		_cell.go = UGUITools.Find(_go, "CommonItemCell");
		_nameText = _cell.text;
	}

	public int itemid
	{
		get
		{
			return _itemid;
		}
		set
		{
			_itemid = value;
			UpdateView();
		}
	}

	public void UpdateGrid(List<int> grids)
	{
		RefineModel refineModel = ModelManager.Get<RefineModel>();
		RefineItemInfo refineItemInfo = refineModel.Get(_itemid);
		for (int i = 0; i < grids.Count; i++)
		{
			// Indexes outside the slots drawn by the last itemid change are skipped.
			if (grids[i] >= 0 && grids[i] < _numGrids)
			{
				RefineGridInfo refineGridInfo = refineItemInfo.GetGridInfo(grids[i]);
				ItemRefineCell cell = GetCell(grids[i]);
				cell.SetInfo(grids[i], _itemid, refineGridInfo);
			}
		}
	}

	private void UpdateView()
	{
		_cell.templateId = _itemid;
		_nameText.text = _cell.template.ItemName;
		RefineModel refineModel = ModelManager.Get<RefineModel>();
		RefineItemInfo refineItemInfo = refineModel.Get(_itemid);
		_numGrids = 0;
		ItemRefineCell itemRefineCell = null;
		if (refineItemInfo != null)
		{
			// At most five slots are drawn. While the total is under five, one more cell with null
			// info is added after the known slots and shows as locked. Example: with numGrid 3,
			// cells 0 to 2 are filled, cell 3 is locked and any pooled cell from 4 on is hidden. A
			// missing model entry leaves only the locked cell 0.
			while (_numGrids < refineItemInfo.numGrid && _numGrids < 5)
			{
				RefineGridInfo gridInfo = refineItemInfo.GetGridInfo(_numGrids);
				itemRefineCell = GetCell(_numGrids);
				itemRefineCell.SetInfo(_numGrids, _itemid, gridInfo);
				_numGrids++;
			}
		}
		if (_numGrids < 5)
		{
			itemRefineCell = GetCell(_numGrids);
			itemRefineCell.SetInfo(_numGrids, _itemid, null);
			_numGrids++;
		}
		while (_numGrids < _grids.Count)
		{
			_grids[_numGrids].SetActive(false);
			_numGrids++;
		}
	}

	private ItemRefineCell GetCell(int index)
	{
		ItemRefineCell itemRefineCell = null;
		if (index < _grids.Count)
		{
			itemRefineCell = _grids[index];
		}
		else
		{
			itemRefineCell = new ItemRefineCell(UGUITools.AddChild(_grid.gameObject, _cellPrefab));
			_grids.Add(itemRefineCell);
		}
		itemRefineCell.SetActive(true);
		return itemRefineCell;
	}
}
