using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// An applicant entry whose accept button sends an agree request for the applicant's player id.
/// SetPositionIcon is overridden with an empty body, so these rows skip the base position icon
/// update.
/// </summary>
public class TeamApplyMemberItem : BaseTeamMemberItem
{
    private Button _acceptBtn;

    public TeamApplyMemberItem(GameObject go = null) : base(go) { }

    protected override void InitView()
    {
        base.InitView();
        _acceptBtn = GetComponent<Button>("acceptBtn");
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        _acceptBtn.onClick.AddListener(OnAcceptBtnClickHandler);
        UIButton.Get(_acceptBtn.gameObject);
    }

    protected override void SetPositionIcon()
    {
    }

    private void OnAcceptBtnClickHandler()
    {
        // The id comes from _player, so the row must have received data before the button is
        // clicked.
        ModelManager.Get<TeamModel>().ReqAgreeTeamMember(_player.playerid);
    }

    public override void CanelSelected()
    {
        base.CanelSelected();
    }
}
