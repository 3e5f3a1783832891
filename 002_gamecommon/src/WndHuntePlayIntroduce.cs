/*
 * Rules help window with eight entries. Each HuntePlayIntroItem pairs a child object with a title
 * text id and a content text id. It shows the title and caches the content, which opens in a tip
 * popup when the entry is clicked. Both the close button and a role change hide the window.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WndHuntePlayIntroduce : WndBase
{
    private List<HuntePlayIntroItem> itemList;

    protected override void InitUI()
    {
        itemList = new List<HuntePlayIntroItem>();
        // Each entry takes a consecutive pair of ids: the first for the title, the second for the
        // tip content.
        itemList.Add(new HuntePlayIntroItem(GetGameObject("item1"), 14451, 14452));
        itemList.Add(new HuntePlayIntroItem(GetGameObject("item2"), 14453, 14454));
        itemList.Add(new HuntePlayIntroItem(GetGameObject("item3"), 14455, 14456));
        itemList.Add(new HuntePlayIntroItem(GetGameObject("item4"), 14457, 14458));
        itemList.Add(new HuntePlayIntroItem(GetGameObject("item5"), 14459, 14460));
        itemList.Add(new HuntePlayIntroItem(GetGameObject("item6"), 14461, 14462));
        itemList.Add(new HuntePlayIntroItem(GetGameObject("item7"), 14463, 14464));
        itemList.Add(new HuntePlayIntroItem(GetGameObject("item8"), 14465, 14466));

        UIButton.Get(GetGameObject("closeBtn"))._onClick = Close;
    }

    private void Close(GameObject go)
    {
        IsVisible = false;
    }

    public override void ClearOnChangeRole()
    {
        IsVisible = false;
    }
}

public class HuntePlayIntroItem : BaseSubView
{
    private string str_content;

    private Text txt_title;

    private int id_title;
    private int id_content;

    public HuntePlayIntroItem(GameObject go,int _id1,int _id2):base(go)
    {
        id_title = _id1;
        id_content = _id2;
        UpdateView();
    }

    protected override void InitView()
    {
        txt_title = GetComponent<Text>("desc");
        txt_title.fontSize = 22;
        UIButton.Get(gameObject)._onClick = OnClick;
    }

    private void OnClick(GameObject go)
    {
        WndTip tip = ViewManager.Get<WndTip>();
        // The content was looked up when UpdateView last ran. It is shown left-aligned in the
        // middle, with 360 passed as the tip's size argument.
        tip.ShowNormal(str_content, 360, TextAnchor.MiddleLeft);
    }

    public void UpdateView()
    {
        txt_title.text = LanguageManager.GetWord(id_title);
        // The content text is only cached here and is never put into the row itself.
        str_content = LanguageManager.GetWord(id_content);
    }
}
