/*
 * Field-only record holding a viewed player's identity, appearance, level, fight value, dye data
 * and declaration text.
 */
using game_common.net_msg;
public class MarryDeclareDetailsInfo
{
    public int viewed_player_id;
    public string name;
    public int sex;
    public int carrer;
    public int modelId;
    public int fightValue;
    public int lv;
    public DyeData dyeData;
    public string declare;
}
