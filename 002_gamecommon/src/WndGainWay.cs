/*
 * Shows a small popup listing the ways an item can be obtained, each as a clickable row that runs
 * the configured deploy action. The four Show overloads take either a bag item or a config
 * template, and either explicit coordinates or automatic placement next to the open item tip
 * window, which may move that tip. OnShow registers for mouse clicks, builds rows from the
 * template's gainwayList and applies the position. A click outside the popup starts a 0.1 second
 * timer that hides it. OnHide cancels the timer, destroys the row views and moves a shifted tip
 * back.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class WndGainWay : WndBase
{
    public string _openWndName;
    private ItemInfo _item;
    private ConfigItemBase _template;
    private ScrollRect _scroll;
    private GridLayoutGroup _grid;
    private GameObject _gridGo;
    private GameObject _menuGo;
    private List<ItemView> _list;
    //x, y 决定弹窗的坐标，w, h决定弹窗大小
    private float _x;
    private float _y;
    private float _width = 395f;
    private float _height = 460f;
    private bool _autoPos;

    private int _tickID = -1;

    public override void Init()
    {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.toppopup;
    }

    protected override void InitUI()
    {
        base.InitUI();
        _list = new List<ItemView>();
        _scroll = GetComponent<ScrollRect>("scroll");
        _grid = GetComponent<GridLayoutGroup>("scroll/menusY");
        _gridGo = _grid.gameObject;
        _menuGo = GetGameObject("menuTemplate");

        RectTransform bgRt = GetGameObject("bg").GetComponent<RectTransform>();
        Vector2 bgSize = bgRt.sizeDelta;
        _width = bgSize.x;
        // The width and height of the background override the field defaults. 10 is added to the
        // height used for placement.
        _height = bgSize.y + 10f;
    }

    public void Show(ItemInfo item, float x, float y)
    {
        _autoPos = false;
        _x = x;
        _y = y;
        _item = item;
        // The template comes from the item. A null item leaves both fields null.
        _template = _item == null ? null : _item.template;
        IsVisible = true;
    }

    public void Show(ItemInfo item)
    {
        _autoPos = true;
        _item = item;
        _template = _item == null ? null : _item.template;
        // The automatic position is computed before the popup becomes visible, from the mouse
        // position at the time of the call.
        GetAutoPos();
        IsVisible = true;
    }

    public void Show(ConfigItemBase template, float x, float y)
    {
        _autoPos = false;
        _x = x;
        _y = y;
        _item = null;
        _template = template;
        IsVisible = true;
    }

    public void Show(ConfigItemBase template)
    {
        _autoPos = true;
        _item = null;
        _template = template;
        GetAutoPos();
        IsVisible = true;
    }

    protected override void OnShow()
    {
        EventManager.Regist(EventEnum.OnMouseClickDown, OnMouseDown);

        base.OnShow();
        UpdateView();
        UpdatePos();
    }

    protected override void AfterOpen()
    {
        base.AfterOpen();
        // A close tick still pending when opening completes is cancelled, so that tick cannot hide
        // the newly opened popup.
        if (_tickID >= 0)
        {
            TimerManager.UnRegist(_tickID);
            _tickID = -1;
        }
    }

    void UpdatePos()
    {
        // GetAutoPos computes _x and _y as the popup's centre offsets from the middle of the UI.
        RectTransform trans = CachedGo.transform as RectTransform;
        UIUtil.SetXY(trans, _x, _y);
    }

    private static float GAP_TO_BORDER = 15;
    private static float GAP_TO_ITEM_TIP = 5;//拉出的菜单和窗口之间的间隔
    WndItemTipBase _wndTip = null;
    float _tipOriginalX;

    void GetAutoPos()
    {
        if (!_autoPos)
        {
            return;
        }

        // The mouse point is converted to UI coordinates and shifted by half the UI size, so (0,0)
        // is the screen centre. This is the frame the tip and popup positions are compared in.
        Vector3 mousePos = PositionUtil.ScreenPos2UIPos(Input.mousePosition);
        mousePos.x = mousePos.x - GlobalDefine.UI_WIDTH / 2f;
        mousePos.y = mousePos.y - GlobalDefine.UI_HEIGHT / 2f;

        // Template-only requests pair with WndTemplateItemTip, and bag items pair with WndItemTip.
        WndItemTipBase tip = null;
        if (_item == null)
        {
            tip = ViewManager.Get<WndTemplateItemTip>();
        }
        else
        {
            tip = ViewManager.Get<WndItemTip>();
        }

        // With no tip window, the centre is placed half a width to the right of the cursor and
        // half a height below it, so the popup's top-left corner sits at the cursor.
        if (null == tip)
        {
            _x = mousePos.x + _width / 2;
            _y = mousePos.y - _height / 2;
            return;
        }

        //菜单的x坐标放在哪边
        if (mousePos.x < 0) //放在右边
        {
            // When the cursor is in the left half, the popup goes right of the tip, 15 units past
            // tip.x + tip.width, so tip.x is used as the tip's left edge.
            _x = tip.x + tip.width + _width / 2 + GAP_TO_BORDER;
            // If the popup would pass the right edge, the popup and tip are centred together with
            // a 5 unit gap, and the tip is moved. Example: width 395 and tip width 400 give a
            // total of 800 and a popup centre of 202.5, spanning 5 to 400. The tip's left edge
            // moves to -400, and the old x is kept for OnHide.
            if (_x + _width / 2 > GlobalDefine.UI_WIDTH / 2f)
            {
                _wndTip = tip;
                _tipOriginalX = _wndTip.x;
                float totalWidth = _width + GAP_TO_ITEM_TIP + tip.width;
                _x = totalWidth / 2 - _width / 2;
                tip.SetPos(_x - _width / 2 - tip.width - GAP_TO_ITEM_TIP);
            }
        }
        else //放在左边
        {
            _x = tip.x - _width / 2 - GAP_TO_BORDER;
            // This is the mirror case on the left edge. With the same sizes, the popup centre
            // becomes -202.5 (spanning -400 to -5) and the tip's left edge moves to 0.
            if (_x - _width / 2 < -GlobalDefine.UI_WIDTH / 2f)
            {
                _wndTip = tip;
                _tipOriginalX = _wndTip.x;
                float totalWidth = _width + GAP_TO_ITEM_TIP + tip.width;
                _x = -totalWidth / 2 + _width / 2;
                tip.SetPos(_x + _width / 2 + GAP_TO_ITEM_TIP);
            }
        }

        //菜单的y坐标放在哪边
        _y = tip.y - tip.height / 2;
        // The vertical centre starts at tip.y minus half the tip height and is then pulled 15
        // units inside the top edge. The bottom check runs after the top check, so it wins if the
        // popup is too tall for both.
        if (_y + _height / 2 > GlobalDefine.UI_HEIGHT / 2f)
        {
            _y = GlobalDefine.UI_HEIGHT / 2f - _height / 2 - GAP_TO_BORDER;
        }
        if (_y - _height / 2 < -GlobalDefine.UI_HEIGHT / 2f)
        {
            _y = -GlobalDefine.UI_HEIGHT / 2f + _height / 2 + GAP_TO_BORDER;
        }

    }


    void UpdateView()
    {
        // This reads _template directly. A null gainwayList counts as zero rows.
        var list = _template.gainwayList;

        int idx = 0;
        int count = list != null ? list.Count : 0;
        for (; idx < count; idx++)
        {
            var v = Get(idx, list[idx]);
        }

        // Views beyond the current count get a null gainway, which deactivates them.
        for (; idx < _list.Count; idx++)
        {
            _list[idx].gainway = null;
        }
        
        RectTransform trans = _grid.transform as RectTransform;
        Vector2 gridSize = trans.sizeDelta;
        // 根据菜单的数量而改变高度
        gridSize.y = _grid.cellSize.y * idx + _grid.spacing.y * Math.Max(0, idx - 1);
        trans.sizeDelta = gridSize;

        Vector2 anchoredPos = trans.anchoredPosition;
        // The grid is moved back to y 0, removing any earlier scroll offset.
        anchoredPos.y = 0;
        trans.anchoredPosition = anchoredPos;
    }

    ItemView Get(int i, ConfigGainitemway deploy)
    {
        ItemView view = null;
        // Existing views are reused by index, and new ones are cloned from the menu template under
        // the grid.
        if (i < _list.Count)
        {
            view = _list[i];
        }
        else
        {
            view = new ItemView(UGUITools.AddChild(_gridGo, _menuGo), OnClickDeploy);
            _list.Add(view);
        }
        view.gainway = deploy;
        return view;
    }

    void OnClickDeploy(ConfigGainitemway gainway)
    {
        // Deploys is used when CheckGainWay passes with the true flag, and DefDeploys is used
        // otherwise. A null deploy ends the click with the popup still open.
        ItemDeploy deploy = ItemDeploy.GetGainWayDeploy(GainWayUtil.CheckGainWay(gainway, true) ? gainway.Deploys : gainway.DefDeploys);
        if (deploy == null)
        {
            return;
        }

        // Item and template are copied into locals because OnHide sets both fields to null, and
        // the popup is hidden before they are used.
        ItemInfo item = _item;
        ConfigItemBase template = _template;
        IsVisible = false;
        if (item != null)
        {
            ItemUseUtil.HandleItemDeploy(item, deploy);
        }
        else if (template != null)
        {
            ItemUseUtil.HandleItemDeploy(template, deploy);
        }
        // Unless the deploy opens WndDownDesc, the matching item tip window and the arrow tip are
        // closed as well.
        if (!NeedKeep(deploy))
        {
            if (item != null)
            {
                var wnd = ViewManager.Get<WndItemTip>();
                wnd.IsVisible = false;
            }
            else if (template != null)
            {
                var wnd = ViewManager.Get<WndTemplateItemTip>();
                wnd.IsVisible = false;
            }
            var wndTipArrow = ViewManager.Get<WndItemTipArrow>();
            if (wndTipArrow.IsVisible)
            {
                wndTipArrow.IsVisible = false;
            }
        }

        ItemUtil.Clear();
    }

    bool NeedKeep(ItemDeploy deploy)
    {
        // Only an OpenWnd deploy whose name matches WndDownDesc keeps the tips open.
        if (deploy.type == "OpenWnd" && deploy.name == typeof(WndDownDesc).Name)
        {
            return true;
        }
        return false;
    }

    protected override void OnHide()
    {
        if (_tickID >= 0)
        {
            TimerManager.UnRegist(_tickID);
            _tickID = -1;
        }

        _autoPos = false;
        EventManager.UnRegist(EventEnum.OnMouseClickDown, OnMouseDown);

        base.OnHide();
        _item = null;
        _template = null;
        if (_list != null && _list.Count > 0)
        {
            // Row GameObjects are destroyed and the list is emptied, so the next OnShow builds
            // fresh views.
            for (int i = _list.Count - 1; i >= 0; i--)
            {
                _list[i].Dispose();
            }
            _list.Clear();
        }
        if (_wndTip != null)
        {
            // A moved tip is restored only if it is still visible and still has a transform. The
            // reference is dropped in either case.
            if (_wndTip.IsVisible && null != _wndTip.CachedTramsform)
            {
                _wndTip.SetPos(_tipOriginalX);
            }
            _wndTip = null;
        }
    }

    void OnMouseDown(object obj)
    {
        if (!IsVisible)
        {
            return;
        }

        // This checks whether the click's screen point lies inside this window's rect as seen by
        // the UI camera.
        bool ret = RectTransformUtility.RectangleContainsScreenPoint(CachedTramsform, Input.mousePosition, Main.Instance.UICamera);
        // Only a click outside the popup starts the timer, and only when none is pending. The
        // one-shot tick after 0.1 s hides the popup.
        if (!ret && _tickID <= 0)
        {
            _tickID = TimerManager.Regist(0.1f, OnTick, 1);
        }
    }

    void OnTick(int id)
    {
        // Resetting the id lets a later outside click schedule a new tick.
        _tickID = -1;
        IsVisible = false;
    }

    class ItemView
    {
        GameObject _go;
        UIToggleButton _btn;
        ConfigGainitemway _gainway;
        Action<ConfigGainitemway> _act;

        public ItemView(GameObject go, Action<ConfigGainitemway> act)
        {
            _act = act;

            _go = go;
            // The row's button is built in code on the cloned template, with its text, background
            // and highlight found by child name.
            _btn = _go.AddComponent<UIToggleButton>();
            _btn.text = _btn.gameObject.GetComponent<Text>("Text");
            _btn.buttonStyleType = UIButton.BUTTON_STYLE_TYPE.E_STYLE_NO_PRESS_PIC_NEW;
            _btn.background = _btn.gameObject.GetComponent<Image>("background");
            _btn.highlight = _btn.gameObject.GetComponent<Image>("highlight");
            _btn.UpdateView();
            _btn.tweenScale = true;
            _btn.autoSwitch = false;
            _btn._onClick += OnClick;

            var rect = go.transform as RectTransform;
            rect.pivot = new Vector2(0.5f, 0.5f);
        }

        public ConfigGainitemway gainway
        {
            get { return _gainway; }
            set
            {
                // A null gainway deactivates the row; otherwise the label is set and isOn is reset
                // to false. The row is grayed when CheckGainWay fails with the false flag.
                _gainway = value;
                if (null != _go)
                {
                    _go.SetActive(null != _gainway);
                    if (_gainway != null)
                    {
                        _btn.isOn = false;
                        _btn.text.text = _gainway.Name;
                    }

                    // 配置置灰逻辑
                    UGUITools.SetGray(_go, !GainWayUtil.CheckGainWay(_gainway, false));
                }
            }
        }

        void OnClick(GameObject go)
        {
            if (null != _act)
            {
                // The row's current gainway is handed to the callback, which is OnClickDeploy for
                // rows made by Get.
                _act(_gainway);
            }
        }

        public void Dispose()
        {
            if (null != _go)
            {
                UnityEngine.Object.Destroy(_go);
                _go = null;
            }

            _gainway = null;
            _act = null;
        }
    }
}
