/*
 * Fills one row of the team dungeon result list from a server player record. It shows the head and
 * job icons, name, level and damage number, plus a bar scaled against the model's top damage
 * figure. InitEvent hooks btn_invite, which InitView looks up, so InitView must run first. SetData
 * can then be called again for each new record. The invite button sends a friend request for the
 * stored playerId, and OnDispose removes that listener.
 */
using UnityEngine;
using UnityEngine.UI;
using ProtoBuf;
using game_common.net_msg;
using UnityEngine.Events;

public class TeamPveResultItem : BaseSubView
{
    /// <summary>
    /// Id of the player shown in this row. SetData sets it to 0 when it receives null, and
    /// ClickAddFriend sends it.
    /// </summary>
    public uint playerId;
    GameObject go_me;
    Image img_headIcon, img_job, img_fillrect;
    Text txt_name, txt_level, txt_damage;
    Slider sld_damage;
    Button btn_invite;

    public TeamPveResultItem(GameObject go) : base(go)
    {
    }

    protected override void InitView()
    {
        go_me = GetGameObject("Me");
        img_headIcon = GetComponent<Image>("HeadIcon/Icon");
        img_job = GetComponent<Image>("Job/Job");
        txt_name = GetComponent<Text>("Name");
        txt_level = GetComponent<Text>("Level");
        txt_damage = GetComponent<Text>("damage");
        sld_damage = GetComponent<Slider>("sld_damage");
        btn_invite = GetComponent<Button>("Button");

        // Fill image of the damage slider; SetData swaps its sprite according to the damage type.
        img_fillrect = sld_damage.fillRect.GetComponent<Image>();
    }

    protected override void InitEvent()
    {
        btn_invite.onClick.AddListener(ClickAddFriend);
    }

    public override void OnDispose()
    {
        btn_invite.onClick.RemoveAllListeners();
    }

    void ClickAddFriend()
    {
        ModelManager.Get<FriendModel>().AddFriendRequest(playerId);
    }

    public void SetData(game_common.net_msg.TeamPvePlayerData data,bool isMyFriend)
    {
        // A null record clears the id and hides the row instead of filling the widgets.
        if (data == null)
        {
            playerId = 0;
            isActive = false;
            return;
        }
        playerId = data.playerid;
        // The local player's own row shows the marker and never offers an invite. Other rows offer
        // the invite only when the player is not already a friend.
        if (playerId == RoleModel.PlayerId)
        {
            go_me.SetActive(true);
            if (btn_invite != null) btn_invite.gameObject.SetActive(false);
        }
        else
        {
            go_me.SetActive(false);
            if (btn_invite != null) btn_invite.gameObject.SetActive(!isMyFriend);
        }
        
        CareerUtil.GetCareerIconSprite(img_job, data.career, "ui/syncpvp",true);
        HeaderUtil.SetHeadIcon(img_headIcon, data.modelid, ImageShape.Square, SetImgSize.NotSetSize);
        

        txt_name.text = data.name;
        txt_level.text = data.level.ToString();
        txt_damage.text = data.hurtcout.ToString();
        // maxHurt is filled by TeamPveWaitingModel.GetMaxHurt, so that must already have run on
        // the current result. The zero check keeps the ratio below from dividing by zero.
        int maxHurt = ModelManager.Get<TeamPveWaitingModel>().maxHurt;
        if (maxHurt != 0)
        {
            // The ratio is capped at 1. For example, hurtcout 300 against maxHurt 1200 gives 0.25,
            // while 1500 gives 1.
            sld_damage.value = data.hurtcout < maxHurt ? data.hurtcout / (float)maxHurt : 1;
        }
        else
        {
            sld_damage.value = 0;
        }
        
        if (data.hurttype == 1)//红治
        {
            UGUITools.SetImageSprite(img_fillrect, "ui/pveresult", "hongzhi");
        }
        else
        {
            UGUITools.SetImageSprite(img_fillrect, "ui/pveresult", "lvzhi");
        }
        
    }

    /// <summary>
    /// Only hides the button on success; a failed request leaves it visible so the player can try
    /// again.
    /// </summary>
    public void UpdateInviteBtn(bool isSuc)
    {
        if (isSuc)
        {
            btn_invite.gameObject.SetActive(false);
        }
    }

}
