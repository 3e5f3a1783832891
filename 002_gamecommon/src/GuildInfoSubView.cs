/*
 * Shows the player's own guild: name, leader, level, ID, member and student counts and the
 * billboard, along with buttons for renaming, the purpose popup and a student tip. It subscribes
 * to OnSelfGuildDataUpdate in OnShow and unsubscribes in OnHide and OnDispose, so the labels
 * follow data changes only while the view is shown. OnShow also calls OnSelfGuildChange directly,
 * so the labels are filled before any event arrives.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using game_common.net_msg;
using BRIBETEC.Base.Utils;
/// <summary>
/// 公会信息内嵌页 公会信息
/// </summary>
public class GuildInfoSubView : BaseGuildView
{
    private Button _nameBtn;
    private Button _leaderBtn;
    private Button _purposeBtn;
    private Text _nameTxt;
    private Text _wordTxt;
    private Text _leaderTxt;
    private Text _levelTxt;
    private Text _IDTxt;
    private Text _numTxt;
    private Text _num2Txt;
    private Button _stuInfoBtn;

    public GuildInfoSubView(GameObject go = null)
            : base(go)
    { }

    protected override void InitView()
    {
        base.InitView();
        _nameBtn = GetComponent<Button>("nameBtn");
        _leaderBtn = GetComponent<Button>("leaderBtn");
        _purposeBtn = GetComponent<Button>("purposeBtn");

        _nameTxt = GetComponent<Text>("txts/name");
        _wordTxt = GetComponent<Text>("txts/word");
        _leaderTxt = GetComponent<Text>("txts/leader");
        _levelTxt = GetComponent<Text>("txts/level");
        _IDTxt = GetComponent<Text>("txts/ID");
        _numTxt = GetComponent<Text>("txts/num");
        _num2Txt = GetComponent<Text>("txts/num2");
        // The name and leader buttons start hidden, and nothing in this view shows them again.
        _nameBtn.gameObject.SetActive(false);
        _leaderBtn.gameObject.SetActive(false);
        _stuInfoBtn = GetComponent<Button>("stuBtn");
        _leaderBtn.RaycastEnabled();
        _purposeBtn.RaycastEnabled();
        _nameBtn.RaycastEnabled();
        _stuInfoBtn.RaycastEnabled();
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        _leaderBtn.onClick.AddListener(OnLeaderBtnClickHandler);
        _leaderBtn.gameObject.UIButton();
        _purposeBtn.onClick.AddListener(OnPurposeBtnClickHandler);
        _purposeBtn.gameObject.UIButton();
        _nameBtn.onClick.AddListener(OnNameBtnClickHandler);
        _nameBtn.gameObject.UIButton();
        _stuInfoBtn.onClick.AddListener(OnStuInfoClick);
        _stuInfoBtn.gameObject.UIButton();
    }


    public override void OnShow()
    {
        base.OnShow();
        OnSelfGuildChange(null);
        // Subscribes after the direct fill, so repeated shows rely on OnHide having unsubscribed.
        EventManager.Regist(EventEnum.OnSelfGuildDataUpdate, OnSelfGuildChange);
    }

    public override void OnHide()
    {
        base.OnHide();
        EventManager.UnRegist(EventEnum.OnSelfGuildDataUpdate, OnSelfGuildChange);
    }

    protected override void RegistEvent()
    {
        base.RegistEvent();
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();
    }

    private void OnNameBtnClickHandler()
    {
        // Renaming opens the popup only for members whose permission config has RenameGuild set to
        // 1; everyone else gets tip 9009.
        if (_model.selfGuildMemeberData.permissionCfg.RenameGuild == 1)
        {
            UIManager.Instance.ShowWnd<WndGuildPopUp>(GuildPopupType.ChangeName);
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(9009));
        }
        
    }

    private void OnLeaderBtnClickHandler()
    {
    }

    private void OnStuInfoClick()
    {
        // Shows word 9090 in a tip window that wraps horizontally, overflows vertically and is
        // anchored middle-left.
        ViewManager.Get<WndTip>().Show(LanguageManager.GetWord(9090), HorizontalWrapMode.Wrap, VerticalWrapMode.Overflow,
            TextAnchor.MiddleLeft);

    }

    private void OnPurposeBtnClickHandler()
    {
        UIManager.Instance.ShowWnd<WndGuildPopUp>(GuildPopupType.Purpose);
    }

    public override void OnDispose()
    {
        base.OnDispose();
        EventManager.UnRegist(EventEnum.OnSelfGuildDataUpdate, OnSelfGuildChange);
    }
    #region 公会信息
    private void OnSelfGuildChange(object obj)
    {
        if (_model.selfGuildData == null)
        {
            return;
        }
        GuildData data = _model.selfGuildData;

        ConfigManager.GetConfig<ConfigGuildlevelconfig>(data.guild_level);

        // Returns before assigning labels if InitView hasn't run yet.
        if (null == _nameTxt)
        {
            return;
        }

        _nameTxt.text = data.guild_name;
        _leaderTxt.text = data.master_name;
        _levelTxt.text = data.guild_level.ToString();
        _IDTxt.text = data.guild_id.ToString();
        // Written as count over maximum, for example 12/30.
        _numTxt.text = _model.GetMemberCount() + "/" + _model.NumMemberMax;

        // An empty or null billboard falls back to word 6026.
        _wordTxt.text = (string.IsNullOrEmpty(data.bill_board))?LanguageManager.GetWord(6026):data.bill_board;
        _num2Txt.text = _model.StudentNum + "/" + _model.NumStudentMax;
        // The purpose button is shown only when the member's ChangePurpose permission is 1, and it
        // is re-evaluated on each guild data update.
        if (_model !=null &&  _model.selfGuildMemeberData!=null)
            _purposeBtn.gameObject.SetActive(_model.selfGuildMemeberData.permissionCfg.ChangePurpose == 1);
    }
    #endregion
}
