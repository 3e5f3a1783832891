/*
 * Hosts four guild member sub-pages: member list, applications, events and permissions, switched
 * by four toggles. The toggles are read by index from toggles/btn0 to btn3, and the same index
 * picks the sub-view from _viewList. Showing the page asks the model for application data, and two
 * events turn on the red dot on the applications tab when the model's application list has
 * entries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class GuildMemberView : BaseGuildView
{
    private GuildMemeberListView _memberListView;
    private GuildApplyListView _applyListView;
    private GuildEventView _eventView;
    private GuildPowerInfoView _powerView;

    private List<NormalToggleView> _list = new List<NormalToggleView>();
    private List<BaseGuildView> _viewList = new List<BaseGuildView>();
    private int _currentIndex = -1;
    private Image _applyRedPoint;

    public GuildMemberView(GameObject go = null)
        : base(go)
    {

    }

    protected override void InitView()
    {
        base.InitView();
        _memberListView = new GuildMemeberListView(GetGameObject("memberListView"));
        _applyListView = new GuildApplyListView(GetGameObject("applyListView"));
        _eventView = new GuildEventView(GetGameObject("clubEventView"));
        _powerView = new GuildPowerInfoView(GetGameObject("powerView"));

        // The order of these Add calls must match the toggles/btnN index each toggle is read from.
        _viewList.Add(_memberListView);
        _viewList.Add(_applyListView);
        _viewList.Add(_eventView);
        _viewList.Add(_powerView);

        for (int i = 0; i < 4; i++)
        {
            GameObject go = GetGameObject("toggles/btn" + i);
            go.RaycastEnabled("bg");
            NormalToggleView view = new NormalToggleView(OnValueChange, go);
            view.SetColor(GlobalDefine.COLOR_BROWN, GlobalDefine.COLOR_BROWN);
            _list.Add(view);
        }
        // The red dot sits on btn1, the toggle for _applyListView.
        _applyRedPoint = GetComponent<Image>("toggles/btn1/redPoint");
        _applyRedPoint.gameObject.SetActive(false);
        // Opens the member list tab at start-up.
        OnValueChange(_list[0]);
    }

    protected override void RegistEvent()
    {
        base.RegistEvent();
        EventManager.Regist(EventEnum.OnGuildHasNewApply, OnUpdateRedPoint);
        EventManager.Regist(EventEnum.OnGuildApplyListUpdate, OnApplyListInfoUpdate);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();
        EventManager.UnRegist(EventEnum.OnGuildHasNewApply, OnUpdateRedPoint);
        EventManager.UnRegist(EventEnum.OnGuildApplyListUpdate, OnApplyListInfoUpdate);
    }

    public override void OnShow()
    {
        base.OnShow();
        if(_currentIndex!=-1)
        {
            _viewList[_currentIndex].OnShow();
        }
        // Sent on each show; the reply is expected to fire the application events that update the
        // red dot.
        _model.ReqGuildApplyData();
    }

    public override void OnHide()
    {
        base.OnHide();

        // Switches back to tab 0 first, which shows that sub-view, and then hides it, so the page
        // reopens on the member list.
        OnValueChange(_list[0]);
        if (_currentIndex != -1)
        {
            _viewList[_currentIndex].OnHide();
        }
    }

    public override void OnDispose()
    {
        base.OnDispose();
        for(int i=0;i<_viewList.Count;i++)
        {
            _viewList[i].OnDispose();
        }
    }

    private void UpdateShowView(int index)
    {
        for (int i = 0; i < _viewList.Count; i++)
        {
            if (i == index)
            {
                _viewList[i].isActive = true;
                _viewList[i].OnShow();
            }
            else if (_viewList[i].isActive)
            {
                _viewList[i].isActive = false;
                _viewList[i].OnHide();
            }
        }
    }

    private void OnUpdateRedPoint(object obj)
    {
        if (_applyRedPoint)
        {
            // The dot is shown only when the application list exists and has at least one entry.
            _applyRedPoint.gameObject.SetActive(_model.guildApplyDataList != null && _model.guildApplyDataList.Count>0);
        }
    }

    private void OnApplyListInfoUpdate(object obj)
    {
        if (_applyRedPoint)
        {
            _applyRedPoint.gameObject.SetActive(_model.guildApplyDataList != null && _model.guildApplyDataList.Count > 0);
        }
    }

    private void OnValueChange(NormalToggleView toggle)
    {
        int index = _list.IndexOf(toggle);
        // Ignores a click on the open tab or on a toggle not in _list.
        if (_currentIndex == index || index == -1)
        {
            return;
        }

        if (_currentIndex != -1)
        {
            _list[_currentIndex].IsOn = false;
        }
        _currentIndex = index;
        _list[_currentIndex].IsOn = true;

        UpdateShowView(_currentIndex);
    }
}
