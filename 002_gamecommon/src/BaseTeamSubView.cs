/*
 * Gives team sub-views a TeamModel fetched once at construction, and makes OnShow run the
 * OnWaitingTeamInfoUpdate hook that subclasses override to refresh.
 */
using UnityEngine;
using game_common.net_msg;

public class BaseTeamSubView : BaseSubView {

    protected TeamModel _model;

    public BaseTeamSubView(GameObject go = null) : base(go)
    {
        _model = ModelManager.Get<TeamModel>();
    }

    public virtual void OnWaitingTeamInfoUpdate()
    {

    }

    public virtual void OnShow()
    {
        OnWaitingTeamInfoUpdate();
    }

    public virtual void OnHide()
    {

    }


}
