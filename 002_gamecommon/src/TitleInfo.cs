/*
 * Wraps a title's config row together with the player's server-side TitleStruct, which is null for
 * titles not yet held. From the two it derives the display name, progress and expiry text.
 */
using game_common.net_msg;
using System;
using UnityEngine;

public class TitleInfo
{
    public ConfigTitleconfig cfg;
    public TitleStruct titleStruct;
    public bool notRead;
    public const int GuildTitleId = 2;

    public static TitleInfo Get(ConfigTitleconfig cfg, TitleStruct title = null)
    {
        TitleInfo data = new TitleInfo();
        data.Prase(title, cfg);
        return data;
    }

    public int titleId
    {
        // Returns 0 when no config is attached.
        get { return cfg == null? 0 : cfg.ID; }
    }

    public bool isFinish
    {
        get { return titleStruct != null && titleStruct.is_finish == 1; }
    }

    public string Name
    {
        get
        {
            // Titles that are not held or not finished always show the config name; the special
            // cases below apply only when is_finish is nonzero.
            if (titleStruct == null || titleStruct.is_finish == 0) { return cfg.Name; }
            // The guild title shows the guild name plus the member's post name. It falls back to
            // the config name when the player is not in a guild or the member data is incomplete.
            if (titleId == GuildTitleId)
            {
                GuildModel _guildModel = ModelManager.Get<GuildModel>();
                if (!_guildModel.IsInGuildByData()) { return cfg.Name; }
                if(_guildModel.selfGuildMemeberData == null || _guildModel.selfGuildMemeberData.guildMemberData == null || _guildModel.selfGuildMemeberData.permissionCfg == null) { return cfg.Name; }
                return _guildModel.selfGuildData.guild_name + _guildModel.selfGuildMemeberData.permissionCfg.PostName;
            }
            if (titleId == 17) { return cfg.Name; }
            if (titleId == 38) { 
                string temp = "";
                if (RoleControl.SelfData.SyncData.player.sex == 0) {
                    // Title 38 shows mate_name followed by one of two words, chosen by whether the
                    // player's sex field is 0.
                    temp = temp + RoleControl.SelfData.SyncData.mate_name + LanguageManager.GetWord(1000072);
                } else {
                    temp = temp + RoleControl.SelfData.SyncData.mate_name + LanguageManager.GetWord(1000073);
                }
                return temp;
            }

            // With string params and a SpecialName template, the params fill its placeholders; for
            // example, template "{0} rank" with params ["A"] gives "A rank".
            if (titleStruct.sparam != null && titleStruct.sparam.Count > 0 && !string.IsNullOrEmpty(cfg.SpecialName))
            {
                return string.Format(cfg.SpecialName, titleStruct.sparam.ToArray());
            }
            else { return cfg.Name; }
        }
    }

    public int process
    {
        get
        {
            if (titleStruct == null) { return 0; }
            if (cfg.GivenCondition.Count < 3) { return titleStruct.finish_times; }
            // Progress is capped at the third GivenCondition entry when one exists; for example,
            // condition [x, y, 5] with finish_times 7 gives 5.
            return Mathf.Min(cfg.GivenCondition[2], titleStruct.finish_times);
        }
    }

    public string endTime
    {
        get
        {
            // Empty for titles that are not held, permanent (IsForever 1) or not finished.
            // Otherwise it is a prefix word plus the end date as yyyy-MM-dd.
            if (titleStruct == null || cfg.IsForever == 1 || titleStruct.is_finish == 0) { return string.Empty; }

            var endTime = Util.ConvertDatetime(titleStruct.end_time);
            return LanguageManager.GetWord(1002164) + endTime.ToString("yyyy-MM-dd");
        }
    }



    public void Prase(TitleStruct title, ConfigTitleconfig cfg)
    {
        this.cfg = cfg;
        titleStruct = title;
    }
}
