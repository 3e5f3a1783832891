/*
 * Builds, from the bag, the list of items that can be broken down and tracks how many of each the
 * player has chosen to break. Refresh must run before any selection. It clears everything and
 * walks the bag's slots in order. Each breakable item gets a BreakItemInfo whose index is its
 * position in the display list, and the same entry is also keyed by bag slot in a map. Select and
 * UnSelect both go through AddSelect, which clamps the chosen count to between zero and the stack
 * size, keeps the selected-slot list in step and raises onupdate with the amount actually applied.
 */
using System;
using System.Collections.Generic;

using UnityEngine;


/// <summary>
/// Pairs a bag item with how many of it are chosen for breaking and its position in the proxy's
/// display list; AddSelect keeps numSelect between 0 and item.count.
/// </summary>
public class BreakItemInfo
{
    public ItemInfo item;
    public int numSelect = 0;

    public int index;
}

/// <summary>
/// 批量分解逻辑；
/// </summary>
public class BatchBreakProxy
{
    public const int ADD = 1;
    public const int DEL = 2;
    public const int UPDATE = 3;

    /// <summary>
    /// Number of items on one display page; views use it to turn a display index into a page and a
    /// slot within it.
    /// </summary>
    public const int PAGE_SIZE = 12;

    /// <summary>
    /// Lazily created single instance; with the constructor private, Instance is the only way to
    /// obtain one.
    /// </summary>
    static BatchBreakProxy _inst;
    public static BatchBreakProxy Instance
    {
        get
        {
            if (_inst == null)
            {
                _inst = new BatchBreakProxy();
            }
            return _inst;
        }
    }

    /// <summary>
    /// _itemMap keys entries by bag slot, _itemList holds the same entries in display order, and
    /// _selectSlots lists bag slots with a nonzero selection in the order they were first chosen.
    /// </summary>
    Dictionary<int, BreakItemInfo> _itemMap = new Dictionary<int, BreakItemInfo>();
    List<BreakItemInfo> _itemList = new List<BreakItemInfo>();
    List<int> _selectSlots = new List<int>();

    private BatchBreakProxy()
    {

    }

    int _numPages = 0;
    public int numPages
    {
        get
        {
            return _numPages;
        }
    }

    int _count = 0;
    public int count
    {
        get
        {
            return _count;
        }
    }

    public void Refresh()
    {
        Clear();

        var bagModel = ModelManager.Get<BagModel>();
        for (var i = 0; i < bagModel.Pack.RoomSize; i++)
        {
            var item = bagModel.Pack.GetItem(i);

            if(item!=null&&item.canBreak)
            {
                var breakItem = new BreakItemInfo();
                breakItem.item = item;
                // index is read before Add, so it equals the entry's position in _itemList.
                breakItem.index = _itemList.Count;
                _itemList.Add(breakItem);
                _itemMap[breakItem.item.slot] = breakItem;
            }
        }

        _count = _itemList.Count;
        // Float division lets a partial page count: 25 items at 12 per page gives 2.08, rounded up
        // to 3 pages; zero items give 0 pages.
        _numPages = Mathf.CeilToInt(_count / (float)PAGE_SIZE);
    }


    public void Clear()
    {
        _numPages = _count = 0;
        _itemMap.Clear();
        _itemList.Clear();
        _selectSlots.Clear();
    }

    int _numLingli = 0;
    public int numLingli
    {
        get
        {
            // Recomputed on every read: each selected slot adds its chosen count times its
            // template's nimbus, so 3 chosen of an item with nimbus 5 adds 15.
            _numLingli = 0;
            for (var i = 0; i < _selectSlots.Count; i++)
            {
                var breakItem = GetByBagIndex(_selectSlots[i]);
                _numLingli += breakItem.numSelect * breakItem.item.template.nimbus;
            }
            return _numLingli;
        }
    }

    /// <summary>
    /// The sign of count is ignored, so Select only ever adds and UnSelect only ever removes.
    /// </summary>
    public void Select(ItemInfo item, int count)
    {
        AddSelect(item, Math.Abs(count));
    }

    public void UnSelect(ItemInfo item, int count)
    {
        AddSelect(item, -Math.Abs(count));
    }

    void AddSelect(ItemInfo item, int count)
    {
        if (item == null || count == 0)
        {
            return;
        }

        // Items whose slot is not in the map, that is, not breakable at the last Refresh, are
        // ignored.
        BreakItemInfo breakInfo = null;
        if (!_itemMap.TryGetValue(item.slot, out breakInfo))
        {
            return;
        }

        if (count > 0)
        {
            // Clamp upward: with a stack of 4, 3 already chosen and count 2, count becomes 1 and
            // numSelect 4, so listeners get the amount really added.
            if (breakInfo.numSelect + count > breakInfo.item.count)
            {
                count = breakInfo.item.count - breakInfo.numSelect;
                breakInfo.numSelect = breakInfo.item.count;
            }
            else
            {
                breakInfo.numSelect += count;
            }

            if (!_selectSlots.Contains(item.slot))
            {
                _selectSlots.Add(item.slot);
            }
        }
        else
        {
            // Clamp downward: with 2 chosen and count -5, count becomes -2, numSelect 0, and the
            // slot leaves the selection list.
            if (breakInfo.numSelect + count < 0)
            {
                count = -breakInfo.numSelect;
                breakInfo.numSelect = 0;
            }
            else
            {
                breakInfo.numSelect += count;
            }

            if (breakInfo.numSelect <= 0)
            {
                _selectSlots.Remove(item.slot);
            }
        }

        // Listeners get the applied change and the entry; this is raised even when clamping made
        // the change 0.
        if(onupdate!=null)
        {
            onupdate(count, breakInfo);
        }
    }

    /// <summary>
    /// 通过在显示列表中的index取；
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public BreakItemInfo Get(int index)
    {
        // Out-of-range indexes return null, which page views turn into empty cells.
        if (index >= 0 && index < _itemList.Count)
        {
            return _itemList[index];
        }

        return null;
    }

    /// <summary>
    /// 通过在背包内的位置取
    /// </summary>
    /// <param name="bagIndex"></param>
    /// <returns></returns>
    public BreakItemInfo GetByBagIndex(int bagIndex)
    {
        BreakItemInfo info = null;
        _itemMap.TryGetValue(bagIndex, out info);
        return info;
    }

    public List<int> selecttion
    {
        get
        {
            // Returns the live list, so callers see later selection changes.
            return _selectSlots;
        }
    }


    /// <summary>
    /// num，res,int;
    /// </summary>
    public Action<int, BreakItemInfo> onupdate;
}
