/*
 * Panel shown when the player has no team. It shows the player's own member slots, the chosen
 * matching target, and controls for creating a team, opening the formation window, picking a
 * target, matching, an info tip and a toggle. The chosen target is stored in the model's
 * SelectedMatchingTargetId, where -1 means none. It is edited through a shared
 * TeamSelectTargetView whose entry clicks flip the selection and write back the first selected ID.
 * The match button cancels a running match, warns when no target is set, or starts matching,
 * creating a team first when the player is not in one. The level listener is registered in OnShow
 * and removed in OnHide.
 */
using System.Collections.Generic;
using game_common;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using GameObject = UnityEngine.GameObject;
using InputField = UnityEngine.UI.InputField;
using Text = UnityEngine.UI.Text;

public class NoTeamView : BaseTeamSubView
{
    #region private fields
    private GameObject _createTeamBtn;
    private GameObject _quickFindTeamBtn;
    private GameObject _formationBtn;

  
    private Text _formationBtnTxt;
    private Text _teamInfoTxt;
    private WndTeamPanel _parentPanel;
    private Text _targetTxt;
    private GameObject _targetBtn;
    private GameObject _matchBtn;
    private ConfigActivity _selectedActivity;

    public TeamSelectTargetView teamSelectView;

    private GameObject _formatioRedPointGo;
    private GameObject _targetMask;
    #endregion

    public WndTeamPanel parentPanel
    {
        set { _parentPanel = value; }
    }
    List<SelfTeamMemeberItem> _selfTeamItemList = new List<SelfTeamMemeberItem>();

    private GameObject _infoBtn;
    
	private NormalToggleView _toggle;

    public NoTeamView(GameObject go = null) : base(go)
    {
    }

    /// <summary>
    /// Must be called before the target button or mask is used, because those handlers dereference
    /// teamSelectView.
    /// </summary>
    public void SetTeamSelectView(TeamSelectTargetView selectView)
    {
        teamSelectView = selectView;
        teamSelectView.itemCallback = OnTaskItemClick;

    }
    protected override void InitView()
    {
        base.InitView();
        _createTeamBtn = GetGameObject("commonBtnArea/createTeam");
        _quickFindTeamBtn = GetGameObject("commonBtnArea/quickTeam");
        // The quick-find button is hidden here and gets no click handler in InitEvent.
        _quickFindTeamBtn.gameObject.SetActive(false);

       
        _formationBtn = GetGameObject("formationBtn");
        _formationBtnTxt = GetComponent<Text>("formationBtn/Text");
        _teamInfoTxt = GetComponent<Text>("teamInfoTxt");
        _teamInfoTxt.text = "";
        _targetTxt = GetComponent<Text>("targetTxt");
        _targetBtn = GetGameObject("targetBtn");
        _matchBtn = GetGameObject("matchBtn");
        _formatioRedPointGo = GetGameObject("formationBtn/redPoint");
        _targetMask = GetGameObject("mask");
		_toggle = new NormalToggleView(OnToggleClick, null);
        _toggle.gameObject = GetGameObject("commonBtnArea/toggle");
        // With autoSelect off, the toggle's state changes only where OnToggleClick sets IsOn.
        _toggle.autoSelect = false;
        
        _infoBtn = GetGameObject("commonBtnArea/infoBtn");
        
        InitTeamItemList();
    }

	/// <summary>
	/// If that error-code config exists, its message is shown and the toggle does not flip. While
	/// matching, a tip is shown instead. Otherwise the toggle is inverted and the new state is
	/// stored in the static TeamModel.lastAutoCrossState.
	/// </summary>
	void OnToggleClick(NormalToggleView toggle)
    {
        ConfigErrorcode ecfg = ConfigManager.GetConfig<ConfigErrorcode>(4084);
        if(ecfg!=null)
        {
            QuickTips.ShowMsg(ecfg.ErrorStr);
            return;
        }
        
        if(_model.IsTeamMatching())
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002139));
            return;
        }
        
		toggle.IsOn = !toggle.IsOn;
        TeamModel.lastAutoCrossState = toggle.IsOn;
	}

    protected override void InitEvent()
    {
        base.InitEvent();
        UIButton.Get(_createTeamBtn)._onClick = OnCreateBtnClickHandler;
        UIButton.Get(_formationBtn)._onClick = OnFormationClickHandler;
        UIButton.Get(_targetBtn)._onClick = OnTargetBtnClickHandler;
        UIButton.Get(_matchBtn)._onClick = OnMatchBtnClickHandler;
        // Clicking the mask runs the target-button handler, which closes the select view when it
        // is open.
        UIEventListener.Get(_targetMask)._onClick = OnTargetBtnClickHandler;
        UIButton.Get(_infoBtn)._onClick = (go)=>
        {
            ViewManager.Get<WndTip>().Show(LanguageManager.GetWord(109004), HorizontalWrapMode.Wrap, VerticalWrapMode.Overflow, TextAnchor.MiddleCenter);
        };

        // This listener is registered once here, unlike the level-change listener, which is
        // registered and removed with each show and hide.
        EventManager.Regist(EventEnum.OnTeamFormationRedPointChange, OnFormationRedPointChange);
    }
	

    /// <summary>
    /// Creates one slot per TEAM_MEMBER_TOPLIMIT from objects named item0 upward. A slot's index
    /// matches the TeamPlayer.index it shows in SetTeamMembersInfo.
    /// </summary>
    void InitTeamItemList()
    {
        for (int i = 0; i < GlobalDefine.TEAM_MEMBER_TOPLIMIT; i++)
        {
            GameObject go = GetGameObject(string.Format("teamGrid/item{0}", i));
            var item = new SelfTeamMemeberItem(go) {isActive = true};
            _selfTeamItemList.Add(item);
        }
    }

    public void UpdateSelfState()
    {
        if(_model.IsTeamMatching())
        {
            Util.GetComponent<Text>(_matchBtn, "Text").text = LanguageManager.GetWord(1002140);
        }
        else
        {
            Util.GetComponent<Text>(_matchBtn, "Text").text = LanguageManager.GetWord(1002141);
        }
    }

    /// <summary>
    /// Each slot i shows the player whose index equals i, otherwise it is cleared and hidden.
    /// Example: with three slots and players at indexes 0 and 2, slot 1 is cleared. Players whose
    /// index has no slot are not shown. A null list leaves every slot unchanged.
    /// </summary>
    private void SetTeamMembersInfo(List<game_common.net_msg.TeamPlayer> teamPlayers)
    {
        if (teamPlayers == null)
        {
            return;
        }

        game_common.net_msg.TeamPlayer teamPlayer;
        for (int i = 0; i < _selfTeamItemList.Count; i++)
        {
            teamPlayer = teamPlayers.Find((tempPlayer) => { return tempPlayer.index == i; });
            if (teamPlayer == null)
            {
                _selfTeamItemList[i].Clear();
                _selfTeamItemList[i].isActive = false;
            }
            else
            {
                _selfTeamItemList[i].SetInfo(teamPlayer);
                _selfTeamItemList[i].isActive = true;
            }
        }
    }
    
    void OnSelectActivity(int selectId)
    {
        _model.SelectedMatchingTargetId = selectId;
        UpdateTargetNames();
    }

    /// <summary>
    /// Flips the clicked entry's selection, then reads back the first active selected ID. If
    /// several entries are selected, the earliest in the list wins, and if none is, the result is
    /// -1.
    /// </summary>
    void OnTaskItemClick(BaseTeamTaskItem item)
    {
        item.isSelect = !item.isSelect;
        OnSelectActivity(teamSelectView.GetSelectMatchTarget());
    }
    void OnCreateBtnClickHandler(GameObject go)
    {
        ModelManager.Get<TeamModel>().ReqCreateTeam(null);
    }

    void OnFormationClickHandler(GameObject go)
    {
        WndBase.SwitchWnd(WndBase.GetOpenWnd(UIConfig.UILayer.popup, WndType.NeedBg), ViewManager.Get<WndFormation>(), false);
    }

    /// <summary>
    /// Blocked while matching. Otherwise it toggles the select view, closing it if it is open or
    /// opening it on the current target.
    /// </summary>
    void OnTargetBtnClickHandler(GameObject go)
    {
        if(_model.IsTeamMatching())
        {
            QuickTips.ShowMsg(ConfigManager.GetConfig<ConfigLanguage>(4012).Descript);
            return;
        }
        teamSelectView._filterRt = _targetMask.GetComponent<RectTransform>();
        if(teamSelectView.isActive)
        {
            teamSelectView.isActive = false;
        }
        else
        {
            // AddFilter skips duplicates, so opening the view repeatedly does not grow the filter
            // list.
            teamSelectView.AddFilter(34);
            teamSelectView.itemCallback = OnTaskItemClick;
            teamSelectView.Show(_model.SelectedMatchingTargetId);
        }
    }

    /// <summary>
    /// activity must not be null, because its Name is read straight away.
    /// </summary>
    public void UpdateSelectActivity(ConfigActivity activity)
    {
        _selectedActivity = activity;
        _targetTxt.text = LanguageManager.GetWord(1002142) + _selectedActivity.Name;
    }

    void OnMatchBtnClickHandler(GameObject go)
    {
        if (_model.IsTeamMatching())
        {
            _model.ReqCanelTeamMatch();
        }
        else if(-1 == _model.SelectedMatchingTargetId)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002143));
        }
        else
        {
            if (_model.IsNotInTeam())
            {
                // The callback reads SelectedMatchingTargetId when it runs, not at click time. It
                // sets the full MinLevel–MaxLevel range and then starts auto-match.
                _model.ReqCreateTeam(() =>
                {
                    ConfigActivity config = ConfigManager.GetConfig<ConfigActivity>(_model.SelectedMatchingTargetId);
                    if(config == null)
                    {
                        return;
                    }
                    _model.ReqSetTarget(config.ID,config.MinLevel, config.MaxLevel);
                    _model.ReqTeamAutoMatch(0);
                });
            }
            else
            {
                // When the player is already in a team, auto-match starts without sending a new
                // target.
                _model.ReqTeamAutoMatch(0);
            }
        }
    }

    /// <summary>
    /// Runs only while the player is not in a team. It writes the new level into the first entry of
    /// the model list and the first slot, and skips this when the list is empty.
    /// </summary>
    void OnSelfLevelChange(object obj)
    {
        if (_model.IsInTeam())
        {
            return;
        }
        if (_model.selfTeamPlayerList.Count >= 1)
        {
            _model.selfTeamPlayerList[0].level = RoleControl.SelfData.SyncData.player.level;
            _selfTeamItemList[0].UpdateLevel(RoleControl.SelfData.SyncData.player.level);
        }
    }

    public override void OnWaitingTeamInfoUpdate()
    {
        base.OnWaitingTeamInfoUpdate();
    }
    

    void OnQuickFindTeamBtnClickHandler(GameObject obj)
    {
        // Requires parentPanel to have been set, because this dereferences _parentPanel.
        _parentPanel.curSubViewShowState = TeamPanelSubViewState.Apply;
    }

    public override void OnShow()
    {
        base.OnShow();
	    // The toggle is switched off on every show, but TeamModel.lastAutoCrossState is not reset
	    // here.
	    _toggle.IsOn = false;
        UpdateTargetNames();

        EventManager.Send(EventEnum.OnRequestNoTeamInfoUpdate);
        // This registration is paired with UnRegist in OnHide, so the level listener is active
        // only while the view is shown.
        EventManager.Regist(EventEnum.OnChangeMyLevel, OnSelfLevelChange);
        SetTeamMembersInfo(_model.selfTeamPlayerList); 
        EventManager.Send(EventEnum.OnSetTeamFormationRedPointState);
    }

    /// <summary>
    /// 更新目标 名称
    /// </summary>
    void UpdateTargetNames()
    {
        if(-1 == _model.SelectedMatchingTargetId)//未选择目标
        {
            _targetTxt.text = LanguageManager.GetWord(1002145);
            return;
        }
        // The target names from TeamUtil are substituted into a language format string.
        string names = string.Format(LanguageManager.GetWord(1002146), TeamUtil.GetTargetNames(_model.SelectedMatchingTargetId));
 
        _targetTxt.text = names;
    }
    public override void OnHide()
    {
        base.OnHide();
        EventManager.UnRegist(EventEnum.OnChangeMyLevel, OnSelfLevelChange);
        // Every slot is cleared on hide. OnShow refills the slots from the model list.
        for (int i = 0; i < _selfTeamItemList.Count; i++)
        {
            _selfTeamItemList[i].Clear();
        }
    }

    void OnFormationRedPointChange(object obj)
    {
        // The red point follows FormationModel's flag, and the update is skipped if the red-point
        // object was not found.
        if (_formatioRedPointGo != null)
        {
            FormationModel model = ModelManager.Get<FormationModel>();
            _formatioRedPointGo.SetActive(model.formationRedPoint.isShowRedPoint);
        }
    }
}
