/*
 * Pairs an activity content record with its relation to the local player, chosen once at
 * construction by comparing the record's sender and receiver ids with RoleModel.PlayerId.
 */
using game_common.net_msg;

public class ShowLoveInfo
{
    public ActivityContentInfo contentInfo;
    public ShowLoveType showLoveType;

    public ShowLoveInfo(ActivityContentInfo contentInfo)
    {
        this.contentInfo = contentInfo;
        if (this.contentInfo == null)
        {
            showLoveType = ShowLoveType.None;
        }
        else
        {
            // The sender is checked first, so an entry players sent to themselves counts as
            // Self_Send_Other.
            if (contentInfo.player_id == RoleModel.PlayerId)
            {
                showLoveType = ShowLoveType.Self_Send_Other;
            }
            else if (contentInfo.desc_player_id == RoleModel.PlayerId)
            {
                showLoveType = ShowLoveType.Other_Send_Self;
            }
            else
            {
                showLoveType = ShowLoveType.Other_Send_Other;
            }
        }
    }
}
