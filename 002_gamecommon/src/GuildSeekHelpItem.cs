/*
 * Selectable row that shows one item by template id. SetTemplateId stores the id, points the cell
 * at it and shows the item's name when a ConfigItemBase exists for it. The toggle has autoSelect
 * off, so OnToggleClick flips IsOn itself and then passes the row to callback. The owner can then
 * read IsSelect and templateID.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;

public class GuildSeekHelpItem : BaseSubView
{
    private TemplateItemCell _cell;
    private Text _itemNameTxt;
    private Text _itemDesTxt;
    private int _templateID;
    public int templateID { get { return _templateID; } }
    public Action<GuildSeekHelpItem> callback;
    private NormalToggleView _toggle;

    protected override void InitView()
    {
        base.InitView();
        _cell = new TemplateItemCell();
        _cell.go = GetGameObject("CommonItemCell");
        _cell.setNative = false;
        _itemNameTxt = GetComponent<Text>("itemName");
        _itemDesTxt = GetComponent<Text>("itemDesc");
        _toggle = new NormalToggleView(OnToggleClick);
        _toggle.autoSelect = false;
    }

    public void SetTemplateId(int templateId)
    {
        _templateID = templateId;
        _cell.templateId = templateId;
        ConfigItemBase cfg = ConfigManager.GetConfig<ConfigItemBase>(templateId);
        // With no config the name text keeps its previous value.
        if (cfg != null)
        {
            _itemNameTxt.text = cfg.ItemName;
        }
    }

    public bool IsSelect
    {
        get { return _toggle.IsOn; }
    }

    private void OnToggleClick(NormalToggleView toggle)
    {
        _toggle.IsOn = !_toggle.IsOn;
        if (callback != null)
            callback(this);
    }
}
