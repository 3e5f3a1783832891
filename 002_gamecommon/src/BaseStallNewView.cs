/*
 * Common base for the stall-market subviews. It holds the tab and subtype selection to show next,
 * plus a StallNewModel fetched in InitView. Callers set the selection through SetPreShowInfo
 * before showing, and OnDispose returns it to the defaults.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class BaseStallNewView : BaseTransactionView
{
    protected int _showIndex;
    protected int _showSubIndex;

    protected int _showSubType;

    protected int _showSubType1;
    protected int _showSubType2;

    protected StallNewModel _model;



    public BaseStallNewView(GameObject go = null)
        : base(go)
    {
    }

    protected override void InitView()
    {
        base.InitView();
        _model = ModelManager.Get<StallNewModel>();
    }

    public override void OnDispose()
    {
        base.OnDispose();
        SetTabInfoToDefault();
    }

    /// <summary>
    /// A subType or subType1 of zero counts as unset and becomes 1 or 101, the values
    /// SetTabInfoToDefault writes. For example, SetPreShowInfo(2, 0, 0, 0, 5) stores 2, 0, 1, 101
    /// and 5.
    /// </summary>
    public virtual void SetPreShowInfo(int index = 0, int subIndex = 0, int subType = 0, int subType1 = 0, int subType2=0)
    {
        _showIndex = index;
        _showSubIndex = subIndex;
        _showSubType = subType == 0 ? 1 : subType;
        _showSubType1 = subType1 == 0 ? 101 : subType1;
        _showSubType2 = subType2;

    }

    /// <summary>
    /// Does nothing in this class. Type-button lists call it on their parentView when a subtype is
    /// clicked.
    /// </summary>
    public virtual void SetType(int subType, object obj)
    {

    }

    /// <summary>
    /// Does nothing in this class. Type-button lists call it on their parentView when a type is
    /// clicked.
    /// </summary>
    public virtual void SetRootType(int type)
    {

    }

    protected void SetTabInfoToDefault()
    {
        _showIndex = 0;
        _showSubIndex = 0;
        _showSubType = 1;
        _showSubType1 = 101;
        _showSubType2 = 0;
    }
}
