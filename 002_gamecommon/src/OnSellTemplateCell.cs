/*
 * An item cell bound to a stall sale entry, with a selection highlight, an optional item tip and a
 * quality border. The border prefers the entry's own quality over the template's. A click shows
 * the tip or runs the base click handler, then flips the selection, copies it into the entry's
 * isOnSale flag and calls callback. Clear returns the cell to an empty state.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class OnSellTemplateCell : TemplateItemCell
{
    private Image _selectImg;

    private bool _isSelect;

    /// <summary>
    /// Must be true before isSelect can change; otherwise the setter ignores every assignment.
    /// </summary>
    public bool enableSelect;

    private bool _enableTip;

    private StallOnSaleItemInfo _data;

    public Action<OnSellTemplateCell> callback;

    public bool enableTip
    {
        set
        {
            if (_enableTip == value)
            {
                return;
            }

            _enableTip = value;
        }
    }

    public StallOnSaleItemInfo data
    {
        get { return _data; }
        set
        {
            if (_data == value)
            {
                return;
            }

            _data = value;
            // The border depends on data, so it is redrawn whenever a different entry is assigned.
            UpdateBorder();
        }
    }

    public bool isSelect
    {
        get { return _isSelect; }
        set
        {
            if (enableSelect == false)
            {
                return;
            }

            if (_isSelect == value)
            {
                return;
            }

            _isSelect = value;
            if (_selectImg)
            {
                _selectImg.gameObject.SetActive(_isSelect);
            }
        }
    }

    protected override void Init()
    {
        base.Init();
        _selectImg = UGUITools.GetComponent<Image>(_go, "select");
        if (null != _selectImg)
        {
            _selectImg.gameObject.SetActive(false);
        }

        // This only takes effect if enableSelect is already true.
        isSelect = false;
    }

    protected override void UpdateBorder()
    {
        if (template == null)
        {
            UGUITools.SetSprite(_border, null);
            _border.enabled = null != _border.sprite;
        }
        else
        {
            Quality.ShowImageByQuality(_border, data == null ? template.Quality : data.itemInfo.quality, setNative);
        }
    }

    public void UpdateQuality(int quality)
    {
        // Zero falls back to the template's quality, so templateId must already be set.
        if (quality == 0)
        {
            quality = template.Quality;
        }

        Quality.ShowImageByQuality(_border, quality, setNative);
    }

    protected override void OnClick(GameObject go)
    {
        if (_enableTip && template != null && data != null)
        {
            if (template.Type != (int) BaseBagType.FashionBag)
            {
                ViewManager.Get<WndItemTip>().Show(data.itemInfo, null, TipCloseOptions.Out, ItemMenuType.None);
            }
            else
            {
                ViewManager.Get<WndTemplateItemTip>().Show(template, ItemMenuType.None, TipCloseOptions.Out);
            }
        }
        else if (_onClick != null)
        {
            _onClick(this);
        }

        // The selection toggles after the tip or the click handler runs. If enableSelect is false,
        // isOnSale receives the unchanged value.
        isSelect = !isSelect;
        if (data != null)
        {
            data.isOnSale = isSelect;
        }

        if (callback != null)
        {
            callback(this);
        }
    }

    protected override void UpdateText()
    {
        // A negative count hides the label; zero is still shown.
        if (count < 0)
        {
            _text.enabled = false;
            return;
        }

        _text.enabled = true;
        _text.text = count.ToString();
    }

    public virtual void Clear()
    {
        isSelect = false;
        templateId = 0;
        callback = null;
        _onClick = null;
        data = null;
    }
}
