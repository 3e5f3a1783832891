/*
 * A pop-up list of activity targets. Its visibility drives realObject, not the view's own object.
 * Selecting an item scrolls the list so that item is fully visible and passes it to itemCallback.
 * ShowTargetView opens a TeamTargetLevelView beside the item one frame later. While shown, a
 * global mouse-down handler closes the pop-up when a click lands outside the background, the level
 * panel and the optional filter button. Hiding clears the callbacks and selection, so they must be
 * set again before each show.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

public class TeamSelectTargetView : BaseTeamTaskView
{
    private Text _text;
    public Action<BaseTeamTaskItem> itemCallback;
    public GameObject realObject;
    private Image _bg;
    public RectTransform _filterRt;
    public Action CloseCallback;
    private TeamTargetLevelView _targetView;
    public TeamTargetLevelView targetView
    {
        get
        {
            return _targetView;
        }
    }

    protected override void InitView()
    {
        base.InitView();

        _text = Util.GetComponent<Text>(transform.parent, "Text");
        _bg = parent.transform.Find("bg").GetComponent<Image>();

        _targetView = new TeamTargetLevelView();
        _targetView.gameObject = parent.transform.Find("levelSelectView").gameObject;
        _targetView.isActive = false;
    }

    protected override void OnValueChangedCallBack(BaseTeamTaskItem item)
    {
        base.OnValueChangedCallBack(item);
        UpdatePos(item);

        if (itemCallback != null)
        {
            itemCallback(item);
        }
    }

    public void ShowTargetView(BaseTeamTaskItem item, Action<int, int> levelSelectCallback)
    {
        //***如果item没有等级信息
        if (item.activeInfo.LevelSelect == null || item.activeInfo.LevelSelect.Count <= 0)
        {
            return;
        }

        //***判断是否超过最大高度，超过了不让选择
        float height = _scroll.gameObject.GetComponent<RectTransform> ().rect.height;
        float cellHeight = _gridLayout.cellSize.y;

        // The item's offset below the viewport top is -item.y - grid.y. If the item lies below the
        // visible area (height 300, cell 60, offset 260 gives -20), no level panel opens.
        if (height - cellHeight - (-item.rectTransfrom.anchoredPosition.y - _gridRt.anchoredPosition.y) < 0)
        {
            return;
        }

        _targetView.selectCallback = levelSelectCallback;
        _targetView.SetInfo(item.activeInfo);
        
        

        //***加一帧为了设置物体的相对位置
        Main.Instance.StartCoroutine (UpdateLevelSelectView(item));
    }

    /// <summary>
    /// Waits one frame for layout, copies the item's world y to the level panel, and moves the
    /// panel 50 further down before showing it.
    /// </summary>
    IEnumerator UpdateLevelSelectView(BaseTeamTaskItem item)
    {
        //***加一帧为了设置物体的相对位置
        yield return new WaitForEndOfFrame();

        var pos = item.transform.position;
        var newPos = _targetView.gameObject.transform.position;
        newPos.y = pos.y;
        _targetView.gameObject.transform.position = newPos;

        UIUtil.SetY(_targetView.rectTransfrom,_targetView.rectTransfrom.anchoredPosition.y - 50);

        _targetView.isActive = true;

        yield return null;
    }

    /// <summary>
    /// Scrolls the grid so the selected item is fully visible. A negative offset means it is above
    /// the top and is scrolled to the top. If it overflows the bottom, it is aligned to the bottom
    /// edge: height 300, cell 60, offset 260 moves the grid up 20.
    /// </summary>
    private void UpdatePos(BaseTeamTaskItem item)
    {
        float delta = -item.rectTransfrom.anchoredPosition.y - _gridRt.anchoredPosition.y;

        if (delta < 0)
        {
            UIUtil.SetY(_gridRt, delta + _gridRt.anchoredPosition.y);
        }

        float height = _scroll.gameObject.GetComponent<RectTransform> ().rect.height;
        float cellHeight = _gridLayout.cellSize.y;

        if (height - cellHeight - delta < 0)
        {
            UIUtil.SetY(_gridRt, cellHeight + delta - height + _gridRt.anchoredPosition.y);
        }

    }

    /// <summary>
    /// Toggles realObject instead of the base object. OnShow and OnHide run only when realObject is
    /// set, and setting the same value again does nothing.
    /// </summary>
    public override bool isActive
    {
        get
        {
            return base.isActive;
        }
        set
        {
            if (value == _isActive)
            {
                return;
            }
            _isActive = value;

            if (null != realObject)
            {
                realObject.SetActive(value);
                if (value)
                {
                    OnShow();
                }
                else
                {
                    OnHide();
                }
            }
        }
    }

    public override void OnShow()
    {
        base.OnShow();
        EventManager.Regist(EventEnum.OnMouseClickDown, OnMouseClick);
        // The Text placeholder is shown only when the list has no items.
        _text.gameObject.SetActive(_itemList.Count == 0);
    }

    public override void OnHide()
    {
        if (null != _filterRt)
        {
            _filterRt = null;
        }

        if (CloseCallback != null)
        {
            // CloseCallback is called once and then cleared, so the next show needs a new one.
            CloseCallback();
            CloseCallback = null;
        }

        if (itemCallback != null)
        {
            itemCallback = null;
        }

        for (int i = 0; i < _itemList.Count; i++)
        {
            _itemList[i].isSelect = false;
        }

        base.OnHide();
    }

    /// <summary>
    /// Clicks inside the background, the level panel or the filter button keep the pop-up open. Any
    /// other click hides it.
    /// </summary>
    private void OnMouseClick(object obj)
    {
        if (isActive && null != realObject && null != _bg && null != _bg.transform)
        {
            bool inSelectView = RectTransformUtility.RectangleContainsScreenPoint(_bg.rectTransform, Input.mousePosition, Main.Instance.UICamera);

            bool inLevelSelectView = RectTransformUtility.RectangleContainsScreenPoint(_targetView.rectTransfrom, Input.mousePosition, Main.Instance.UICamera);

            inSelectView = inSelectView ? true : inLevelSelectView;

            if (null != _filterRt)
            {
                bool inFilterButton = RectTransformUtility.RectangleContainsScreenPoint(_filterRt, Input.mousePosition, Main.Instance.UICamera);
                inSelectView = inSelectView ? true : inFilterButton;
            }

            if (!inSelectView)
            {
                isActive = inSelectView;
            }
        }
    }

    /// <summary>
    /// Opens the pop-up. An id of 0 only opens it. Otherwise the matching item is marked selected
    /// and passed to itemCallback.
    /// </summary>
    public void Show(int acitvityID)
    {
        isActive = true;
        if (acitvityID == 0)
        {
            return;
        }

        var actItem = _itemList.Find(item => { return null != item.activeInfo && item.activeInfo.ID == acitvityID; });
        if (actItem != null)
        {
            actItem.isSelect = true;
            if (itemCallback != null)
            {
                itemCallback(actItem);
            }
        }
    }

    /// <summary>
    /// Passes each item whose activity id is in targetList to itemCallback, without marking any as
    /// selected.
    /// </summary>
    public void Show(List<int> targetList)
    {
        isActive = true;

        for (int i = 0; i < _itemList.Count; i++)
        {
            if (_itemList[i].activeInfo != null && targetList.Contains(_itemList[i].activeInfo.ID) && itemCallback != null)
            {
                itemCallback(_itemList[i]);
            }
        }
    }


}
