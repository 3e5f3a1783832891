/*
 * Shows tip strings from the MobaShowTips event on a small pool of reusable tip items. Incoming
 * tips wait in tipsList, and CheckShowTips moves them in order onto items from the free queue
 * while any are free, tracking shown items in usingItemList. Update returns finished items to the
 * free queue and then drains the waiting tips again.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

public class MobaTipsView : BaseSubView
{
    private List<MobaTipsItem> itemList;
    private Queue<MobaTipsItem> unuseItemList;
    private List<MobaTipsItem> usingItemList;

    private Queue<string> tipsList;

    public MobaTipsView(GameObject go)
        : base(go)
    {
    }

    /// <summary>
    /// Hides every item and rebuilds the free queue from the first two items, so at most two tips
    /// show at once after a reset; tip strings still waiting stay queued.
    /// </summary>
    public void Reset()
    {
        for (int i = 0, iMax = itemList.Count; i < iMax; i++)
        {
            itemList[i].Dispose();
        }
        unuseItemList.Clear();
        usingItemList.Clear();
        unuseItemList.Enqueue(itemList[0]);
        unuseItemList.Enqueue(itemList[1]);
        
    }

    protected override void InitView()
    {
        itemList = new List<MobaTipsItem>();
        unuseItemList = new Queue<MobaTipsItem>();
        usingItemList = new List<MobaTipsItem>();
        tipsList = new Queue<string>();

        itemList.Add(new MobaTipsItem(GetGameObject("Grids/item0")));
        itemList.Add(new MobaTipsItem(GetGameObject("Grids/item1")));
        itemList.Add(new MobaTipsItem(GetGameObject("Grids/item2")));
    }

    protected override void InitEvent()
    {
        EventManager.Regist(EventEnum.MobaShowTips, ReceiveTips);
    }

    public override void OnDispose()
    {
        EventManager.UnRegist(EventEnum.MobaShowTips, ReceiveTips);
    }

    public void Update()
    {
        bool checkTip = false;

        // Walks backwards because Enpool removes the item from usingItemList; a forward loop would
        // skip the element after each removal.
        for (int i = usingItemList.Count - 1; i >= 0; i--)
        {
            if (usingItemList[i].IsEnd)
            {
                checkTip = true;
                Enpool(usingItemList[i]);
            }
        }

        if (checkTip)
            CheckShowTips();
    }

    private void ReceiveTips(object obj)
    {
        tipsList.Enqueue((string)obj);
        CheckShowTips();
    }

    private void CheckShowTips()
    {
        if (tipsList.Count <= 0)
        {
            return;
        }
        if (unuseItemList.Count <= 0)
        {
            return;
        }

        while (tipsList.Count > 0)
        {
            if (unuseItemList.Count <= 0)
                break;
            ShowTips(tipsList.Dequeue());
        }
    }

    private void ShowTips(string str)
    {
        if (unuseItemList.Count > 0)
        {
            MobaTipsItem item = unuseItemList.Dequeue();
            // The end time is 8 seconds of unscaled real time from now, so Time.timeScale does not
            // stretch or shorten how long a tip stays.
            item.Show(str, Time.realtimeSinceStartup + 8f);
            if (!usingItemList.Contains(item))
                usingItemList.Add(item);
        }
    }

    private void Enpool(MobaTipsItem item)
    {
        item.Dispose();
        // The Contains checks keep an item from being queued twice, or left in the used list, if
        // Enpool runs on it again.
        if (!unuseItemList.Contains(item))
            unuseItemList.Enqueue(item);
        if (usingItemList.Contains(item))
            usingItemList.Remove(item);
    }
}
