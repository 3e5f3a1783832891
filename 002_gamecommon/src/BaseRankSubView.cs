/*
 * Rank sub-view base that caches the shared rank model during view setup; OnShow and OnHide are
 * empty overridable hooks.
 */
using UnityEngine;

public class BaseRankSubView : BaseSubView
{
    protected RankModel _model;

    public BaseRankSubView(GameObject go) : base(go)
    {

    }

    public virtual void OnShow()
    {
    }

    public virtual void OnHide()
    {
    }

    protected override void InitView()
    {
        base.InitView();
        _model = ModelManager.Get<RankModel>();
    }

}
