/*
 * One guild storage log entry. Update copies the raw fields and builds LogInfo from the language
 * word 6253 + op, filled with the month-day date, a player link, an optional post name and an item
 * link colored by the item's quality.
 */
using System;
using game_common.net_msg;

public class GuildStorageLogVo
{
    public enum OpMode
    {
        Donate = 1,
        Exchage = 2,
        Destroy = 3,
    }

    public uint PlayerId { get; private set; }
    public uint OpTime { get; private set; }
    public int ItemId { get; private set; }
    public int CellId { get; private set; }
    public OpMode OpModel { get; private set; }
    public string LogInfo { get; private set; }

    public void Update(GuildStoreLog log)
    {
        PlayerId = log.player_id;
        OpTime = log.op_time;
        ItemId = log.item_id;
        CellId = log.cell_id;
        OpModel = (OpMode)log.op;
        DateTime date = Util.ConvertDatetime(log.op_time);
        // A place above 3 gets no post name; otherwise the permission config's PostName is padded
        // with a space on each side, giving " PostName ".
        var postName = log.place > 3 ? "" : " " + ConfigManager.GetConfig<ConfigGuildpermissionconfig>(log.place).PostName + " ";
        
        ConfigItemBase config = ConfigManager.GetConfig<ConfigItemBase>(log.item_id);
        string itemName = config.ItemName;
        int quality = config.Quality;
        // With op values Donate 1, Exchage 2 and Destroy 3, the word ids used are 6254, 6255 and
        // 6256.
        LogInfo = LanguageManager.GetWord(6253 + log.op, new object[]
        {
            string.Format("{0}-{1}", date.Month, date.Day), 
            string.Format("<a href=player%{1}><color=#9d6242>{0}</color></a>", log.name, log.player_id), 
            postName,
            string.Format("<a href=item%{1}><color=#{2}>{0}</color></a>", itemName, log.item_id, Quality.GetQualityColorStr(quality))
        });
    }
    
    private int[] _lanIds = new int[0];
}
