/*
 * Cross-server boss window with four tab buttons, each of which switches among four tab panels;
 * two extra popup panels open on events. `_panelList` holds all six panels for show, hide and
 * dispose. `_tabPanelList` holds the four tab panels in the same order as buttons `btn0`–`btn3`.
 * `Show(tab)` only stores the tab; making the window visible runs `OnShow`, which picks the target
 * boss, notifies every panel and applies the tab through `HandleTabClick`. `OnHide` resets
 * `_curTab` to -1.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using XLua;
using BRIBETEC.UI;
using BRIBETEC.Base;
using BRIBETEC.Linq;
using BRIBETEC.Base.Utils;


public class WndInterServiceBoss : WndBase
{
    /// <summary>
    /// -1 means no tab is selected. It is restored on hide so the next `Show` call sets it again.
    /// </summary>
    private int _curTab = -1;
    private List<PanelBase> _panelList;
    /// <summary>
    /// The list index is the tab index, so the order of the `Init…` calls in `InitUI` must match
    /// `btn0`–`btn3`.
    /// </summary>
    private List<PanelBase> _tabPanelList;
    private InterServiceBossModel _interServiceBossModel;
    private InterServiceBossMsg _interServiceBossMsg;

    
    private InterServiceBossInfoPanel _baseInfoPanel;
    private InterGuildManorHookPanel _interGuildManorHookPanel;
    private InterNationWarHookPanel _interNationWarHookPanel;
    private InterServiceBossDropPanel _dropPanel;

    private InterServiceBossFocusTipPanel _focusTipPanel;
    private InterServiceBossHitKillPanel _hitKillPanel;
    
    private List<ButtonHelper> _btnList;

    public override void Init()
    {
        base.Init();
        _panelList = new List<PanelBase>();
        _tabPanelList = new List<PanelBase>();
        _interServiceBossModel = ModelManager.Get<InterServiceBossModel>();
        _interServiceBossMsg = ModelManager.Get<InterServiceBossMsg>();
        wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        base.InitUI();
        InitBasePanel();
        InitBaseInfoPanel();
        InitInterGuildManorHookPanel();
        InitInterNationWarHookPanel();
        InitDropPanel();
        InitFocusTipPanel();
        InitHitKillPanel();
    }

    private void InitBasePanel()
    {
        _go.RaycastEnabled("CommonWnd","mask");
        var closeBtn = _go.SearchIncludeChildren("CommonCloseBtn");
        closeBtn.RaycastEnabled();
        UIUtil.SetClickFunc(closeBtn, (GameObject go) => { IsVisible = false; });
        var btnObj = _go.Search("btnList");
        _btnList = new List<ButtonHelper>(4);
        for (var i = 0; i < 4; ++i)
        {
            // The loop variable is copied because every closure would otherwise share `i` and see
            // its final value, 4.
            var index = i;
            var btn = new ButtonHelper(btnObj.Search("btn" + index));
            btn.SetClickEvent(() =>
            {
                // Clicking the tab that is already selected does nothing.
                if (index != _curTab)
                {
                    HandleTabClick(index);
                }
            });
            _btnList.Add(btn);
            _uiTab.AddTab(btn);
        }
    }

    private void InitBaseInfoPanel()
    {
        var go = _go.Search("bossInfoPanel");
        _baseInfoPanel = new InterServiceBossInfoPanel(go);
        _panelList.Add(_baseInfoPanel);
        _tabPanelList.Add(_baseInfoPanel);
    }

    private void InitInterGuildManorHookPanel()
    {
        var go = _go.Search("interGuildManorHookPanel");
        _interGuildManorHookPanel = new InterGuildManorHookPanel(go);
        _panelList.Add(_interGuildManorHookPanel);
        _tabPanelList.Add(_interGuildManorHookPanel);
    }

    private void InitInterNationWarHookPanel()
    {
        var go = _go.Search("nationWarHookPanel");
        _interNationWarHookPanel = new InterNationWarHookPanel(go);
        _panelList.Add(_interNationWarHookPanel);
        _tabPanelList.Add(_interNationWarHookPanel);
    }

    private void InitDropPanel()
    {
        var go = _go.Search("bossDropPanel");
        _dropPanel = new InterServiceBossDropPanel(go);
        _panelList.Add(_dropPanel);
        _tabPanelList.Add(_dropPanel);
    }

    private void InitFocusTipPanel()
    {
        var go = _go.Search("focusTipPanel");
        _focusTipPanel = new InterServiceBossFocusTipPanel(go);
        _panelList.Add(_focusTipPanel);
    }

    private void InitHitKillPanel()
    {
        var go = _go.Search("hitKillPanel");
        _hitKillPanel = new InterServiceBossHitKillPanel(go);
        _panelList.Add(_hitKillPanel);
    }
    
    private void UpdateRedPoint()
    {
        // Only the first tab button carries a red point.
        _btnList[0].SetRedPointVisible(_interServiceBossModel.ShouldInterServiceBossShowRedPoint(),0.2f,0.4f);
    }

    private void UpdateTargetBoss()
    {
        // Tabs other than 0 always use floor 1.
        var floor = 1;
        if (_curTab == 0)
        {
            var id = 0;
            var level = 0;
            var roleLevel = RoleControl.SelfData._level;
            var bosses = _interServiceBossModel.BossInfoHelper.GetAllBossList();
            bosses.Foreach(v =>
            {
                // Picks the highest-level boss that is below the role's level and whose level
                // limit the role meets. For example, with role level 60 and bosses at 40, 50 and
                // 70, the boss at 50 wins and its floor is used.
                if (v.Level >= level && v.Level < roleLevel && roleLevel >= v.BossConfig.playerlvllimit)
                {
                    level = v.Level;
                    id = v.Id;
                    floor = v.BossConfig.Floor;
                }
            });
            if (id == 0)
            {
                // When no boss qualifies, the first boss's floor is used.
                floor = bosses.First().BossConfig.Floor;
            }
        }
        _interServiceBossModel.TargetBossId = _interServiceBossModel.BossInfoHelper.GetReasonableInterServiceBoss(floor);
    }

    private void HandleTabClick(int index)
    {
        // A Lua hook can take over: a return of 1 stops here, and a return of 2 runs the C#
        // handling and then `HandleBtnClick_1`.
        int execute = _uiTab.CheckLuaFunc("HandleBtnClick_0", index.ToString());
        if (execute == 1)
        {
            return;
        }
        // A negative index becomes tab 0. This happens when the floor-group event arrives while
        // `_curTab` is still -1.
        if (index < 0)
        {
            index = 0;
        }
        _curTab = index;
        if (index < 1)//活动信息
        {
            UpdateTargetBoss();
            _tabPanelList.Visibled(-1);
        }
        _tabPanelList.Visibled(index);
        _btnList.Selected(index);
        if(index == 0)
        {
            // Each visit to tab 0 asks the server for fresh boss and statue info.
            _interServiceBossMsg.ReqInterServiceBossInfo();
            _interServiceBossMsg.ReqInterServiceStatueInfo();//请求跨服塞子信息
        }
        if (execute == 2)
        {
            _uiTab.CheckLuaFunc("HandleBtnClick_1", index.ToString());
        }
    }

    private void ListenInterServiceBossHitKillClick(object obj)
    {
        _hitKillPanel.SetVisible(true);
    }

    private void ListenInterServiceBossFocusClick(object obj)
    {
        var vo =  _interServiceBossModel.BossInfoHelper.GetBossInfoVo(_interServiceBossModel.TargetBossId);
        // The tip popup opens only when the target boss is focused and focus notice is on.
        if (vo.IsFocus && _interServiceBossModel.FocusNotice)
        {
            _focusTipPanel.SetVisible(true);
        }
    }

    private void ListenSceneChange(object obj)
    {
        IsVisible = false;
    }

    private void ListenInterServiceBossInfoUpdate(object obj)
    {
        UpdateRedPoint();
    }

    private void ListenVipInfoUpdate(object obj)
    {
        UpdateRedPoint();
    }

    private void ListenInterServiceBossFloorGroupUpdate(object obj)
    {
        UpdateTargetBoss();
        // Re-applies the current tab after the target boss changes, which also re-sends tab 0's
        // requests.
        HandleTabClick(_curTab);
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnInterServiceBossHitKillClick, ListenInterServiceBossHitKillClick);
        RegistEvent(EventEnum.OnInterServiceBossFocusClick, ListenInterServiceBossFocusClick);
        RegistEvent(EventEnum.onSceneInited, ListenSceneChange);
        RegistEvent(EventEnum.OnInterServiceBossInfoUpdate, ListenInterServiceBossInfoUpdate);
        RegistEvent(EventEnum.OnVipInfoUpdate, ListenVipInfoUpdate);
        RegistEvent(EventEnum.OnInterServiceBossFloorGroupUpdate, ListenInterServiceBossFloorGroupUpdate);
    }

    public void Show(int tab)
    {
        // Stored only here; `OnShow` applies it through `HandleTabClick`.
        _curTab = tab;
        IsVisible = true;
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateTargetBoss();
        // Every panel, including the two popups, receives the view show and hide calls.
        // `InterServiceStatuePanel` uses the hide call to drop its model.
        _panelList.Foreach(panel =>
        {
            panel.OnViewShow();
        });
        HandleTabClick(_curTab);
    }

    protected override void OnHide()
    {
        base.OnHide();
        _panelList.Foreach(panel =>
        {
            panel.OnViewHide();
        });
        _curTab = -1;
    }
    
    public override void Dispose()
    {
        base.Dispose();
        // Disposes all six panels, then empties the list.
        _panelList.ForeachDispose();
        _panelList.Clear();
    }
}
