/*
 * Shows one Big Dipper bag slot by drawing a BigDipperItemVo through an IconHelper: icon, quality
 * frame, star count, operate-state mark and a "+level" label. SetData stores the item and its
 * index, which Data and Index return, and sets every icon part, or resets them when the item is
 * null. Selected adds a selection highlight on top of whatever SetData last drew.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

public class BigDipperBagItem:BaseItemView, IDisposable
{
    public delegate void ItemClickDelegate(int index);

    private BigDipperItemVo _vo;

    private IconHelper _icon;

    private int _index;

    public BigDipperBagItem.ItemClickDelegate ItemClickHandler;

    public int Index
    {
        get
        {
            return _index;
        }
    }

    public BigDipperItemVo Data
    {
        get
        {
            return _vo;
        }
    }


    public BigDipperBagItem( GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
    {
        InitView();
    }

    protected override void InitView()
    {
        base.InitView();
        // The icon helper wraps the slot's root object, so every icon part below is set through
        // this one instance.
        _icon = new IconHelper(_go, false);

        _go.RaycastEnabled("bg");
    }

    public void SetData(BigDipperItemVo vo, int index)
    {
        this._vo = vo;
        this._index = index;

        if (vo != null)
        {
            _icon.SetIcon(vo.ItemConfig.Icon);
            _icon.SetQuality(vo.ItemConfig.Quality);
            // The star count comes from the equipment's ExtendAttrNum. Items without an equipment
            // config get 0, so no stars are shown for them.
            _icon.SetStartNum(vo.EquipConfig != null ? vo.EquipConfig.ExtendAttrNum : 0);
            if (vo.IsEquipment)
            {
                // If no BigDipperModel is registered, the operate-state mark keeps whatever state
                // an earlier SetData left on it.
                BigDipperModel model = ModelManager.Get<BigDipperModel>();
                if (model != null)
                {
                    int operateState = model.GetOperateState(vo.ItemConfig);
                    // A state of 0 means there is no mark to show. Any other value is passed to
                    // the icon as is and made visible.
                    if (operateState == 0)
                    {
                        _icon.SetIconOperateStateVisible(false);
                    }
                    else
                    {
                        _icon.SetIconOperateState(operateState);
                        _icon.SetIconOperateStateVisible(true);
                    }
                }

                // The +level label needs a level above 0, whatever the experience.
                if (vo.StrengthLV > 0)
                {
                    // For example, StrengthLV 7 gives the text "+7", drawn at size 20 with the
                    // given fill and outline colours, anchored middle-left.
                    _icon.SetNum(string.Format("+{0}", vo.StrengthLV), 20, "ffffff", "854b25", TextAnchor.MiddleLeft);
                    _icon.SetNumVisible(true);
                }
                else
                {
                    _icon.SetNumVisible(false);
                }
            }
            else
            {
                _icon.SetIconOperateStateVisible(false);
                _icon.SetNumVisible(false);
            }
        }
        else
        {
            // An empty slot resets quality and stars to 0 so a reused slot shows nothing from its
            // previous item.
            _icon.SetQuality(0);
            _icon.SetStartNum(0);
            _icon.SetIconOperateStateVisible(false);
            _icon.SetNumVisible(false);
        }

        // Visibility is set after both branches, so the icon and its border appear exactly when an
        // item is present.
        _icon.SetIconVisible(vo != null);
        _icon.SetIconBorderVisible(vo != null);
    }
    public override void Selected(bool value)
    {
        base.Selected(value);

        // The highlight sprite is set on every call. Only its visibility depends on value.
        _icon.SetIconSelected("ui/common", "w-xuan");
        _icon.SetIconSelectedVisible(value);

        // An empty slot keeps its number label hidden even while it is selected.
        if (Data == null)
        {
            _icon.SetNumVisible(false);
        }
    }
}
