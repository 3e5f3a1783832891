/*
 * Item view for one weapon dye color, driven by a ConfigFashionweapondata entry. Setting info
 * draws the quality background, the icon from the "ui/dye" bundle, the name, a dark mask when the
 * color is locked, and an equipped mark. FashionModel supplies the unlock state and the selected
 * weapon and color in use. Two weapon fashion events are registered in InitView and trigger a full
 * redraw or an equipped-mark refresh.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
public class WeaponClothItemView : BaseClothItemView
{
    private ConfigFashionweapondata _info = null;
    //属性
    private FashionModel _model;

    public WeaponClothItemView(GameObject gameObject) : base(gameObject)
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
        EventManager.Regist(EventEnum.onWeaponFashionDataUpdate, OnWeaponFashionDataUpdate);
        EventManager.Regist(EventEnum.onUsingWeaponFashionColorDataUpdate, OnUsingWeaponFashionColorDataUpdate);
    }

    private void OnWeaponFashionDataUpdate(object obj)
    {
        if (_gameObject != null)
        {
            UpdateView();
        }
    }

    private void OnUsingWeaponFashionColorDataUpdate(object obj)
    {
        // Only the equipped mark depends on which color is in use, so only it is refreshed.
        if (_gameObject != null && _info != null)
        {
            var colorId = (int)obj;
            SetEquip();
        }
    }
    public ConfigFashionweapondata info
    {
        get
        {
            return _info;
        }
        set
        {
            _info = value;
            UpdateView();
        }
    }

    private void UpdateView()
    {
        var quality = _info.Quality;
        var icon = _info.Icon;
        Quality.ShowImageByQuality(_imgBg, quality);
        ResourceManager.LoadAsset("ui/dye", (sp, path) =>
        {
            if (sp != null)
            {
                UGUITools.SetSprite(_imgIcon, sp as Sprite);
            }
        }, icon);
        _txtName.text = _info.Name;
        // The unlock state is cached in the base class's _unlock field, and the dark mask covers
        // locked colors.
        _unlock = _model.CheckWeaponColorHasUnlock(_info.ID);
        if (_imgBlack != null)
        {
            _imgBlack.gameObject.SetActive(!_unlock);
        }

        SetEquip();
    }

    /// <summary>
    /// 装备没装备，前置条件
    /// </summary>
    private void SetEquip()
    {
        if (_imgEquip != null)
        {
            // The mark appears only when the selected weapon is equipped and the color in use on
            // it is this entry's ID.
            if (_model.curSelectWeaponItemInfo.isEquip && _model.curUsingWeaponColorId == _info.ID)
            {
                _imgEquip.gameObject.SetActive(true);
            }
            else
            {
                _imgEquip.gameObject.SetActive(false);
            }
        }
    }
    #region 逻辑方法
    protected override void ClickHandler(GameObject go)
    {
        base.ClickHandler(go);
    }
    #endregion
}
