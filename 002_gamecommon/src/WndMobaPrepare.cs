/*
 * Drives the pre-match preparation window, which has a role view, a team view, page tabs switched
 * by a toggle group, a countdown and a confirm button. OnShow resets the shared MobaPrepareVo
 * selection, selects tab 0 and subscribes to status and teammate events. OnHide hides the
 * subviews, clears the selection and unsubscribes, so each show needs a matching hide. Confirming
 * sends the skills held in MobaPrepareVo to MobaModel. The window also reads MobaModel for the
 * status, the deadline and this player's comfirm_fight flag.
 */
using System;
using System.Collections.Generic;
using game_common;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class WndMobaPrepare : WndBase
{
    MobaModel _mod;
    ViewMobaPrepareRole _roleview;
    ViewMobaPrepareTeam _teamview;
    List<UIViewBase> _tabViews;
    Text _time;
    UIButton _btnOK;
    List<Toggle> _toggles;
    /// <summary>
    /// Index of the selected page; it changes only through SetTab.
    /// </summary>
    int _curTab;
    /// <summary>
    /// Last gray state applied, so SetBtnOkGray skips repeated calls with the same value.
    /// </summary>
    bool _isBtnOkGray = false;
    const int TABNUM = 2;
    /// <summary>
    /// Realtime of the last Update pass that did work; it spaces those passes one second apart.
    /// </summary>
    float _lastUpdateTime = 0;
    /// <summary>
    /// Realtime of the last confirm request; clicks less than a second after it are dropped.
    /// </summary>
    float _lastclicktime = 0;

    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
        _mod = ModelManager.Get<MobaModel>();
    }

    protected override void InitUI()
    {
        base.InitUI();

        _tabViews = new List<UIViewBase>();
        var tab0 = new ViewMobaPreparePetSkillTab();
        tab0.CachedGo = GetGameObject("viewpetskill");
        _tabViews.Add(tab0);

        _roleview = new ViewMobaPrepareRole();
        _roleview.CachedGo = GetGameObject("viewrole");

        _teamview = new ViewMobaPrepareTeam();
        _teamview.CachedGo = GetGameObject("viewteam");

        _toggles = new List<Toggle>();
        var toggroup = GetComponent<ToggleGroup>("pageBtns");
        // With switch-off disabled, the user can't turn off the active page toggle and leave no
        // page selected.
        toggroup.allowSwitchOff = false;
        for (int i = 0; i < TABNUM; i++)
        {
            Toggle t = GetComponent<Toggle>("pageBtns/page" + i);
            _toggles.Add(t);
            t.group = toggroup;
            t.onValueChanged.AddListener(OnToggled);
        }

        _time = GetComponent<Text>("time");
        _btnOK = UIButton.Get(GetGameObject("btnOK"));
        _btnOK._onClick = OnClickOK;
        _isBtnOkGray = false;
    }

    void SetBtnOkGray(bool v)
    {
        // Returns early before InitUI has created the button, or when the state is unchanged.
        if (null == _btnOK || v == _isBtnOkGray) return;
        _isBtnOkGray = v;
        UGUITools.SetGray(_btnOK.gameObject, _isBtnOkGray);
    }

    public override void Dispose()
    {
        if (_teamview != null)
        {
            _teamview.Dispose();
            _teamview = null;
        }
        if (_roleview != null)
        {
            _roleview.Dispose();
            _roleview = null;
        }
        if (_tabViews != null)
        {
            for (int i = 0; i < _tabViews.Count; i++)
            {
                _tabViews[i].Dispose();
            }
            _tabViews = null;
        }
        _toggles = null;
        base.Dispose();
    }

    protected override void OnShow()
    {
        // The shared selection is reset and the career set before any subview is made visible.
        MobaPrepareVo.Instance.Clear();
        MobaPrepareVo.Instance.SetCareer(RoleControl.SelfData.SyncData.player.model_id);

        base.OnShow();
        _roleview.IsVisible = true;
        _teamview.IsVisible = true;
        SetTab(0);
        // Called with null to set the button's gray state from current model data before any event
        // arrives.
        OnMobaTeamerUpdate(null);

        EventManager.Regist(EventEnum.MobaStatusUpdate, OnMobaStatusUpdate);
        EventManager.Regist(EventEnum.MobaTeamerUpdate, OnMobaTeamerUpdate);
        //显示小聊天框
        ViewManager.Get<WndSmallChat>().IsVisible = true;
    }

    protected override void OnHide()
    {
        _roleview.IsVisible = false;
        _teamview.IsVisible = false;
        for (int i = 0; i < _tabViews.Count; i++) _tabViews[i].IsVisible = false;

        MobaPrepareVo.Instance.Clear();

        EventManager.UnRegist(EventEnum.MobaStatusUpdate, OnMobaStatusUpdate);
        EventManager.UnRegist(EventEnum.MobaTeamerUpdate, OnMobaTeamerUpdate);

        //关闭小聊天框
        ViewManager.Get<WndSmallChat>().IsVisible = false;
        base.OnHide();
    }

    public override void Update()
    {
        if (!IsVisible || null == CachedGo)
        {
            return;
        }

        // Everything below, including base.Update, runs at most once per real-time second.
        if (Time.realtimeSinceStartup - _lastUpdateTime < 1f)
        {
            return;
        }

        _lastUpdateTime = Time.realtimeSinceStartup;

        base.Update();

        // The countdown counts down from 60. If GetPassTime returns 45, the text shows 15; at 75
        // the result is -15, which is clamped to 0.
        int passtime = 60 - (int)Util.GetPassTime(_mod.ConfirmDeadline);
        if (passtime < 0) passtime = 0;
        if (null != _time)
        {
            _time.text = string.Format(LanguageManager.GetWord(1001569), passtime);
        }
    }

    void OnClickOK(GameObject go)
    {
        // The request is refused unless the model is in Prepare, and the tip appends the current
        // status.
        if (_mod.Status != MobaStatus.Prepare)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001571) + _mod.Status);
            return;
        }
        // The request is also refused when there is no self entry or its comfirm_fight is
        // positive, the same case that grays the button.
        if (_mod.SelfData == null || _mod.SelfData.comfirm_fight > 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001572));
            return;
        }
        // The time gap is checked after the state checks, so refused clicks still show their tips.
        if (Time.realtimeSinceStartup - _lastclicktime < 1f)
        {
            return;
        }
        _lastclicktime = Time.realtimeSinceStartup;

        var vo = MobaPrepareVo.Instance;
        _mod.ReqEnterGame(vo.SelectSkills);
    }

    void OnMobaStatusUpdate(object obj)
    {
        // Any status other than Prepare closes the window.
        if (_mod.Status != MobaStatus.Prepare)
        {
            IsVisible = false;
        }
    }

    void OnToggled(bool isOn)
    {
        // The toggle being switched off also fires this handler; only the one switched on does the
        // work.
        if (!isOn) return;
        int index = 0;
        for (; index < _toggles.Count; index++)
        {
            if (_toggles[index].isOn)
                break;
        }
        // Setting isOn inside SetTab fires this handler again; skipping the current tab stops that
        // from re-running SetTab.
        if (index != _curTab) SetTab(index);
    }

    void SetTab(int tab)
    {
        // Out-of-range values are ignored. This also covers OnToggled's loop ending at
        // _toggles.Count when no toggle is on.
        if (tab < 0 || tab >= _toggles.Count)
            return;

        _curTab = tab;
        for (int i = 0; i < _toggles.Count; i++)
        {
            var label = UGUITools.GetComponent<Text>(_toggles[i].gameObject, "Label");
            _toggles[i].isOn = (_curTab == i);
            label.color = ColorUtil.Colors[(i == _curTab) ? 11 : 8];
            // A toggle controls a view only when there is a tab view at its index; any other
            // toggle changes only its own state and label color.
            if (i < _tabViews.Count)
                _tabViews[i].IsVisible = (_curTab == i);
        }
    }

    void OnMobaTeamerUpdate(object obj)
    {
        var v = _mod.SelfData;
        // The gray state follows the same condition that makes OnClickOK refuse the request.
        SetBtnOkGray(null != v && v.comfirm_fight > 0);
    }
}
