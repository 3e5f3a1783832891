/*
 * One row in an invite list that shows a candidate, either a friend or a guild member, with an
 * invite button. SetInfo stores the raw data object and chooses a filler by TeamInviteType. The
 * filler casts that object to the matching data type, records the player id, and fills the name,
 * the level and career line, and the head icon. Clicking invite sends a team invite request for
 * the last recorded player id.
 */
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class InviteFriendItem : BaseSubView
{
    private Button _inviteBtn;
    private Text _nameTxt;
    private Text _lvlAndCampTxt;
    private Image _roleIcon;
    private uint _playerId;
    /// <summary>
    /// Holds either a FriendItemInfo or a GuildMemberData, depending on the type last passed to
    /// SetInfo.
    /// </summary>
    private object _info; 

    public InviteFriendItem(GameObject go = null) : base(go) { }

    protected override void InitView()
    {
        base.InitView();
        _inviteBtn = GetComponent<Button>("inviteBtn");
        _nameTxt = GetComponent<Text>("name");
        _lvlAndCampTxt = GetComponent<Text>("lvlAndCamp");
        _roleIcon = GetComponent<Image>("roleIcon");
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        _inviteBtn.onClick.AddListener(OnInviteBtnClickHandler);
    }


    public void SetInfo(TeamInviteType type, object data)
    {
        // This is a reference comparison, so passing the same object again skips the refresh even
        // if the type argument differs.
        if (data == _info) return;
        _info = data;
        // A type other than Friend or Guild replaces _info but leaves the shown text, icon and
        // _playerId unchanged.
        switch (type)
        {
            case TeamInviteType.Friend:
                SetFriendData();
                break;
            case TeamInviteType.Guild:
                SetGuildData();
                break;
        }
    }


    private void SetFriendData()
    {
        FriendItemInfo info = _info as FriendItemInfo;
        _playerId = info.friendStruct.playerid;
        _nameTxt.text = info.friendStruct.name;
        // The line reads as level, then localized word 1002129, then the career name.
        _lvlAndCampTxt.text = info.friendStruct.lvl + LanguageManager.GetWord(1002129) + CareerUtil.GetCareerName(info.friendStruct.career);
        HeaderUtil.SetHeadIcon(_roleIcon, info.friendStruct.head_id, ImageShape.Square);
    }

    private void SetGuildData()
    {
        GuildMemberData info = _info as GuildMemberData;
        _playerId = info.player_id;
        _nameTxt.text = info.name;
        _lvlAndCampTxt.text = info.level + LanguageManager.GetWord(1002129) + CareerUtil.GetCareerName(info.career);
        HeaderUtil.SetHeadIcon(_roleIcon, info.model_id, ImageShape.Square);
    }


    public void Clear() { }

    private void OnInviteBtnClickHandler()
    {
        // Before any row data is set, _playerId still holds its default of 0.
        ModelManager.Get<TeamModel>().ReqInviteTeamMember(_playerId);
    }

}
