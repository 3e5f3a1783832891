/*
 * One reward entry of the Christmas activity: a template item cell and a points label. The whole
 * entry turns gray once claimed, and clicks are reported by passing the item itself to onClick.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ChristmasAwardItem : UIViewBase
{
    private TemplateItemCell _cell;
    private UnityEngine.UI.Text _value;

    public Action<ChristmasAwardItem> onClick;

    public ChristmasAwardItem()
        :base(false)
    {
        _cell = new TemplateItemCell();
    }

    protected override void OnInit()
    {
        base.OnInit();

        _cell.go = Find("CommonItemCell");
        _value = Find<Text>("value");
        _value.horizontalOverflow = HorizontalWrapMode.Overflow;

        _cell.listener._onClick += OnClick;
    }

    public void SetInfo(int itemid, int count, int point, bool hasGot)
    {
        _value.text = point + LanguageManager.GetWord(1000484);

        // With itemid 0 only the points label is set; the cell and gray state stay as they were.
        if (itemid == 0)
            return;

        _cell.templateId = itemid;
        _cell.count = count;
        if (null != CachedGo)
        {
            UGUITools.SetGray(CachedGo, hasGot);
        }
    }

    private void OnClick(GameObject go)
    {
        if (onClick != null)
        {
            onClick(this);
        }
    }

    protected override void OnDestroy()
    {
        _cell = null;
        onClick = null;

        base.OnDestroy();
    }
}
