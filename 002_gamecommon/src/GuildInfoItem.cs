/*
 * Guild list entry that, after the base click handling, passes itself to clickCallback when one is
 * set.
 */
using System;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class GuildInfoItem : BaseGuildItem
{
    public Text guildInfoTxt;
    public Action<GuildInfoItem> clickCallback;
    public GuildInfoItem(GameObject go = null) : base(go)
    {
    }

    protected override void OnItemClickHandler() {
        base.OnItemClickHandler();
        if(clickCallback != null) {
            clickCallback(this);
        }
    }
}
