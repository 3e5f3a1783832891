/*
 * Shows one wing skin in the skin list: name, a count of unlocked colours, the item icon cell, an
 * equipped mark, a red point and a gray state for skins not owned. Setting info redraws
 * everything, and handlers registered in InitView redraw on bag and wing fashion events.
 */
using UnityEngine;
using UnityEngine.UI;

using System;

public class WingFashionItem : BaseFashionItemView
{
    private WingItemInfo _info;
    private FashionModel _model;

    public WingFashionItem(GameObject gameObject) : base(gameObject)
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
        EventManager.Regist(EventEnum.onUsingWingFashionDataUpdate, OnUsingWingFashionDataUpdate);
        EventManager.Regist(EventEnum.onWingFashionDataUpdate, OnWingFashionDataUpdate);
    }

    private void OnBagUpdate(object obj)
    {
        SetRedPoint();
    }

    private void OnUsingWingFashionDataUpdate(object obj)
    {
        DateUpdate(obj);
    }

    private void OnWingFashionDataUpdate(object obj)
    {
        DateUpdate(obj);
    }

    /// <summary>
    /// The event value is a skin ID: when it matches this row, the row reloads its info from the
    /// model's list, which redraws through the setter; any other ID only redraws with the current
    /// info.
    /// </summary>
    private void DateUpdate(object obj)
    {
        if (_gameObject != null && _info != null)
        {
            int fashionId = (int)obj;
            if (fashionId == _info.cfg.ID)
            {
                info = _model.wingItemInfoList.Find((WingItemInfo itemInfo) =>
                                                      itemInfo.cfg.ID == fashionId
                                               );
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

        // An owned wing shows the red point when a colour can be applied; an unowned one when it
        // can be unlocked.
        if (_info.isGet)
        {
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
            bool canUnlock = _info.CheckFashionCanUnlock();
            _imgRedPoint.gameObject.SetActive(canUnlock);
        }        
    }

    protected override void SetGray()
    {
        _containerGameObject.SetGray(!_info.isGet);
    }

    public WingItemInfo info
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
        _txtName.text = _info.cfg.Name;

        // With no colours the description uses a fixed word; otherwise it is formatted with the
        // unlocked count and the total, for example 2 and 5 for two of five colours.
        if (_info.cfg.dressID == null || _info.cfg.dressID.Count == 0)
        {
            _txtDes.text = LanguageManager.GetWord(1000597);
        }
        else
        {
            _txtDes.text = string.Format(LanguageManager.GetWord(1000598),
                _info.UnlockColorCount(),
                _info.cfg.dressID.Count
                );
        }

        _cell.templateId = _info.cfg.itemId;

        // The equipped mark depends on the wing skin in use, not on the colour.
        if (_model.curUsingWingFashionId == _info.cfg.ID)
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
