/*
 * Runs one cell of the head-icon list. It binds a HeadIconItemInfo to the base view's name text,
 * item cell, equipped marker, red dot, gray overlay and two star rows. Setting info redraws
 * everything. Three global events also cause a redraw, and the info is fetched again from the
 * model when the event's fashionId is this cell's own. Stars are drawn by resizing each row's
 * width to a whole number of single-star widths, measured at init from the first row.
 */
using System;
using UnityEngine.UI;
using UnityEngine;

public class HeadIconItemView : BaseFashionItemView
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

    private HeadIconItemInfo _info;

    private FashionModel _model;

    public HeadIconItemView(GameObject gameObject) : base(gameObject)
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
        // The first row's starting width is taken as the width of five stars. For example, a
        // 100-unit row gives 20 units per star.
        _oneStarWidth = _fiveStarWidth / 5;

        _cell.setNative = false;

        InitEvent();
    }

    private void InitEvent()
    {
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.Regist(EventEnum.onUsingHeadIconFashionDataUpdate, OnUsingHeadIconFashionDataUpdate);
        EventManager.Regist(EventEnum.onHeadIconFashionDataUpdate, OnHeadIconFashionDataUpdate);
    }

    private void OnBagUpdate(object obj)
    {
        SetRedPoint();
    }

    private void OnUsingHeadIconFashionDataUpdate(object obj)
    {
        DateUpdate(obj);
    }

    private void OnHeadIconFashionDataUpdate(object obj)
    {
        DateUpdate(obj);
    }

    private void DateUpdate(object obj)
    {
        // Events can arrive before any info is bound, so they are ignored until then. The payload
        // must be a boxed int fashionId, or the cast throws.
        if (_gameObject != null && _info != null)
        {
            int fashionId = (int)obj;

            // For this cell's own id the info is looked up again in the model and reassigned,
            // which redraws the cell. For any other id only the redraw runs, because the equipped
            // marker depends on which id is in use.
            if (fashionId == _info.cfg.ID)
            {
                info = _model.headIconItemInfoList.Find((HeadIconItemInfo itemInfo) =>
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

    public HeadIconItemInfo info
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
    /// curUsingHeadIconId.
    /// </summary>
    private void UpdateView()
    {
        _txtName.text = _info.cfg.Name;
        _cell.templateId = _info.cfg.itemId;
        if (_model.curUsingHeadIconId == _info.cfg.ID)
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
    /// Worked example: 7 stars give row1 = min(7,5) = 5 and row2 = 7−5 = 2, so the rows are 5 and 2
    /// star widths wide. 3 stars give 3 and 0, and negative counts clamp to 0 in both rows.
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
    /// Does nothing if the prefab has no red dot. Owned items show the dot only when a star upgrade
    /// is possible, and unowned items only when they can be unlocked.
    /// </summary>
    private void SetRedPoint()
    {
        if(_imgRedPoint == null)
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
