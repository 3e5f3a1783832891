/*
 * Shared base for item tooltip windows that show up to two tip views side by side. UpdatePos works
 * out the combined size, places the views inside the UI bounds and keeps _x, _y, _width and
 * _height; WndItemTipArrow reads these back through the public getters. OnShow subscribes to
 * mouse-down events. A click outside every active mask sets a flag, and the next Update hides the
 * window. Subclasses create _tip1 and _tip2 and supply the mask paths.
 */
using UnityEngine;
using System;
public abstract class WndItemTipBase:WndBase
{
	/// <summary>
	/// Spacing in UI units, used between the two tips and from the screen edges.
	/// </summary>
	private static float GAP = 20f;
	/// <summary>
	/// Set by OnMouseDown. The next Update reads it, clears it and hides the window.
	/// </summary>
	private bool _closeByClick = false;
	protected ConfigItemBase _template;
	/// <summary>
	/// When true, UpdatePos replaces _x and _y with the mouse position.
	/// </summary>
	protected bool _autoAdaptPos = false;

	private TipCloseOptions _closeOptions;


	protected float _x;
	protected float _y;
	
	
	protected float _height;
	protected float _width;

    protected GameObject _mask1;
    protected GameObject _mask2;
    protected GameObject _mask3;
    protected GameObject _mask4;
    

	protected ViewItemTipBase _tip1;
	protected ViewItemTipBase _tip2 ;

    protected override void InitUI()
    {
        if (null != maskPath1)
        {
            _mask1 = GetGameObject(maskPath1);
        }
        if (null != maskPath2)
        {
            _mask2 = GetGameObject(maskPath2);
        }
        if (null != maskPath3)
        {
            _mask3 = GetGameObject(maskPath3);
        }
        if (null != maskPath4)
        {
            _mask4 = GetGameObject(maskPath4);
        }
    }

    protected virtual string maskPath1
    {
        get
        {
            return "mask";
        }
    }

    protected virtual string maskPath2
    {
        get
        {
            return null;
        }
    }

    protected virtual string maskPath3
    {
        get
        {
            return null;
        }
    }

    protected virtual string maskPath4
    {
        get
        {
            return null;
        }
    }

    protected override void OnShow()
    {
        _closeByClick = false;
        base.OnShow();
        EventManager.Regist(EventEnum.OnMouseClickDown,OnMouseDown);
    }


    protected void UpdatePos()
    {
        Vector3 mousePos;
        if (_autoAdaptPos)
        {
            // UI coordinates are centred: the origin is in the middle, x grows to the right and y
            // grows upward, so the edges sit at ±UI_WIDTH/2 and ±UI_HEIGHT/2. _y is the tips' top
            // edge.
            mousePos = PositionUtil.ScreenPos2UIPos(Input.mousePosition);
            _x = mousePos.x - GlobalDefine.UI_WIDTH/2;
            _y =mousePos.y - GlobalDefine.UI_HEIGHT/2;
        }
        // The combined width of two tips is tip1 plus GAP plus tip2. The combined height is the
        // taller of the two.
        _width = _height = 0;

        //position of tip 1 and tip 2
        Vector2 p1 = new Vector2(0,0);
        Vector2 p2 = new Vector2(0,0);


        p1.x = _x;
        p2.x = _x;

        if( _tip1!=null && _tip1.IsVisible)
        {
            _width = _tip1.width;
            _height = _tip1.height;
        }


        if(_tip2!=null && _tip2.IsVisible)
        {
            _width += GAP + _tip2.width;
            _height = Math.Max(_height,_tip2.height);

            p2.x = p2.x + (_tip1.width+GAP);

        }

        //if over the ui bottom
        if( _y - _height - GAP < -GlobalDefine.UI_HEIGHT/2)
        {
            //if over the ui one page
            if(_height>=GlobalDefine.UI_HEIGHT/2)
            {
                _y = _height - GlobalDefine.UI_HEIGHT/2 + GAP;
            }
            else//show from mouse point
            {
                _y = _y + _height + GAP;
            }
        }
        else
        {
            _y -= GAP;
        }

        // The top is then clamped to GAP below the upper edge.
        if( _y >= GlobalDefine.UI_HEIGHT/2 - GAP)
        {
            _y = (GlobalDefine.UI_HEIGHT/2 - GAP);
        }


        p1.y = p2.y =_y ;

        if(_tip1!=null && _tip1.IsVisible)
        {
            AutoPos(_tip1,ref p1,GAP);

            // _x follows the leftmost placed tip, so the x getter reports the real left edge.
            if( p1.x < _x)
            {
                _x = p1.x;
            }
        }
        

        //attention: right now only when two tip 
        //and the second tip will always in the 
        //right or left all
        if(_tip2!=null && _tip2.IsVisible)
        {
            bool leftOk = true;
            // leftGap is tip1's width minus UI_TIP_OFFSET_X. If tip1 sits far enough left, tip2 is
            // placed to its right; otherwise tip2 is placed to its left.
            float leftGap = _tip1.width - GlobalDefine.UI_TIP_OFFSET_X;
            if(_tip1!=null && _tip1.IsVisible)
            {
                leftOk =p1.x + leftGap/2 < 0;
            }
            
            if(leftOk)
            {
                p2.x = p1.x + leftGap + GAP;
            }
            else
            {
                p2.x = p1.x - leftGap - _tip2.width - GAP;
            }
            AutoPos(_tip2,ref p2,GAP);

            if( p2.x < _x)
            {
                _x = p2.x;
            }
        }


        if(_tip1!=null && _tip1.IsVisible)
        {
            _tip1.SetPos(p1.x,p1.y);
        }
        if(_tip2!=null && _tip2.IsVisible)
        {
            _tip2.SetPos(p2.x,p2.y);
        }
    }

    /// <summary>
    /// If the right edge plus gap would pass the screen's right side, a tip at least half the
    /// screen wide is pinned to the right edge, and a narrower one moves left by its width plus
    /// gap. With a width of 1280, pos.x 400 and tip width 300, the test gives 720 &gt; 640, so
    /// pos.x becomes 80. A tip at or past the left margin is pinned to that margin.
    /// </summary>
    void AutoPos(ViewItemTipBase tip,ref Vector2 pos,float gap)
    {
        if(pos.x + tip.width + gap > GlobalDefine.UI_WIDTH/2)
        {
            if(tip.width >= GlobalDefine.UI_WIDTH/2)
            {
                pos.x = GlobalDefine.UI_WIDTH/2 - tip.width-gap;
            }
            else
            {
                pos.x = pos.x - tip.width-gap;
            }
        }
        else if(pos.x <= -GlobalDefine.UI_WIDTH/2 + gap)
        {
            pos.x = -GlobalDefine.UI_WIDTH/2 + gap;
        }
    }

	public float x
	{
		get
		{
			return _x;
		}
	}

	public float y
	{
		get
		{
			return _y;
		}
	}

	public float width
	{
		get
		{
			return _width;
		}

	}

	public float height
	{
		get
		{
			return _height;
		}
	}

	/// <summary>
	/// Moves the window horizontally only. Tip1 goes at x and tip2 goes GAP to its right, both at
	/// the current _y. The views are left alone until the window's GameObject exists.
	/// </summary>
	public void SetPos(float x)
	{
		_x = x;

		if (null == CachedGo)
		{
			return;
		}
		
		float top = _x;
		if (_tip1 != null && _tip1.IsVisible)
        {
            _tip1.SetPos(top, _y);
            top += _tip1.width + GAP;
        }
        
        if (_tip2 != null && _tip2.IsVisible)
        {
            _tip2.SetPos(top, _y);
        }
	}

    protected TipCloseOptions closeOptions
    {
        get
        {
            return _closeOptions;
        }
        set
        {
        }
    }


    protected virtual void OnMouseDown(object obj)
    {
        if (!IsVisible || null == CachedGo)
            return;

        if (CheckCloseByClick())
        {
            _closeByClick = true;
        }
    }

    public override void Update()
    {
        if (_closeByClick && IsVisible)
        {
            _closeByClick = false;
            IsVisible = false;
        }
    }

    protected virtual bool CheckCloseByClick()
    {
        WndDownDesc wnd = ViewManager.Get<WndDownDesc>();

        if (wnd.IsVisible)
        {
            return false;
        }

        WndItemTipArrow po = ViewManager.Get<WndItemTipArrow>();
        if (po.IsVisible)
        {
            return false;
        }        

        // isInMask starts as true and each mask is tested only while no earlier one contains the
        // click. With no active mask the method returns false and the window stays open.
        bool isInMask = true;

        //检测mask点击
        if (null != _mask1 && _mask1.activeInHierarchy)
        {
            isInMask = RectTransformUtility.RectangleContainsScreenPoint(_mask1.transform as RectTransform, Input.mousePosition, Main.Instance.UICamera);
        }

        if (!isInMask && null != _mask2 && _mask2.activeInHierarchy)
        {
            isInMask = RectTransformUtility.RectangleContainsScreenPoint(_mask2.transform as RectTransform, Input.mousePosition, Main.Instance.UICamera);
        }

        if (!isInMask && null != _mask3 && _mask3.activeInHierarchy)
        {
            isInMask = RectTransformUtility.RectangleContainsScreenPoint(_mask3.transform as RectTransform, Input.mousePosition, Main.Instance.UICamera);
        }

        if (!isInMask && null != _mask4 && _mask4.activeInHierarchy)
        {
            isInMask = RectTransformUtility.RectangleContainsScreenPoint(_mask4.transform as RectTransform, Input.mousePosition, Main.Instance.UICamera);
        }


        return !isInMask;
    }

    protected override void OnHide()
    {
        base.OnHide();
        _closeByClick = false;
        _autoAdaptPos = false;
        // Unsubscribes from mouse-down events to match the subscription made in OnShow, then
        // disposes the window.
        EventManager.UnRegist(EventEnum.OnMouseClickDown, OnMouseDown);

        Dispose();
    }
}
