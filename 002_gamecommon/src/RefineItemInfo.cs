/*
 * Tracks the refine slots of one item, keyed by slot index, as they arrive in RefineryGrid
 * messages. UpdateGridInfo creates or updates a slot and keeps two index lists in step with its
 * state. A slot stays in waitingList only while it is in Wait, and in progressList only while it
 * is in Progress. GetGridInfo returns null for an index that has not been received.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;

public class RefineItemInfo
{
	public int itemid;

	private List<int> _waitingList = new List<int>();

	private List<int> _progressList = new List<int>();

	private Dictionary<int, RefineGridInfo> _gridInfo = new Dictionary<int, RefineGridInfo>();

	private int _numDone;

	public List<int> waitingList => _waitingList;

	public List<int> progressList => _progressList;

	public int numDone
	{
		get
		{
			// Recounted from every slot on each read, so the value reflects the latest
			// UpdateGridInfo.
			_numDone = 0;
			Dictionary<int, RefineGridInfo>.Enumerator enumerator = _gridInfo.GetEnumerator();
			while (enumerator.MoveNext())
			{
				if (enumerator.Current.Value.state == RefineState.Done)
				{
					_numDone++;
				}
			}
			return _numDone;
		}
	}

	public void UpdateGridInfo(RefineryGrid grid)
	{
		RefineGridInfo refineGridInfo = null;
		if (!_gridInfo.TryGetValue(grid.index, out refineGridInfo))
		{
			refineGridInfo = new RefineGridInfo();
			_gridInfo[grid.index] = refineGridInfo;
		}
		refineGridInfo.index = grid.index;
		refineGridInfo.state = (RefineState)grid.state;
		refineGridInfo.leftTime = grid.time;
		if (RefineState.Wait == refineGridInfo.state)
		{
			AddToWaiting(refineGridInfo);
		}
		else
		{
			_waitingList.Remove(refineGridInfo.index);
		}
		if (RefineState.Progress == refineGridInfo.state)
		{
			RefineModel.Enqueue(_progressList, refineGridInfo.index);
		}
		else
		{
			_progressList.Remove(refineGridInfo.index);
		}
	}

	private void AddToWaiting(RefineGridInfo grid)
	{
		if (_waitingList.IndexOf(grid.index) < 0)
		{
			_waitingList.Add(grid.index);
		}
		// The list is resorted even when the index was already present, because its remaining time
		// may have changed. TimeCompare orders by ascending leftTime and truncates the difference
		// to whole seconds.
		_waitingList.Sort(TimeCompare);
	}

	private int TimeCompare(int index1, int index2)
	{
		RefineGridInfo gridInfo = GetGridInfo(index1);
		RefineGridInfo gridInfo2 = GetGridInfo(index2);
		return (int)(gridInfo.leftTime - gridInfo2.leftTime);
	}

	public Dictionary<int, RefineGridInfo> gridInfo => _gridInfo;

	public int numGrid => _gridInfo.Count;

	public RefineGridInfo GetGridInfo(int index)
	{
		RefineGridInfo value = null;
		_gridInfo.TryGetValue(index, out value);
		return value;
	}
}
