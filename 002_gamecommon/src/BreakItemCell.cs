/*
 * Item cells for the break-down screen. BreakCellBase binds a BreakItemInfo to an item cell and
 * shows the rare flag for high-quality equipment. Given null, it hides the cell, the flag and the
 * count. BreakItemCell shows the stack size or "chosen/total" and a border while anything is
 * chosen, and BreakSelectCell shows only the chosen count. Both subclasses forward clicks on the
 * cell or its reduce button to onClick and onClickReduce. A press held for 0.5 seconds becomes a
 * repeated click every 0.1 seconds, driven by two TimerManager ids that the release handler
 * cancels.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

public class BreakCellBase : UIViewBase
{
    protected ItemCell _cell = new ItemCell();
    BreakItemInfo _info;
    protected Text _countLabel;

    GameObject _rareFlag;

    public BreakCellBase()
        : base(false)
    {

    }

    protected override void OnInit()
    {
        // The item cell's own text updating and input listener are turned off; subclasses set the
        // count label and catch clicks on the root object.
        _cell.autoUpdateText = false;
        _cell.go = Find("CommonItemCell");
        _rareFlag = Find("rareFlag");
        _rareFlag.SetActive(false);
        _countLabel = this.Find<Text>("count");
        _countLabel.color = ColorUtil.Colors[9];
        _cell.listener.enabled = false;
    }

    public bool isZhenpin
    {
        get
        {
            // True only for equipment items marked high quality; null info or a non-equipment item
            // gives false.
            var ee = _info !=null? _info.item as ItemEquipInfo: null;
            return ee != null && ee.IsHighQuality;
        }
    }

    public BreakItemInfo info
    {
        get
        {
            return _info;
        }
    }

    public virtual void SetInfo(BreakItemInfo bii)
    {
        _info = bii;

        // Set before the null check, since isZhenpin already yields false when the info is null.
        _rareFlag.SetActive(isZhenpin);

        if (_info == null)
        {
            _cell.go.SetActive(false);
            _rareFlag.SetActive(false);
            _countLabel.gameObject.SetActive(false);
            return;
        }

        _cell.go.SetActive(true);
        _cell.SetSlot(_info.item, _info.item.slot, 0);
        _countLabel.gameObject.SetActive(true);
    }
}

public class BreakItemCell : BreakCellBase
{
    /// <summary>
    /// Marks a press in progress: set by down and click, cleared on release, and checked by each
    /// repeat tick.
    /// </summary>
    bool _isSelect = false;
    int timerId = 0;
    int startTimerId = 0;
    /// <summary>
    /// Records whether the current press began on the reduce button, so repeat ticks call the
    /// reduce path rather than the cell click.
    /// </summary>
    bool _holdReduce = false;

    UIButton _reduceBtn;
    GameObject _borderGo;

    GameObject _rareGo;

    public Action<BreakItemCell> onClick;
    public Action<BreakItemCell> onClickReduce;

    protected override void OnInit()
    {
        base.OnInit();
        var reduceGo = Find("btnReduce");
        if (null != reduceGo)
        {
            _reduceBtn = UIButton.Get(reduceGo);
            _reduceBtn._onClick = OnClickReduceBtn;
            _reduceBtn._onDown = OnItemDownHandler;
            _reduceBtn._onUp = OnItemUpHandler;
        }
        _borderGo = Find("selectBorder");
        SetBorder(false);
        _rareGo = Find("rareFlag");
        // Down and up on the cell root drive the same long-press repeat as the reduce button.
        UIEventListener.Get(CachedGo)._onClick = OnClickCell;
        UIEventListener.Get(CachedGo)._onDown = OnItemDownHandler;
        UIEventListener.Get(CachedGo)._onUp = OnItemUpHandler;

      
    }

    public override void SetInfo(BreakItemInfo bii)
    {

        base.SetInfo(bii);

        SetBorder(info != null && info.numSelect > 0);

        if (info != null)
        {
            // Nothing chosen shows the stack size, e.g. "5"; with 2 of 5 chosen it shows "2/5".
            _countLabel.text = info.numSelect == 0 ? info.item.count.ToString() : info.numSelect + "/" + info.item.count;
            _rareGo.SetActive(isZhenpin);
        }
    }

    void SetBorder(bool b)
    {
        _borderGo.SetActive(b);
    }

    protected override void OnHide()
    {
        SetBorder(false);
    }

    void OnClickCell(GameObject go)
    {
        _isSelect = true;

        if (onClick != null)
        {
            onClick(this);
        }
    }

    void OnClickReduceBtn(GameObject go)
    {
        _isSelect = true;

        if (onClickReduce != null)
        {
            onClickReduce(this);
        }
    }

    void OnItemDownHandler(GameObject go)
    {
        _isSelect = true;
        _holdReduce = _reduceBtn != null && go == _reduceBtn.gameObject;
        //长按0.5有效；
        startTimerId = TimerManager.Regist(0.5f, (id) =>
        {
            //0.1秒调用一次onClick
            timerId = TimerManager.Regist(0.1f, OnTimerCallback, true, 1000);
            // Cleared once the delay fires, so release does not unregister a timer that has
            // already run.
            startTimerId = 0;
        });
    }

    void OnTimerCallback(int id)
    {
        // Once _isSelect is false, a tick unregisters its own repeat timer and does nothing else.
        if (!_isSelect)
        {
            if (timerId != 0)
            {
                TimerManager.UnRegist(timerId);
                timerId = 0;
            }
            return;
        }

        if (_holdReduce)
        {
            OnClickReduceBtn(this.CachedGo);
            return;
        }

        OnClickCell(this.CachedGo);
    }

    /// <summary>
    /// Release cancels whichever timer is pending (the 0.5 second start delay, the repeat, or both)
    /// and resets both ids.
    /// </summary>
    void OnItemUpHandler(GameObject  go)
    {
        _isSelect = false;

        if (startTimerId != 0)
        {
            TimerManager.UnRegist(startTimerId);
        }

        if (timerId != 0)
        {
            TimerManager.UnRegist(timerId);
        }

        startTimerId = 0;
        timerId = 0;
    }


}

public class BreakSelectCell : BreakCellBase
{
    /// <summary>
    /// Exposed through isSelect, and also set by presses and cleared on release here.
    /// </summary>
    bool _isSelect = false;
    int timerId = 0;
    int startTimerId = 0;
    GameObject _selectGo;

    UIButton _reduceBtn;
    GameObject _rareGo;

    public Action<BreakSelectCell> onClick;
    public Action<BreakSelectCell> onClickReduce;

    protected override void OnInit()
    {
        base.OnInit();
        _selectGo = Find("selectBorder");
        // The border is set once from the initial flag; later changes through isSelect do not
        // update it here.
        _selectGo.SetActive(_isSelect);
        var reduceGo = Find("btnReduce");
        if (null != reduceGo)
        {
            _reduceBtn = UIButton.Get(reduceGo);
            _reduceBtn._onClick = OnClickReduceBtn;
            _reduceBtn._onDown = OnItemDownHandler;
            _reduceBtn._onUp = OnItemUpHandler;
        }

      
        _reduceBtn = UIButton.Get(UGUITools.Find(CachedGo, "btnReduce"));
        _rareGo = Find("rareFlag");
        UIEventListener.Get(CachedGo)._onClick = OnClickCell;
        UIEventListener.Get(CachedGo)._onDown = OnItemDownHandler;
        UIEventListener.Get(CachedGo)._onUp = OnItemUpHandler;
    }

    public bool isSelect
    {
        get
        {
            return _isSelect;
        }
        set
        {
            _isSelect = value;
        }
    }

    public override void SetInfo(BreakItemInfo bii)
    {
        base.SetInfo(bii);
        // The reduce button is shown only while the cell holds an item.
        _reduceBtn.gameObject.SetActive(null != info);
        if (info != null)
        {
            // Only the chosen count is shown, not the stack size.
            _countLabel.text = info.numSelect.ToString();
            _rareGo.SetActive(isZhenpin);
        }
    }

    void OnClickCell(GameObject go)
    {
        _isSelect = true;

        if (onClick != null)
        {
            onClick(this);
        }
    }

    void OnClickReduceBtn(GameObject go)
    {
        _isSelect = true;

        if (onClickReduce != null)
        {
            onClickReduce(this);
        }
    }

    void OnItemDownHandler(GameObject go)
    {
        _isSelect = true;
        //长按0.5有效；
        startTimerId = TimerManager.Regist(0.5f, (id) =>
        {
            //0.1秒调用一次onClick
            timerId = TimerManager.Regist(0.1f, OnTimerCallback, true, 1000);
            startTimerId = 0;
        });
    }

    /// <summary>
    /// Repeat ticks here always call the cell click, even when the press began on the reduce
    /// button.
    /// </summary>
    void OnTimerCallback(int id)
    {
        if (!_isSelect)
        {
            if (timerId != 0)
            {
                TimerManager.UnRegist(timerId);
                timerId = 0;
            }
            return;
        }

        OnClickCell(this.CachedGo);
    }

    void OnItemUpHandler(GameObject go)
    {
        _isSelect = false;

        if (startTimerId != 0)
        {
            TimerManager.UnRegist(startTimerId);
        }

        if (timerId != 0)
        {
            TimerManager.UnRegist(timerId);
        }

        startTimerId = 0;
        timerId = 0;
    }


}
