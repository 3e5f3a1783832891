/*
 * Pops up a menu with one button per MenuBtnInfo, sized to the widest label and placed at a world
 * or local point. The Show overloads and SetParam store the data object, entries, position and
 * callbacks, then set IsVisible. OnShow recycles the old buttons, builds new ones and clamps the
 * panel vertically within GlobalDefine.UI_HEIGHT. Buttons move between the grid and _cachePool for
 * reuse. A click outside the background, a scene load, the close button or a button press hides
 * the menu. OnHide then runs the close callback, and Dispose unregisters the events that InitUI
 * registered.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

/// <summary>
/// One menu entry. Its text becomes the button label, and a non-empty GoName renames the button
/// object. clickCallBack receives the data object given to Show.
/// </summary>
public class MenuBtnInfo
{
    public string text;
    public string GoName;
    public Action<object> clickCallBack;
    public bool notClose;       //点下不关闭窗口
    public bool IsLock;         //是否是锁状态   
    public Func<bool> redPointChecker;      //红点检查回调
}

public class WndButtonsMenu : WndBase
{
    /// <summary>
    /// Lower bound on the button cell width after the 20-unit padding is added. A widest label of
    /// 150 gives 170, which is raised to 226.
    /// </summary>
    public const float MIN_BTN_WIDTH = 226f;
    private Image _background;
    private GameObject _menuObj;
    private GameObject _gridGo;
    private GameObject _itemGo;
    private UnityEngine.UI.GridLayoutGroup _grid;
    private Button _closeBtn;
    private Image _triangle;
    private object _data;
    private Action _closeCallback;
    /// <summary>
    /// Triangle position from the prefab, captured in InitUI so that OnShow can restore it when the
    /// triangle points the default way.
    /// </summary>
    private Vector3 _triangeOriLocalPos;
    private Vector3 _pos;
    /// <summary>
    /// Only ShowII assigns this, so the other overloads keep whatever side was last set.
    /// </summary>
    private bool _rightOrLeft = true;
    private Vector3 worldPos;
    /// <summary>
    /// Set by the Vector3 Show overload and consumed once by OnShow. OnShow clears it, so the next
    /// show falls back to _pos.
    /// </summary>
    private bool useWorldPos;
    private float _offsetX;
    private float _offsetY;

    private void CloseView(object obj)
    {
        IsVisible = false;
    }

    /// <summary>
    /// Buttons currently in the grid, in entry order. A button's index here is the index of its
    /// entry in _btnInfoList, and the click handler relies on that.
    /// </summary>
    private List<Button> _menuBtnList = new List<Button>();
    private List<Button> _cachePool = new List<Button>();


    public object data
    {
        get { return _data; }
    }

    private bool _showTriangle;
    private bool _showCloseBtn;

    public bool ShowTriangle
    {
        get { return _showTriangle; }
        set
        {
            _showTriangle = value;
            if (_triangle)
            {
                _triangle.gameObject.SetActive(value);
            }
        }
    }

    public bool ShowCloseBtn
    {
        get { return _showCloseBtn; }
        set
        {
            _showCloseBtn = value;
            if (_showCloseBtn && _closeBtn != null)
            {
                _closeBtn.gameObject.SetActive(value);
            }
        }
    }

    /// <summary>
    /// Hides the menu when a mouse press lands outside the background rectangle, tested in screen
    /// space against the UI camera.
    /// </summary>
    private void MouseClickDownHandler(object data)
    {
        if (_background != null && _background.transform != null)
        {
            bool itContain = RectTransformUtility.RectangleContainsScreenPoint(_background.rectTransform, Input.mousePosition, Main.Instance.UICamera);
            if (itContain) return;
            IsVisible = false;
        }
    }

    List<MenuBtnInfo> _btnInfoList;
    private float _cellWidth;
    private float _cellHeight;
    /// <summary>
    /// A null or empty list hides the window if it is shown, and returns before any position or
    /// flag is stored. The offsets are added in local space after the menu is placed at the world
    /// point.
    /// </summary>
    public void Show(object data, List<MenuBtnInfo> list, Vector3 pos, float offsetX = 0, float offsetY = 0, bool showTriangle = false, bool showCloseBtn = false, Action closeCallback = null)
    {
        _data = data;
        _btnInfoList = list;
        if (_btnInfoList == null || _btnInfoList.Count == 0)
        {
            if (IsVisible) IsVisible = false;
            return;
        }

        worldPos = pos;
        useWorldPos = true;
        _offsetX = offsetX;
        _offsetY = offsetY;

        ShowTriangle = showTriangle;
        ShowCloseBtn = showCloseBtn;
        _closeCallback = closeCallback;

        IsVisible = true;
    }
    /// <summary>
    /// Places the menu at a local position. Unlike ShowII, it leaves the triangle direction
    /// unchanged.
    /// </summary>
    public void Show(object data, List<MenuBtnInfo> list, float x, float y, bool showTriangle = false, bool showCloseBtn = false, Action closeCallback = null)
    {
        _data = data;
        _btnInfoList = list;
        if (_btnInfoList == null || _btnInfoList.Count == 0)
        {
            if (IsVisible) IsVisible = false;
            return;
        }
        _pos.x = x;
        _pos.y = y;
        ShowTriangle = showTriangle;
        ShowCloseBtn = showCloseBtn;
        _closeCallback = closeCallback;
        IsVisible = true;
    }

    public void ShowII(object data, List<MenuBtnInfo> list, float x, float y, bool showTriangle = false, bool showCloseBtn = false, Action closeCallback = null, bool rightOrLeft = true)
    {
        _data = data;
        _btnInfoList = list;
        if (_btnInfoList == null || _btnInfoList.Count == 0)
        {
            if (IsVisible) IsVisible = false;
            return;
        }
        _pos.x = x;
        _pos.y = y;
        ShowTriangle = showTriangle;
        ShowCloseBtn = showCloseBtn;
        _closeCallback = closeCallback;
        _rightOrLeft = rightOrLeft;
        IsVisible = true;
    }

    /// <summary>
    /// Reads parameters by position: data, entry list, x, y, then an optional triangle flag and
    /// close callback. Convert.ToSingle accepts any numeric type for x and y. The triangle flag is
    /// read only when six or more values are given, so with four or five values the triangle is
    /// hidden.
    /// </summary>
    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        _data = paramlist[0];
        _btnInfoList = paramlist[1] as List<MenuBtnInfo>;
        _pos.x = Convert.ToSingle(paramlist[2]);
        _pos.y = Convert.ToSingle(paramlist[3]);
        if (paramlist.Length >= 6)
        {
            _closeCallback = (Action)paramlist[5];
        }

        if (paramlist.Length >= 6)
        {
            ShowTriangle = (bool)paramlist[4];
        }
        else
        {
            ShowTriangle = false;
        }

    }

    /// <summary>
    /// Looks up the parts under menuObj and hides the template button so that only clones and
    /// reused buttons appear. It also registers the mouse-down and scene-loaded handlers that
    /// Dispose removes.
    /// </summary>
    protected override void InitUI()
    {
        base.InitUI();
        _background = GetComponent<Image>("menuObj/bg");
        _gridGo = GetGameObject("menuObj/grid");
        _grid = GetComponent<GridLayoutGroup>("menuObj/grid");
        _itemGo = GetGameObject("menuObj/grid/Button");
        _triangle = GetComponent<Image>("menuObj/triangle");
        _triangeOriLocalPos = _triangle.rectTransform.localPosition;
        _triangle.gameObject.SetActive(_showTriangle);

        _closeBtn = GetComponent<Button>("menuObj/CommonCloseBtn");
        _closeBtn.gameObject.SetActive(_showCloseBtn);
        _closeBtn.onClick.AddListener(() => { IsVisible = false; });

        _itemGo.SetActive(false);
        _menuObj = GetGameObject("menuObj");
        var gridLay = _gridGo.GetComponent<UnityEngine.UI.GridLayoutGroup>();
        // Initial cell step taken from the prefab grid. UpdateAllButtons recomputes both values
        // after resizing the cells.
        _cellHeight = gridLay.cellSize.y + gridLay.spacing.y;
        _cellWidth = gridLay.cellSize.x + gridLay.spacing.x;
        EventManager.Regist(EventEnum.OnMouseClickDown, MouseClickDownHandler);
        EventManager.Regist(EventEnum.onSceneLoaded, CloseView);
    }

    /// <summary>
    /// Rebuilding uses the stored list, so one of the Show methods or SetParam must run first.
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();
        ClearBtns();
        UpdateAllButtons();

        if (useWorldPos)
        {
            useWorldPos = false;
            _menuObj.transform.position = worldPos;
            var localPos = _menuObj.transform.localPosition;
            localPos.x += _offsetX;
            localPos.y += _offsetY;
            _menuObj.transform.localPosition = localPos;
        }
        else
            _menuObj.transform.localPosition = _pos;

        // Keeps the panel on screen vertically, treating anchoredPosition.y as its top edge with
        // the background hanging below. If UI_HEIGHT were 720 and the background 300 tall, y =
        // -250 gives -550 < -360, so y becomes -360 + 300 + 10 = -50. A y above 360 becomes 350.
        var panelRtf = _menuObj.GetComponent<RectTransform>();
        var pos = panelRtf.anchoredPosition;
        if (panelRtf.anchoredPosition.y - _background.rectTransform.rect.height < -GlobalDefine.UI_HEIGHT/2)
        {
            pos.y = -GlobalDefine.UI_HEIGHT/2 +_background.rectTransform.rect.height + 10;
            panelRtf.anchoredPosition = pos;
        }
        if (panelRtf.anchoredPosition.y > GlobalDefine.UI_HEIGHT/2)
        {
            pos.y = GlobalDefine.UI_HEIGHT/2 - 10;
            panelRtf.anchoredPosition = pos;
        }

        // For the left side the triangle is mirrored and moved left by one full cell step plus 15,
        // using the width computed by UpdateAllButtons.
        if(_rightOrLeft)
        {
            _triangle.rectTransform.localScale = new Vector3(1, 1, 1);
            _triangle.rectTransform.localPosition = _triangeOriLocalPos;
        }
        else
        {
            _triangle.rectTransform.localScale = new Vector3(-1, 1, 1);
            _triangle.rectTransform.localPosition = new Vector3(_triangeOriLocalPos.x-_cellWidth-15, _triangeOriLocalPos.y, _triangeOriLocalPos.z);
        }
    }

    /// <summary>
    /// The close callback is nulled after one call, so a later hide cannot run it again. Dispose
    /// comes last, so the events are unregistered each time the menu hides.
    /// </summary>
    protected override void OnHide()
    {
        base.OnHide();
        ClearBtns();
        if (_teamItem != null)
        {
            _teamItem.CanelSelected();
            _teamItem = null;
        }
        if (_closeCallback != null)
        {
            _closeCallback();
            _closeCallback = null;
        }

        Dispose();
    }

    public void SetPosition(Vector3 pos)
    {
        _menuObj.transform.localPosition = pos;
    }

    private void ClearBtns()
    {
        foreach (var btn in _menuBtnList)
        {
            ResetBtn(btn);
        }
        _menuBtnList.Clear();
    }

    /// <summary>
    /// Parks the button under the window's own transform with worldPositionStays false, so it
    /// leaves the grid layout. Its label and click handler are cleared before it is pooled.
    /// </summary>
    private void ResetBtn(Button btn)
    {
        if (null == btn || null == btn.gameObject) return;
        btn.gameObject.SetActive(false);
        btn.gameObject.GetComponent<Text>("Text").text = "";
        UIEventListener.Get(btn.gameObject)._onClick = null;
        btn.transform.SetParent(CachedTramsform, false);
        _cachePool.Add(btn);
    }

    BaseTeamMemberItem _teamItem;
    /// <summary>
    /// Team member item whose selection OnHide cancels when the menu closes.
    /// </summary>
    public BaseTeamMemberItem teamItem { set { _teamItem = value; } }

    /// <summary>
    /// Fills the grid and sizes the cells and background. With labels 180 and 240 wide, maxWidth is
    /// 240 + 20 = 260, above the 226 minimum, so cells become 260 wide. The background is the cell
    /// step plus 20 wide, and the entry count times the row step plus 20 tall.
    /// </summary>
    private void UpdateAllButtons()
    {
        float maxWidth = 0;
        if (_btnInfoList == null || _btnInfoList.Count == 0)
        {
            IsVisible = false;
            return;
        }
        _btnInfoList.Foreach((item, index) =>
        {
            Button btn = GetButton();
            Text btnText = btn.gameObject.GetComponent<Text>("Text");
            if (!string.IsNullOrEmpty(item.GoName)) btn.gameObject.name = item.GoName;
            btnText.text = item.text;
            btnText.color = ColorUtil.Colors[8];       //防止那些没有预制Text没有指定颜色
            if (maxWidth < btnText.preferredWidth) maxWidth = btnText.preferredWidth;
            UIEventListener.Get(btn.gameObject)._onClick = OnBtnClickHandler;
            _menuBtnList.Add(btn);

            Transform tf = UnityUtils.Search(btn, "redpoint");
            // The red point shows only when a checker exists and returns true.
            tf.SetActive(item.redPointChecker != null && item.redPointChecker());
        });
        maxWidth += 20;
        maxWidth = Mathf.Max(maxWidth, MIN_BTN_WIDTH);
        _grid.cellSize = new Vector2(maxWidth, _grid.cellSize.y);

        // Recomputed after the resize. The extra 20 on the width also shifts the mirrored triangle
        // in OnShow.
        _cellHeight = _grid.cellSize.y + _grid.spacing.y;
        _cellWidth = _grid.cellSize.x + _grid.spacing.x + 20;
        _background.rectTransform.sizeDelta = new Vector2(_cellWidth, _btnInfoList.Count * _cellHeight + 20);
    }

    /// <summary>
    /// Removes the entry from the caller's own list and rebuilds all buttons. An entry not in the
    /// list changes nothing.
    /// </summary>
    public void RemoveButton(MenuBtnInfo info)
    {
        if (_btnInfoList != null && _btnInfoList.Contains(info))
        {
            _btnInfoList.Remove(info);
            ClearBtns();
            UpdateAllButtons();
        }
    }

    /// <summary>
    /// Takes the oldest pooled button and moves it back under the grid, or clones the template
    /// there when the pool is empty.
    /// </summary>
    private Button GetButton()
    {
        Button btn;
        if (_cachePool.Count > 0)
        {
            btn = _cachePool[0];
            _cachePool.RemoveAt(0);
            btn.transform.SetParent(_gridGo.transform);
        }
        else
        {
            GameObject go = UGUITools.AddChild(_gridGo, _itemGo);
            btn = go.GetComponent<Button>();
        }
        btn.gameObject.SetActive(true);
        return btn;
    }

    /// <summary>
    /// Finds the entry by the button's position in _menuBtnList. An entry without a callback just
    /// hides the menu. Otherwise the callback gets the stored data, and the menu hides unless
    /// notClose is set.
    /// </summary>
    private void OnBtnClickHandler(GameObject go)
    {
        Button btn = go.GetComponent<Button>();
        var index = _menuBtnList.IndexOf(btn);
        if (_btnInfoList.Count < index || _btnInfoList[index].clickCallBack == null)
        {
            UIManager.Instance.HideWnd<WndButtonsMenu>();
            return;
        }
        if (_btnInfoList.Count > index && _btnInfoList[index].clickCallBack != null)
        {
            _btnInfoList[index].clickCallBack(_data);
            if (!_btnInfoList[index].notClose)
            {
                UIManager.Instance.HideWnd<WndButtonsMenu>();
            }
        }
    }
    
    /// <summary>
    /// Drops the pooled buttons from the list and unregisters both events that InitUI registered.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        _cachePool.Clear();
        EventManager.UnRegist(EventEnum.OnMouseClickDown, MouseClickDownHandler);
        EventManager.UnRegist(EventEnum.onSceneLoaded, CloseView);
    }


    private void OnMaskClickHandler(GameObject go)
    {
        UIManager.Instance.HideWnd<WndButtonsMenu>();
    }
}
