/*
 * Turns pointer events on one GameObject into optional callbacks: click, double-click, down, up,
 * enter, exit, repeat-while-held and long-press. Each handler stores the event data and calls its
 * callback if one is set. Double-click detection shares one static timer id and one static
 * _current listener across all instances, so only one first click is pending at a time. Down, up
 * and exit reset the long-press countdown that Update runs each frame.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System;
public class UIEventListener : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerEnterHandler, IPointerExitHandler, IPointerUpHandler
{
    public Action<GameObject> _onClick;
    /// <summary>The click handler under the name most callers use (the same as _onClick).</summary>
    public Action<GameObject> onClick { get { return _onClick; } set { _onClick = value; } }
    public Action<GameObject> _onDown;
    public Action<GameObject> _onUp;
    public Action<GameObject> _onEnter;
    public Action<GameObject> _onExit;
    public Action<GameObject> _onDoubleClick;
    public Action<GameObject> _onDownRepeat;
    public Action<GameObject> _onLongPress;

    //long press properties
    public float interval = 1;
    public float delay = 1;
    public bool enable = true;
    public float DOUBLE_CLICK_TIME_DELTA = 0.2f;

    public bool isGray
    {
        set {
            // SetGray runs only on a real change, so assigning the same value again does nothing.
            if(_isGray!=value)
            {
                _isGray = value;
                UGUITools.SetGray(this.gameObject, _isGray);
            }
        }
        get { return _isGray; }
    }
    bool _isGray = false;
    float _lastInvokeTime;
    float m_delay;
    public object _param;
    public PointerEventData _pointEventData;
    /// <summary>
    /// GetComponent also finds subclasses such as UIButton, so repeated calls reuse one listener
    /// and its callbacks.
    /// </summary>
    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (null == listener) listener = go.AddComponent<UIEventListener>();
        return listener;
    }

    static int _doubleClickTimerId = 0;
    static UIEventListener _current = null;
    public virtual void OnPointerClick(PointerEventData eventData)
    {
        // A disabled listener ignores only clicks; down, up, enter, exit and long-press still
        // fire.
        if (!enable)
            return;
        _pointEventData = eventData;

        if (_onDoubleClick != null)
        {
            // A second click on the same listener before the timer clears _current is a double
            // click: the timer is cancelled and only the double-click callback runs.
            if (this == _current)
            {
                TimerManager.UnRegist(_doubleClickTimerId);
                _doubleClickTimerId = 0;
                if (null != _current)
                {
                    _current = null;
                }
                //处理双击
                if (_onDoubleClick != null)
                {
                    _onDoubleClick(gameObject);
                }
            }
            else
            {
                // A first click cancels any other listener's pending window, fires the single
                // click at once and opens a DOUBLE_CLICK_TIME_DELTA window, so a double click runs
                // onClick and then onDoubleClick.
                TimerManager.UnRegist(_doubleClickTimerId);
                _doubleClickTimerId = 0;
                if (null != _current)
                {
                    _current = null;
                }

                _current = this;
                _current.HandleClick();

                _doubleClickTimerId = TimerManager.Regist(DOUBLE_CLICK_TIME_DELTA, (t) =>
                {
                    _doubleClickTimerId = 0;
                    if (null != _current)
                    {
                        _current = null;
                    }
                }, 1);
            }
        }
        else if (_onClick != null)
        {
            _onClick(this.gameObject);
            EventManager.Send(EventEnum.onBtnClicked, gameObject);
        }
    }

    /// <summary>
    /// This variant holds the single click back until the window timer expires, and fires another
    /// listener's pending click at once when a new listener is clicked.
    /// </summary>
    void CheckDoubleClick()
    {
        if (_doubleClickTimerId != 0)
        {
            TimerManager.UnRegist(_doubleClickTimerId);
        }
        if (this == _current)
        {
            //双击
            if (_current._onDoubleClick != null)
            {
                _current._onDoubleClick(_current.gameObject);
            }
            _doubleClickTimerId = 0;
            _current = null;
        }
        else
        {
            if (null != _current)
            {
                if (_current._onClick != null)
                {
                    _current._onClick(this.gameObject);
                }
                EventManager.Send(EventEnum.onBtnClicked, _current.gameObject);
            }
            _current = this;
            _doubleClickTimerId = TimerManager.Regist(DOUBLE_CLICK_TIME_DELTA, (i) =>
            {
                _doubleClickTimerId = 0;
                if (null != _current)
                {
                    //单击事件  执行
                    if (_current._onClick != null)
                    {
                        _current._onClick(this.gameObject);
                    }
                    EventManager.Send(EventEnum.onBtnClicked, _current.gameObject);
                    _current = null;
                }     
            }, true, 1);
        }
    }


    void HandleClick()
    {
        if (_onClick != null)
        {
            _onClick(this.gameObject);
            EventManager.Send(EventEnum.onBtnClicked, gameObject);
        }
    }

    void OnDoubleClick()
    {
        if (_onDoubleClick != null)
        {
            _onDoubleClick(this.gameObject);
        }
    }

    public virtual void OnPointerExit(PointerEventData eventData)
    {
        // Leaving the object counts as a release, so the long-press stops and its countdown
        // resets.
        _isPointerDown = false;
        m_delay = delay;
        _pointEventData = eventData;
        if (_onExit != null) _onExit(this.gameObject);
    }

    public virtual void OnPointerEnter(PointerEventData eventData)
    {
        _pointEventData = eventData;
        if (_onEnter != null) _onEnter(this.gameObject);
    }
    bool _isPointerDown = false;
    public virtual void OnPointerDown(PointerEventData eventData)
    {
        _isPointerDown = true;
        m_delay = delay;
        _pointEventData = eventData;
        if (_onDown != null) _onDown(this.gameObject);
    }

    public virtual void OnPointerUp(PointerEventData eventData)
    {
        _isPointerDown = false;
        m_delay = delay;
        _pointEventData = eventData;
        if (_onUp != null) _onUp(this.gameObject);
    }

    void Update()
    {
        // The repeat callback runs every frame while the pointer is held, with no delay.
        if (_isPointerDown && _onDownRepeat != null)
        {
            _onDownRepeat(this.gameObject);
        }
        if (_isPointerDown)
        {
            // m_delay counts down from delay; once it runs out, long-press fires at most once per
            // interval. With delay 1 and interval 1, holding from t=5 fires near t=6, then about
            // every second.
            if ((m_delay -= Time.deltaTime) > 0)
                return;
            if (_onLongPress == null)
                return;
            if ((Time.time - _lastInvokeTime) > interval)
            {
                _onLongPress(this.gameObject);
                _lastInvokeTime = Time.time;
            }
        }
    }
}
