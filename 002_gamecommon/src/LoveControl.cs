/*
 * Reacts to proposal events by opening and closing the matching windows and showing tips. Init
 * subscribes four handlers. Success and accept both hide the love windows and open the
 * marry-success window. Failure maps a numeric reason code to a message.
 */
using LitJson;

/// <summary>
/// 情侣系统逻辑控制。
/// </summary>
public class LoveControl : ControlBase
{
    private bool _proposeOK;

    public override void Init()
    {
        base.Init();

        // Each handler receives the event payload as a single object; the four registrations are
        // the only way these private handlers run.
        EventManager.Regist(EventEnum.BeProposed, OnBeProposed);
        EventManager.Regist(EventEnum.ProposeSuc, OnProposeSuc);
        EventManager.Regist(EventEnum.ProposeFail, OnProposeFail);
        EventManager.Regist(EventEnum.AcceptPropose, OnAcceptPropose); 
    }

    public override void ClearOnChangeRole()
    {
        // Only per-role state here, cleared before the base class does its own role-change
        // cleanup.
        _proposeOK = false;
        base.ClearOnChangeRole();
    }
    
    private void OnBeProposed(object obj) {
        int senderRoleId;
        int propose_value;
        string senderRoleName = string.Empty;
        // The payload is unpacked in order into sender id, sender name and proposal value, and all
        // three are passed to the window.
        Util.GetParams(obj, out senderRoleId, out senderRoleName, out propose_value);
        ViewManager.Get<WndBeProposed>().Show(senderRoleId, senderRoleName, propose_value);
        // The all-server gift effect event is sent only outside battle scenes; the window itself
        // opens either way.
        if(!SceneControl.IsInBattleScene){
            EventManager.Send(EventEnum.OnAllServerPlayGiftEffect);
        }
    }

    private void OnProposeSuc(object obj)
    {
        ViewManager.Get<WndLove>().IsVisible = false;
        ViewManager.Get<WndPropose>().IsVisible = false;
        // The success window is given its parameters, a single 0, before it is made visible, the
        // same as in OnAcceptPropose.
        var wnd = ViewManager.Get<WndMarrySuc>();
        wnd.ConfigParams(new object[] { 0 });
        wnd.IsVisible = true;
    }

    private void OnProposeFail(object obj)
    {
        ViewManager.Get<WndLove>().IsVisible = false;
        ViewManager.Get<WndPropose>().IsVisible = false;
        // The payload must be a boxed int reason code.
        int failReason = (int)obj;
        switch (failReason)
        {
            // Some codes show text fetched through LanguageManager.GetWord, others pass a numeric
            // id straight to QuickTips.ShowMsg; codes 2 and 3 share one message, and 13 opens a
            // window instead of a tip.
            case 1:
                QuickTips.ShowMsg(LanguageManager.GetWord(1000457));
                break;
            case 2:
            case 3:
                QuickTips.ShowMsg(70006);
                break;
            case 4:
                QuickTips.ShowMsg(70002);
                break;
            case 5:
                QuickTips.ShowMsg(70003);
                break;
            case 6:
                QuickTips.ShowMsg(LanguageManager.GetWord(1001314));
                break;
            case 7:
                QuickTips.ShowMsg(LanguageManager.GetWord(1001315));
                break;
            case 8:
                QuickTips.ShowMsg(70004);
                break;
            case 9:
                QuickTips.ShowMsg(70005);
                break;
            case 10:
                QuickTips.ShowMsg(LanguageManager.GetWord(1001316));
                break;
            case 11:
                QuickTips.ShowMsg(LanguageManager.GetWord(1001317));
                break;
            case 12:
                QuickTips.ShowMsg(70028);
                break;
            case 13:
                ViewManager.Get<WndProposeFail>().IsVisible = true;
                break;
            case 14:
                QuickTips.ShowMsg(LanguageManager.GetWord(1001318));
                break;
            case 16:
                QuickTips.ShowMsg(LanguageManager.GetWord(1001319));
                break;
            // Code 15 and any code not listed reach here, and the code number is appended to the
            // generic text, e.g. reason 20 shows that text followed by "20".
            default:
                QuickTips.ShowMsg(LanguageManager.GetWord(1001320) + failReason);
                break;
        }
    }

    private void OnAcceptPropose(object obj)
    {
        ViewManager.Get<WndLove>().IsVisible = false; 
        ViewManager.Get<WndBeProposed>().IsVisible = false; 
        var wnd = ViewManager.Get<WndMarrySuc>();
        wnd.ConfigParams(new object[] { 0 });
        wnd.IsVisible = true;
    }
}
