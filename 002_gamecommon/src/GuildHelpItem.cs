/*
 * Row view for one guild help entry. InitView binds an item cell, three texts and a help button.
 * SetInfo copies a GuildHelpData into them and keeps the data in _helpData. GuildHelpData is a
 * plain field holder filled by its callers.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;

public class GuildHelpItem : BaseSubView
{
    private TemplateItemCell _cell;
    private Text _itemNameTxt;
    private Text _nameTxt;
    private Text _timeTxt;
    private GameObject _helpBtn;
    private GuildHelpData _helpData;

    protected override void InitView()
    {
        base.InitView();
        _cell = new TemplateItemCell();
        _cell.go = GetGameObject("CommonItemCell");
        _itemNameTxt = GetComponent<Text>("txt0");
        _nameTxt = GetComponent<Text>("txt1");
        _timeTxt = GetComponent<Text>("txt2");
        _helpBtn = GetGameObject("helpBtn");

        UIButton.Get(_helpBtn)._onClick = OnHelpBtnClick;
    }

    public void SetInfo(GuildHelpData data)
    {
        _helpData = data;
        // Assigning templateId makes the cell show that item; the data's itemConfg field is not
        // read here.
        _cell.templateId = data.templateId;
        _nameTxt.text = data.name;
        _itemNameTxt.text = data.itemName;
        _timeTxt.text = data.time;
    }

    private void OnHelpBtnClick(GameObject go)
    {
    }
}

public class GuildHelpData
{
    public int templateId;
    public ConfigItemBase itemConfg;
    public string itemName;
    public string time;
    public string name;
}
