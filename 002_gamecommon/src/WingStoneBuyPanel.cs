/*
 * Wraps two purchase panels, found under normalPanel and specialPanel, with one WingStoneBuyItem
 * each. Every time the view becomes visible they are refreshed with types 1 and 2 in that order.
 * Disposing stops their countdowns and drops them.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class WingStoneBuyPanel : BaseSubView
{
    private List<WingStoneBuyItem> _buyItemList = new List<WingStoneBuyItem>();

    public WingStoneBuyPanel(GameObject go)
        : base(go)
    {
    }

    protected override void InitView()
    {
        string[] strs = { "normalPanel", "specialPanel" };
        for (int i = 0; i < strs.Length; i++)
        {
            GameObject go = UGUITools.Find(gameObject, strs[i]);
            WingStoneBuyItem item = new WingStoneBuyItem(go);
            _buyItemList.Add(item);
        }
    }

    public void UpdateDatas()
    {
        for (int i = 0; i < _buyItemList.Count; i++)
        {
            // The list position plus one gives the type: index 0 becomes type 1, index 1 becomes
            // type 2.
            _buyItemList[i].SetData(i + 1);
        }
    }

    protected override void OnVisible()
    {
        UpdateDatas();
    }

    protected override void OnInvisible()
    {
    }

    public override void OnDispose()
    {
        for (int i = 0; i < _buyItemList.Count; i++)
        {
            _buyItemList[i].Dispose();
        }
        _buyItemList.Clear();
    }
}
