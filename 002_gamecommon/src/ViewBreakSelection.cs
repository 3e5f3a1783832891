/*
 * Shows the items picked for batch breaking as a horizontal strip of BreakSelectCell widgets and
 * turns those picks into a break request. While shown, it listens to BatchBreakProxy.onupdate.
 * Each update either rebuilds the strip from the proxy's selection or redraws one cell found
 * through _spawnCells, which maps an item's bag slot to its cell. Cells come from a pool in
 * _allCells that grows on demand. Confirming sends the selection to RefineModel and closes the
 * batch break window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ViewBreakSelection : UIViewBase
{
	private List<BreakSelectCell> _allCells = new List<BreakSelectCell>();

	private Dictionary<int, BreakSelectCell> _spawnCells = new Dictionary<int, BreakSelectCell>();

	private ScrollRect _scroll;

	private GridLayoutGroup _grid;

	private GameObject _cellPrefab;

	private int _lastIndex = -1;

	private BreakSelectCell _curCell;

	public Action<BreakSelectCell> onClick;

	public Action<BreakSelectCell> onClickReduce;

	public ViewBreakSelection() : 
			base(true)
	{
	}

	protected override void OnInit()
	{
		base.OnInit();
		_scroll = Find<ScrollRect>(string.Empty);
		_grid = Find<GridLayoutGroup>("grid");
		_cellPrefab = Find("itemPrefab");
	}

	protected override void OnShow()
	{
		_grid.gameObject.SetActive(true);
		// Removing before adding keeps a single subscription if the view is shown again without
		// being hidden first.
		BatchBreakProxy.Instance.onupdate -= OnSelectUpdate;
		BatchBreakProxy.Instance.onupdate += OnSelectUpdate;
	}

	protected override void OnHide()
	{
		BatchBreakProxy.Instance.onupdate -= OnSelectUpdate;
		ClearItems();
		_grid.gameObject.SetActive(false);
		// The pool is trimmed on hide: cells at index 10 and above are disposed, and the first ten
		// are kept hidden for reuse.
		int i = _allCells.Count - 1;
		for (; i >= 0; i--)
		{
			BreakSelectCell breakSelectCell = _allCells[i];
			if (i >= 10)
			{
				_allCells.RemoveAt(i);
				breakSelectCell.Dispose();
			}
			else
			{
				breakSelectCell.IsVisible = false;
			}
		}
		if (_curCell != null)
		{
			_curCell.isSelect = false;
			_curCell = null;
		}
	}

	private void OnSelectUpdate(int num, BreakItemInfo info)
	{
		// A full rebuild is needed in two cases. One is when the item's count falls to zero, so
		// its cell must leave the strip. The other is when num equals the whole selected count, as
		// when an item is newly picked. Any other count change only redraws that item's existing
		// cell.
		if (info.numSelect <= 0 || (num > 0 && num == info.numSelect))
		{
			Refresh();
		}
		else
		{
			BreakSelectCell value;
			if (_spawnCells.TryGetValue(info.item.slot, out value))
			{
				value.SetInfo(info);
			}
		}
	}

	private void ClearItems()
	{
		if (_spawnCells.Count > 0)
		{
			Dictionary<int, BreakSelectCell>.Enumerator enumerator = _spawnCells.GetEnumerator();
			while (enumerator.MoveNext())
			{
				KeyValuePair<int, BreakSelectCell> current = enumerator.Current;
				current.Value.isSelect = false;
				enumerator.Current.Value.SetInfo(null);
			}
			_spawnCells.Clear();
		}
	}

	private void Refresh()
	{
		ClearItems();
		int cellIndex = 0;
		// Cells are assigned in selection order, so position cellIndex always reuses pool slot cellIndex.
		for (; cellIndex < BatchBreakProxy.Instance.selecttion.Count; cellIndex++)
		{
			BreakItemInfo byBagIndex = BatchBreakProxy.Instance.GetByBagIndex(BatchBreakProxy.Instance.selecttion[cellIndex]);
			BreakSelectCell cell = GetCell(cellIndex, byBagIndex);
			cell.SetInfo(byBagIndex);
			_spawnCells[byBagIndex.item.slot] = cell;
		}
		int visibleCount = (int)((_scroll.transform as RectTransform).sizeDelta.x / (_grid.cellSize.x + _grid.spacing.x));
		for (; cellIndex < visibleCount; cellIndex++)
		{
		}
		for (; cellIndex < _allCells.Count; cellIndex++)
		{
			_allCells[cellIndex].IsVisible = false;
		}
		UpdateGrid();
	}

	private BreakSelectCell GetCell(int index, BreakItemInfo item)
	{
		BreakSelectCell breakSelectCell = null;
		if (index < _allCells.Count)
		{
			breakSelectCell = _allCells[index];
		}
		else
		{
			breakSelectCell = new BreakSelectCell();
			breakSelectCell.onClick = OnClick;
			breakSelectCell.onClickReduce = OnClickReduce;
			breakSelectCell.CachedGo = UGUITools.AddChild(_grid.gameObject, _cellPrefab);
			_allCells.Add(breakSelectCell);
		}
		breakSelectCell.IsVisible = true;
		return breakSelectCell;
	}

	private void UpdateGrid()
	{
		_lastIndex = _spawnCells.Count;
		// The width fits the used cells plus a 12-unit margin. For example, 3 cells of width 100
		// with spacing 10 give 300 + 20 + 12 = 332.
		float gridWidth = _lastIndex * _grid.cellSize.x + Math.Max(0, _lastIndex - 1) * _grid.spacing.x;
		gridWidth += 12f;
		UIUtil.SetWidth((_grid.transform as RectTransform), gridWidth);
	}

	private void OnClick(BreakSelectCell c)
	{
		// Only one cell is tracked as current: the previous one is deselected before the new one
		// is recorded.
		if (_curCell != null)
		{
			_curCell.isSelect = false;
		}
		_curCell = c;
		if (onClick != null)
		{
			onClick(c);
		}
	}

	private void OnClickReduce(BreakSelectCell c)
	{
		if (onClickReduce != null)
		{
			onClickReduce(c);
		}
	}

	public void HandleConfirm()
	{
		// With nothing selected, the window simply closes and no request is sent.
		if (_spawnCells == null || _spawnCells.Count <= 0)
		{
			WndBatchBreak wndBatchBreak = ViewManager.Get<WndBatchBreak>();
			wndBatchBreak.IsVisible = false;
			return;
		}
		bool hasRare = false;
		Dictionary<int, BreakSelectCell>.Enumerator enumerator = _spawnCells.GetEnumerator();
		while (enumerator.MoveNext())
		{
			// If any cell reports isZhenpin, DoBreak runs only from the confirmation dialog's
			// callback.
			if (enumerator.Current.Value.isZhenpin)
			{
				hasRare = true;
				break;
			}
		}
		if (hasRare)
		{
			string word = LanguageManager.GetWord(1001250);
			UIManager.Instance.ShowWnd<WndCommonConfirm>(word).SetInfo(LanguageManager.GetWord(1000253), word, delegate
			{
				DoBreak();
			}, null, 0, 0, ConfirmTickType.Cancel);
		}
		else
		{
			DoBreak();
		}
	}

	private void DoBreak()
	{
		// The request is a flat list of pairs, each a bag slot followed by its selected count; two
		// items give, for example, [5, 2, 9, 1]. Each cell is cleared before the window is hidden.
		List<int> list = new List<int>();
		Dictionary<int, BreakSelectCell>.Enumerator enumerator = _spawnCells.GetEnumerator();
		while (enumerator.MoveNext())
		{
			KeyValuePair<int, BreakSelectCell> current = enumerator.Current;
			current.Value.isSelect = false;
			list.Add(current.Value.info.item.slot);
			list.Add(current.Value.info.numSelect);
			current.Value.SetInfo(null);
		}
		_spawnCells.Clear();
		RefineModel refineModel = ModelManager.Get<RefineModel>();
		refineModel.ReqBreak(list);
		WndBatchBreak wndBatchBreak = ViewManager.Get<WndBatchBreak>();
		wndBatchBreak.IsVisible = false;
	}
}
