/*
 * Pages a horizontal scroll grid and keeps a row of page-indicator tags in step with it. InitView
 * must run first, because it finds the child objects, hooks the drag events and records the grid's
 * starting position. Every snap target is measured from that starting position. When a drag ends,
 * OnDragOut picks the page from how far the grid moved, UpdateGridPosition tweens the grid to that
 * page, and SetCurPageTag grays the tag of the current page. Subclasses override these steps to
 * change the paging or to switch it off.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

public class BaseExtentionWnd {
    
    /// <summary>
    /// One tint per page tag, in page order; SetCurPageTag indexes this list by page number.
    /// </summary>
    protected List<UIBlendColor> _blendColor = new List<UIBlendColor>();

    protected GameObject _go;
    protected GameObject _gridContentGo;
    protected GameObject _pageGridGo;
    protected GameObject _pageTagGo;
    protected GameObject _scrollRectGo;
    protected ScrollRect _scrollRect;
    protected RectTransform _gridRectTransform;
    protected UIBlendColor _curPageBlend;
    protected int _totalPage = 0;
    protected int _curPage = 0;
    protected float _startDragX;
    protected Vector3 _oriGridLocalPos;
    protected Vector2 _oriGridAncoredPos;

    public BaseExtentionWnd () {
    }

    public virtual void InitView (GameObject go) {
        _go = go;
        _scrollRectGo = UGUITools.Find(_go, "scrollrect");
        UIDragEventListener.Get(_scrollRectGo)._onBeginDrag = this.OnBeginDrag;
        UIDragEventListener.Get(_scrollRectGo)._onDragOut = this.OnDragOut;
        _scrollRect = UGUITools.GetComponent<ScrollRect>(_go, "scrollrect");
        _gridContentGo = UGUITools.Find(_go, "scrollrect/grid");
        _gridRectTransform = _gridContentGo.GetComponent<RectTransform>();
        _pageGridGo = UGUITools.Find(_go, "tag");
        _pageTagGo = UGUITools.Find(_go, "tag/quan");
        // Both positions are read before any drag or tween moves the grid, so they remain the
        // page-0 reference for later snaps.
        _oriGridLocalPos = _gridContentGo.transform.localPosition;
        _oriGridAncoredPos = _gridRectTransform.anchoredPosition;
    }

    protected virtual void OnBeginDrag(GameObject go) {
        _startDragX = _gridContentGo.transform.localPosition.x;
    }

    /// <summary>
    /// A horizontal move of at least 30 units turns one page; a shorter move tweens the grid back
    /// to the current page. Example: a drag from x 0 to x -45 gives dx -45, so the next page is
    /// chosen, while a move to +10 keeps the page.
    /// </summary>
    protected virtual void OnDragOut(GameObject go) {
        Vector3 gridLocalPos = _gridContentGo.transform.localPosition;
        float dx = gridLocalPos.x - _startDragX;
        float dy = Math.Abs(dx);
        if (dy >= 30) {
            if (dx > 0) {
                _curPage -= 1;
                if (_curPage <= 0){
                    _curPage = 0;
                }
            }else{
                _curPage += 1;
                if (_curPage >= (_totalPage - 1)){
                    _curPage = (_totalPage - 1);
                }
            }
        }
        this.UpdateGridPosition(gridLocalPos);
        this.SetCurPageTag(_curPage);
    }

    protected virtual void UpdateGridPosition(Vector3 from){
        TweenUIPosition tp = UGUITools.AddMissingComponent<TweenUIPosition>(_gridContentGo);
        tp.from = from;
        // Each page sits 776 units further left, so page 2 targets x = original x - 1552.
        tp.to = new Vector3(_oriGridLocalPos.x - _curPage * 776,  _oriGridLocalPos.y, 0);
        tp.duration = 0.2f;
        tp.ResetToBeginning();
        tp.SetFinishedCallback(delegate() {
            // Halts any inertia the ScrollRect still carries, so the grid stays on the page it
            // snapped to.
            _scrollRect.StopMovement();
        });
        tp.enabled = true;
    }

    /// <summary>
    /// Each call appends count tags cloned from the template and removes none of the earlier ones;
    /// the first tag in the list starts gray as the current page.
    /// </summary>
    protected virtual void CreatePageTag(int count) {
        for (int i = 0; i < count; i ++) {
            GameObject tagGo = UGUITools.AddChild(_pageGridGo, _pageTagGo);
            UIBlendColor blend = tagGo.AddComponent<UIBlendColor>();
            blend.blendMode = UIBlendColor.BLEND_MODE.Override;
            blend.color = Color.white;
            _blendColor.Add(blend);
        }
        if (_blendColor.Count > 0 && null != _blendColor[0]) {
            _blendColor[0].color = Color.gray;
            _curPageBlend = _blendColor[0];
        }
    }

    protected void SetCurPageTag(int index) {
        // This is null until CreatePageTag has made at least one tag, and then there is nothing to
        // recolor; otherwise index must lie within _blendColor.
        if (_curPageBlend == null) {
            return;
        }
        _curPageBlend.color = Color.white;
        _curPageBlend.Refresh();
        _curPageBlend = _blendColor[index];
        _curPageBlend.color = Color.gray;
        _curPageBlend.Refresh();
    }

    public virtual void UpdateView() {
        _go.SetActive(true);
    }

    public virtual GameObject WndGo {
        get{
            return _go;
        }
    }
}
