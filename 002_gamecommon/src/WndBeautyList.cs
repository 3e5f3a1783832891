/*
 * List window with three tabs over two panels. Tab index 1 shows the wangka panel. Indexes 0 and 2
 * share the athlete panel, with type 1 and type 2. OnShow hides the third tab while the apply
 * activity is open and selects the first tab. OnHide resets the selected tab, hides both panels
 * and clears the model's competitor data.
 */
using UnityEngine;
using game_common.net_msg;
using System.Collections.Generic;
using System;
using UnityEngine.UI;
using DG.Tweening;

public class WndBeautyList : WndBase
{
    Button _closeBtn;

    GameObject _refreshBtn;
    InputFieldII _input;

    List<NormalToggleView> _toggles;
    NormalToggleView _currentToggle;


    GameObject _athletePanelGo;
    GameObject _wangKaPanelGo;

    AthletePanel _athletePanel;
    WangKaPanel _wangkaPanel;
    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
        wndType = WndType.NeedBg;
    }
    protected override void InitUI()
    {
        base.InitUI();

        _closeBtn = GetComponent<Button>("CommonWnd/CommonCloseBtn");
        _closeBtn.onClick.AddListener(() => { IsVisible = false; });

        _toggles = new List<NormalToggleView>();
        // The objects btn1 to btn3 become list indexes 0 to 2.
        for (int i = 1; i <= 3; i++)
        {
            NormalToggleView v = new NormalToggleView(OnToggleClick);
            v.gameObject = GetGameObject("CommonTabBtns/btn" + i);
            v.SetColor(GlobalDefine.Second_NormalColor, GlobalDefine.Second_NormalColor);
            _toggles.Add(v);
        }

        _athletePanelGo = GetGameObject("athletePanel");
        _wangKaPanelGo = GetGameObject("wangkaPanel");

        _athletePanel = new AthletePanel();
        _athletePanel.gameObject = _athletePanelGo;
        _athletePanel.isActive = false;

        _wangkaPanel = new WangKaPanel();
        _wangkaPanel.gameObject = _wangKaPanelGo;
    }
    
    protected override void OnShow()
    {
        base.OnShow();
        // The third tab is offered only when the apply activity is not open.
        _toggles[2].isActive = !GameActivityManager.IsOpen(BeautyUtil.BeautyApplyActivityId);
        // OnHide sets _currentToggle to null, so this click is never ignored as a repeat of the
        // same tab.
        OnToggleClick(_toggles[0]);
    }

    protected override void OnHide()
    {
        base.OnHide();

        if (_currentToggle != null)
        {
            _currentToggle.IsOn = false;
            _currentToggle = null;
        }
        _athletePanel.isActive = false;
        _wangkaPanel.isActive = false;
        _wangkaPanel.Hide();
        _athletePanel.Hide();

        ModelManager.Get<BeautyModel>().ClearCompetitorsData();
    }
    void OnToggleClick(NormalToggleView toggle)
    {
        // Clicking the tab that is already selected does nothing.
        if (toggle == _currentToggle)
            return;
        if (_currentToggle != null)
        {
            _currentToggle.IsOn = false;
        }
        _currentToggle = toggle;
        _currentToggle.IsOn = true;
        int Index = _toggles.IndexOf(_currentToggle);
        SwapIndex(Index);
    }
    void SwapIndex(int index)
    {
        // IndexOf gives -1 for a toggle not in the list, which is treated as the first tab.
        if (index < 0)
            index = 0;
        switch (index)
        {
            case 0:
                // Example: index 2 sets type 2, makes the athlete panel active and the wangka
                // panel inactive; index 1 leaves type unchanged.
                _athletePanel.type = 1;
                break;
            case 2:
                _athletePanel.type = 2;
                break;
        }
        _wangkaPanel.isActive = (index == 1);
        _athletePanel.isActive = (index == 1) ? false : true;
    }
}
