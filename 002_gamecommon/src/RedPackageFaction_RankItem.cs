/*
 * Fills one row of the scrolling red packet rank list from a GuildMemberRank, showing its rank
 * number, player name and value.
 */
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class RedPackageFaction_RankItem : UIScrollItem
{
    private Text _rankText;
    private Text _nameText;
    private Text _numText;

    private GuildMemberRank _dynamicData;
    private GuildModel _guildModel;

    public RedPackageFaction_RankItem(GameObject go) : base(go)
    {
        _rankText       = go.GetComponent<Text>("rank");
        _nameText       = go.GetComponent<Text>("name");
        _numText        = go.GetComponent<Text>("num");
        _guildModel     = ModelManager.Get<GuildModel>();
    }

    /// <summary>
    /// The player name is looked up in GuildModel. When the player is a guild member whose
    /// guild_place is not 4 and that place has a permission config, the name becomes the post name,
    /// a space, then the player name.
    /// </summary>
    public override void SetData(object obj)
    {
        _dynamicData       = obj as GuildMemberRank;
        _rankText.text      = _dynamicData.rank.ToString();
        _nameText.text      = _dynamicData.head_show_base.player_name;
        _numText.text       = _dynamicData.value.ToString();
        GuildMemberData memberData = _guildModel.GetMemberDataByName(_dynamicData.head_show_base.player_name);
        if (memberData != null && memberData.guild_place != 4)
        {
            ConfigGuildpermissionconfig config = ConfigManager.GetConfig<ConfigGuildpermissionconfig>(memberData.guild_place);
            if (config != null)
            {
                _nameText.text = string.Format("{0} {1}", config.PostName, _dynamicData.head_show_base.player_name);
            }
        }
    }

    public override void Dispose()
    {
        
    }
}
