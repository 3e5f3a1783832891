/*
 * Drives one line of loudspeaker text inside the marquee window. SetContent fills and sizes the
 * label. The owning window then calls either UpdatePos each frame to scroll it left, or
 * UpdateShowingTime to hold it centred. When a scroll passes the left edge, or a centred hold runs
 * out, the view hides itself and calls back into WndLoudspeaker: first OnFinish with its own
 * index, then MoveNext with the following slot index. In this way the three views take queued
 * messages in turn.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class LoudspeakerView
{
    private GameObject _go;
    private ExtendText _text;
    private RectTransform _rt;

    private float _width;
    private float _currentXpos;

    private int _index;

    private bool _isFinish;//是否移动完成
    private bool _needMove;//是否需要移动

    private bool _setToCenter;//居中显示  否则滚动
    private float _showingTime;//已经居中显示时间  

    /// <summary>
    /// Set once this view has asked the window to load the next message.
    /// </summary>
    private bool triggleNextMove = false;

    public Vector3 AnchoredPos
    {
        get
        {
            return _rt.anchoredPosition3D;
        }
    }

    public bool IsFinish
    {
        get
        {
            return _isFinish;
        }
        set
        {
            _isFinish = value;
        }
    }

    public bool NeedMove
    {
        get
        {
            return _needMove;
        }
        set
        {
            _needMove = value;
        }
    }

    public bool IsSetToCenter
    {
        get
        {
            return _setToCenter;
        }
        set
        {
            _setToCenter = true;
        }
    }

    public float Width
    {
        get
        {
            return _width;
        }
    }

    public int Index
    {
        get
        {
            return _index;
        }
    }

    public LoudspeakerView(GameObject go)
    {
        _go = go;

        if (_go != null)
        {
            // The label style is applied once here. If go is null, _text and _rt stay null, and
            // SetContent, SetAnchoredPos and UpdatePos then do nothing.
            _text = UGUITools.AddMissingComponent<ExtendText>(_go);

            _text.SetFontSize(24);
            _text.SetAnchor(TextAnchor.UpperLeft);
            _text.SetColor(GlobalDefine.SYSTEM_COLOR, "00ff00");
            _text.OnClick = OnClickCallback;
            // The label does not take pointer raycasts, so it never blocks clicks on what lies
            // behind the marquee.
            _text.raycastTarget = false;
            _text.alignment = TextAnchor.MiddleCenter;

            _rt = _text.rectTransform;
        }
    }

    public void SetContent(string content, int index, int rollType)
    {
        if (_text != null && _rt != null)
        {
            _go.SetActive(true);
            _text.SetRichText(content);
            _width = _text.preferredWidth;

            // Short messages are padded to a width of 400, which keeps start positions and spacing
            // comparable between slots.
            if (_width < 400f)
            {
                _width = 400f;
            }

            UIUtil.SetWidth(_rt, _width);
            _index = index;
            _isFinish = false;
            // Roll type 1 selects a centred hold; any other value scrolls.
            _setToCenter = rollType == 1 ? true : false;
            // NeedMove must be true, together with IsFinish being false, for the window's Update
            // to drive this view.
            NeedMove = true;
        }
    }

    public void SetAnchoredPos(Vector3 pos)
    {
        if (_text != null && _rt != null)
        {
            _rt.anchoredPosition3D = pos;
        }
    }

    public void UpdatePos()
    {
        if (_text != null && _rt != null && !_isFinish)
        {
            // The label scrolls left at 85 units per second. At 60 fps that is about 1.4 units per
            // frame.
            float xpos = _rt.anchoredPosition3D.x - (Time.deltaTime * 85f);

            // An x of -400 is the exit line. Past it, the view is hidden and reported finished.
            if (xpos >= -400f)
            {
                _rt.anchoredPosition3D = new Vector3(xpos,
                    _rt.anchoredPosition3D.y, 0);
            }
            else
            {
                _isFinish = true;
                _needMove = false;
                triggleNextMove = false;
                _go.SetActive(false);
                UIManager.Instance.GetWndIntance<WndLoudspeaker>().OnFinish(Index);
            }

            // This runs in the same frame as the finish branch, which has just cleared the flag.
            // The next slot is chosen cyclically: index 0 gives 1, 1 gives 2, and 2 gives 0.
            if(xpos < -400f && !triggleNextMove)
            {
                triggleNextMove = true;
                int nextMove = 0;

                if (Index <= 1)
                    nextMove = Index + 1;
                else nextMove = 0;

                UIManager.Instance.GetWndIntance<WndLoudspeaker>().MoveNext(nextMove);
            }
        }
    }

    public void UpdateShowingTime()
    {
        // 文字不会滚动，直接移到中间显示
        _showingTime += Time.deltaTime;
        // The label is pinned at half its own width for the whole hold. For example, a 400-wide
        // label sits at x 200.
        _rt.anchoredPosition3D = new Vector3(_width / 2, _rt.anchoredPosition3D.y, 0f);

        // After 3 seconds the view hides and moves to x 100. It then reports finished and hands
        // over to the next slot, in the same order as the scrolling path.
        if (_showingTime >= 3f)
        {
            _go.SetActive(false);
            _showingTime = 0f;
            _isFinish = true;
            _needMove = false;
            _rt.anchoredPosition3D = new Vector3(100, _rt.anchoredPosition3D.y, 0f);

            UIManager.Instance.GetWndIntance<WndLoudspeaker>().OnFinish(Index);
            triggleNextMove = true;
            int nextMove = 0;

            if (Index <= 1)
                nextMove = Index + 1;
            else nextMove = 0;

            UIManager.Instance.GetWndIntance<WndLoudspeaker>().MoveNext(nextMove);
        }

    }

    private void OnClickCallback(string tag, string[] param)
    {

    }
}
