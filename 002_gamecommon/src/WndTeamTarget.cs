/*
 * Lets the team captain pick an activity target and a level range, then sends them to TeamModel.
 * OnShow selects the team's current target. UpdateSelectTarget sets the description, whether auto
 * match can be chosen, and the bounds and start values of the two level wheels. Confirming reads
 * both wheels, sends the lower as minimum and the higher as maximum, optionally asks for auto
 * match, and closes.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class WndTeamTarget : WndBase {

    private Toggle _autoMatchToggle;
    private Button _sureBtn;
    private Button _closeBtn;
    private Image _mask;

    private Text _taskDesTxt;

    private TeamLevelScrollView _minLevelScrollView;
    private TeamLevelScrollView _maxLevelScrollView;
    private TeamTargetTaskView _taskView;

    private TeamModel _model;
    private int _targetId;

    private UIEventListener _eventListener;

    protected override void InitUI()
    {
        _model = ModelManager.Get<TeamModel>();
        base.InitUI();
        InitView();
        InitEvent();
    }

    private void InitView()
    {
        _mask = GetComponent<Image>("mask");

        _sureBtn = GetComponent<Button>("sureBtn");
        _closeBtn = GetComponent<Button>("closeBtn");
        _autoMatchToggle = GetComponent<Toggle>("Toggle");
        // Auto match starts checked each time the view is built.
        _autoMatchToggle.isOn = true;
        _taskDesTxt = GetComponent<Text>("taskDesTxt");
        _maxLevelScrollView = new TeamLevelScrollView(GetGameObject("maxLevelScroll"));
        _minLevelScrollView = new TeamLevelScrollView(GetGameObject("minLevelScroll"));

        // The task view gets its object and this window as its parent after construction.
        _taskView = new TeamTargetTaskView(null);
        _taskView.gameObject = GetGameObject("taskScroll");
        _taskView.parent = this;
    }

    
    private void InitEvent()
    {
        _closeBtn.onClick.AddListener(OnCloseBtnClickHandler);
        _sureBtn.onClick.AddListener(OnSureBtnClickHandler);
        UIEventListener.Get(_mask.gameObject)._onClick = OnMaskClickHandler;
    }

    private void OnCloseBtnClickHandler()
    {
        UIManager.Instance.HideWnd<WndTeamTarget>();
    }

    private void OnSureBtnClickHandler()
    {
        // Non-captains get no response and the window stays open. While the team is matching, a
        // tip is shown instead.
        if (!_model.IsCaptain)
        {
            return;
        }
        if (_model.IsTeamMatching())
        {
            UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(ConfigManager.GetConfig<ConfigLanguage>(4012).Descript);
            return;
        }
        // Scrolling is stopped first so that each wheel settles on a level before it is read. Min
        // and Max let the wheels be set either way round: 40 on the min wheel and 30 on the max
        // wheel send a range of 30 to 40.
        _minLevelScrollView.StopScollAndGetIndex();
        _maxLevelScrollView.StopScollAndGetIndex();
        _model.ReqSetTarget(_targetId, Mathf.Min(_minLevelScrollView.level, _maxLevelScrollView.level), Mathf.Max(_minLevelScrollView.level, _maxLevelScrollView.level));
        // Auto match is requested only when a target is chosen and the toggle is on.
        if (

            _autoMatchToggle.isOn && _targetId != 0
            )
        {
            _model.ReqTeamAutoMatch(0);
        }
        OnCloseBtnClickHandler();
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateSelectTarget(_model.teamTargetInfo.targetId);
        _taskView.OnShow();
    }

    /// <summary>
    /// Target 0 means no activity: a range of 0 to 100, no auto match toggle and an empty
    /// description. For the team's current target the wheels start at its saved levels. Otherwise
    /// the min wheel starts at the config minimum, and the max wheel starts at player level + 5,
    /// kept within the config range. With a range of 30 to 60, level 58 gives 60 and level 20 gives
    /// 30.
    /// </summary>
    public void UpdateSelectTarget(int targetId)
    {
        _targetId = targetId;
        ConfigActivity tmpCfgActivity;
        if (targetId == 0)
        {
            tmpCfgActivity = new ConfigActivity();
            tmpCfgActivity.MaxLevel = 100;
            tmpCfgActivity.MinLevel = 0;
            _autoMatchToggle.gameObject.SetActive(false);
            _taskDesTxt.text = "";
        }
        else
        {
            tmpCfgActivity = ConfigManager.GetConfig<ConfigActivity>(_targetId);
            _autoMatchToggle.gameObject.SetActive(true);
            _taskDesTxt.text = LanguageManager.GetWord(tmpCfgActivity.TeamLimit);
        }
        if (targetId == _model.teamTargetInfo.targetId)
        {
            _minLevelScrollView.SetInfo(tmpCfgActivity.MinLevel, tmpCfgActivity.MaxLevel, _model.teamTargetInfo.minLevel);
            _maxLevelScrollView.SetInfo(tmpCfgActivity.MinLevel, tmpCfgActivity.MaxLevel, _model.teamTargetInfo.maxLevel);
        }
        else
        {
            _minLevelScrollView.SetInfo(tmpCfgActivity.MinLevel, tmpCfgActivity.MaxLevel, tmpCfgActivity.MinLevel);
            _maxLevelScrollView.SetInfo(tmpCfgActivity.MinLevel, tmpCfgActivity.MaxLevel, Mathf.Max(Mathf.Min(tmpCfgActivity.MaxLevel, ModelManager.Get<RoleModel>().SelfScenePlayer.player.level + 5), tmpCfgActivity.MinLevel));
        }
    }

    private void OnMaskClickHandler(GameObject go)
    {
        OnCloseBtnClickHandler();
    }
}
