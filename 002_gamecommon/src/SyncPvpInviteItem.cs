/*
 * One row of the friend-invite list. SetData fills the head icon, level, name and combat power
 * from a FriendItemInfo, and it keeps the player id for the click handler. It also re-enables the
 * invite button. A click sends an invite request through SyncPvpModel; when the team state is
 * Ready, a tip from the language config is shown instead. The owning list greys the row out
 * through SetInviteBtn once an invite result arrives.
 */
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class SyncPvpInviteItem : BaseSubView
{
    /// <summary>
    /// Set by SetData. The owning list matches invite results against it to find which row to
    /// disable.
    /// </summary>
    public int playerId;
    private Image img_headIcon;
    private Text txt_level;
    private Text txt_name;
    private Text txt_fight;
    private Button btn_invite;

    public SyncPvpInviteItem(GameObject go) : base(go) { }

    protected override void InitView()
    {
        img_headIcon = GetComponent<Image>("HeadIcon/Icon");
        txt_level = GetComponent<Text>("Level");
        txt_name = GetComponent<Text>("Name");
        txt_fight = GetComponent<Text>("Fight/Num");
        btn_invite = GetComponent<Button>("Invite");
        btn_invite.onClick.AddListener(ClickInvite);
    }

    public void SetData(FriendItemInfo data)
    {
        //头像
        HeaderUtil.SetHeadIcon(img_headIcon, data.friendStruct.head_id);
        //playerid
        playerId = (int)data.friendStruct.playerid;
        //等级
        txt_level.text = string.Format("Lv·{0}", data.friendStruct.lvl);
        //名字
        txt_name.text = data.friendStruct.name;
        //战力
        txt_fight.text = data.friendStruct.combat.ToString();
        //可以被邀请
        SetInviteBtn(true);
    }

    //设置邀请按钮状态
    public void SetInviteBtn(bool isEnable)
    {
        // Turning off the Button component stops clicks; the gray tint only shows that state.
        btn_invite.enabled = isEnable;
        UGUITools.SetGray(btn_invite.gameObject, !isEnable);
    }

    public void Show(bool isShow)
    {
        isActive = isShow;
    }

    public override void OnDispose()
    {
        base.OnDispose();
        btn_invite.onClick.RemoveAllListeners();
    }

    private void ClickInvite()
    {
        if (ModelManager.Get<SyncPvpModel>().pvpTeamState == SyncPvpModel.PVPTeamState.Ready)
        {
            var desc = ConfigManager.GetConfig<ConfigLanguage>(14079).Descript;
            QuickTips.ShowMsg(desc);
            return;
        }
        ModelManager.Get<SyncPvpModel>().MsgRequestPVPInvite(playerId);
    }
}
