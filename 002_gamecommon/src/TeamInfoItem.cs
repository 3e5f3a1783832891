/*
 * One row in a team match list showing the leader's name, level and career, the member count, the
 * target activity, and a join button. SetInfo stores the match info, redraws the row, and resets
 * the join button to enabled with localized word 1002130. A click sends an apply request for the
 * team id, then sets the label to word 1001212 and disables and greys the button. The button stays
 * that way until the next SetInfo.
 */
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class TeamInfoItem : BaseSubView
{
    private Slider _slider;
    private Button _joinBtn;
    private Text _nameTxt;
    private Text _lvlTxt;
    private Text _campTxt;
    private Text _taskNameTxt;
    private Text _teamNumTxt;
    private Image _campIcon;
    private Text _joinBtnText;


    private TeamMatchInfo _teamMatchInfo;
    private TeamModel _model;

    public TeamInfoItem(GameObject go = null) : base(go)
    {
        // The team model is fetched once at construction and reused by every click.
        _model = ModelManager.Get<TeamModel>();
    }

    protected override void InitView()
    {
        base.InitView();
        _slider = GetComponent<Slider>("Slider");
        _joinBtn = GetComponent<Button>("joinBtn");
        _joinBtnText = GetComponent<Text>("joinBtn/Text");
        _nameTxt = GetComponent<Text>("texts/name");
        _lvlTxt = GetComponent<Text>("texts/lvl");
        _campTxt = GetComponent<Text>("texts/camp");
        _taskNameTxt = GetComponent<Text>("texts/taskName");
        _teamNumTxt = GetComponent<Text>("texts/roleNum");
        _campIcon = GetComponent<Image>("campIcon");
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        _joinBtn.onClick.AddListener(OnJoinBtnClickHandler);
        UIButton.Get(_joinBtn.gameObject);
    }

    public void SetInfo(TeamMatchInfo info)
    {
        _teamMatchInfo = info;
        UpdateItemView();
        _joinBtnText.text = LanguageManager.GetWord(1002130);
        _joinBtn.enabled = true;
        UGUITools.SetGray(_joinBtn.gameObject, false);
    }

    private void UpdateItemView()
    {
        // maxValue is set before value so the new count is not clamped by an older maximum.
        // Example: with an old max of 3, setting value 4 first would store 3, but setting max 5
        // first keeps 4.
        _slider.maxValue = _teamMatchInfo.maxnum;
        _slider.value = _teamMatchInfo.curnum;
        _nameTxt.text = _teamMatchInfo.leadername;
        _lvlTxt.text = "Lv." + _teamMatchInfo.leaderlvl;
        // Example: with curnum 4 and maxnum 5 this shows "4/5".
        _teamNumTxt.text = _teamMatchInfo.curnum + "/" + _teamMatchInfo.maxnum;
        CareerUtil.GetCareerIconSprite(_campIcon, _teamMatchInfo.leadercareer);
        _campTxt.text = CareerUtil.GetCareerName(_teamMatchInfo.leadercareer);
        ConfigActivity activeInfo = ConfigManager.GetConfig<ConfigActivity>(_teamMatchInfo.targetid);
        // If no activity config matches targetid, the task name keeps whatever text it had before.
        if (activeInfo != null)
        {
            _taskNameTxt.text = activeInfo.Name;
        }
    }


    public void Clear() { }

    private void OnJoinBtnClickHandler()
    {
        _model.ReqApplyTeam(_teamMatchInfo.teamid);
        _joinBtnText.text = LanguageManager.GetWord(1001212);
        // Disabling the Button component stops further clicks, so one row sends only one apply
        // request per SetInfo.
        _joinBtn.enabled = false;
        UGUITools.SetGray(_joinBtn.gameObject, true);
    }
}
