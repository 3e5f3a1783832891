/*
 * A team tab that creates a TeamAndApplyView from its "teamAndApplyView" child and forwards show,
 * hide and every team and apply-list update to it. OnShow and OnHide call only the child, not the
 * base implementation.
 */
using UnityEngine;
using game_common.net_msg;

public class TeamView : BaseTeamSubView
{

    private TeamAndApplyView _teamAndApplyView;
    private bool _showApplyList = false;

    public TeamView(GameObject go = null) : base(go)
    {
        
    }

    protected override void InitView()
    {
        base.InitView();
        // The child gets a reference to this view and is activated once, at init.
        _teamAndApplyView = new TeamAndApplyView(GetGameObject("teamAndApplyView"));
        _teamAndApplyView.parentView = this;
        _teamAndApplyView.isActive = true;
    }

	protected override void InitEvent() {
		base.InitEvent();
	}

    public override void OnShow()
    {
		_teamAndApplyView.OnShow();
    }

    public override void OnHide()
    {
		_teamAndApplyView.OnHide ();
    }

    public void OnTeamListAdd()
    {
        _teamAndApplyView.OnTeamApplyListAdd();
    }

    public override void OnWaitingTeamInfoUpdate()
    {
        base.OnWaitingTeamInfoUpdate();
        _teamAndApplyView.OnWaitingTeamInfoUpdate();
    }


    public void UpdateTeamInfo(object obj)
    {
        _teamAndApplyView.UpdateTeamInfo(obj);
    }

    public void UpdateApplyList()
    {
        _teamAndApplyView.UpdateApplyList();
    }

    public void UpdateTargetInfo()
    {
        _teamAndApplyView.UpdateTargetInfo();
    }
}
