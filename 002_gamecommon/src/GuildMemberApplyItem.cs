/*
 * Row for a join application, with accept and refuse buttons. Each button checks that the viewer's
 * guild permission allows receiving members and shows tip 60001 if it does not. Otherwise it sends
 * its request with the applicant's player_id.
 */
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class GuildMemberApplyItem : GuildMemberAllInfoItem
{
    private Button _acceptBtn;
    private Button _refruseBtn;
    private GuildModel _model;
    public GuildMemberApplyItem(GameObject go = null) : base(go)
    {
    }
	
	protected override void InitView()
    {
        base.InitView();
        _model = ModelManager.Get<GuildModel>();
        _gameObject.RaycastEnabled("bg");
        _acceptBtn = GetComponent<Button>("acceptBtn");
        _refruseBtn = GetComponent<Button>("refruseBtn");
        _acceptBtn.RaycastEnabled();
        _refruseBtn.RaycastEnabled();
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        _acceptBtn.onClick.AddListener(OnAcceptBtnClickHandler);
        _refruseBtn.onClick.AddListener(OnRefuseBtnClickHandler);
    }

    void OnAcceptBtnClickHandler()
    {
        // Nothing happens until an applicant is stored in info; info must be a GuildApplyData.
        if (info == null)
            return;
        // Only ReceiveMember equal to 1 grants the right; any other value is refused.
        if (_model.selfGuildMemeberData.permissionCfg.ReceiveMember != 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(60001));
            return;
        }
        _model.ReqAcceptApplyJoinGuild((info as GuildApplyData).player_id);
    }

    void OnRefuseBtnClickHandler()
    {
        if (info == null)
            return;
        if (_model.selfGuildMemeberData.permissionCfg.ReceiveMember != 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(60001));
            return;
        }
        _model.ReqRefuseApplyJoinGuild((info as GuildApplyData).player_id);
    }
}
