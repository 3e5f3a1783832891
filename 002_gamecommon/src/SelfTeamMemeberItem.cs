/*
 * A member entry in the player's own team list. SetInfo fills the base view, classifies the member
 * as captain when the index is 0, shows the state icon only for the captain, and shows the partner
 * image when TeamUtil reports a partner. GetMenuBtnInfos builds the context menu: send message
 * first, then add friend for non-friends. A captain viewer also gets promote for members in state
 * 0 and kick for all members. A non-captain viewer gets apply-captain only on the captain's entry.
 */
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class SelfTeamMemeberItem : BaseTeamMemberItem
{
    private Image _teamStateIcon;
    private Image _leaveIcon;
    private Image _partnerImg;
    private CanvasGroup _canvasGroup;
    private enum SelfTeamMemberType
    {
        Noraml,
        Captain,
    }

    private SelfTeamMemberType _type;



    public SelfTeamMemeberItem(GameObject go = null) : base(go) { }

    protected override void InitView()
    {
        base.InitView();
        _teamStateIcon = GetComponent<Image>("icons/teamStateIcon");
        _partnerImg = GetComponent<Image>("icons/parnterIcon");
        // The partner and leave icons start hidden and are shown only by later updates.
        _partnerImg.gameObject.SetActive(false);
        _leaveIcon = GetComponent<Image>("icons/leaveIcon");
        // The CanvasGroup is read from the item's root object rather than from a child path.
        _canvasGroup = gameObject.GetComponent<CanvasGroup>();
        _leaveIcon.gameObject.SetActive(false);
    }

    protected override void InitEvent()
    {
        base.InitEvent();
    }

    public override void SetInfo(TeamPlayer player)
    {
        base.SetInfo(player);
        SetType();
        SetTeamStateIcon();
        if (_partnerImg)
            _partnerImg.gameObject.SetActive(TeamUtil.IsParnter(player));
    }

    private void SetType()
    {
        // Example: the member at index 0 is Captain, and members at index 1 or 2 are Noraml.
        if (_player.index == 0)
        {
            _type = SelfTeamMemberType.Captain;
        }
        else
        {
            _type = SelfTeamMemberType.Noraml;
        }
    }

    public void SetTeamStateIcon()
    {
        switch (_type)
        {
            case SelfTeamMemberType.Captain:
                _teamStateIcon.gameObject.SetActive(true);
                _leaveIcon.gameObject.SetActive(false);
                break;
            case SelfTeamMemberType.Noraml:
                // Noraml only hides the state icon and leaves the leave icon in whatever state it
                // already has.
                _teamStateIcon.gameObject.SetActive(false);
                break;
        }
    }

    public void UpdateLevel(int level)
    {
        _lvlTxt.text = "Lv "+level.ToString();
    }

    protected override List<MenuBtnInfo> GetMenuBtnInfos()
    {
        var infos = new List<MenuBtnInfo>();
        infos.Add(TeamUtil.SendMessageHandler);
        // The add-friend entry is offered only when the player is not already in the friend list.
        if (!ModelManager.Get<FriendModel>().friendItemInfoList.IsSelfFriend(_player.playerid))
        {
            infos.Add(TeamUtil.AddFriendHandler);
        }
        
        {
		TeamModel teamModel = ModelManager.Get<TeamModel>();
        if (teamModel.IsCaptain)
        {
            // Only members whose state is 0 can be promoted, but a captain viewer can always kick.
            if(_player.state == 0)
            {
                infos.Add(TeamUtil.TeamPromoteToCaptainHandler);
            }  
            infos.Add(TeamUtil.TeamKickOutFromTeamHandler);
        }
        else if (ModelManager.Get<TeamModel>().GetCaptainId() == _player.playerid)
        {
            infos.Add(TeamUtil.TeamApplyCaption);
        }
	}
        return infos;
    }

    private void OnGoDownHandler(GameObject go)
    {
        // The press highlight shows only on the row of the local player.
        if (_player.playerid == RoleModel.PlayerId)
        {
            _selected.gameObject.SetActive(true);
        }
    }

    private void OnGoUpHandler(GameObject go)
    {
        if (_player.playerid == RoleModel.PlayerId)
        {
            _selected.gameObject.SetActive(false);
        }
    }

    public override void CanelSelected()
    {
        base.CanelSelected();
    }
}
