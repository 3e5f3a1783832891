/*
 * A chat tab that shows a "no team" hint, with a link to open the team panel, whenever the player
 * is not in a team. The hint's visibility follows TeamModel.IsInTeam at InitView, on each
 * UpdateView, and on the self team update event.
 */
using UnityEngine;

public class TeamInfoWnd : BaseChatTabWnd
{
    private GameObject _noTeamGo;
    private TeamModel _teamModel;


    public override void InitView(GameObject go)
    {
        base.InitView(go);
        _teamModel = ModelManager.Get<TeamModel>();
        _noTeamGo = UGUITools.Find(_go, "tishi");
        var gotoMakeTeamBtnGo = UGUITools.Find(_go, "tishi/txtGoto");
        UIEventListener.Get(gotoMakeTeamBtnGo)._onClick = GotoMakeTeamClickHandler;

        SetGotoMakeTeamActive();
        InitEvent();
    }

    void InitEvent()
    {
        EventManager.Regist(EventEnum.OnSelfTeamInfoUpdate, UpdateTeamInfo);
    }

    void UpdateTeamInfo(object obj)
    {
        // The event handler stays registered, so it skips the refresh when the tab root is null.
        if (_go != null)
        {
            SetGotoMakeTeamActive();
        }
    }

    private void GotoMakeTeamClickHandler(GameObject go)
    {
        UIManager.Instance.ShowWnd<WndTeamPanel>();
    }

    void SetGotoMakeTeamActive()
    {
        bool inTeam = _teamModel.IsInTeam();
        _noTeamGo.SetActive(!inTeam);
    }

    public override void UpdateView()
    {
        base.UpdateView();
        SetGotoMakeTeamActive();
    }
}
