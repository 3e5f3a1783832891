/*
 * One row of the PvP score table. SetData fills the job, head, name, player kills, monster kills,
 * deaths and score from a PvPTeamerScoreData and marks the local player's row. Other players' rows
 * get an add-friend button when they are not yet friends. The button and the Pingfen text are
 * optional in the prefab, so every use of them outside UpdateInviteBtn checks for null.
 */
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class SyncPvpPlayerItem : BaseSubView
{
    public uint playerId;
    private Image img_job;
    private Image img_head;
    private Image img_me;
    private Text txt_name;
    private Text txt_kill_player;
    private Text txt_kill_mon;
    private Text txt_dead;
    private Text txt_jifen;
    private Text txt_pingfen;
    private Button btn_invite;


    public SyncPvpPlayerItem(GameObject go) : base(go)
    { }

    public void SetData(PvPTeamerScoreData data, bool isMyFriend = false)
    {
        if (data != null)
        {
            playerId = data.playerid;
            isActive = true;
            // The local player's row gets the Me marker and never an add-friend button.
            if (playerId == RoleModel.PlayerId)
            {
                img_me.gameObject.SetActive(true);
                if (btn_invite != null)
                {
                    btn_invite.gameObject.SetActive(false);
                }
            }
            else
            {
                img_me.gameObject.SetActive(false);
                if (btn_invite != null)
                {
                    // Other rows offer the button only when isMyFriend is false, which is its
                    // default.
                    btn_invite.gameObject.SetActive(!isMyFriend);
                }
            }
            CareerUtil.GetCareerIconSprite(img_job, data.career, "ui/syncpvp");
            HeaderUtil.SetHeadIcon(img_head, data.modelid);
            txt_name.text = data.name;
            txt_kill_player.text = data.killpeople.ToString();
            txt_kill_mon.text = data.killmon.ToString();
            txt_dead.text = data.deadcount.ToString();
            txt_jifen.text = data.score.ToString();
            if (txt_pingfen != null)
            {
                txt_pingfen.text = data.performancescore.ToString();
            }
        }
        else
        {
            // No data hides the row, and a playerId of 0 marks the row as empty.
            playerId = 0;
            isActive = false;
        }
    }

    /// <summary>
    /// Only a successful request hides the button; a failure leaves it as it is. btn_invite is not
    /// checked for null here, so this needs a row that has the button.
    /// </summary>
    public void UpdateInviteBtn(bool isSuc)
    {
        if (isSuc)
        {
            btn_invite.gameObject.SetActive(false);
        }
    }

    protected override void InitView()
    {
        img_job = GetComponent<Image>("Job/Job");
        img_head = GetComponent<Image>("HeadIcon/Icon");
        img_me = GetComponent<Image>("Me");
        txt_name = GetComponent<Text>("Name");
        txt_kill_player = GetComponent<Text>("Kill_player");
        txt_kill_mon = GetComponent<Text>("Kill_mon");
        txt_dead = GetComponent<Text>("Dead");
        txt_jifen = GetComponent<Text>("Jifen");
        txt_pingfen = GetComponent<Text>("Pingfen");
        btn_invite = GetComponent<Button>("Button");

        if (btn_invite != null)
        {
            btn_invite.onClick.AddListener(Invite);
        }
    }

    private void Invite()
    {
        // Sends a friend request for the player id last set by SetData.
        ModelManager.Get<FriendModel>().AddFriendRequest(playerId);
    }

    public override void OnDispose()
    {
        base.OnDispose();
        playerId = 0;

        if (btn_invite != null)
        {
            btn_invite.onClick.RemoveAllListeners();
        }

        img_job = null;
        img_head = null;
        txt_name = null;
        txt_kill_player = null;
        txt_kill_mon = null;
        txt_dead = null;
        txt_jifen = null;
        txt_pingfen = null;
        btn_invite = null;
    }
}
