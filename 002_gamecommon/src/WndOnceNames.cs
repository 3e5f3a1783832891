/*
 * Scrolling popup that lists the strings passed to Show, one per row, opened at the mouse
 * position. A vertical GridScroller recycles rows cloned from a hidden template and calls
 * OnScrollChange with a row transform and a data index. Each transform gets one TextItemView,
 * cached in a dictionary and reused for whatever index that row later shows. OnShow sets the item
 * count from the current list, and any mouse-down outside the info background hides the window.
 */
using System.Collections.Generic;
using BRIBETEC.Base;
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// 一键换标签
/// </summary>
public class WndOnceNames : WndBase
{
	private RectTransform _contentRT;
	private Image _mainBg;
	private GameObject _gridGo;//grid游戏对象
    private GameObject _scrowRectGo;
	private GameObject _templateGo;//grid模板

	GridScroller _gridScroller;

	/// <summary>
	/// One view per recycled row transform, created the first time that transform is bound.
	/// </summary>
	Dictionary<Transform, TextItemView> _showItemDic = new Dictionary<Transform, TextItemView>();

    List<string> _contents = new List<string>();

    public override void Init()
    {
        base.Init();
    }

    protected override void InitUI()
    {
        base.InitUI();

        _contentRT = this.GetGameObject("tip0").GetComponent<RectTransform>();

        _mainBg = this.GetComponent<Image>("tip0/info/bg");

        _templateGo = this.GetGameObject("tip0/info/scrollContent/content/template");
        _templateGo.SetActive(false);

         //表格指向scrollview里的grid
         _gridGo = this.GetGameObject("tip0/info/scrollContent/content");

        _scrowRectGo = this.GetGameObject("tip0/info/scrollContent");

        // AddMissingComponent reuses a scroller already present on the scroll object.
        _gridScroller = _scrowRectGo.AddMissingComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = _templateGo;
        _gridScroller._grid = _gridGo.GetComponent<RectTransform>();
        _gridScroller.Init(OnScrollChange);
    }

    void OnScrollChange(Transform trans, int index)
    {
        TextItemView textItemView;

        if (!_showItemDic.ContainsKey(trans))
        {
            textItemView = new TextItemView(trans.gameObject);
            _showItemDic.Add(trans, textItemView);
        }

        // The index comes from the scroller and must fall within the list whose count OnShow
        // passed.
        string account = _contents[index];

        TextItemView current = _showItemDic[trans];
        current.content = account;
    }

    //展示
    protected override void OnShow()
    {
        base.OnShow();

        // The count is read at show time, so a list changed afterwards is only reflected after
        // showing again.
        _gridScroller.UpdateItemCount(_contents.Count);

        Vector3 mousePos = PositionUtil.ScreenPos2UIPos(Input.mousePosition);
        // Subtracting half the UI size turns the UI-space mouse point into an anchored position
        // relative to the centre.
        float x  = mousePos.x - GlobalDefine.UI_WIDTH / 2f;
        float y = mousePos.y - GlobalDefine.UI_HEIGHT / 2f;

        _contentRT.anchoredPosition = new Vector2(x, y);
    }

    protected override void RegistEvents()
    {
        base.RegistEvents();

        this.RegistEvent(EventEnum.OnMouseClickDown, MouseClickDownHandler);
    }

    public void Show(List<string> contents)
    {
        // Holds a reference to the caller's list rather than a copy.
        this._contents = contents;

        IsVisible = true;
    }

    void MouseClickDownHandler(object obj)
    {
        // Clicks are ignored while the window has no cached object.
        if (CachedGo == null)
        {
            return;
        }

        if (_mainBg != null && _mainBg.transform != null)
        {
            bool isInView = RectTransformUtility.RectangleContainsScreenPoint(_mainBg.rectTransform, Input.mousePosition, Main.Instance.UICamera);
            if(isInView)
            {
                return;
            }

            IsVisible = false;
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}
