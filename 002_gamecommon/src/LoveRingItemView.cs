/*
 * A selectable ring cell for a scrolling list: SetRing loads a ring's config and shows its item
 * cell and name, clicks on the cell are passed to the owner through _onClick, and IsSelected
 * toggles a highlight border.
 */
using System;
using BRIBETEC;
using UnityEngine;
using UnityEngine.UI;

public class LoveRingItemView : UIViewBase
{
    private TemplateItemCell _cell = new TemplateItemCell();
    private Text _name;
    private Image _selectBorder;
    public ConfigLovering _cfgRing;
    public Action<LoveRingItemView> _onClick;

    bool _isSelected;

    public LoveRingItemView() :base(true)
    {
    }

    public ConfigLovering Ring
    {
        get
        {
            return _cfgRing;
        }
    }

    protected override void OnInit()
    {
        base.OnInit();
        
        _cell.go = Find("CommonItemCell");
        
        _name = this.Find<Text>("name");
        _selectBorder = this.Find<Image>("selectbg");

        // The selection may be set before OnInit, while the border is still null, so the stored
        // value is applied here once the border exists.
        IsSelected = _isSelected;

        UIButton.Get(_cell.go)._onClick = OnClickItem;
    }

    protected override void OnDestroy()
    {
        _cell = null;
        _onClick = null;
        _cfgRing = null;
        base.OnDestroy();
    }

    public bool IsSelected
    {
        get
        {
            return _isSelected;
        }
        set
        {
            _isSelected = value;

            if (null != _selectBorder)
            {
                _selectBorder.gameObject.SetActive(value);
            }
        }
    }

    void OnClickItem(GameObject obj)
    {
        if (_onClick != null)
        {
            _onClick(this);
        }
    }

    public void SetRing(int ringID)
    {
        _cfgRing = ConfigManager.GetConfig<ConfigLovering>(ringID);
       
        // The item template comes from the cell, so the name is only correct after templateId is
        // set.
        _cell.templateId = ringID;
        _name.text = _cell.template.ItemName;
    }
}
