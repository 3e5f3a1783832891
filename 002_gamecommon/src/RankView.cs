/*
 * Wires up the leaderboard screen. The type menu and the list view are built on the same
 * GameObject, and the menu is told which list to drive. Showing requests extra data from several
 * models, shows both parts, and then selects the board given in the static _paramlist, if any.
 * Disposing also empties every data list in RankModel, so the next UpdateType sees an empty list
 * and requests it again.
 */
using UnityEngine;

/// <summary>
/// 排行榜
/// </summary>
public class RankView : BaseSubView
{
    private RankTypeListView _rankTypeList;
    private RankListView _rankListView;    

    public static object[] _paramlist;

    //初始化组件
    protected override void InitView()
    {
        base.InitView();
        _rankTypeList = new RankTypeListView(gameObject);
        _rankListView = new RankListView(gameObject);
        _rankTypeList.listView = _rankListView;
    }

    public void OnShow()
    {
        ModelManager.Get<RankModel>().ReqHomeProperty();
        ModelManager.Get<RankModel>().ReqDemonInfo();
        ModelManager.Get<SingModel>().ReqFindCompetitor(RoleControl.SelfData.SyncData.player.player_name);
        ModelManager.Get<BeautyModel>().MsgBeautyFindCompetitorRequest(RoleControl.SelfData.SyncData.player.player_name);
        _rankTypeList.OnShow();
        _rankListView.OnShow();
        
        // _paramlist[0] must be a boxed int. Unboxing any other type throws InvalidCastException.
        if (_paramlist != null && _paramlist.Length > 0)
            _rankTypeList.SelectTargetRankId((int)_paramlist[0]);
    }

    public override void OnDispose()
    {
        _rankListView.OnDispose();
        _rankTypeList.OnDispose();

        var rankModel = ModelManager.Get<RankModel>();
        foreach(var item in rankModel.rankDataDic)
        {
            item.Value.Clear();
        }
    }

    public void UpdateRankInfo()
    {
        _rankListView.UpdateRankInfos();
    }

    public void OnHide()
    {
        _rankTypeList.OnHide();
        _rankListView.OnHide();
    }

    /// <summary>
    /// Visibility changes are routed to OnHide and OnShow, so both child views follow the screen.
    /// </summary>
    protected override void OnInvisible()
    {
        OnHide();
    }

    protected override void OnVisible()
    {
        OnShow();
    }
}
