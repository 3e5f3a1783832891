/*
 * Popup list of the strings held in ChatModel.storyInputList, shown in a vertical GridScroller
 * that reuses row objects. Show stores a position that OnShow applies, and the item count is read
 * again on each show. Clicking a row sends OnStoryInputClick with its text, and any mouse click
 * outside the background image hides the window. HistoryItemView wraps one row's button and text.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class WndHistory : WndBase {
    RectTransform _containerRT;
    Image _bg;
    GameObject _scrollRectGo;
    GameObject _gridGo;
    GameObject _itemTemplateGo;
    RectTransform _gridRT;

    GridScroller _gridScroller;

    HistoryItemView _currentItem;
    string _currentInfo;

    Vector3 _pos;

    /// <summary>
    /// One view per recycled row Transform, created on first bind and reused when the scroller
    /// binds that row to another index.
    /// </summary>
    Dictionary<Transform, HistoryItemView> _showItemDic = new Dictionary<Transform, HistoryItemView>();

    public override void Init()
    {
        base.Init();
    }

    //初始化UI组件
    protected override void InitUI()
    {
        base.InitUI();
        _containerRT = GetGameObject("histotryPanel").GetComponent<RectTransform>();
        _bg = GetComponent<Image>("histotryPanel/bg");

        _scrollRectGo = GetGameObject("histotryPanel/scrollRect");
        _gridGo = GetGameObject("histotryPanel/scrollRect/grid");
        _gridRT = _gridGo.GetComponent<RectTransform>();
        _itemTemplateGo = GetGameObject("histotryPanel/scrollRect/grid/itemTemplate");

        _gridScroller = _scrollRectGo.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = _itemTemplateGo;
        _gridScroller._grid = _gridRT;
        // OnScrollChange is the callback the scroller uses to fill a row for a given list index.
        _gridScroller.Init(OnScrollChange, 0, default(Vector2));

        InitEvent();
    }

    void InitEvent()
    {
        // Registered once in InitUI, so it receives every click from then on.
        EventManager.Regist(EventEnum.OnMouseClickDown, OnMouseClickDown);
    }

    void OnScrollChange(Transform trans, int index)
    {
        HistoryItemView view;

        // Example: with 5 row objects scrolling over 30 entries, only 5 views are ever created.
        if (!_showItemDic.ContainsKey(trans))
        {
            view = new HistoryItemView(trans.gameObject);
            _showItemDic.Add(trans, view);

        }

        // index is expected to be within HistoryList, which is sized from the same list in OnShow.
        string info = HistoryList[index];
        HistoryItemView item = _showItemDic[trans];

        item.Info = info;
        item.OnClick = HistoryItemViewClickHandler;
    }

    protected override void OnShow()
    {
        base.OnShow();
        // The item count comes from HistoryList each time the window opens.
        _gridScroller.UpdateItemCount(HistoryList.Count, false, false);

        // Applied here because Show only stores _pos; calling Show while already visible does not
        // move the window.
        _containerRT.anchoredPosition3D = _pos;
    }

    void HistoryItemViewClickHandler(string content)
    {
        EventManager.Send(EventEnum.OnStoryInputClick, content);
    }

    List<string> HistoryList
    { 
        // Returns the model's own list, not a copy.
        get { return ModelManager.Get<ChatModel>().storyInputList; }
    }
    //显示ui元素
    public void Show(Vector3 pos)
    {
        _pos = pos;


        if (!IsVisible)
        {
            
            IsVisible = true;
        }


    }

    void OnMouseClickDown(object data)
    {
        if (_bg != null)
        {
            // Clicks inside the background rect, tested with the UI camera, keep the window open;
            // clicks anywhere else hide it. If _bg is null, nothing happens.
            bool bInside = RectTransformUtility.RectangleContainsScreenPoint(_bg.rectTransform, Input.mousePosition, Main.Instance.UICamera);

            if (bInside)
            {
                return;
            }

            IsVisible = false;
        }

        
    }

    //当UI隐藏时被调用
    protected override void OnHide()
    {
        base.OnHide();
    }
}

public class HistoryItemView
{
    GameObject _go;
    Text _text;
    string _info;

    public System.Action<string> OnClick;

    public HistoryItemView(GameObject go)
    {
        _go = go;
        InitView();
    }

    void InitView()
    {
        UIButton.Get(_go)._onClick = (GameObject gb) =>
        {
            if (OnClick != null)
            {
                // Reads Info at click time, so the callback gets the entry currently bound to this
                // row.
                OnClick(Info);
            }
        };

        _text = UGUITools.GetComponent<Text>(_go, "xitongTisiText");
    }

    public string Info
    {
        set
        {
            // Setting Info updates the label immediately.
            _info = value;
            UpdateView();
        }

        get
        {
            return _info;
        }
    }

    void UpdateView()
    {
        _text.text = _info;
    }
}
