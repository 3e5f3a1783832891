/*
 * Wraps one cargo box object of the ship loading screen. The constructor finds the three flag
 * children, makes the object a button that scales on press, and routes its clicks to a callback
 * that receives the box itself. The box also holds a count and a state, and UpdateView turns on at
 * most one flag to match that state.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ShipBox
{
	private GameObject _go;
    private GameObject _full;
    private GameObject _help;
    private GameObject _finish;
    private ShipBoxItemCell _item;

    public int curCount;
    public int grid;

    /// <summary>
    /// 装载状态
    /// </summary>
    private BoxState _boxState;
    public BoxState boxState
    {
        get { return _boxState; }
    }

    /// <summary>
    /// Set once in the constructor. ShipLoadView passes its OnClickBox here, so clicking a box
    /// selects it there.
    /// </summary>
    private Action<ShipBox> _callBack;
    public ShipBox(GameObject go, Action<ShipBox> callBack)
    {
        this._go = go;
        // Each field holds the child flag of the matching name: _full shows flag_full and _finish shows
        // flag_finish, so UpdateView's Normal-and-enough case turns on flag_full.
        this._full = UGUITools.Find(this._go, "flag_full");
        this._help = UGUITools.Find(this._go, "flag_help");
        this._finish = UGUITools.Find(this._go, "flag_finish");

        this._callBack = callBack;
        var button = UGUITools.AddMissingComponent<UIButton>(this._go);
        button._scalingFactor = 0.7f;
        var eventListener = UGUITools.AddMissingComponent<UIEventListener>(this._go);
        eventListener._onClick = this.OnClick;
    }

    public bool isEnough
    {
        get 
        {
            if (IsEnough(curCount))
			{
				return true;
			}
			return false;
        }
    }

    public bool isEquip
    {
        get
        {
            return false;
        }
    }

    public bool IsEnough(int count)
    {
        return false;
    }

    /// <summary>
    /// The null check means a box built without a callback ignores clicks.
    /// </summary>
    public void OnClick(GameObject go)
    {
        if (_callBack != null)
        {
            _callBack(this);
        }
    }

    private void UpdateNum(int count)
    {
        this.curCount = count;
    }

    private void UpdateView(BoxState state)
    {
        // The state is stored before the switch. A state the switch does not list is still read
        // back by boxState, but it leaves the flags as they were.
        this._boxState = state;

        switch (this._boxState)
        {
            case BoxState.Normal:
                // In the Normal state, flag_full is on only when isEnough holds; otherwise all
                // three flags are off.
                if (!isEnough)
                {
                    _full.SetActive(false);
                    _help.SetActive(false);
                    _finish.SetActive(false);
                }
                else
                {
                    _full.SetActive(true);
                    _help.SetActive(false);
                    _finish.SetActive(false);
                }
                break;
            case BoxState.Help:
                _full.SetActive(false);
                _help.SetActive(true);
                _finish.SetActive(false);
                break;
            case BoxState.Finish:
                _full.SetActive(false);
                _help.SetActive(false);
                _finish.SetActive(true);
                break;
        }
    }
}
