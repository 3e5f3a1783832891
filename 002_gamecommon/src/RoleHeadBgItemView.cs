/*
 * Runs one cell of the role head background list. It binds a RoleHeadBgItemInfo to the base view's
 * name text, item cell, equipped marker, red dot, gray overlay and two star rows. Setting info
 * redraws everything. Bag updates refresh the red dot, and the two role-head-background events
 * redraw the cell, fetching the info again from the model when the event's fashionId is its own.
 * Stars are drawn by resizing each row to a whole number of single-star widths.
 */
using System;
using UnityEngine.UI;
using UnityEngine;

public class RoleHeadBgItemView : BaseFashionItemView
{
    private RectTransform _starRow1Rt;
    private RectTransform _starRow2Rt;

    private GameObject _starRow1GameObject;
    private GameObject _starRow2GameObject;

    /// <summary>
    /// Stars per row. With two rows, counts above 10 are cut to two full rows.
    /// </summary>
    private int _rowMaxCount = 5;

    private float _fiveStarWidth;

    private float _oneStarWidth;

    private RoleHeadBgItemInfo _info;

    private FashionModel _model;

    public RoleHeadBgItemView(GameObject gameObject) : base(gameObject)
    {
        _model = ModelManager.Get<FashionModel>();
    }

    protected override void InitView()
    {
        base.InitView();
        _starRow1GameObject = GetGameObject("container/starsRow1");
        _starRow1Rt = _starRow1GameObject.transform as RectTransform;
        _starRow2GameObject = GetGameObject("container/starsRow2");
        _starRow2Rt = _starRow2GameObject.transform as RectTransform;
        _fiveStarWidth = _starRow1Rt.rect.width;
        // The first row's starting width counts as five stars. For example, 150 units gives 30 per
        // star.
        _oneStarWidth = _fiveStarWidth / 5;

        InitEvent();
    }

    private void InitEvent()
    {
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.Regist(EventEnum.onUsingRoleHeadBgFashionDataUpdate, OnUsingRoleHeadBgFashionDataUpdate);
        EventManager.Regist(EventEnum.onRoleHeadBgFashionDataUpdate, OnRoleHeadBgFashionDataUpdate);
    }

    private void OnBagUpdate(object obj)
    {
        SetRedPoint();
    }

    private void OnUsingRoleHeadBgFashionDataUpdate(object obj)
    {
        DateUpdate(obj);
    }

    private void OnRoleHeadBgFashionDataUpdate(object obj)
    {
        DateUpdate(obj);
    }

    private void DateUpdate(object obj)
    {
        // Events are ignored until info is bound. The payload must be a boxed int fashionId, or
        // the cast throws.
        if (_gameObject != null && _info != null)
        {
            int fashionId = (int)obj;

            // For its own id the cell reloads its info from the model, and the setter redraws it.
            // For other ids it only redraws, because the equipped marker depends on the id in use.
            if (fashionId == _info.cfg.ID)
            {
                info = _model.roleHeadBgItemInfoList.Find((RoleHeadBgItemInfo itemInfo) =>
                {
                    return itemInfo.cfg.ID == fashionId;
                });
            }
            else
            {
                UpdateView();
            }
        }
    }

    public RoleHeadBgItemInfo info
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

    /// <summary>
    /// Needs _info to be set. The equipped marker shows only when this cfg.ID equals the model's
    /// curUsingRoleHeadBgId.
    /// </summary>
    private void UpdateView()
    {
        _txtName.text = _info.cfg.Name;
        _cell.templateId = _info.cfg.itemId;
        if(_model.curUsingRoleHeadBgId == _info.cfg.ID)
        {
            _imgHadEquip.gameObject.SetActive(true);
        }
        else
        {
            _imgHadEquip.gameObject.SetActive(false);
        }

        SetRedPoint();
        SetGray();
        SetStar();
    }

    /// <summary>
    /// Example: 8 stars give row1 = 5 and row2 = 3. 12 stars give 5 and 5, and negative counts give
    /// 0 and 0.
    /// </summary>
    private void SetStar()
    {
        int starNum = _info.star;

        int row1StarNum = 0; 
        row1StarNum = Mathf.Min(starNum, _rowMaxCount);
        row1StarNum = Mathf.Max(row1StarNum, 0);

        int row2StarNum = starNum - _rowMaxCount;

        row2StarNum = Math.Max(row2StarNum, 0);
        row2StarNum = Math.Min(row2StarNum, _rowMaxCount);       

        UIUtil.SetWidth(_starRow1Rt, row1StarNum * _oneStarWidth);
        UIUtil.SetWidth(_starRow2Rt, row2StarNum * _oneStarWidth);
    }

    protected override void SetGray()
    {
        _containerGameObject.SetGray(!_info.isGet);
    }

    /// <summary>
    /// Does nothing without a red dot. Owned items show it when a star upgrade is possible, and
    /// unowned items when they can be unlocked.
    /// </summary>
    private void SetRedPoint()
    {
        if (_imgRedPoint == null)
        {
            return;
        }

        if (_info.isGet)
        {
            if (_info.CheckCanUpgradeStar())
            {
                _imgRedPoint.gameObject.SetActive(true);
                return;
            }
            else
            {
                _imgRedPoint.gameObject.SetActive(false);

                return;
            }
        }

        bool canUnlock = _info.CheckFashionCanUnlock();

        _imgRedPoint.gameObject.SetActive(canUnlock);
    }
}
