/*
 * Holds shared resource path strings, default model ids and a few text values as static members of
 * one class, so other code builds asset and bundle paths from one place. Most members are const
 * strings and ints that the compiler copies into each caller, so a changed value takes effect only
 * after callers are rebuilt. Four strings are static readonly and read from LanguageManager once,
 * during type initialization. One mutable static dictionary starts empty and is shared
 * process-wide.
 */
using System.Collections.Generic;

public class ResUrlDefine
{

    public const int DEFAULT_PET_RESMODEL_ID = 9040;
    public const int DEFAULT_NPC_RESMODEL_ID = 7016;
    public const int DEFAULT_MONSTER_RESMODEL_ID = 40002;
    public const int DEFAULT_WING_RESMODEL_ID = 61001;
	/// <summary>
	/// Starts empty and nothing here fills it; it is a single process-wide instance, and because
	/// the field is not readonly any caller can also replace the reference.
	/// </summary>
	public static Dictionary<string,bool> ResUrlDontUnoadDic = new Dictionary<string, bool>();

    /**角色模型文件路径*/
    public const string CHAR_FOLDER = "prefab/char/";
    /**场景模型文件路径*/
    public const string SCENE_FOLDER = "";
    /**粒子模型文件路径*/
    public const string EFFECT_FOLDER = "sfx/prefabs/";

    /// <summary>
    /// Folder prefixes end with a slash so a name can be appended directly, e.g. EFFECT_FOLDER plus
    /// damage_1 gives sfx/prefabs/damage_1, the same text as HURT_EFFECT; this and TRANSPORT hold
    /// the same value as EFFECT_FOLDER but are separate constants.
    /// </summary>
    public const string EFFECT_HERO_SKILL_FOLDER = "sfx/prefabs/";

    public const string TRANSPORT = "sfx/prefabs/";
    public const string HURT_EFFECT = "sfx/prefabs/damage_1";

    /**染色文件夹*/
    public const string DYE_FOLDER = "complete/charhsvalpha/";
	public const string SCENE_FLOOR_FOLDER = "complete/floor/";
    /// <summary>
    /// Keeps its leading dot, so appending it to a name needs no separator.
    /// </summary>
    public const string DYE_TET = ".tex";

    public const string PIAO_ZI_BG = "ying_ty";
    public const string PIAO_ZI_BG_WMZ = "ying_wmz";

    //飘字－通用
    public static readonly string PIAO_JINBI = LanguageManager.GetWord(1000023);
    public const string PIAO_JINGYAN = "jingyan";
    public const string PIAO_YINBI = "yinbi";
    //飘字－暴击
    public static readonly string PIAO_ZI_BAOJI = LanguageManager.GetWord(1000024);
    public static readonly string PIAO_ZI_WUDI = "wudi";
    public const string PIAO_SKILL_BG = "chongwuSkill";
    public static readonly string PIAO_ZI_WMZ = LanguageManager.GetWord(1000025);
    //飘字－回血
    public static readonly string PIAO_ZI_HUIXUE = LanguageManager.GetWord(1000026);
    public static readonly string PIAO_ZI_HUIXIN = "定";
    //日常活动可完成特效
    public const string DAILY_ACTIVITY_CAN = "sfx/prefabs/ui_dituzhiyin";

    /// <summary>
    /// These effect paths write the sfx/prefabs/ prefix as literal text instead of using
    /// EFFECT_FOLDER, so changing that constant leaves them unchanged.
    /// </summary>
    public const string DUNGON_SUCESS = "sfx/prefabs/ui_zhandoushengli_01";

    public const string DUNGON_FAIL = "sfx/prefabs/ui_zhandoushibai_01";

    /**Boss头像 ab文件夹*/
    public const string BOSS_HEAD_ICON_BUNDLE = "ui/bossicon";

    /**英雄头像 ab文件夹*/
    public const string HERO_CARD_ICON_BUNDLE = "ui/heroicon";
    public const string HERO_CARD_ICON_BUNDLE_PARTNER = "ui/partner";

    /**技能图片 ab文件夹*/
    public const string SKILL_ICON_BUNDLE = "ui/skillicon";

    public const string partnerGet_effect = "sfx/prefabs/ui_mijiqianghua";
    public const string partnerhas_effect = "sfx/prefabs/ui_zhizunge";

    //盟约战点击购买
    /// <summary>
    /// 大厅战场点击buy的表现
    /// </summary>
    public const string MOBA_FIGHT_BUY = "sfx/prefabs/ui_zhuangbeigoumai";

    /// <summary>
    /// 右下角引导特效
    /// </summary>
    public const string MOBA_GUIDE_BUY = "sfx/prefabs/ui_shouzhidianji";

    /// <summary>
    /// 来自于引导的可购买提示特效
    /// </summary>
    public const string MOBA_NOTICE_EFFECT_CAN_GET = "sfx/prefabs/ui_kuang_chengse";

    /// <summary>
    /// 来自于盟约战野外的可购买提示特效
    /// </summary>
    public const string MOBA_NOTICE_EFFECT1 = "sfx/prefabs/ui_zhuangbeikegoumai";

    /// <summary>
    /// 购买成功的弹横幅的展示
    /// </summary>
    public const string MOBA_Buy_fly_EFFECT1 = "sfx/prefabs/ui_moba_buy";

    /**默认角色资源文件url*/
    public const string DefaultCharURL = "defaultrole";

    /**--Common*/
    public const string COMMON_UI_WING = "yuyi";

    public const string COMMON_UI = "ui/common";

    /// <summary>
    /// 特效流光
    /// </summary>
    public const string Pao_effect = "sfx/prefabs/sfx5201_ui";

    /// <summary>
    /// 棋盘移动后自动通过的特效
    /// </summary>
    public const string chess_turn = "sfx/prefabs/chess_turn";

    /// <summary>
    /// 带读秒的计时器
    /// </summary>
    public const string ui_counter_down_1 = "sfx/prefabs/ui_counter_down_1";

    /// <summary>
    /// 高手灯场的头顶特效
    /// </summary>
    public const string UI_ui_gaoshoudengchang_01 = "sfx/prefabs/ui_gaoshoudengchang_01";

    /** 默认地板资源名称 */
    public const string Default_floor_url = "jiayuan_shinei_diban";

    public const string ui_zhuangbeidazao = "sfx/prefabs/ui_shenbing";

    public const string ui_dazaochengon = "sfx/prefabs/ui_zhuangbeidazao";

    public const string ui_xitongyindao = "sfx/prefabs/ui_xitongyindao";

    public const string ui_xuyuanguo1 = "sfx/prefabs/b_ui_xuyuanguo1";
    public const string ui_xuyuanguo3 = "sfx/prefabs/b_ui_xuyuanguo3";

    public const string DEFAULT_ITEMICON_PATH = "ui/itemicon_xiazaizhong";
    /// <summary>
    /// Concatenated at compile time: ui/itemicon_xiazaizhong plus .ab gives
    /// ui/itemicon_xiazaizhong.ab, so it follows any change to DEFAULT_ITEMICON_PATH.
    /// </summary>
    public const string FULL_DEFAULT_ITEMICON_PATH = DEFAULT_ITEMICON_PATH +".ab";
}
