/*
 * Common base for activity sub-windows: SetParam takes the activity ID and combine flag, finds the
 * matching activity, and then either refreshes if already visible or becomes visible.
 */
using BRIBETEC.Linq;

public class WndCommonActivityBase : WndBase
{
    protected CommonActivityModel _commonActivityModel;
    protected CommonActivityMsg _commonActivityMsg;

    protected CommonActivityVo _curCommonActivityVo;
    protected bool _isCombineService;

    public override void Init()
    {
        base.Init();
        _commonActivityModel = ModelManager.Get<CommonActivityModel>();
        _commonActivityMsg = ModelManager.Get<CommonActivityMsg>();
    }

    protected override void SetParam(params object[] paramlist)
    {
        // paramlist must hold an int ID followed by a bool combine flag.
        int id = (int)paramlist[0];
        _isCombineService = (bool)paramlist[1];
        _curCommonActivityVo = _commonActivityModel.ActivityHelper.GetActivityList(_isCombineService ? CommonActivityTypeEnum.CombineActivity : CommonActivityTypeEnum.CommonActivity).First(v => v.Id == id);
        if (IsVisible)
            OnShow();
        else
            IsVisible = true;
    }

    protected override void OnEndShow()
    {
        // Copies the container's sorting order so this window draws on the container's layer.
        sortingOrder = ViewManager.Get<WndCommonActivity>().sortingOrder;
    }
}
