/*
 * Base for guild sub-views that pairs event registration in InitView with removal in OnDispose,
 * and runs ResetView then SendReq on each OnShow; subclasses override the empty hooks.
 */
using game_common.net_msg;
using UnityEngine;

public class BaseGuildView : BaseSubView
{

    protected GuildModel _model;

    public BaseGuildView(GameObject go) : base(go)
    {
    }

    protected override void InitView()
    {
        // _model is set before base.InitView and RegistEvent, so RegistEvent overrides can already
        // use it.
        _model = ModelManager.Get<GuildModel>();
        base.InitView();
        RegistEvent();
    }

    public virtual void OnShow()
    {
        ResetView();
        SendReq();
    }

    protected virtual void RegistEvent()
    {
    }

    protected virtual void RemoveEvent()
    {
    }

    protected virtual void SendReq()
    {
    }

    protected virtual void ResetView()
    {
    }

    public virtual void OnHide()
    {
    }

    public override void OnDispose()
    {
        base.OnDispose();
        RemoveEvent();
    }
    /// <summary>
    /// Returns true and shows a tip with the remaining seconds while the option is still cooling
    /// down; zero or less counts as free.
    /// </summary>
    protected bool CheckOptionInCd(OptionCDType type)
    {
        int remainedSeconds = OptionCDManager.CheckOptionIsInCd(type);
        if (remainedSeconds > 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(9032, remainedSeconds));
            return true;
        }
        return false;
    }
}
