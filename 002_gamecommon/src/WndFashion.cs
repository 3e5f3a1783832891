/*
 * Hosts six fashion sub-windows behind six tab toggles and shows one at a time. InitUI builds
 * parallel lists indexed by tab position (sub-windows, toggles, tab GameObjects and red points),
 * so index i in each list refers to the same tab. Tab clicks go through TabBtnClickHandler, which
 * first consults a Lua hook on _uiTab and then lets SetIndex swap visibility. On show, red points
 * are recomputed from FashionModel checks, and tabs 1–5 are shown or hidden by the main role's
 * level. ShowFashionTabView stores a requested tab that OnEndShow applies once.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using BRIBETEC;

public class WndFashion : WndBase
{
    /// <summary>
    /// Tab positions, in the order InitUI fills _wndList and the tab path array.
    /// </summary>
    private const int FASHION = 0;

    private const int WEAPON = 1;

    private const int WING = 2;

    private const int ROLE_HEAD_BG = 3;

    private const int CHAT_BUBBLE = 4;

    private const int HEAD_ICON = 5;

    List<Toggle> _tabBtnList=new List<Toggle>();

    List<GameObject> _tabBtnGoList = new List<GameObject>();

    List<GameObject> _redPointGoList = new List<GameObject>();

    Toggle _curToggle;

    int _curIndex = 0;

    /// <summary>
    /// Tab requested through ShowFashionTabView and waiting for OnEndShow; -1 means no request is
    /// pending.
    /// </summary>
    int _needIndex = -1;

    ClothPanel _clothPanel;

    List<WndBase> _wndList = new List<WndBase>();

    FashionAttriPanel _fashionAttriPanel;

    WndBase _curOpenWnd;

    FashionModel _fashionModel;

    public override void Init()
    {
        base.Init();
        _fashionModel = ModelManager.Get<FashionModel> ();
        wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        base.InitUI();
        _wndList.Clear();
        // The add order fixes each sub-window's index. It must match tabBtnPath below and the
        // fixed indexes 1–5 used by the red point and open state methods.
        _wndList.Add(UIManager.Instance.GetWndIntance<WndClothFashion>());
        _wndList.Add(UIManager.Instance.GetWndIntance<WndWeaponFashion>());
        _wndList.Add(UIManager.Instance.GetWndIntance<WndWingFashion>());
        _wndList.Add(UIManager.Instance.GetWndIntance<WndRoleHeadBgFashion>());
        _wndList.Add(UIManager.Instance.GetWndIntance<WndChatBubbleFashion>());
        _wndList.Add(UIManager.Instance.GetWndIntance<WndHeadIconFashion>());
        
        _redPointGoList.Clear();
        GameObject _closeBtnGo = GetGameObject("CommonWnd/CommonCloseBtn");
        UIButton.Get(_closeBtnGo)._onClick = ClickCloseBtnHandler;

        string[] tabBtnPath = new string[]{"tabBtns/btn1","tabBtns/btn2",
            "tabBtns/btn3", "tabBtns/btn4", "tabBtns/btn5", "tabBtns/btn6"};

        for (int i = 0; i < tabBtnPath.Length; i++)
        {
            GameObject redPointGo = GetGameObject(tabBtnPath[i] + "/redpoint");
            Toggle btn = this.GetComponent<Toggle>(tabBtnPath[i]);
            GameObject go = btn.gameObject;
            // The handler recovers the tab index with IndexOf on _tabBtnGoList, which keeps it
            // aligned with _wndList. A GameObject missing from the list gives -1, and
            // TabBtnClickHandler then switches off the current toggle without opening a
            // sub-window.
            UIUtil.SetClickFunc(go, (GameObject go2) =>
            {
                int index = _tabBtnGoList.IndexOf(go2);
                TabBtnClickHandler(index);
            });
            _uiTab.AddTab(go);
            _tabBtnGoList.Add(go);
            _tabBtnList.Add(btn);
            _redPointGoList.Add(redPointGo);
        }
        
        // Tab 0 starts selected, but its sub-window is only recorded here. It becomes visible
        // later, when OnEndShow calls TabBtnClickHandler.
        _curToggle = _tabBtnList[0];
        _curToggle.isOn = true;
        _curIndex = 0;
        _curOpenWnd = _wndList[_curIndex];
        GameObject attriTipsGo = GetGameObject("attriTips");
        this._fashionAttriPanel = new FashionAttriPanel (attriTipsGo);
        this._fashionAttriPanel.Hide ();
    }
        

    /// <summary>
    /// The Lua hook can veto a click: a result of 1 returns before anything changes. Otherwise the
    /// current toggle is switched off and, for a valid index, SetIndex opens that tab. A result of
    /// 2 runs the hook a second time after the switch, and the second result is not used.
    /// </summary>
    private void TabBtnClickHandler(int index)
    {
        int rt = _uiTab.CheckLuaFunc("TabBtnClickHandler", index.ToString());
        if(rt == 1)
        {
            return;
        }

        if(_curToggle != null)
        {
            _curToggle.isOn = false;
        }
        if (index != -1) 
        {
            SetIndex(index);
        }

        if(rt == 2)
        {
            rt = _uiTab.CheckLuaFunc("TabBtnClickHandler", index.ToString());
        }
    }

    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
    }

    /// <summary>
    /// Hides the previously open sub-window, shows the one at index and turns its toggle on. The
    /// index must lie in 0..5, or the list access throws.
    /// </summary>
    private void SetIndex(int index)
    {
        if (_curOpenWnd != null)
        {
            _curOpenWnd.IsVisible = false;
        }
        WndBase w = _wndList[index];
        _curOpenWnd = w;
        _curOpenWnd.IsVisible = true;
        _curIndex = index;
        _tabBtnList[_curIndex].isOn = true;
    }

    /// <summary>
    /// Only records the wanted tab and makes the window visible; the switch happens in OnEndShow.
    /// For example, ShowFashionTabView(2) opens on the wing tab.
    /// </summary>
    public void ShowFashionTabView(int index)
    {
        this._needIndex = index;
        this.IsVisible = true;   
    }

    protected override void OnShow()
    {
        base.OnShow();
        // Red points are set before the level gating, so tabs that end up hidden still carry an
        // up-to-date red point.
        SetRedPoint ();
        OnChangeMyLevel (null);
    }

    protected override void RegistEvents()
    {
        base.RegistEvents();
        // Each fashion type's update event refreshes only that tab's red point. A bag update, like
        // the initial show, refreshes all six.
        this.RegistEvent(EventEnum.onFashionDataUpdate, OnFashionDataUpdate);
        this.RegistEvent(EventEnum.onWeaponFashionDataUpdate, OnWeaponFashionDataUpdate);
        this.RegistEvent(EventEnum.onWingFashionDataUpdate, OnWingFashionDataUpdate);
        this.RegistEvent(EventEnum.onRoleHeadBgFashionDataUpdate, OnRoleHeadBgFashionDataUpdate);
        this.RegistEvent (EventEnum.onChatBubbleFashionDataUpdate, this.OnChatBubbleFashionDataUpdate);
        this.RegistEvent (EventEnum.onHeadIconFashionDataUpdate, this.OnHeadIconFashionDataUpdate);
        this.RegistEvent (EventEnum.bagUpdate, this.OnBagUpdate);
        this.RegistEvent (EventEnum.OnChangeMyLevel, this.OnChangeMyLevel);
    }
        
    private void OnFashionDataUpdate(object obj)
    {
        this.SetFashionRedPoint ();
    }
        
    private void OnWeaponFashionDataUpdate(object obj)
    {
        SetWeaponFashionRedPoint ();
    }

    private void OnWingFashionDataUpdate(object obj)
    {
        SetWingFashionRedPoint ();
    }

    private void OnRoleHeadBgFashionDataUpdate(object obj)
    {
        this.SetRoleHeadBgFashionRedPoint ();
    }

    private void OnChatBubbleFashionDataUpdate(object obj)
    {
        this.SetChatBubbleFashionRedPoint ();
    }

    private void OnHeadIconFashionDataUpdate(object obj)
    {
        this.SetHeadIconFashionRedPoint ();
    }

    private void OnBagUpdate(object obj)
    {
        this.SetRedPoint ();
    }

    private void SetRedPoint()
    {
        this.SetFashionRedPoint ();
        this.SetWeaponFashionRedPoint ();
        this.SetWingFashionRedPoint ();
        this.SetRoleHeadBgFashionRedPoint ();
        this.SetChatBubbleFashionRedPoint ();
        this.SetHeadIconFashionRedPoint ();
    }

    /// <summary>
    /// Tab 0's red point is on when any cloth can be unlocked or coloured. The next five methods
    /// follow the same pattern with their own model checks and indexes 1–5. The last three check
    /// star upgrades instead of colouring.
    /// </summary>
    private void SetFashionRedPoint()
    {
        bool flag_1 = _fashionModel.CheckHasFashionCanUnlock ();
        bool flag_2 = _fashionModel.CheckHasClothCanColoring ();
        if (flag_1 || flag_2)
        {
            _redPointGoList [0].SetActive (true);
        } 
        else
        {
            _redPointGoList [0].SetActive (false);
        }
    }

    private void SetWeaponFashionRedPoint()
    {
        bool flag_1 = _fashionModel.CheckHasWeaponCanUnlock ();
        bool flag_2 = _fashionModel.CheckHasWaponFashionCanColoring ();
        if (flag_1 || flag_2)
        {
            _redPointGoList [1].SetActive (true);
        } 
        else
        {
            _redPointGoList [1].SetActive (false);
        }
    }

    private void SetWingFashionRedPoint()
    {
        bool flag_1 = _fashionModel.CheckHasWingCanUnlock ();
        bool flag_2 = _fashionModel.CheckHasWingFashionCanColoring ();
        if (flag_1 || flag_2)
        {
            _redPointGoList [2].SetActive (true);
        } 
        else
        {
            _redPointGoList [2].SetActive (false);
        }
    }

    private void SetRoleHeadBgFashionRedPoint()
    {
        bool flag_1 = _fashionModel.CheckHasRoleHeadBgCanUnlock ();
        bool flag_2 = _fashionModel.CheckHasRoleHeadBgFashionCanUpgradeStar ();
        if (flag_1 || flag_2)
        {
            _redPointGoList [3].SetActive (true);
        } 
        else
        {
            _redPointGoList [3].SetActive (false);
        }
    }

    private void SetChatBubbleFashionRedPoint()
    {
        bool flag_1 = _fashionModel.CheckHasChatBubbleCanUnlock ();
        bool flag_2 = _fashionModel.CheckHasChatBubbleFashionCanUpgradeStar ();
        if (flag_1 || flag_2)
        {
            _redPointGoList [4].SetActive (true);
        } 
        else
        {
            _redPointGoList [4].SetActive (false);
        }
    }

    private void SetHeadIconFashionRedPoint()
    {
        bool flag_1 = _fashionModel.CheckHasHeadIconCanUnlock ();
        bool flag_2 = _fashionModel.CheckHasHeadIconFashionCanUpgradeStar ();
        if (flag_1 || flag_2)
        {
            _redPointGoList [5].SetActive (true);
        } 
        else
        {
            _redPointGoList [5].SetActive (false);
        }
    }

    /// <summary>
    /// Tab 0 has no level gate and is never hidden here. Tabs 1–5 each compare the main role's
    /// level with their own open level from FashionModel. The event argument is ignored, which lets
    /// OnShow pass null.
    /// </summary>
    private void OnChangeMyLevel(object obj)
    {
        this.SetWeaponFashionOpenState ();
        this.SetWingFashionOpenState ();
        this.SetRoleHeadBgFashionOpenState ();
        this.SetRoleChatBubbleFashionOpenState ();
        this.SetHeadIconFashionOpenState ();
    }

    private void SetWeaponFashionOpenState()
    {
        // The Count guard covers calls made before InitUI has filled the list; once filled, the
        // list holds six entries. For example, with weaponOpenLv 30, level 29 hides tab 1 and
        // level 30 shows it.
        if (_tabBtnGoList != null && _tabBtnGoList.Count > 0) {
            int lv = RoleControl.MainRole.RoleBaseData._level;
            if (lv >= _fashionModel.weaponOpenLv) {
                _tabBtnGoList [1].SetActive (true);
            } else {
                _tabBtnGoList [1].SetActive (false);
            }
        }
    }

    private void SetWingFashionOpenState()
    {
        if (_tabBtnGoList != null && _tabBtnGoList.Count > 0) {
            int lv = RoleControl.MainRole.RoleBaseData._level;
            if (lv >= _fashionModel.wingOpenLv) {
                _tabBtnGoList [2].SetActive (true);
            } else {
                _tabBtnGoList [2].SetActive (false);
            }
        }
    }

    private void SetRoleHeadBgFashionOpenState()
    {
        if (_tabBtnGoList != null && _tabBtnGoList.Count > 0) {
            int lv = RoleControl.MainRole.RoleBaseData._level;
            if (lv >= _fashionModel.roleHeadBgOpenLv) {
                _tabBtnGoList [3].SetActive (true);
            } else {
                _tabBtnGoList [3].SetActive (false);
            }
        }
    }

    private void SetRoleChatBubbleFashionOpenState()
    {
        if (_tabBtnGoList != null && _tabBtnGoList.Count > 0) {
            int lv = RoleControl.MainRole.RoleBaseData._level;
            if (lv >= _fashionModel.fashionChatBubbleOpenLv) {
                _tabBtnGoList [4].SetActive (true);
            } else {
                _tabBtnGoList [4].SetActive (false);
            }
        }
    }

    private void SetHeadIconFashionOpenState()
    {
        if (_tabBtnGoList != null && _tabBtnGoList.Count > 0) {
            int lv = RoleControl.MainRole.RoleBaseData._level;
            if (lv >= _fashionModel.fashionHeadIconOpenLv) {
                _tabBtnGoList [5].SetActive (true);
            } else {
                _tabBtnGoList [5].SetActive (false);
            }
        }
    }

    /// <summary>
    /// A pending request overrides the remembered tab and is reset to -1, so it applies only once.
    /// Because _curOpenWnd already points at the target, SetIndex hides and then re-shows that same
    /// sub-window. Without a request, the tab from the last opening comes back.
    /// </summary>
    protected override void OnEndShow()
    {
        base.OnEndShow();
        if (_needIndex != -1) {
            _curOpenWnd = _wndList[_needIndex];
            _curIndex = _needIndex;
            _needIndex = -1;
        }

        TabBtnClickHandler(_curIndex);
    }

    public void ShowTips(string content)
    {
        this._fashionAttriPanel.Show (content);
    }

    /// <summary>
    /// Closes the open sub-window together with this window, since the sub-windows are separate
    /// windows.
    /// </summary>
    void ClickCloseBtnHandler(GameObject go)
    {
        if (_curOpenWnd != null)
            _curOpenWnd.IsVisible = false;
        this.IsVisible = false;
    }

    protected override void OnHide()
    {
        base.OnHide();
        // Hiding by any other route also closes the sub-window, so none stays on screen after this
        // window is gone.
        if (_curOpenWnd != null)
        {
            _curOpenWnd.IsVisible = false;
        }
    }

    /// <summary>
    /// After a role change the next show falls back to tab 0. With _curOpenWnd null, SetIndex has
    /// nothing to hide on the first switch.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        _curOpenWnd = null;
        _curIndex = 0;
    }
}
