/*
 * Static helpers for the skill screens. They map skill sub-types to view types, localized names
 * and image or icon names. They also compute soul-rule training limits from the synced player's
 * level and guild level. Most lookups are switches over fixed values, and an unmatched value gets
 * an empty string or SkillMain. Several read the current player through RoleControl, so player
 * data must be synced first.
 */
using game_common.net_msg;
using UnityEngine;
using BRIBETEC.UI;

public class SkillLearnUtil {
	public const int SkillToggleNum = 4;
    public const int MaxLevel = 1000;
	public const int MAX_LIFE_SKILL_NUM = 8;
	public const int LIFE_SKILL_OPEN_LEVEL = 20;
	public const int LIFE_SKILL_COOK_LEVEL = 30;
	public const int SKILL_MAX_LEVEL = 80;
    public const string SOUL_RULE_BUNDLE = "ui/skillicon";
    public const string LockedImageName = "txt_weikaiqi";

    /// <summary>
    /// Read from constant config 11023 when the class's static fields are initialized, so the
    /// config tables must be loaded before this class is first used.
    /// </summary>
    public static int SOUL_RULE_OPEN_LEVEL = (int)ConfigManager.GetConfig<ConfigConstconfig>(11023).ConstValue;
	public static string GetSkillSubTypeName(SkillViewType type)
	{
		switch (type)
		{
			case SkillViewType.SkillMain:
				return LanguageManager.GetWord(1002039);
			case SkillViewType.SkillSuper:
				return LanguageManager.GetWord(1002040);
			case SkillViewType.SkillSupport:
				return LanguageManager.GetWord(1002041);
			case SkillViewType.SkillNormal:
				return LanguageManager.GetWord(1002042);
			default:
				return "";
		}
	}

	/// <summary>
	///	武功分类tag
	/// </summary>
	public static int[] LoveSkillGainWays = new int[] { 40110, 40111 };


	//技能类型，转换为显示界面类型
	public static SkillViewType GetSkillViewType(SkillSubType type)
	{
		switch (type)
		{
			case SkillSubType.SkillMain:
				return SkillViewType.SkillMain;
			case SkillSubType.SkillNormal:
				return SkillViewType.SkillNormal;
			case SkillSubType.SkillSuper:
				return SkillViewType.SkillSuper;
			case SkillSubType.SkillSupport:
				return SkillViewType.SkillSupport;
			// Any other sub-type, for example SkillSpecial or SkillCombo, is shown as SkillMain.
			default:
				return SkillViewType.SkillMain;
		}
	}

	/// <summary>
	/// 心法修炼格上限
	/// </summary>
	public static int GetSoulRuleMaxLevel()
	{
		Player player = RoleControl.SelfData.SyncData.player;
		if (player == null)
		{
			// With no synced player the cap falls back to constant config 11022.
			return ((int)ConfigManager.GetConfig<ConfigConstconfig>(11022).ConstValue);
		}

		// 20等级开，最大开到20格
		// 与等级，帮派等级相关
		int level = player.level;
		int RoleSoulRuleMaxLevel;
		// Level bands map to a role cap: up to 44 gives 6, each later band adds 2, and above 84
		// the cap is 20, the numeric value of LIFE_SKILL_OPEN_LEVEL. For example, level 60 falls
		// in the 55–64 band and gives 10.
		if (level <= 44)
		{
			RoleSoulRuleMaxLevel = 6;
		}
		else if (level <= 54)
		{
			RoleSoulRuleMaxLevel = 8;
		}
		else if (level <= 64)
		{
			RoleSoulRuleMaxLevel = 10;
		}
		else if (level <= 69)
		{
			RoleSoulRuleMaxLevel = 12;
		}
		else if (level <= 74)
		{
			RoleSoulRuleMaxLevel = 14;
		}
		else if (level <= 79)
		{
			RoleSoulRuleMaxLevel = 16;
		}
		else if (level <= 84)
		{
			RoleSoulRuleMaxLevel = 18;
		}
		else
		{
			RoleSoulRuleMaxLevel = LIFE_SKILL_OPEN_LEVEL;
		}
		GuildModel model = ModelManager.Get<GuildModel>();
		// Only a player with a nonzero guid_id uses the guild row: the result is the smaller of
		// the role cap and that guild level's NeiGongLevel, so a role cap of 10 and a NeiGongLevel
		// of 8 give 8. With no guild, or no row for guild_level, constant 11022 is returned and
		// the level band is ignored.
		if (player.guid_id != 0)
        {
            ConfigGuildlevelconfig cfgLevel = ConfigManager.GetConfig<ConfigGuildlevelconfig>(player.guild_level);
			if (cfgLevel != null)
			{
				return Mathf.Min(RoleSoulRuleMaxLevel, cfgLevel.NeiGongLevel);
			}
            return ((int)(ConfigManager.GetConfig<ConfigConstconfig>(11022).ConstValue));
		}
        return ((int)(ConfigManager.GetConfig<ConfigConstconfig>(11022).ConstValue));
	}

	/// <summary>
	/// 心法修炼 训练次数增长
	/// </summary>
	public static int GetSoulSkillTrainNum(int skillLevel)
	{
		// Step values: levels up to 10 give 10, 11 to 15 give 20, and 16 upward give 30, reusing
		// the numbers held by the life-skill constants.
		if (skillLevel <= 10)
		{
			return 10;
		}

		if (skillLevel <= 15)
		{
			return LIFE_SKILL_OPEN_LEVEL;
		}

		return LIFE_SKILL_COOK_LEVEL;
	}

	public static string GetSkillSubTypeImageName(SkillSubType type)
	{
		switch (type)
		{
			case SkillSubType.SkillMain:
				return "txt_zhuxi";
			case SkillSubType.SkillNormal:
				return "txt_pugong";
			case SkillSubType.SkillSuper:
				return "txt_juezhao";
			case SkillSubType.SkillSupport:
				return "txt_fuxi";
			case SkillSubType.SkillSpecial:
				return "txt_chong";
			// SkillTallent shares the SkillSuper image name; any unlisted sub-type falls through
			// to an empty string.
			case SkillSubType.SkillTallent:
				return "txt_juezhao";
			case SkillSubType.SkillCombo:
				return "txt_lianzhao";
		}
		return "";
	}

	/// <summary>
	/// 技能分类名称(ItemSkill的 type字段)
	/// </summary>
	/// <param name="type"></param>
	/// <returns></returns>
	public static string GetSkillDefineTypeIconName(int type)
	{
		// Values outside 1 to 7 give an empty name.
		switch (type)
		{
			case 1:
				return "baofa";
			case 2:
				return "fangyu";
			case 3:
				return "huifu";
			case 4:
				return "kongzhi";
			case 5:
				return "shuchu";
			case 6:
				return "tujin";
			case 7:
				return "beidong";
		}
		return "";
	}

	/// <summary>
	/// 技能阶段名称
	/// </summary>
	/// <returns></returns>
	public static string GetSkillStageName(int stage)
	{
		switch (stage)
		{
			case 0:
				return LanguageManager.GetWord(1002043);
			case 1:
				return LanguageManager.GetWord(1002044);
			case 2:
				return LanguageManager.GetWord(1002045);
		}
		return "";
	}

	/// <summary>
	/// 被动技能未解锁状态语言(角色未加入门派)
	/// </summary>
	/// <returns></returns>
	public static string GetPassiveSkillLockStateLanguage()
	{
		// Career codes 1000 to 5000 each select their own word id; any other career returns an
		// empty string.
		int career = RoleControl.MainRole.RoleBaseData.SyncData.player.career;
		switch (career)
		{
			case 1000:
				return LanguageManager.GetWord(12008);
			case 2000:
				return LanguageManager.GetWord(12010);
			case 3000:
				return LanguageManager.GetWord(12012);
			case 4000:
				return LanguageManager.GetWord(12014);
			case 5000:
				return LanguageManager.GetWord(12016);

		}

		return "";
	}

	/// <summary>
	/// 被动技能强化了语言
	/// </summary>
	/// <returns></returns>
	public static string GetPassiveSkillStrengerStateLanguage()
	{
		// Uses the same career codes as the locked text, each paired with the next word id, so
		// 1000 gives 12009 where the locked text uses 12008.
		int career = RoleControl.MainRole.RoleBaseData.SyncData.player.career;
		switch (career)
		{
			case 1000:
				return LanguageManager.GetWord(12009);
			case 2000:
				return LanguageManager.GetWord(12011);
			case 3000:
				return LanguageManager.GetWord(12013);
			case 4000:
				return LanguageManager.GetWord(12015);
			case 5000:
				return LanguageManager.GetWord(12017);

		}

		return "";
	}
}
