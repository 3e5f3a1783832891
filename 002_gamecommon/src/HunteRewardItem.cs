/*
 * A collapsible reward row for a moment scroll view. Clicking its button only forwards the row to
 * onClick, and the owner then calls Select, which flips the arrow, swaps the Open and Close panels
 * and changes the height that GetHeight reports. Reward cells live in itemList, whose first entry
 * is the template cell found in InitView, so UpdateItems relies on InitView having run first.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class HunteRewardItem  : BaseMomentItem
{
    Text title;
    Text desc;
    GameObject go_grid;
    GameObject go_item;
    GameObject go_btn;
    GameObject go_open;
    GameObject go_close;
    Transform t_arrow;

    List<TemplateItemCell> itemList;   //每一行的物品列表

    public Action<HunteRewardItem> onClick;
    public bool isSelect = false;   //是否开启

    public override float GetHeight()
    {
        // The height follows isSelect, so a collapsed row reports the shorter value until
        // Select(true) is called.
        if (!isSelect)
        {
            return 112.15f;
        }
        return 223.9f;
    }

    protected override void InitView()
    {

       UIButton.Get(GetGameObject("button2"))._onClick = ClickOpen;

        title = GetComponent<Text>("name");

        go_grid = GetGameObject("items");
        go_item = GetGameObject("items/CommonItemCell");
        go_btn = GetGameObject("button2");
        t_arrow = GetGameObject("button2/arrow").GetComponent<Transform>();
        go_open = GetGameObject("Open");
        go_close = GetGameObject("Close");
        desc = GetComponent<Text>("Open/desc");
        desc.fontSize = 20;
        // Starting the list with the template object lets UpdateItems fill it as slot 0, with
        // created copies appended after it.
        itemList = new List<TemplateItemCell>();
        var item = new TemplateItemCell();
        item.go = go_item;
        itemList.Add(item);

        
    }

    void ClickOpen(GameObject go)
    {
        if (onClick != null)
            onClick(this);
    }


    void UpdateItems(Dictionary<int, int> rewards)
    {
        //检查一下需求的数量，不够的会被创建出来
        List<GameObject> goList = UGUITools.CheckCreateItems(rewards.Count, go_grid, go_item);
        int max;
        int i;
        TemplateItemCell cell;
        // Any objects returned by CheckCreateItems are added as new cells after the existing ones.
        if (goList.Count > 0)
        {
            for (i = 0, max = goList.Count; i < max; i++)
            {
                cell = new TemplateItemCell();
                cell.go = goList[i];
                itemList.Add(cell);
            }
        }

        Dictionary<int, int>.Enumerator e = rewards.GetEnumerator();
        // pos ends at the index of the last filled cell, or -1 for an empty dictionary; 2 rewards
        // in 4 cells leave pos at 1 and hide cells 2 and 3.
        int pos = -1;
        TemplateItemCell item;
        while (e.MoveNext())
        {
            pos++;
            item = itemList[pos];
            item.go.SetActive(true);
            item.templateId = e.Current.Key;
            item.count = e.Current.Value;
            item.alpha = 1.0f;   
        }

        if (pos < itemList.Count - 1)
        {
            for (i = (pos + 1), max = itemList.Count; i < max; i++)
            {
                itemList[i].go.SetActive(false);
            }
        }

    }


    public  void Select(bool selected)
    {
        isSelect = selected;
        // A negative X scale mirrors the arrow while the row is open.
        t_arrow.localScale = new Vector3(isSelect ? -1 : 1, 1, 1);
        // Each panel is only touched when its active state differs from the wanted one.
        if (go_open.activeSelf != isSelect)
        {
            go_open.SetActive(isSelect);
        }
        if (go_close.activeSelf == isSelect)
        {
            go_close.SetActive(!isSelect);
        }
    }

}
