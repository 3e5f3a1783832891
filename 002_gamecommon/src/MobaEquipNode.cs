/*
 * Models one equipment item as a node with child items, a price and an item id, and answers
 * whether it is affordable and how many of it the bag holds.
 */
using game_common.net_msg;
using System.Collections.Generic;

public class MobaEquipNode
{
    public int itemId;
    public List<MobaEquipNode> subItemList;

    public int price;
    public MobaEquipNode(int id)
    {
        itemId = id;
        subItemList = new List<MobaEquipNode>();
    }

    public bool hasEnoughMoney
    {
        get { return price <= GetMoney; }
    }

    /// <summary>
    /// needNum of 0 or less is always met, since HasCount never goes below zero.
    /// </summary>
    public bool hasEnoughItem(int needNum)
    {
        return HasCount >= needNum;
    }

    private static int GetMoney
    {
        get {return 0;}
    }

    public int HasCount
    {
        get
        {
            SyncMap map = CurMobaEquipbaggrids;
            if (null == map)
            {
                return 0;
            }
            // Walks every bag entry and counts the grids whose item_id equals itemId, so two grids
            // holding the same item count as 2.
            var it = map.GetMapIEnumerator();
            var count = 0;
            while (it.MoveNext())
            {
                MobaBagGrid item = it.Current.Value as MobaBagGrid;
                if (itemId == item.item_id)
                {
                    count++;
                }
            }
            return count;
        }
    }

    private static SyncMap CurMobaEquipbaggrids
    {
        get { return null;}
    }
}
