/*
 * Pairs a guild's merge data with a selection flag. Prase wraps server data unselected, and Merge
 * builds the preview of the guild that results from merging two of them.
 */
using game_common.net_msg;

public class GuildMergeItemInfo
{
    public bool IsSelected;
    public MergeGuildInfo mergeInfo;

    public static GuildMergeItemInfo Prase(MergeGuildInfo info)
    {
        GuildMergeItemInfo item = new GuildMergeItemInfo();
        item.mergeInfo = info;
        item.IsSelected = false;
        return item;
    }

    public static GuildMergeItemInfo Merge(GuildMergeItemInfo info0, GuildMergeItemInfo info1)
    {
        //合并两个家族数据
        GuildMergeItemInfo gmii0 = null;
        GuildMergeItemInfo gmii1 = null;

        // The selected item supplies every field except the member count. If both items are
        // selected, info0 wins; if neither is, Merge returns null.
        if (info0.IsSelected)
        {
            gmii0 = info0;
            gmii1 = info1;
        }
        else if (info1.IsSelected)
        {
            gmii0 = info1;
            gmii1 = info0;
        }
        else
        {
            return null;
        }
        GuildMergeItemInfo item = new GuildMergeItemInfo();

        item.mergeInfo = new MergeGuildInfo();
        item.mergeInfo.guild_name = gmii0.mergeInfo.guild_name;
        item.mergeInfo.master_name = gmii0.mergeInfo.master_name;
        item.mergeInfo.guild_id = gmii0.mergeInfo.guild_id;
        item.mergeInfo.guild_level = gmii0.mergeInfo.guild_level;
        item.mergeInfo.mem_max_num = gmii0.mergeInfo.mem_max_num;
        // Members are summed, while the cap stays the selected guild's: 30 and 25 members under a
        // cap of 50 give 55 of 50.
        item.mergeInfo.mem_num = gmii0.mergeInfo.mem_num + gmii1.mergeInfo.mem_num;

        return item;
    }
}
