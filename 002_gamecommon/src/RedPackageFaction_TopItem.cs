/*
 * Shows one of the three top rank slots on the left side. It is not a scroll item: the panel
 * creates it directly and toggles its root with SetVisible.
 */
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class RedPackageFaction_TopItem
{
    private GameObject _root;
    private Text _nameText;
    private Text _numText;
    private Text _levelText;
    private Image _headIcon;

    private GuildMemberRank _dynamicData;
    private GuildModel _guildModel;

    public RedPackageFaction_TopItem(GameObject obj)
    {
        _root       = obj;
        _nameText   = _root.GetComponent<Text>("name");
        _numText    = _root.GetComponent<Text>("num");
        _levelText  = _root.GetComponent<Text>("level");
        _headIcon   = _root.GetComponent<Image>("icon");

        _guildModel = ModelManager.Get<GuildModel>();
    }

    /// <summary>
    /// Sets the head icon, name and level, and shows the value followed by the text of word
    /// 1000448. As in the rank rows, a guild member whose guild_place is not 4 and whose place has
    /// a permission config gets the post name and a space before the name.
    /// </summary>
    public void SetData(GuildMemberRank data)
    {
        _dynamicData        = data;
        
        HeaderUtil.SetHeadIcon(_headIcon, _dynamicData.head_show_base.head_id, ImageShape.Square);
        _nameText.text      = _dynamicData.head_show_base.player_name;
        _levelText.text     = _dynamicData.head_show_base.level.ToString();
        _numText.text       = string.Format("{0}{1}", _dynamicData.value.ToString(), LanguageManager.GetWord(1000448)); //红包个数
        GuildMemberData memberData = _guildModel.GetMemberDataByName(_dynamicData.head_show_base.player_name);
        if (memberData !=  null && memberData.guild_place != 4)
        {
            ConfigGuildpermissionconfig config = ConfigManager.GetConfig<ConfigGuildpermissionconfig>(memberData.guild_place);
            if (config != null)
            {
                _nameText.text      = string.Format("{0} {1}", config.PostName, _dynamicData.head_show_base.player_name);
            }
        }
    }

    public void SetVisible(bool visible)
    {
        _root.SetActiveExt(visible);
    }
}
