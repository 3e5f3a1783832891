/*
 * Hosts two tabs, "my team" and the apply list, as NormalToggleViews paired by position with the
 * sub views in _viewList. Clicking a tab turns the previous one off, and SetIndex shows the
 * matching view and hides the other. OnShow refreshes team, target and red point, then opens the
 * apply tab when new applications are waiting. Only captains see the apply tab, and non-captains
 * are sent back to the first tab. Refresh calls from outside are passed on to SelfTeamView and
 * TeamApplyListView.
 */
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using game_common.net_msg;

public class TeamAndApplyView : BaseTeamSubView
{
    private Text _teamInfoTxt;

    private NormalToggleView _currentToggle; 
    /// <summary>
    /// Index 0 is the team tab and 1 the apply tab; these indices must match _viewList.
    /// </summary>
    private List<NormalToggleView> _toggleList = new List<NormalToggleView>();
    private List<BaseTeamSubView> _viewList = new List<BaseTeamSubView>();

    private TeamApplyListView _acceptListView;
    private SelfTeamView _selfTeamView;

    private Image _redPoint;

    private TeamView _parentView;

    private bool _isCaptain;

    public TeamView parentView
    {
        get { return _parentView; }
        set { _parentView = value; }
    }

    public TeamAndApplyView(GameObject go = null)
        : base(go)
    {
    }

    protected override void InitView()
    {
        base.InitView();

        _teamInfoTxt = GetComponent<Text>("teamInfoTxt");
        _teamInfoTxt.text = "";

        NormalToggleView btn = new NormalToggleView(OnToggleClickHandler, GetGameObject("myTeamBtn"));
        btn.SetColor(GlobalDefine.COLOR_BROWN, GlobalDefine.COLOR_BROWN);

        _toggleList.Add(btn);

        btn = new NormalToggleView(OnToggleClickHandler, GetGameObject("applyListBtn"));
        btn.SetColor(GlobalDefine.COLOR_BROWN, GlobalDefine.COLOR_BROWN);
        _toggleList.Add(btn);
        _redPoint = GetComponent<Image>("applyListBtn/redPoint");
        _selfTeamView = new SelfTeamView(GetGameObject("myTeamView"));
        _acceptListView = new TeamApplyListView(GetGameObject("acceptListView"));

        _viewList.Add(_selfTeamView);
        _viewList.Add(_acceptListView);
    }

    private void OnToggleClickHandler(NormalToggleView toggle)
    {
        if (_currentToggle != null)
        {
            _currentToggle.IsOn = false;
        }
        _currentToggle = toggle;
        _currentToggle.IsOn = true;
        SetIndex();
    }

    /// <summary>
    /// If _currentToggle is not in the list, IndexOf gives -1 and every view is hidden. Hiding view
    /// 1, the apply list, also clears applyViewIsOpen.
    /// </summary>
    private void SetIndex()
    {
        int index = _toggleList.IndexOf(_currentToggle);
        for (int i = 0; i < _viewList.Count; i++)
        {
            if (i == index)
            {
                _viewList[i].isActive = true;
                _viewList[i].OnShow();
            }
            else
            {
                _viewList[i].isActive = false;
                if (i == 1)
                {
                    _model.applyViewIsOpen = false;
                }
            }
        }
    }

    public void OnTeamApplyListAdd()
    {
        _redPoint.gameObject.SetActive(_model.hasNewApplyMember);
    }

    public override void OnShow()
    {
        base.OnShow();
        
        //每次打开刷新队伍信息
        UpdateTeamInfo(null);
        UpdateTargetInfo();
        OnTeamApplyListAdd();
        //打开界面需要初始化展示哪个页签
        int index = _model.hasNewApplyMember ? 1 : 0;
        ResetToggle(index);
    }

    /// <summary>
    /// Goes back to the first tab, clears the apply flag and disposes both sub views on every hide.
    /// </summary>
    public override void OnHide()
    {
        base.OnHide();
        ResetToggle(0);
        _model.applyViewIsOpen = false;
        OnDispose();
    }

    /// <summary>
    /// Skipped while WndTeamPanel is not visible; afterwards the apply tab is shown or hidden for
    /// the current role.
    /// </summary>
    public void UpdateTeamInfo(object obj)
    {
        //子界面未显示，不刷新
        if (!ViewManager.Get<WndTeamPanel>().IsVisible)
        {
            return;
        }

        _selfTeamView.UpdateTeamInfo(obj);
        
        UpdateToggles();
    }

    public void UpdateApplyList()
    {
        _acceptListView.UpdateInfo();
    }

    public void UpdateTargetInfo()
    {
        _selfTeamView.UpdateTargetInfo();
    }

    public override void OnWaitingTeamInfoUpdate()
    {
        base.OnWaitingTeamInfoUpdate();
    }

    /// <summary>
    /// When the player is not captain, the apply tab is hidden and the team tab is forced back on.
    /// </summary>
    private void UpdateToggles()
    {
        _isCaptain = _model.IsCaptain;
        if (_isCaptain)
        {
            _toggleList[1].gameObject.SetActive(true);
        }
        else
        {
            _toggleList[1].gameObject.SetActive(false);
            ResetToggle();
        }
    }

    /// <summary>
    /// Runs the same path as a click, so the chosen view is activated and shown.
    /// </summary>
    private void ResetToggle(int index = 0)
    {
        if (_currentToggle != null)
        {
            _currentToggle.IsOn = false;

        }
        OnToggleClickHandler(_toggleList[index]);
    }

    public override void OnDispose()
    {
        base.OnDispose();
        _selfTeamView.OnDispose();
        _acceptListView.OnDispose();
    }
}
