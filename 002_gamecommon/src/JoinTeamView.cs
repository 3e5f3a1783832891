/*
 * Join-team panel that wires the create, auto-match and refresh buttons. It owns a
 * JoinTeamTaskView for choosing an activity and a TeamListView for the teams of that activity.
 * When the selection changes, the task view calls UpdateTaskInfo, which shows the auto-match
 * button only for a nonzero ID and reloads the team list for that ID. _isMatching, set through
 * UpdateMatchingState, decides whether the auto-match button cancels or starts matching and which
 * label it shows. OnShow refreshes the activity list first, then requests all teams and updates
 * the waiting-count text.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = System.Random;

public class JoinTeamView : BaseTeamSubView
{
    #region private fields
    private Button _createTeamBtn;
    private Button _autoMatchBtn;
    private Button _refreshBtn;
    private Text _teamInfoTxt;
    #endregion

    private JoinTeamTaskView _teamTaskView;

    private TeamListView _teamListView;

    private Text _autoBtnTxt;
    private bool _isMatching = false;
    public JoinTeamView(GameObject go = null) : base(go)
    {
    }


    protected override void InitView()
    {
        base.InitView();
        _createTeamBtn = GetComponent<Button>("createTeamBtn");
        _autoMatchBtn = GetComponent<Button>("autoMatchBtn");
        _autoBtnTxt = GetComponent<Text>("autoMatchBtn/Text");
        _refreshBtn = GetComponent<Button>("refreshBtn");
        _teamInfoTxt = GetComponent<Text>("teamInfoTxt");
        
        
        _teamListView = new TeamListView(GetGameObject("teamListView"));
        
        _teamTaskView = new JoinTeamTaskView(GetGameObject("taskView/scrollView"));
        // This must be set before the task view's OnShow runs, because that method calls
        // parentView.UpdateTaskInfo.
        _teamTaskView.parentView = this;
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        _createTeamBtn.onClick.AddListener(OnCreateTeamBtnClickHandler);
        UIButton.Get(_createTeamBtn.gameObject);
        
        _autoMatchBtn.onClick.AddListener(OnMatchBtnClickHandler);
        UIButton.Get(_autoMatchBtn.gameObject);
        
        _refreshBtn.onClick.AddListener(OnRefreshBtnClickHandler);
        UIButton.Get(_refreshBtn.gameObject);
    }

    public override void OnShow()
    {
        _teamTaskView.OnShow();

        _model.ReqAllTeamList();

        OnWaitingTeamInfoUpdate();
    }

    /// <summary>
    /// Forwards the ID to the task view, which ignores an ID equal to its current one.
    /// </summary>
    public void SetActivityId(int id)
    {
        if (_teamTaskView != null)
        {
            _teamTaskView.activityId = id;
        }
    }

    public override void OnHide()
    {
        base.OnHide();
        _teamTaskView.OnHide();
    }

    public void UpdateMatchingState(bool isMatching)
    {
        // A state equal to the current one returns early, so the label and entries are not
        // refreshed again.
        if(object.Equals(_isMatching,isMatching))
        {
            return;
        }
        _isMatching = isMatching;
        
        UpdateBtnTxt();
        _teamTaskView.UpdatePersonTeamState();
    }

    public void UpdateTeamInfoList()
    {
        // Uses 0 when no activity is selected, which matches the ID of the leading entry.
        int activityId = _teamTaskView.currentInfo == null ? 0 : _teamTaskView.currentInfo.ID;
        _teamListView.UpdateTeamInfoList(activityId);
    }

    void UpdateBtnTxt()
    {
        // The label is looked up on every call. If it cannot be found, the text is left as it is.
        Text autoMatchBtnText = UGUITools.GetComponent<Text>(_autoMatchBtn.gameObject, "Text");
        if (autoMatchBtnText == null)
        {
            return;
        }
        if(_isMatching)
        {
            autoMatchBtnText.text = ConfigManager.GetConfig<ConfigLanguage>(4003).Descript;
            return;
        }

        autoMatchBtnText.text = ConfigManager.GetConfig<ConfigLanguage>(4002).Descript;
    }

    public override void OnWaitingTeamInfoUpdate()
    {
        base.OnWaitingTeamInfoUpdate();
        // Joins a prefix string with a format string whose {0} and {1} are filled with the waiting
        // team count and player count.
        _teamInfoTxt.text = ConfigManager.GetConfig<ConfigLanguage>(4016).Descript 
                            + string.Format(ConfigManager.GetConfig<ConfigLanguage>(4015).Descript, _model.waitingTeamInfo.teamNum, _model.waitingTeamInfo.playerNum);
    }

    public void UpdateTaskInfo(int taskId)
    {
        if(taskId == 0)
        {
            _autoMatchBtn.gameObject.SetActive(false);
        }
        else
        {
            _autoMatchBtn.gameObject.SetActive(true);
        }
        _teamListView.UpdateTeamInfoList(taskId);
    }

    /// <summary>
    /// Requests a new team with no callback. It sends a target only when a config is found for the
    /// selected ID.
    /// </summary>
    void OnCreateTeamBtnClickHandler()
    {
        _model.ReqCreateTeam(null);
        ConfigActivity config = ConfigManager.GetConfig<ConfigActivity>(_teamTaskView.currentTargetId);
        
        if(config == null)
        {
            return;
        }
        
        // The upper level is max(min(MaxLevel, level + 5), MinLevel). Example: with range 30–60
        // and level 40, the result is 45. With level 20, min gives 25 and max lifts it to 30.
        _model.ReqSetTarget(config.ID,config.MinLevel, Mathf.Max(Mathf.Min(config.MaxLevel, ModelManager.Get<RoleModel>().SelfScenePlayer.player.level + 5),config.MinLevel));    
    }

    void OnMatchBtnClickHandler()
    {
        if(_isMatching)
        {
            _model.ReqCanelTeamMatch();
        }
        else
        {
            if (_teamTaskView.currentInfo.ID == 0)
            {
                
            }
            else
            {
                ConfigActivity config = _teamTaskView.currentInfo;
                if(config == null)
                {
                    return;
                }
                // The upper level is min(MaxLevel, level + 5). Example: with MaxLevel 60 and level
                // 58, the result is 60.
                int i = Mathf.Max(new int[] {Mathf.Min(config.MaxLevel, ModelManager.Get<RoleModel>().SelfScenePlayer.player.level  + 5)});
                _model.ReqSetTarget(config.ID,config.MinLevel, i);
                _model.ReqTeamAutoMatch(0);
            }
        }
    }

    /// <summary>
    /// Requests fresh team and matching data and shows a short tip.
    /// </summary>
    void OnRefreshBtnClickHandler()
    {
        _model.ReqAllTeamList();
        _model.ReqMatchingInfo();
        QuickTips.ShowMsg(LanguageManager.GetWord(1001013));
    }

    
}
