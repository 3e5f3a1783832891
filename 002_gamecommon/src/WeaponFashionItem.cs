/*
 * List item for one weapon fashion, driven by a WeaponItemInfo. Setting info redraws the name, an
 * unlocked-colors summary, the item cell, the equipped mark, the red point and the gray state. Bag
 * updates redo only the red point. Both weapon fashion events carry an int fashion ID: the item
 * whose ID matches re-fetches its info from FashionModel.weaponItemInfoList, and every other item
 * just redraws so its equipped mark follows the weapon in use.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 武器的item
/// </summary>
public class WeaponFashionItem : BaseFashionItemView
{

    //数据
    private WeaponItemInfo _info = null;
    private FashionModel _model;

    public WeaponFashionItem(GameObject gameObject)
        : base(gameObject)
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
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.Regist(EventEnum.onUsingWeaponFashionDataUpdate, OnUsingWeaponFashionDataUpdate);
        EventManager.Regist(EventEnum.onWeaponFashionDataUpdate, OnWeaponFashionDataUpdate);
    }


    private void OnBagUpdate(object obj)
    {
        SetRedPoint();
    }

    private void OnUsingWeaponFashionDataUpdate(object obj)
    {
        DateUpdate(obj);
    }

    private void OnWeaponFashionDataUpdate(object obj)
    {
        DateUpdate(obj);
    }

    private void DateUpdate(object obj)
    {
        if (_gameObject != null && _info != null)
        {
            // The event payload is the config ID of the weapon fashion that changed.
            var fashionId = (int)obj;
            if (fashionId == _info.cfg.ID)
            {
                // Assigning through the property replaces the stored info with the model's latest
                // copy and redraws.
                info = _model.weaponItemInfoList.Find(itemInfo => itemInfo.cfg.ID == fashionId);
            }
            else
            {
                UpdateView();
            }
        }
    }

    private void SetRedPoint()
    {
        if (_imgRedPoint == null)
        {
            return;
        }

        // Owned weapons light the red point when a color can be applied; unowned ones light it
        // when they can be unlocked.
        if (_info.isGet)
        {
            //有了是染色
            if (_info.CheckClothCanColoring())
            {
                _imgRedPoint.gameObject.SetActive(true);
            }
            else
            {
                _imgRedPoint.gameObject.SetActive(false);
            }
        }
        else
        {
            //没有是解锁
            var canUnlock = _info.CheckFashionCanUnlock();
            _imgRedPoint.gameObject.SetActive(canUnlock);
        }
    }
    #region 逻辑方法

    protected override void SetGray()
    {
        // Unowned weapons are drawn gray.
        UGUITools.SetGray(_containerGameObject, !_info.isGet);
    }
    #endregion
    public WeaponItemInfo info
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
        _txtName.text = _info.cfg.Name;
        // Weapons without dress IDs show a fixed text. Otherwise the text is formatted from
        // unlocked and total color counts, for example 2 and 5.
        if (_info.cfg.dressID == null || _info.cfg.dressID.Count == 0)
        {
            _txtDes.text = LanguageManager.GetWord(1000597);
        }
        else
        {
            _txtDes.text = string.Format(LanguageManager.GetWord(1000598), _info.UnlockColorCount(), _info.cfg.dressID.Count);
        }
        _cell.templateId = _info.cfg.itemId;

        // The equipped mark follows the model's weapon fashion in use, not the item's own data.
        if (_model.curUsingWeaponFashionId == _info.cfg.ID)
        {
            _imgHadEquip.gameObject.SetActive(true);
        }
        else
        {
            _imgHadEquip.gameObject.SetActive(false);
        }
        SetRedPoint();
        SetGray();
    }
}
