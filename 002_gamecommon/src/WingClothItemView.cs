/*
 * Shows one entry of a wing colour list: its quality background, an icon loaded asynchronously
 * from the "ui/dye" asset, its name, a dark cover while the colour is locked and an equip mark
 * when the selected wing is equipped and uses this colour. Setting info redraws the entry, and
 * handlers registered in InitView redraw it again when wing fashion data or the colour in use
 * changes.
 */
using UnityEngine;
using UnityEngine.UI;

using System;

public class WingClothItemView : BaseClothItemView
{
    private ConfigFashionwingdata _info;
    private FashionModel _model;

    public WingClothItemView(GameObject gameObject) : base(gameObject)
    {
        _model = ModelManager.Get<FashionModel>();
    }

    protected override void InitView()
    {
        base.InitView();

        InitEvent();
    }

    private void InitEvent()
    {
        EventManager.Regist(EventEnum.onWingFashionDataUpdate, OnWingFashionDataUpdate);
        EventManager.Regist(EventEnum.onUsingWingFashionColorDataUpdate, OnUsingWingFashionColorDataUpdate);
    }

    private void OnWingFashionDataUpdate(object obj)
    {
        // The handler only acts while the row's object exists, since it stays registered after the
        // row is built.
        if (_gameObject != null)
        {
            UpdateView();
        }
    }

    private void OnUsingWingFashionColorDataUpdate(object obj)
    {
        if (_gameObject != null && _info != null)
        {
            int colorId = (int)obj;
            SetEquip();
        }
    }

    public ConfigFashionwingdata info
    {
        get { return _info; }
        set
        {
            _info = value;

            UpdateView();
        }
    }

    private void UpdateView()
    {
        int quality = _info.Quality;
        string iconUrl = _info.Icon;

        Quality.ShowImageByQuality(_imgBg, quality, false);

        ResourceManager.LoadAsset("ui/dye", (UnityEngine.Object sp, string path) =>
        {
            if (sp != null)
            {
                _imgIcon.SetSprite(sp as Sprite);
            }
        }, iconUrl);

        _txtName.text = _info.Name;

        // Stores the unlock state in the base field and covers the entry with the dark image while
        // it is locked.
        _unlock = _model.CheckWingColorHasUnlock(_info.ID);
        if (_imgBlack != null)
        {
            _imgBlack.gameObject.SetActive(!_unlock);
        }

        SetEquip();
    }

    private void SetEquip()
    {
        if (_imgEquip != null)
        {
            // Both conditions must hold: the selected wing is equipped and its colour in use is
            // this entry's ID.
            if (_model.curSelectWingItemInfo.isEquip && _model.curUsingWingColorId == _info.ID)
            {
                _imgEquip.gameObject.SetActive(true);
            }
            else
            {
                _imgEquip.gameObject.SetActive(false);
            }
        }

    }

    protected override void ClickHandler(GameObject go)
    {
        base.ClickHandler(go);
    }
}
