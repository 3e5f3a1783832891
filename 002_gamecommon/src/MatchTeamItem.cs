/*
 * One row of the team-match lobby list. SetData stores a TeamMatchInfo and renders the leader's
 * name, level and head icon, a target or combat line, three member pips, and the join button's
 * grey state. The constructor calls InitView, which binds the children and wires two click
 * handlers. Both handlers read Info, so they depend on SetData having been called.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

class MatchTeamItem : BaseItemView
{
    private Text _nameTxt;
    private Text _targetName;
    private Image _roleImg;
    private Text _levelTxt;
    private Image[] _merbers;
    private Button _btnApply;

    public game_common.net_msg.TeamMatchInfo Info { get; private set; }

    public MatchTeamItem(GameObject go) : base(go)
    {
        InitView();
    }
    protected override void InitView()
    {
        base.InitView();

        _nameTxt = bxm.Search<Text>("texts/name");
        _targetName = bxm.Search<Text>("texts/target");
        _roleImg = bxm.Search<Image>("imgRoleIconBg/imgRoleIcon");
        _roleImg.raycastTarget = true;
        // Clicking the leader's head opens that player's review window, unless the leader is the
        // local role.
        UIUtil.SetClickFunc(_roleImg.gameObject, (o) =>
        {
            UInt32 id = (UInt32)Info.leaderid;
            if (RoleControl.MainRole._id != id)
                ViewManager.Get<WndPlayerReview>().ShowWithPlayerId(id);
        });
        _levelTxt = bxm.Search<Text>("imgRoleIconBg/txtLevel");
        // Exactly three member pips, bound to members/m1 to members/m3.
        _merbers = new Image[3];
        for (int i = 0; i < _merbers.Length; i++)
        {
            _merbers[i] = bxm.Search<Image>("members/m" + (i + 1));
        }
        _btnApply = bxm.Search<Button>("joinBtn");
        _btnApply.onClick.AddListener(() =>
        {
            int teamId = (int)RoleControl.SelfPlayerData.team_id;
            // A row showing your own team is rejected with an error tip.
            if (teamId==  Info.teamid)//自己的队伍
            {
                QuickTips.ShowErrorMsg(1080012);//队伍你已经加入，不能在申请
                return;
            }
            // Anyone for whom IsCaptain is false stops here with an error tip.
            if (!ModelManager.Get<TeamModel>().IsCaptain)
            {
                QuickTips.ShowMsg(LanguageManager.GetError(4025));//"不能操作,请退出后重进!"
                return;
            }
            // With no team (id 0) and a positive target team id, an apply request is sent.
            // Otherwise an invite request goes out with that row's leader id and team id.
            if (teamId == 0 && Info.teamid > 0)//没有队伍申请加入
            {
                ModelManager.Get<TeamModel>().ReqApplyTeam(Info.teamid);
            }
            else
            {
                ModelManager.Get<TeamModel>().ReqInviteTeamMember((uint)Info.leaderid,Info.teamid);
            }
        });
    }
    public void SetData(game_common.net_msg.TeamMatchInfo info,int selectTarget)
    {
        Info = info;
        // The join button is greyed when the row is the player's own team.
        bool inTeam = info.teamid == (int)RoleControl.SelfPlayerData.team_id;
        _btnApply.SetGray(inTeam);
        var list = TeamUtil.GetActivityList();
        _nameTxt.text = info.leadername;
        _levelTxt.text = info.leaderlvl.ToString();
        // selectTarget 0 shows the name of the activity whose ID equals targetid, and leaves the
        // text unchanged if none matches. Any other value shows combat power.
        if(selectTarget == 0)
        {
            for (int i = 0; i < list.Count; i++)
            {
                var lc = list[i] as ConfigActivity;
                if (lc.ID == info.targetid)
                {
                    _targetName.text = string.Format("目标:{0}",lc.Name);
                    break;
                }
            }
        }
        else
        {
            _targetName.text = string.Format("战力:{0}",info.combat);
        }
        // The first curnum pips use zudui1 and the rest use zudui2. For example, curnum 2 gives
        // two zudui1 and one zudui2; any value of 3 or more fills all three.
        for (int i = 0; i < _merbers.Length; i++)
        {
            if(i < info.curnum)
            {
                _merbers[i].SetImageSprite("ui/team", "zudui1");
            }
            else
            {
                _merbers[i].SetImageSprite("ui/team", "zudui2");
            }
        }
        HeaderUtil.SetHeadIcon(_roleImg, info.leader_head_id, ImageShape.Square, SetImgSize.NotSetSize, 0);
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}
