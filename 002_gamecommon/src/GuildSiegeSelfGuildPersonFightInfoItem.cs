/*
 * Shows one row in the own-guild siege record list: a member's name, level and successful defense
 * count, plus up to two attack slots. Each slot holds the target's name and level and a star group
 * whose stars are colored by the win result. Rows are reused, so SetData sets the visibility of
 * every slot element on each call.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;


public class GuildSiegeSelfGuildPersonFightInfoItem : BaseItemView
{
    private Text _txt_name;
    private Text _txt_level;
    private Text _txt_name_lv_1;
    private Text _txt_name_lv_2;
    private Text _txt_suc_defend_times;
    private Text _txt_no_fight_1;
    private Text _txt_no_fight_2;

    private GuildSiegeStarGroup _stars1;
    private GuildSiegeStarGroup _stars2;



    /// <summary>
    /// The ScrollRect is passed through to BaseItemView; the fight-info window passes null.
    /// </summary>
    public GuildSiegeSelfGuildPersonFightInfoItem(GameObject go, ScrollRect sr)
        : base(go, sr)
    {
        InitView();
    }

    protected override void InitView()
    {
        _txt_name = GetComponent<Text>("txt_name");
        _txt_level = GetComponent<Text>("txt_level");
        _txt_name_lv_1 = GetComponent<Text>("txt_name_lv_1");
        _txt_name_lv_2 = GetComponent<Text>("txt_name_lv_2");
        _txt_no_fight_1 = GetComponent<Text>("txt_no_fight_1");
        _txt_no_fight_2 = GetComponent<Text>("txt_no_fight_2");
        _txt_suc_defend_times = GetComponent<Text>("txt_suc_defend_times");

        // Both groups use TYPE_1, so SetStar shows only the earned stars and tints them by win or
        // loss.
        _stars1 = new GuildSiegeStarGroup(GetGameObject("stars_1"));
        _stars1.type = StarGroupType.TYPE_1;
        _stars2 = new GuildSiegeStarGroup(GetGameObject("stars_2"));
        _stars2.type = StarGroupType.TYPE_1;
    }

    public void SetData(GuildMemberSiegeWarData attackData, GuildTerritoryData territoryData)
    {
        _txt_name.text = attackData.player_name;
        _txt_level.text = attackData.player_level + LanguageManager.GetWord(1000285);
        // A member with no territory shows 0 defenses.
        _txt_suc_defend_times.text = (territoryData == null ? 0 : territoryData.defense_times) + LanguageManager.GetWord(1001111);

        // Record counts of 0, 1 and 2 map to no, one and two filled slots. With three or more
        // records none of the branches runs, and the row keeps whatever the previous SetData
        // showed.
        if (attackData.attack_records.Count == 0)
        {
            _txt_name_lv_1.gameObject.SetActive(false);
            _txt_name_lv_2.gameObject.SetActive(false);

            _stars1.active = false;
            _stars2.active = false;
            _txt_no_fight_1.gameObject.SetActive(true);
            _txt_no_fight_2.gameObject.SetActive(true);

        }
        else if (attackData.attack_records.Count == 1)
        {
            _txt_name_lv_1.gameObject.SetActive(true);
            _txt_name_lv_2.gameObject.SetActive(false);

            _stars1.active = true;
            _stars2.active = false;
            _txt_no_fight_1.gameObject.SetActive(false);
            _txt_no_fight_2.gameObject.SetActive(true);

            // Text from language entry 1001112 is formatted with the target's name and level.
            _txt_name_lv_1.text = string.Format(LanguageManager.GetWord(1001112), attackData.attack_records[0].player_name, attackData.attack_records[0].player_level);

            _stars1.SetStar(attackData.attack_records[0].star, attackData.attack_records[0].result);

        }
        else if (attackData.attack_records.Count == 2)
        {
            // Both slots are filled from records 0 and 1 in list order, not by occur_time.
            _txt_name_lv_1.gameObject.SetActive(true);
            _txt_name_lv_2.gameObject.SetActive(true);

            _stars1.active = true;
            _stars2.active = true;
            _txt_no_fight_1.gameObject.SetActive(false);
            _txt_no_fight_2.gameObject.SetActive(false);

            _txt_name_lv_1.text = string.Format(LanguageManager.GetWord(1001112), attackData.attack_records[0].player_name, 
                attackData.attack_records[0].player_level);

            _stars1.SetStar(attackData.attack_records[0].star, attackData.attack_records[0].result);

            _txt_name_lv_2.text = string.Format(LanguageManager.GetWord(1001112), attackData.attack_records[1].player_name, 
                attackData.attack_records[1].player_level);

            _stars2.SetStar(attackData.attack_records[1].star, attackData.attack_records[1].result);

        }

    }

}
