/*
 * A vertical level picker. A grid of Text cells, one per level, scrolls inside a ScrollRect, and
 * the cell at the centre is the selected level. SetInfo fills the cells, centres the grid on its
 * middle cell and then moves it onto the requested level. When a drag ends, a timer fires
 * RePositionScrollView, which snaps the grid to the nearest cell boundary, by tween or at once.
 * UpdateCurrnetIndex then turns the distance moved since the last settled position (_lastGirdY)
 * into a change of _currentIndex.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class TeamLevelScrollView : BaseSubView {

    private List<Text> _textList = new List<Text> ();
    private ScrollRect _scroll;
    private GameObject _gridGo;
    private GameObject _itemGo;

    private UIDragEventListener _eventListener;

    private float _scrollHeight = 0;
    private float _cellHeight = 0;
    private float _cellWidth = 0;
    private float _lastGirdY = 0;
    
    private int _currentIndex = 0;
    private int _listNum = 0;
    private int _lastTimerId = -1;

    /// <summary>
    /// Reads the selected level back by parsing the text of the cell at _currentIndex.
    /// </summary>
    public int level
    {
        get{
            return int.Parse (_textList [_currentIndex].GetComponent<Text> ().text);
        }
    }

    public TeamLevelScrollView(GameObject go = null):base(go)
    {
        
    }

    protected override void InitView()
    {
        base.InitView();

        _scroll = GetComponent<ScrollRect> ("");
        _gridGo = GetGameObject ("grid");
        _itemGo = GetGameObject ("grid/Text");
        _itemGo.SetActive (false);

        _eventListener = UGUITools.AddMissingComponent<UIDragEventListener> (_gameObject);

        InitNums ();
    }

    private void InitNums()
    {
        var _gridLayout = _gridGo.GetComponent<GridLayoutGroup> ();
        // Cell pitch is cell size plus spacing. Every snap and index step works in multiples of
        // it.
        _cellHeight = _gridLayout.cellSize.y + _gridLayout.spacing.y;
        _cellWidth = _gridLayout.cellSize.x + _gridLayout.spacing.x;

        //***这里的片面性必须保证是内部使用的scrollview
        _scrollHeight = _scroll.gameObject.GetComponent<RectTransform> ().sizeDelta.y;
    }

    /// <summary>
    /// Sets the index of the cell that sits at the centre when the grid is at y 0. With 6 cells
    /// that is index 2, and the grid is moved half a cell down so a cell centre lines up. With 5
    /// cells it is index 2 and no shift is needed.
    /// </summary>
    private void InitCurrentLevelInfo()
    {
        if (_listNum % 2 == 0) {
            _currentIndex = _listNum / 2 - 1;
            _lastGirdY = -_cellHeight / 2;

            SetGridPosY(_lastGirdY);
        } else {
            _currentIndex = _listNum / 2;

            _lastGirdY = 0;
        }

    }

    protected override void InitEvent()
    {
        base.InitEvent();
        _eventListener._onDragOut = OnScrollEndDrag;
    }

    /// <summary>
    /// Reuses existing Text cells and hides extras, creating more through AddText only when the
    /// range is longer. maxLevel is exclusive here, and SetInfo passes max+1.
    /// </summary>
    private void InitList(int minLevel,int maxLevel)
    {
        int levelCount = maxLevel - minLevel;

        if (levelCount <= _textList.Count)
        {
            for (int i = 0; i < _textList.Count; i++)
            {
                if (i < levelCount)
                {
                    _textList [i].text = (minLevel + i).ToString ();
                    _textList [i].gameObject.SetActive(true);
                }
                else
                {
                    _textList [i].gameObject.SetActive (false);
                }
                  

            }
        }
        else
        {
            for (int i = 0; i < levelCount; i++)
            {
                if (i < _textList.Count) {
                    _textList [i].text = (minLevel + i).ToString ();
                    _textList [i].gameObject.SetActive(true);
                } else {
                    AddText ().text = (minLevel + i).ToString ();
                }
                  
            }
        }

        _listNum = levelCount;

        // The grid is one viewport height minus one cell taller than the list. This lets both the
        // first and the last level scroll to the centre.
        _gridGo.GetComponent<RectTransform> ().sizeDelta = new Vector2 (_cellWidth,_cellHeight * levelCount + _scrollHeight - _cellHeight);

        var _pos = _gridGo.transform.localPosition;
        _pos.y = 0;
        _gridGo.transform.localPosition = _pos;
        
        _currentIndex = 0;
    }

    private Text AddText()
    {
        var go = UGUITools.AddChild (_gridGo, _itemGo);
        go.SetActive (true);
        var _text = go.GetComponent<Text> ();
        _textList.Add (_text);
        return _text;
    }

    /// <summary>
    /// Each drag-out cancels any pending reposition timer and starts a new one, so only one snap
    /// runs after repeated drags.
    /// </summary>
    void OnScrollEndDrag(GameObject go)
    {
        if (_lastTimerId != -1)
        {
            TimerManager.UnRegist (_lastTimerId);
        }
        
        _lastTimerId = TimerManager.Regist (1, RePositionHandler, 1);


    }

    //***滚动只是启用一个拖拽的回调，不用每帧判断我们需要修改的量都是本地坐标点的y
    void UpdateCurrnetIndex()
    {
        // Rounds the distance moved since _lastGirdY to the nearest whole cell. With a pitch of
        // 40, a delta of 95 gives rest 15, so 80 and +2. A delta of -70 gives rest -30, so -80 and
        // -2.
        var _localPos = _gridGo.gameObject.transform.localPosition;
        float _delta = _localPos.y - _lastGirdY;
        float rest = _delta % _cellHeight;

        if ((int)rest >= -_cellHeight / 2 && rest <= _cellHeight / 2)
        {
            _delta -= rest;
        }
        else if((int)rest > _cellHeight / 2)
        {
			_delta += _cellHeight - rest;
        }
        else if((int)rest < -_cellHeight / 2)
		{
			_delta -= _cellHeight + rest;
        }

        _currentIndex += (int)(_delta / _cellHeight);       

        ModifyCurrentIndex ();

        // This becomes the new baseline, so the next update counts only movement after this point.
        _lastGirdY = _gridGo.transform.localPosition.y;
    }

    /// <summary>
    /// Snaps at once, with no tween, so level is correct as soon as this returns.
    /// </summary>
    public void StopScollAndGetIndex()
    {
        RePositionScrollView (true);
    }

    void RePositionHandler(int i)
    {
        RePositionScrollView ();
    }

    //***计算出来目标Y的值，然后修正当前GridGo
    void RePositionScrollView(bool now = false)
    {
        _scroll.velocity = Vector2.zero;

        // Clears the id, so OnScrollEndDrag does not unregister a timer that has already fired.
        _lastTimerId = -1;

        var _localPos = _gridGo.gameObject.transform.localPosition;

        float rest = 0;
        
        //修正偶数的偫差修正
        if (_listNum % 2 == 0)
        {
            // With an even count, the snap points are offset by half a cell, matching the shift
            // made in InitCurrentLevelInfo.
            rest = (_localPos.y + _cellHeight / 2) % _cellHeight;
        }
        else
        {
            rest = _localPos.y % _cellHeight;
        }

        //***目标点的问题

        float _distance = 0;

        // Picks the shorter move to a snap point. With pitch 40 and an odd count, y 55 (rest 15)
        // moves -15 to 40, and y 75 (rest 35) moves +5 to 80.
        if (Mathf.RoundToInt(rest) >= -_cellHeight / 2 && rest <= _cellHeight / 2)
        {
            _distance = -rest;
        }
        else if (Mathf.RoundToInt(rest) > _cellHeight / 2)
        {
            _distance = _cellHeight - rest;          
        }
        else if (Mathf.RoundToInt(rest) < -_cellHeight / 2)
        {
            _distance = -_cellHeight - rest;          
        }

        GridGoMove (_distance, now);
    }

    void GridGoMove(float disatnce, bool now)
    {
        var pos = _gridGo.transform.localPosition;
        // The tweened path updates the index in TweenFinishCallback after 0.5, and the immediate
        // path updates it here. Either way the index is read only after the grid has settled.
        if (!now)
        {
            var positionTween = UGUITools.GetTweenPosition (_gridGo, 0.5f, TweenFinishCallback);
            positionTween.from = pos;
            positionTween.to = new Vector3 (pos.x, pos.y + disatnce, pos.z);

            positionTween.ResetToBeginning ();
            positionTween.enabled = true;
        }
        else
        {
            pos.y += disatnce;
            _gridGo.transform.localPosition = pos;
            UpdateCurrnetIndex ();
        }
    }

    void TweenFinishCallback()
    {
        UpdateCurrnetIndex ();
    }

    /// <summary>
    /// Resets the grid to y 0 before filling, so InitCurrentLevelInfo and CenterOnItem start from a
    /// known position.
    /// </summary>
    public void SetInfo(int minLevel,int maxLevel,int current)
    {
        _lastGirdY = 0;
        var pos = _gridGo.transform.localPosition;
        pos.y = 0;
        _gridGo.transform.localPosition = pos;
        InitList (minLevel,maxLevel + 1);
        InitCurrentLevelInfo();
        CenterOnItem (GetCurrentSelectNumIndex (minLevel,maxLevel,current));
    }

    /// <summary>
    /// Clamps current into [minLevel, maxLevel] and returns its offset. For 10–15 with current 20,
    /// that is 15 and index 5.
    /// </summary>
    private int GetCurrentSelectNumIndex(int minLevel,int maxLevel,int current)
    {
        if(current < minLevel)
        {
            current = minLevel;
        }
        else if (current > maxLevel)
        {
            current = maxLevel;
        }

        return current - minLevel;
    }

    /// <summary>
    /// Moves the grid by whole cells. In a 6-cell list centred on index 2, index 4 moves it 2
    /// pitches up, and it stops any scroll momentum.
    /// </summary>
    void CenterOnItem(int index)
    {
        if (index == _currentIndex)
            return;

        var _distance = (index - _currentIndex) * _cellHeight;

        SetGridPosY (_distance);

        _currentIndex = index;

        _scroll.velocity = Vector2.zero;
    }

    void SetGridPosY(float deltaPosY)
    {
        var pos = _gridGo.transform.localPosition;
        pos.y += deltaPosY;

        // Records the new position as the baseline for the next UpdateCurrnetIndex.
        _lastGirdY = pos.y;

        _gridGo.transform.localPosition = pos;
    }

    /// <summary>
    /// Keeps the index inside [0, _listNum - 1] after the rounding in UpdateCurrnetIndex.
    /// </summary>
    void ModifyCurrentIndex()
    {
        if (_currentIndex >= _listNum)
        {
            _currentIndex = _listNum - 1;
        }
        else if (_currentIndex < 0)
        {
            _currentIndex = 0;
        }
    }
    

}
