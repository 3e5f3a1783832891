/*
 * Stores the stall sell items of one subtype in page buckets and applies server changes to them.
 * UpdateData routes a full refresh, a deletion or an in-place update to its handler, and HideItem
 * zeroes an item's count. The delete, update and full-refresh handlers all look up the page
 * through _itemPage2PageMap at key 1, so UpdateAllData must run before deletes or updates can find
 * anything. Full refreshes, deletions and hides send OnStallSellItemsUpdate, while in-place
 * updates send OnStallSellItemsRefresh.
 */
using System.Collections.Generic;
using game_common.net_msg;

/// <summary>
/// 符文 亲密 羽毛
/// </summary>
public class StallSubTypeItemsData
{
    public StallSubTypeItemsData(int subtye)
    {
        this.subType = subtye;
    }
    /// <summary>
    /// 主界面某一tab总共多少东西
    /// </summary>
    public int pageNum = 0 ;
    /// <summary>
    /// 分页存贮的 key 1
    /// </summary>
    Dictionary<int,int> _itemPage2PageMap = new Dictionary<int,int>();
    /// <summary>
    /// 每页多少数据的存储,具体的数据 key 2
    /// </summary>
    public Dictionary<int,List<StallItemSyncObj>> pageItems = new Dictionary<int,List<StallItemSyncObj>>();
    

    /// <summary>
    /// Update types other than All, Delete and Update are ignored and send no event.
    /// </summary>
    public void UpdateData(StallUpdateType type,List<StallItemSyncObj> changeItems)
    {
        switch (type)
        {
            case StallUpdateType.All:
                this.UpdateAllData(changeItems);
                break;
            case StallUpdateType.Delete:
                this.UpdateDeleteData(changeItems);
                break;
            case StallUpdateType.Update:
                this.UpdateSingleData(changeItems);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Sets num to 0 on the first matching item in each page instead of removing it, so the entry
    /// keeps its place. The update event is sent even when no key matched.
    /// </summary>
    public void HideItem(string key)
    {
        foreach(var pair in pageItems)
        {
            List<StallItemSyncObj> list =  pair.Value;
            StallItemSyncObj item = list.Find((obj) => {  return obj.key == key;});
            if (item != null)
            {
                item.num = 0;
            }
        }

        EventManager.Send(EventEnum.OnStallSellItemsUpdate);
    }

    /// <summary>
    /// Works in two passes: matches are gathered per page first and removed afterwards, so no page
    /// list changes while it is being searched. Items with no page mapping or no matching key are
    /// logged and skipped, and removal is by reference through List.Remove.
    /// </summary>
    private void UpdateDeleteData(List<StallItemSyncObj> changeItems)
    {
        //实现查找出每页对应的数据；实现删除
        var deleteListMap = new Dictionary<int, List<StallItemSyncObj>>();
        int page;
        StallItemSyncObj needToDeleteItem;
        for(int i = 0;i<changeItems.Count;i++)
        {
            if (!this._itemPage2PageMap.ContainsKey(1))
            {
                Log.LogError("删除未注册过的item ");
                continue;
            }
            page = _itemPage2PageMap[1];
            var arr = pageItems[page];
            needToDeleteItem = arr.Find((obj) => { return obj.key == changeItems[i].key; });
            if (needToDeleteItem == null)
            {
                Log.LogError("删除未注册过的item ");
                continue;
            }
            if (!deleteListMap.ContainsKey(page)){
                deleteListMap.Add(page,new List<StallItemSyncObj>());
            }
            deleteListMap[page].Add(needToDeleteItem);
        }

        foreach (var kvp in deleteListMap)
        {
            var arr = pageItems[kvp.Key];
            for(int i = 0;i < kvp.Value.Count;i++)
            {
                arr.Remove(kvp.Value[i]);
            }
        }
        EventManager.Send(EventEnum.OnStallSellItemsUpdate);
    }

    /// <summary>
    /// FindIndex returns -1 for an unknown key, and indexing with -1 would throw, so such items are
    /// skipped before Prase.
    /// </summary>
    private void UpdateSingleData(List<StallItemSyncObj> changeItems)
    {
        // Each matched item is overwritten in place through Prase, so the object and its key stay
        // the same. The Refresh event, not the Update event, is sent once after the loop.
        int page;
        int index;
        for (int i = 0; i < changeItems.Count; i++)
        {
            if (!this._itemPage2PageMap.ContainsKey(1))
            {
                Log.LogError("删除未注册过的item ");
                continue;
            }
            page = _itemPage2PageMap[1];
            var arr = pageItems[page];
            index = arr.FindIndex((obj) => { return obj.key == changeItems[i].key; });
            if (index < 0)
            {
                Log.LogError("删除未注册过的item ");
                continue;
            }
            //这里有性能问题
            Prase(pageItems[page][index],changeItems[i]);
        }
        EventManager.Send(EventEnum.OnStallSellItemsRefresh);
    }

    /// <summary>
    /// 使用source更新des
    /// </summary>
    /// <param name="des"></param>
    /// <param name="source"></param>
    private void Prase(StallItemSyncObj des,StallItemSyncObj source)
    {
        // Copies only itemid, price and num; key and any other fields of des keep their values.
        des.itemid = source.itemid;
        des.price = source.price;
        des.num = source.num;
    }

    private void UpdateAllData(List<StallItemSyncObj> changeItems)
    {
        // The map, the pages and pageNum are reset first, so a full refresh replaces all earlier
        // data. Key 1 is set to page 0 on the first item and the counter moves to 1, so every item
        // lands in pageItems[0] in input order and pageNum ends at 1. An empty list leaves no
        // pages and pageNum 0, yet the update event is still sent.
        int page = 0;
        _itemPage2PageMap.Clear();
        pageItems.Clear();
        pageNum = 0;
        for ( int i = 0 ; i < changeItems.Count ; i ++)
        {
            if (!this._itemPage2PageMap.ContainsKey(1))
            {
                this._itemPage2PageMap.Add(1,page);
                page ++;
            }
            int tempPage = this._itemPage2PageMap[1];
            if (!pageItems.ContainsKey(tempPage)){
                pageItems.Add(tempPage,new List<StallItemSyncObj>());
            }
            pageItems[tempPage].Add(changeItems[i]);
            pageNum = page;
        }
        EventManager.Send(EventEnum.OnStallSellItemsUpdate);

    }

    /// <summary>
    /// Set only by the constructor; none of the update handlers read it.
    /// </summary>
    public int subType;
}
