/*
 * Keeps the client's copy of refine state per item and grid, changes it from server responses, and
 * counts grid timers down locally between responses. Requests go out through NetManager. The
 * handlers registered in Init check the result, show a tip and merge grid data through
 * UpdateGridInfo. Each state change ends in OnUpdate, which recomputes the done count and notifies
 * the single onUpdate delegate with an item id, or with 0 after a full reload. Update is driven by
 * a periodic caller passing elapsed seconds, and it moves waiting grids into progress one at a
 * time.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Net;
using game_common.net_msg;

public class RefineModel : ModelBase
{
    public const float REFINE_TIME = 5400.0f;
    public const int NUM_GRID_MAX = 5;
    public const int NUM_REFINE_LINE = 1;

    public int numDone { get { return _numDone; } }
    public IEnumerable<int> itemids { get { return _items.Keys; } }
    /// <summary>
    /// Receives an item id and the changed grid indexes. Item id 0 with a null list means the whole
    /// item set was replaced. Whether a listener is attached also decides whether ClearOnChangeRole
    /// reloads at once.
    /// </summary>
    public Action<int, List<int>> onUpdate;

    private Dictionary<int, RefineItemInfo> _items = new Dictionary<int, RefineItemInfo>();
    /// <summary>
    /// Scratch list that Update reuses for each item. Listeners get this same list, so its contents
    /// are only valid during the callback.
    /// </summary>
    private List<int> _grids = new List<int>();
    private int _numDone = 0;
    private int _index = 0;

    /// <summary>
    /// Appends only when the value is absent, so the list stays free of duplicates: [2, 4] with 4
    /// stays [2, 4], and with 5 becomes [2, 4, 5]. The Contains check is a linear scan.
    /// </summary>
    public static void Enqueue(List<int> arr, int item)
    {
        if ( !arr.Contains(item) )
            arr.Add(item);
    }

    public override void Init()
    {
        base.Init();
        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfInit);

        MsgRouter.instance.AddMsgListener<MsgCheckRefineryResponse>(OnMsgCheckRefineryResponse);
        MsgRouter.instance.AddMsgListener<MsgDecompositionResponse>(OnMsgDecompositionResponse);
        MsgRouter.instance.AddMsgListener<MsgOpenGridResponse>(OnMsgOpenGridResponse);
        MsgRouter.instance.AddMsgListener<MsgRefineryResponse>(OnMsgRefineryResponse);
        MsgRouter.instance.AddMsgListener<MsgRefineryAllResponse>(OnMsgRefineryAllResponse);
        MsgRouter.instance.AddMsgListener<MsgExtractResponse>(OnMsgExtractResponse);
        MsgRouter.instance.AddMsgListener<MsgExtractAllResponse>(OnMsgExtractAllResponse);
    }

    /// <summary>
    /// Resets per-role state. The reload request is sent only while something listens to onUpdate;
    /// otherwise reloading waits for OnSelfInit or the window's own ReqInit.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        _numDone = 0;
        if ( _items != null )
            _items.Clear();

        if ( onUpdate != null )
            ReqInit();
    }

    private void OnSelfInit(object obj)
    {
        if ( _items != null )
            _items.Clear();
        ReqInit();
    }

    public RefineItemInfo Get(int itemid)
    {
        RefineItemInfo info = null;
        _items.TryGetValue(itemid, out info);
        return info;
    }

    /// <summary>
    /// Counts timers down by elapsedTime seconds. Progress grids are walked from the end so that
    /// RemoveAt does not skip entries. A grid at 0.5 with 1.2 elapsed drops to -0.7, is clamped to
    /// 0, marked Done and removed. A grid at 3.0 ends at 1.8 and stays. Every progress grid is
    /// reported, whether or not it finished.
    /// </summary>
    public void Update(float elapsedTime)
    {
        if ( _items.Count <= 0 )
            return;

        foreach ( var pair in _items )
        {
            _grids.Clear();
            RefineItemInfo item = pair.Value;
            RefineGridInfo grid = null;
            if ( item.progressList.Count > 0 )
            {
                for ( _index = item.progressList.Count - 1; _index >= 0; --_index )
                {
                    grid = item.GetGridInfo(item.progressList[_index]);
                    grid.leftTime -= elapsedTime;
                    if ( grid.leftTime <= 0.0f )
                    {
                        grid.leftTime = 0.0f;
                        grid.state = RefineState.Done;
                        item.progressList.RemoveAt(_index);
                    }

                    Enqueue(_grids, grid.index);
                }
            }

            // Waiting grids also lose elapsed time but are not reported, so a grid queued behind
            // another has less time left when it starts.
            if ( item.waitingList.Count > 0 )
            {
                for ( _index = item.waitingList.Count - 1; _index >= 0; --_index )
                {
                    grid = item.GetGridInfo(item.waitingList[_index]);
                    grid.leftTime -= elapsedTime;
                }
            }

            // The first waiting grid advances only when no grid is in progress, so at most one
            // grid per item moves into progress per tick.
            if ( item.progressList.Count < 1 && item.waitingList.Count > 0 )
            {
                grid = item.GetGridInfo(item.waitingList[0]);
                item.waitingList.RemoveAt(0);
                Enqueue(item.progressList, grid.index);
                grid.state = RefineState.Progress;

                Enqueue(_grids, item.itemid);
            }

            // Items with nothing to report get no callback, and the shared list is cleared again
            // for the next item.
            if ( _grids.Count > 0 )
                OnUpdate(item.itemid, _grids);
        }
    }

    //req & res
    public void ReqInit()
    {
        var req = new MsgCheckRefineryResquest();
        NetManager.SendMsg(req);
    }

    /// <summary>
    /// Replaces the whole item set with the server snapshot. If the response lists an item id
    /// twice, the later entry's object replaces the earlier one. OnUpdate(0) then tells listeners
    /// to rebuild.
    /// </summary>
    public void OnMsgCheckRefineryResponse(Msg m, BaseConnector connector)
    {
        var res = m as MsgCheckRefineryResponse;

        _items.Clear();

        for ( int i = 0; i < res.refine_info.Count; ++i )
        {
            var item = new RefineItemInfo();
            item.itemid = res.refine_info[i].item_id;
            _items[item.itemid] = item;

            for ( int k = 0; k < res.refine_info[i].grid_list.Count; ++k )
                item.UpdateGridInfo(res.refine_info[i].grid_list[k]);
        }

        OnUpdate(0);
    }

    /// <summary>
    /// Sums numDone over every item on each call before notifying; for example, items with 2 and 1
    /// done grids give 3.
    /// </summary>
    private void OnUpdate(int itemid, List<int> gridIndexes = null)
    {
        _numDone = 0;
        foreach ( var pair in _items )
            _numDone += pair.Value.numDone;

        if ( onUpdate != null )
            onUpdate(itemid, gridIndexes);
    }

    public void ReqBreak(ItemInfo info, int num)
    {
        List<int> list = new List<int>() { info.slot, num };
        ReqBreak(list);
    }

    /// <summary>
    /// itemList is a flat list of bag index and count pairs. The i + 1 bound drops an unpaired last
    /// value, so [3, 10, 7] sends one entry for bag index 3 with count 10.
    /// </summary>
    public void ReqBreak(List<int> itemList)
    {
        var req = new MsgDecompositionRequest();
        req.item_list = new List<RefineryItem>();
        for ( int i = 0; i + 1< itemList.Count; i = i + 2 )
        {
            var item = new RefineryItem();
            item.bag_index = itemList[i];
            item.num = itemList[i + 1];
            req.item_list.Add(item);
        }

        NetManager.SendMsg(req);
    }

    private void OnMsgDecompositionResponse(Msg m, BaseConnector connector)
    {
        QuickTips.ShowMsg(LanguageManager.GetWord(1001258));
    }

    public void ReqActiveGrid(int itemid, int gridIndex)
    {
        var req = new MsgOpenGridRequest();
        req.item_id = itemid;
        req.index = gridIndex;

        NetManager.SendMsg(req);
    }

    /// <summary>
    /// A result of 1 is success. Anything else shows a failure tip and leaves local state
    /// untouched. A success for an item not held locally shows the tip but changes nothing.
    /// </summary>
    public void OnMsgOpenGridResponse(Msg m, BaseConnector connector)
    {
        var res = m as MsgOpenGridResponse;

        if ( 1 != res.result )
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001259));
            return;
        }

        QuickTips.ShowMsg(LanguageManager.GetWord(1001260));

        var item = Get(res.item_id);
        if ( item == null )
            return;
        item.UpdateGridInfo(res.grid);

        OnUpdate(res.item_id);
    }

    public void ReqRefine(int itemid, int gridIndex)
    {
        var req = new MsgRefineryRequest();
        req.item_id = itemid;
        req.index = gridIndex;

        NetManager.SendMsg(req);
    }

    /// <summary>
    /// Handles the result the same way as the grid-open response, merging the one refined grid.
    /// </summary>
    public void OnMsgRefineryResponse(Msg m, BaseConnector connector)
    {
        var res = m as MsgRefineryResponse;

        if ( 1 != res.result )
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001261));
            return;
        }

        QuickTips.ShowMsg(LanguageManager.GetWord(1001262));

        var item = Get(res.item_id);
        if ( item == null )
            return;
        item.UpdateGridInfo(res.grid);

        OnUpdate(res.item_id);
    }

    /// <summary>
    /// Runs checks before sending a refine-all request. Grids 0 to numGrid - 1 of every item are
    /// scanned for Empty; with none free, a tip is shown and true is returned so the caller adds
    /// nothing. False means free grids exist but the count read from BagModel for id 9 is zero or
    /// less, so no request is sent.
    /// </summary>
    public bool ReqRefine()
    {
        int numFree = 0;
        int numToRuhun = BagModel.NumOwn(9, true, 0);
        
        foreach ( var pair in _items )
        {
            RefineItemInfo item = pair.Value;
            for ( int i = 0; i < item.numGrid; ++i )
            {
                var grid = item.GetGridInfo(i);
                if ( grid != null && grid.state == RefineState.Empty )
                    ++numFree;
            }
        }

        if ( numFree <= 0 )
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001263));
            return true;
        }

        if ( numToRuhun <= 0 )
            return false;

        var req = new MsgRefineryAllRequest();
        NetManager.SendMsg(req);

        return true;
    }

    private void OnMsgRefineryAllResponse(Msg m, BaseConnector connector)
    {
        var res = m as MsgRefineryAllResponse;
        if (1 != res.result)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001264));
            return;
        }

        QuickTips.ShowMsg(LanguageManager.GetWord(1001265));

        // Entries for item ids not held locally are skipped. Grids of known items are merged one
        // by one before a single full refresh.
        for (int i = 0; i < res.changegrid.Count; ++i)
        {
            RefineItemInfo item = null;
            if (_items.TryGetValue(res.changegrid[i].item_id, out item))
            {
                for (int k = 0; k < res.changegrid[i].grid_list.Count; ++k)
                    item.UpdateGridInfo(res.changegrid[i].grid_list[k]);
            }
        }
        OnUpdate(0);
    }

    public void ReqGet(int itemid, int gridIndex)
    {
        var req = new MsgExtractRequest();
        req.item_id = itemid;
        req.index = gridIndex;

        NetManager.SendMsg(req);
    }

    /// <summary>
    /// Handles the result the same way as the other single-grid responses.
    /// </summary>
    private void OnMsgExtractResponse(Msg m, BaseConnector connector)
    {
        var res = m as MsgExtractResponse;

        if ( 1 != res.result )
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001266));
            return;
        }

        QuickTips.ShowMsg(LanguageManager.GetWord(1001267));

        var item = Get(res.item_id);
        if ( item == null )
            return;
        item.UpdateGridInfo(res.grid);

        OnUpdate(res.item_id);
    }

    /// <summary>
    /// Sends the extract-all request only if at least one grid of any item is Done. Having no items
    /// and having no done grids show the same tip.
    /// </summary>
    public void ReqGet()
    {
        if ( _items.Count <= 0 )
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001268));
            return;
        }

        int numDone = 0;
        foreach ( var pair in _items )
        {
            RefineItemInfo item = pair.Value;
            for ( int i = 0; i < item.numGrid; ++i )
            {
                var grid = item.GetGridInfo(i);
                if ( grid != null && grid.state == RefineState.Done )
                    ++numDone;
            }
        }

        if ( numDone == 0 )
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001268));
            return;
        }

        var req = new MsgExtractAllRequest();
        NetManager.SendMsg(req);
    }

    /// <summary>
    /// Merges changed grids the same way as the refine-all response.
    /// </summary>
    private void OnMsgExtractAllResponse(Msg m, BaseConnector connector)
    {
        var res = m as MsgExtractAllResponse;
        if ( 1 != res.result )
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001269));
            return;
        }

        QuickTips.ShowMsg(LanguageManager.GetWord(1001270));
        for ( int i = 0; i < res.changegrid.Count; ++i )
        {
            RefineItemInfo item = null;
            if ( _items.TryGetValue(res.changegrid[i].item_id, out item) )
            {
                for ( int k = 0; k < res.changegrid[i].grid_list.Count; ++k )
                    item.UpdateGridInfo(res.changegrid[i].grid_list[k]);
            }
        }
        OnUpdate(0);
    }
}
