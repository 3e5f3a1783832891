/*
 * Tab view that shows two month-card items, built from content/items/item1 and item2. While active
 * it listens for OnPayEventChange and refreshes both items. The listener is added in OnActive and
 * removed in OnDeactive, and Refresh pairs item i with the i-th ConfigPaycard entry.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class ViewMonthCard : ToggleView
{
    private GameObject _content;
    protected override void InitView()
    {
        base.InitView();
        _content = GetGameObject("content");
        for (int i = 0; i < 2; i++)
        {
            GameObject go = GetGameObject("content/items/item" + (i + 1));
            var item = new MonthCardItem(go);
            _itemList.Add(item);
        }
        _descText = gameObject.GetComponent<Text>("_txtDesc");
        _descText.text = LanguageManager.GetWord(1001816);
    }

    void AddListener()
    {
        EventManager.Regist(EventEnum.OnPayEventChange, OnPayEventChange);
    }

    void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.OnPayEventChange, OnPayEventChange);
    }

    void OnPayEventChange(object obj)
    {
        Refresh();
    }

    protected override void OnActive()
    {
        AddListener();
        Refresh();
    }

    protected override void OnDeactive()
    {
        RemoveListener();
    }

    public override void OnDispose()
    {
        // Uses the same fixed count of two as InitView.
        for (int i = 0; i < 2; i++)
        {
            _itemList[i].Dispose();
        }
        _itemList.Clear();
    }

    void Refresh()
    {
        var list = ConfigManager.GetConfigs<ConfigPaycard>();
        // The paycard config list must hold at least two entries.
        for (int i = 0; i < 2; i++)
        {
            _itemList[i].SetData(list[i] as ConfigPaycard);
        }
    }
    private Text _descText;
    private List<MonthCardItem> _itemList = new List<MonthCardItem>();
}
