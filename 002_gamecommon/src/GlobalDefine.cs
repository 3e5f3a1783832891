/*
 * Holds the client's shared game-wide settings: UI sizes and colors, chat and title styling,
 * config-backed level thresholds and string keys in GlobalDefine, numeric ids for maps, buffs,
 * items, currencies and activities in IDStaticDefine, and fixed display text in LanguageDefine.
 * Callers read most members directly as public statics or consts. The logic is a few lookups that
 * turn an int id into a localized name, a color or a resource name, plus properties that query
 * ConfigConstconfig through ConfigManager on every read and fall back to a hard-coded number.
 * IsOpenRecharge is the one member with private state: it builds its limit table once, on first
 * read, and checks the current platform settings against it on each read.
 */
using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// Every member is static, so the public non-const fields act as one copy of shared mutable state
/// for the whole client. Consts are copied into the referencing code at compile time, so changing
/// one means rebuilding its callers, while a static field can be changed at runtime.
/// </summary>
public class GlobalDefine
{
    /// <summary>
    /// 设置了垂直同步之后 targetFrameRate 恒为设置的Hz。
    /// 所以不再使用垂直同步只用targetFrameRate
    /// </summary>
    public static int DEFAULT_TARGET_FRAME = 30;

    public static float UI_TIP_OFFSET_X = 165;

    /// <summary>
    /// Prefab UI 逻辑尺寸
    /// </summary>
    public static float UI_WIDTH = 1280;
    /// <summary>
    /// Together with UI_WIDTH this gives a 16:9 layout, 1280 / 720 ≈ 1.778.
    /// </summary>
    public static float UI_HEIGHT = 720;

    /// <summary>
    /// These two values match IDStaticDefine.ID_FIRST_MAP and ID_FIRST_MAP_1.
    /// </summary>
    public static int GUIDE_SCENE = 9999;
    public static int GUIDE_SCENE1 = 9998;

    public static string _patchVer = "";//大版本更新时下载的版本号

    public static int TEAM_MEMBER_TOPLIMIT = 5;

    /// <summary>
    /// Each channel byte is divided by 255f so the division is done in float and lands in 0..1.
    /// With an int divisor, 0x87 / 255 would truncate to 0. Here 0x87 = 135 gives about 0.529.
    /// </summary>
    public static Color WORLD_COLOR = new Color(0x87 / 255f, 0xe6 / 255f, 0xfe / 255f);
    public static Color SYSTEM_COLOR = new Color(0xff / 255f, 0xf1 / 255f, 0xd6 / 255f);
    public static Color CURRENT_COLOR = new Color(0xcb / 255f, 0xf3 / 255f, 0xff / 255f);
    public static Color CLUB_COLOR = new Color(0x55 / 255f, 0xff / 255f, 0xd9 / 255f);
    /// <summary>
    /// Holds the same components as YELLOW_COLOR below, but as a separate field, so changing one
    /// does not change the other.
    /// </summary>
    public static Color TEAM_COLOR = new Color(0xea / 255f, 0xec / 255f, 0x1b / 255f);
    public static Color IN_TEAM_COLOR = new Color(0x8b / 255f, 0xff / 255f, 0x70 / 255f);

    public static Color SELF_TALK_COLOR = new Color(0x9d / 255f, 0x62 / 255f, 0x42 / 255f);
    /// <summary>
    /// Same components as SELF_TALK_COLOR and COLOR_BROWN (157, 98, 66), so both speakers render
    /// alike unless one field is reassigned.
    /// </summary>
    public static Color OTHER_TALK_COLOR = new Color(0x9d / 255f, 0x62 / 255f, 0x42 / 255f);

    public static Color SMALL_CHAT_TALK_COLOR = new Color(0x20 / 255f, 0xdf / 255f, 0x3b / 255f);

    public static Color Selected_Color = new Color(255 / 255f, 253 / 255f, 246 / 255f);
    public static Color Selected_Border_Color = new Color(182 / 255f, 51 / 255f, 40 / 255f);
    public static Color Normal_Color = new Color(247 / 255f, 226 / 255f, 194 / 255f);
    public static Color Normal_Border_Color = new Color(136 / 255f, 62 / 255f, 52 / 255f);

    /// <summary>
    /// 第二选中色
    /// </summary>
    public static Color Second_SelectColor = new Color(101 / 255f, 49 / 255f, 7 / 255f, 1);

    /// <summary>
    /// 第二非选中色
    /// </summary>
    public static Color Second_NormalColor = new Color(21 / 255f, 58 / 255f, 96 / 255f, 1);

    public static Color Button_Normal_Outline_Color = new Color(36 / 255f, 121 / 255f, 169 / 255f);
    public static Color Button_Down_Outline_Color = new Color(161 / 255f, 103 / 255f, 28 / 255f);

    public static Color Selected_ACTVITY_Color = new Color(128 / 255f, 69 / 255f, 21 / 255f);

    public static Color Normal_ACTVITY_Color = new Color(21 / 255f, 58 / 255f, 96 / 255f);

    public static Color COLOR_RED = new Color(0xf0 / 255f, 0x0e / 255f, 0x39 / 255f);
    public static Color COLOR_GREEN = new Color(0x15 / 255f, 0x93 / 255f, 0x38 / 255f);
    public static Color COLOR_BLUE = new Color(0x0b / 255f, 0xd7 / 255f, 0xf6 / 255f);
    public static Color COLOR_WHITE = new Color(0xff / 255f, 0xff / 255f, 0xff / 255f);
    public static Color COLOR_BROWN = new Color(157 / 255f, 98 / 255f, 66 / 255f);
    public static Color Color_DARK_BLUE_1 = new Color(31 / 255f, 70 / 255f, 106 / 255f);


    public static Color COLOR_PRI = new Color(0xe9 / 255f, 0x2a / 255f, 0xeb / 255f);
    public static Color YELLOW_COLOR = new Color(0xea / 255f, 0xec / 255f, 0x1b / 255f);
    public static Color Other_player_COLOR = new Color(108 / 255f, 222 / 255f, 16 / 255f);
    public static Color Guild_Battle_Enemy_Color = new Color(0xb4 / 255f, 0x0d / 255f, 0x0d / 255f);
    /// <summary>
    /// The blue channel is the int literal 0, which converts to 0f.
    /// </summary>
    public static Color Guild_Battle_Enemy_Color_UI = new Color(0xff / 255f, 0x48 / 255f, 0);
    public static Color Guild_Battle_CD_Color = new Color(0x9 / 255f, 0x6d / 255f, 0xf6 / 255f);
    public static Color Guild_Battle_Other_Player = new Color(0x14 / 255f, 0x93 / 255f, 0x38 / 255f);
    public static Color Comm_npc_color = new Color(1, 1, 0);
    public static Color Comm_pet_color = new Color(1, 1, 1);
    public static Color Comm_other_player_color = new Color(0, 1, 0);
    public static Color Comm_my_color = new Color(206 / 255f, 141 / 255f, 253 / 255f);
    public static Color Comm_enemy_color = new Color(1, 0, 0);
    public static Color Comm_guild_color = new Color(0, 1, 0);
    public static string Comm_guild_color_hex = "13dfdd";
    public static Color Comm_title_color = new Color(0, 1, 0);
    public static string Comm_title_color_hex = "13dfdd";

    //hp
    public static Color COLOR_MY_HP = new Color(110 / 255f, 194 / 255f, 40 / 255f);
    public static Color COLOR_TEAM_HP = new Color(0, 86 / 255f, 204 / 255f);
    public static Color COLOR_ENERGY_HP = new Color(204 / 255f, 0, 1 / 255f);
    public static Color COLOR_ADD_HP_REEN = new Color(128 / 255f, 167 / 255f, 84 / 255f);
    public static Color COLOR_DIV_HP_RED = new Color(1, 0, 0);
    /// <summary>
    /// Alpha 112 / 255 ≈ 0.44, which makes this color translucent, unlike the other HP colors,
    /// which are opaque.
    /// </summary>
    public static Color COLOR_OBSERVER_ROLE = new Color(1, 1, 1, 112 / 255f);
    
    public static int TONGPING_PLAYER_COUNT = 30;
    public static int TONGPING_HIGHT = 30;
    public static int TONGPING_NORMAL = 20;
    public static int TONGPING_LOW = 10;

    /// <summary>
    /// 游戏启动时间
    /// </summary>
    public static float START_UP_TIME = 0;

    /// <summary>
    /// 是否成功登陆游戏
    /// </summary>
    public static bool IS_LOGIN_SUC = false;

    public static string SHORT_URL_CREATOR = "http://dwz.cn/create.php";

    public static string SHORT_URL_STATUS = "status";

    public static string SHORT_URL_KEY = "tinyurl";

    public static string SHORT_URL_CREATER_TINYURL = "http://tinyurl.com/api-create.php";

    public static string SHORT_URL_ERR_KEY = "err_msg";

    public static bool playingVoice = false;
    public static bool recordVoice = false;

    public static string playingVoiceID = "";

    public static int ChessLV = 0;

    //说明游戏界面
    public static bool CloseOpenNailWnd = false;

    //开服天数
    public static int SeverOpen_day = 0;

    /// <summary>
    /// 正式包版本号
    /// </summary>
    public static string FORMAL_VERSION = "0.0.0.0";
    /// <summary>
    /// 审核包版本号
    /// </summary>
    public static string TEST_VERSION = "0.0.0.0";

    /// <summary>
    /// 充值限制
    /// </summary>
    private static List<List<string>> _rechargeLimitList = new List<List<string>>();
    private static bool _isOpenRecharge = true;

    /// <summary>
    /// Reads ConfigConstconfig entry 1 on every access with no caching, so changes to the loaded
    /// config show up at once. ConstValue is cast to int. If the entry is missing, the result is
    /// 80.
    /// </summary>
    public static int MaxLevel
    {
        get
        {
            ConfigConstconfig levelConfig = ConfigManager.GetConfig<ConfigConstconfig>(1);
            if (levelConfig != null)
            {
                return (int)levelConfig.ConstValue;
            }

            return 80;
        }
    }

    /// <summary>
    /// 三叉戟
    /// </summary>
    public static Function2IconState MainUIState = Function2IconState.HideIconAndShowFight;

    // 大作战
    public static int DaZuoOpenLv = 80;

    // The player's rest_state: 0 not resting, 1 resting.
    public const int REST_NONE = 0;
    public const int REST_REST = 1;

    //主线任务自动释放F技能Lerp时间(sec)
    public static float AutoMainLineTaskTimeDelta = 3f;
    //任务引导一直没有被打开则自动寻路
    public static float GiveTaskGuideTimeDelta = 3f;

    /// <summary>
    /// Same pattern as MaxLevel but with entry 10000; a missing entry yields 1.
    /// </summary>
    public static int SignOpenLevel
    {
        get
        {
            ConfigConstconfig levelConfig = ConfigManager.GetConfig<ConfigConstconfig>(10000);
            if (levelConfig != null)
            {
                return (int)levelConfig.ConstValue;
            }

            return 1;
        }
    }

    /// <summary>
    /// Returns the constant "android" whatever platform the client actually runs on.
    /// </summary>
    public static string DEVICE_TYPE
    {
        get
        {
            return "android";
        }
    }

    public static float InBattleScenePopStayTime = 4;//战斗状态气泡显示时间
    /// <summary>
    /// Holds the same 4 seconds as the in-battle value, so both states currently show bubbles for
    /// equal time.
    /// </summary>
    public static float NotInBattleScenePopStayTime = 4;


    /// <summary>
    /// Maps an id of 1 to 8 to a name without decoration. Ids 1–4 and 6–8 come from LanguageManager
    /// words 1000009–1000015, in order. Id 5 is the literal "[GM]". Any other id returns an empty
    /// string.
    /// </summary>
    public static string GetJustInstructorName(int id)
    {
        string nameStr = string.Empty;
        switch (id)
        {
            case 1:
                nameStr = LanguageManager.GetWord(1000009);//客服
                break;
            case 2:
                nameStr = LanguageManager.GetWord(1000010);//管理员
                break;
            case 3:
                nameStr = LanguageManager.GetWord(1000011);//运营
                break;
            case 4:
                nameStr = LanguageManager.GetWord(1000012);//媒体
                break;
            case 5:
                nameStr = "[GM]";
                break;
            case 6:
                nameStr = LanguageManager.GetWord(1000013);
                break;
            case 7:
                nameStr = LanguageManager.GetWord(1000014);
                break;
            case 8:
                nameStr = LanguageManager.GetWord(1000015);//主播
                break;
        }
        return nameStr;
    }
    /// <summary>
    /// Uses its own word range, 1000016–1000022, so the text can differ from GetJustInstructorName
    /// for the same id. A found name is wrapped in brackets and a red rich-text color tag. For
    /// example, id 5 gives "&lt;color=#ff0000&gt;[GM]&lt;/color&gt;". An unknown id returns the
    /// empty string with no tag.
    /// </summary>
    public static string GetInstructorName(int id)
    {
        string nameStr = string.Empty;
        switch (id)
        {
            case 1:
                nameStr = LanguageManager.GetWord(1000016);//客服
                break;
            case 2:
                nameStr = LanguageManager.GetWord(1000017);//管理
                break;
            case 3:
                nameStr = LanguageManager.GetWord(1000018);//运营
                break;
            case 4:
                nameStr = LanguageManager.GetWord(1000019);//媒体
                break;
            case 5:
                nameStr = "GM";
                break;
            case 6:
                nameStr = LanguageManager.GetWord(1000020);//GM
                break;
            case 7:
                nameStr = LanguageManager.GetWord(1000021);//站务
                break;
            case 8:
                nameStr = LanguageManager.GetWord(1000022);//主播
                break;
        }
        // This check keeps unknown ids from producing an empty "[]" inside color tags.
        if (nameStr == string.Empty)
            return nameStr;
        else
            return "<color=#ff0000>[" + nameStr + "]</color>";
    }

    /// <summary>
    /// The channel id is matched against ChatChannelType values cast to int. C# requires case
    /// labels to be distinct, so two enum members with equal values would not compile here. Any
    /// unmatched channel falls to white.
    /// </summary>
    public static Color GetChannelColor(int channel)
    {
        Color color;
        switch (channel)
        {
            // The team channel uses SYSTEM_COLOR here, while TEAM_COLOR is chosen for prLarge
            // below.
            case (int)ChatChannelType.prChatTeam:
                color = GlobalDefine.SYSTEM_COLOR;
                break;
            case (int)ChatChannelType.prChatWorld:
                color = GlobalDefine.WORLD_COLOR;
                break;
            case (int)ChatChannelType.prChatCurrent:
                color = GlobalDefine.CURRENT_COLOR;
                break;
            case (int)ChatChannelType.prChatGuild:
                color = GlobalDefine.CLUB_COLOR;
                break;
            case (int)ChatChannelType.prLarge:
                color = GlobalDefine.TEAM_COLOR;
                break;
            case (int)ChatChannelType.prSingle:
                color = GlobalDefine.IN_TEAM_COLOR;
                break;
            // Guild battle chat shares CLUB_COLOR with guild chat, just as the customized world
            // channel below shares WORLD_COLOR.
            case (int)ChatChannelType.prAllGuildBattle:
                color = GlobalDefine.CLUB_COLOR;
                break;
            case (int)ChatChannelType.prChatCustomizedWorld:
                color = GlobalDefine.WORLD_COLOR;
                break;
            default:
                color = UnityEngine.Color.white;
                break;
        }

        return color;
    }

    /// <summary>
    /// The chat response info. 大喇叭需要发的物品
    /// </summary>
    public static ChatResponseInfo chatResponseInfo;


    /// <summary>
    /// Reads ConfigConstconfig entry 60003 on each access; a missing entry yields 10.
    /// </summary>
    public static int RenameOpenLevel
    {
        get
        {
            ConfigConstconfig levelConfig = ConfigManager.GetConfig<ConfigConstconfig>(60003);
            if (levelConfig != null)
            {
                return (int)levelConfig.ConstValue;
            }

            return 10;
        }
    }

    /// <summary>
    /// 跨服好友添加错误码 目前设定服务器
    /// </summary>
    public static int Add_FRIEND_IN_CROSS_SERVER_ERROR_CODE = 4085;

    /// <summary>
    /// In normalized 0..1 coordinates, (0.5, 0) sits horizontally centered on the bottom edge, and
    /// (0.5, 0.5) sits at the middle.
    /// </summary>
    public static Vector2 Vector2_CENTER_LOW = new Vector2(0.5f, 0);
    public static Vector2 Vector2_CENTER_CENTER = new Vector2(0.5f, 0.5f);

    /// <summary>
    /// Only types 0 to 3 get a name; any other value, including a negative one, returns "".
    /// </summary>
    public static string GetNetWorkName(int type)
    {
        string naem = "";
        if (type == 0)
        {
            naem = "unknow";
        }
        else if (type == 1)
        {
            naem = "WIFI";
        }
        else if(type == 2)
        {
            naem = "WAP";
        }
        else if(type == 3)
        {
            naem = "NET";
        }
        return naem;
    }

    /// <summary>
    /// 给别人代理充值
    /// </summary>
    public static int All_RedPackage = 0;

    /// <summary>
    /// 公会红包
    /// </summary>
    public static int Guild_RedPackage = 1;

    /// <summary>
    /// 全服红包
    /// </summary>
    public static int FullServer_RedPackage = 2;

    #region 切换语言

    /// <summary>
    /// The five language ids run from 1 to 5.
    /// </summary>
    public static int Language_CN = 1;
    public static int Language_TW = 2;
    public static int Language_TG = 3;
    public static int Language_HG = 4;
    public static int Language_XM = 5;

    /// <summary>
    /// 语言类型
    /// </summary>
    public static int LanguageType = Language_XM;

    /// <summary>
    /// 语言类型表下标
    /// </summary>
    public static string Language_Cfg_Fix = "_xm";

    public static bool Language_Cfg_IsVest = true;

    /// <summary>
    /// 登录渠道  xinma 海外 overseas
    /// </summary>
    public static string LoginFix = "xinma";

    /// <summary>
    /// Holds 60, the same number as the COIN_RATE const, but it is a mutable static, so the two can
    /// diverge at runtime.
    /// </summary>
    public static float Money_Rate = 60f;

    public static string Money_TokenFlag = "$ ";

    #endregion

    /// <summary>
    /// The first read, while _loginModel is null, fetches LoginModel from ModelManager. It also
    /// turns the ConstList of config entry 97004 into rows of strings using
    /// StringUtil.FormatStr22DList with ',' as the separator. Later reads reuse that table, so
    /// config changes after the first read are not seen. Each row is read as gameId, platId,
    /// channelId. A row whose first entry matches needs at least three entries.
    /// </summary>
    public static bool IsOpenRecharge
    {
        get
        {
            if (_loginModel == null)
            {
                _loginModel = ModelManager.Get<LoginModel>();
                var rechargeLimitCfg = ConfigManager.GetConfig<ConfigConstconfig>(97004);
                _rechargeLimitList = StringUtil.FormatStr22DList(rechargeLimitCfg.ConstList, null, ',');
            }

            bool result = true;

            var cfg = _loginModel.platSettingCfg;

            for (int i = 0; i < _rechargeLimitList.Count; i++)
            {
                var item = _rechargeLimitList[i];
                // Only when the game id matches are the platform and channel compared. platId is
                // turned into text, so a row "100,2,abc" matches gameId "100", platId 2 and
                // channelId "abc" and disables recharge.
                if (item[0] == cfg.gameId)
                {
                    if (item[1] == cfg.platId.ToString() && item[2] == cfg.channelId)
                    {
                        result = false;
                        break;
                    }
                }
            }

            // A matching row already gives false. If _isOpenRecharge is false, the result is false
            // even when no row matches.
            return _isOpenRecharge ? result : false;
        }
    }

    /// <summary>
    /// Serves both as the cached login model and as the flag that the recharge table has been
    /// built.
    /// </summary>
    private static LoginModel _loginModel;

    /// <summary>
    /// The marriage (38) and love (17) titles share one background; the guild title (2) has its
    /// own. Any other id returns "", meaning no special background.
    /// </summary>
    public static string GetSpecialTitleBgName(int titleId)
    {
        string bgName = "";

        if (titleId == TITLE_ID_MARRY || titleId == TITLE_ID_LOVE)
        {
            bgName = "jhchd_01";
        }
        else if (titleId == GUILD_TITLE_ID)
        {
            bgName = "chd_01";
        }

        return bgName;
    }

    /// <summary>
    /// Uses the same title branches as GetSpecialTitleBgName, so the two methods must be changed
    /// together. Titles without a special style get white.
    /// </summary>
    public static Color GetSpecialTitleOutlineColor(int titleId)
    {
        Color outlineColor = Color.white;

        if (titleId == TITLE_ID_MARRY || titleId == TITLE_ID_LOVE)
        {
            outlineColor = new Color(194 / 255f, 16 / 255f, 100 / 255f, 255 / 255f);
        }
        else if (titleId == GUILD_TITLE_ID)
        {
            outlineColor = new Color(167 / 255f, 40 / 255f, 11 / 255f, 255 / 255f);
        }

        return outlineColor;
    }

    public const int GUILD_TITLE_ID = 2;
    public const int TITLE_ID_LOVE = 17;
    public const int TITLE_ID_MARRY = 38;

    /// <summary>
    /// These two ids are far above the other title ids, so they fall outside both special-title
    /// checks above.
    /// </summary>
    public const int TITLE_ID_Teacher = 998;//当师父
    public const int TITLE_ID_Student = 999;//当徒弟

    /// <summary>
    /// 游戏Bi转人民币比例
    /// </summary>
    public const int COIN_RATE = 60;
    /// <summary>
    /// 充值赠送比例
    /// </summary>
    public const float PAY_PRESENT_RATE = 0.8f;
    /// <summary>
    /// 师徒系统NPCID
    /// </summary>
    public const int NPC_ID_MENTOR = 4;//师徒npcid

    public static bool isTalking = false;
    public static bool isWndLoadingVisible = false;

    /// <summary>
    /// 翅膀后缀
    /// </summary>
    public const string WeaponCh = "_w";
    /// <summary>
    /// These resource-name fragments are plain consts matched by callers, so renaming one means
    /// renaming the assets it is matched against.
    /// </summary>
    public const string WeaponSZ = "weapon_sz";
    public const string WeaponSZ_1 = "artifact_sz";
    public const string WingCh = "chibang";
    public const string WingSZ = "wing_sz";
    public const string ArtifactCh = "artifact";

    public const string TrumpCh = "fabao";

    public static bool isForceNewbieGuiding = false;

    public static bool isUsingFlyShoes = false;

    /// <summary>
    /// 从本服进入跨服的appID
    /// </summary>
    public const string ClientId = "YOUR_CLIENT_ID";

    /// <summary>
    /// 从本服进入跨服的密钥
    /// </summary>
    public const string clientKey = "YOUR_CLIENT_KEY";

    /// <summary>
    /// 是否开放充值
    /// </summary>
    public const bool isChargeEnable = true;

    public const string SkillIconPath = "ui/skillicon";
    public const string ArtTitlePath = "ui/arttitle";
    public const string TitlePath = "ui/title";

    public const string RankBg0 = "box_line";
    public const string RankBg1 = "feneLan";

    /// <summary>
    /// The class ids step by 1000 from 1000 to 5000.
    /// </summary>
    public const int Warrior = 1000; //战士
    public const int Rogue = 2000; //盗贼
    public const int Mage = 3000; //法师
    public const int Priest = 4000; //牧师

    public const int Hunter = 5000; //猎人

    public const string Title_Default_ColorStr = "13dfdd";
    public static string NewbierWnd = "prefab/ui/wndwelcome";

    public static bool isNewer = false;
    /// <summary>
    /// 男性性别
    /// </summary>
    public static int Sex_Man = 0;

    /// <summary>
    /// 女性性别
    /// </summary>
    public static int Sex_Female = 1;

    /// <summary>
    /// These consts hold the same 0 and 1 as the mutable Sex_Man and Sex_Female fields above.
    /// </summary>
    public const int MALE = 0;
    public const int FEMALE = 1;

    /// <summary>
    /// 复活操作类型
    /// </summary>
    public const int ReliveOptype_Normal = 0;
    public const int ReliveOptype_WorldBossDirect = 1;
    public const int ReliveOptype_LeaveDungeon = 2;
    public const int ReliveOptype_InceptionDirect = 3;
    public const int ReliveOptype_InceptionNormal = 4;
    public const int ReliveOptype_CrossDirect = 5;
    public const int ReliveOptype_CrossNormal = 6;
    public const int ReliveOptype_AbyssBossDirect = 8;
    public const int ReliveOptype_AbyssBossNormal = 9;


    /// <summary>
    /// 登陆信息
    /// </summary>
    public const int DefaultReloginCode = 0;

    /// <summary>
    /// 重新连接尝试次数和时间限值
    /// </summary>
    public const int MAX_RECONNECT_TIME = 2;

    //转服测试 切断网络 链接转服的bps最大尝试次数
    public const int MAX_BGPCONNECT_TIME = 2;

    //最大查询角色登陆所在服务器节点的底层重试次数
    public const int MAX_LOGIN_CONNECT = 1;

    /// <summary>
    /// 可run的层级Tag名
    /// </summary>
    public const string RunableTag = "runable";

    /// <summary>
    /// 封印恶魔
    /// </summary>
    public const string NPC_FUN_SEALDEMON = "SealDemon";

    //封印大恶魔随机
    public const string NPC_FUN_SEALDEMON_BOSS_Random = "SealDemonBOSSRandom";
    public const string NPC_FUN_SEALDEMON_BOSS = "SealDemonBOSS";

    /// <summary>
    ///  公会商团
    /// </summary>
    public const string NPC_FUN_GUILD_ROBBER = "GuildRobber";

    /// <summary>
    /// 公会助战
    /// </summary>
    public const string NPC_FUN_GUILD_HELP = "GuildHep";

    /// <summary>
    /// 染色
    /// </summary>
    public const string NPC_FUN_FunDye = "FunDye";
    /// <summary>
    /// 循环奖励说明
    /// </summary>
    public const string NPC_FUN_Desc = "FunDesc";


    /// <summary>
    /// 活动中走到npc找挂机的xy的npc功能名称
    /// </summary>
    public const string NPC_FUNC_GAME_ACTIVITY_SEALDEMON = "ActivitySealDemon";

    /// <summary>
    /// 开启 耕作 玩玩法 = "Plough"  经验寻路专用功能
    /// </summary>
    public const string NPC_FUN_PLOUGH = "Plough";

    /// <summary>
    /// 观察者
    /// </summary>
    public const string NPC_FUN_OBSERVER = "observer";

    /// <summary>
    /// 传送到地图
    /// </summary>
    public const string NPC_FUN_ENTER_MAP = "entermap";

    /// <summary>
    /// 战场
    /// </summary>
    public const string NPC_FUN_HERO_BATTLEFIELD = "herobattlefield";
    /// <summary>
    /// 节日boss
    /// </summary>
    public const string Npc_act_get_reward = "GetTackHolidayReward";
    /// <summary>
    /// 通用xy传送Fun
    /// </summary>
    public const string NPC_TransPortXY = "TransPortXY";

    /// <summary>
    /// 插槽对于跨服的装备改变提示
    /// </summary>
    public const int DIV_CUT_CHANGE_WARN = 15;
    /// <summary>
    /// Like the rest of this class, this is an untyped int rather than an enum, so nothing stops a
    /// caller from passing a value outside these constants.
    /// </summary>
    public const int DIV_CUT_CHANGE_WARN_ALL = 20;
}

/// <summary>
/// Groups numeric ids as ints. Most are consts, but some map, item and speed ids are mutable
/// statics that code can reassign at runtime.
/// </summary>
public class IDStaticDefine
{
    //async rank
    public const int ASYNC_RANK_ID = 4;
    public const int DEMONTOWER_RANK_ID = 27;

    // ConfigConstconfig ids of the guild boss monster and npc; numbered here, nothing in the client confirms them.
    public const int Guild_Boss_ID = 180100;
    public const int Guild_Boss_Npc_ID = 180101;


    //npc shop type
    public const int SHOP_ASYNC_ID = 1;
    public const int SHOP_SC_ID = 2;

    public const int SHOP_HOME_HOUSE = 10;
    public const int SHOP_HOME_YARD = 11;

    //异步竞技场Id

    public const int ASYNC_AWARD_LA_ID = 13002;
    public const int ASYNC_RULE_LA_ID = 13001;
    public const int ASYNC_COMFIRM = 13003;

    public const int DAILY_ACT_WARN = 17000;

    /// <summary>
    /// buff列表
    /// </summary>
    public const int SELECT_BUFF_ID = 100000;
    /// <summary>
    /// BIRTH_BUFF_ID and DIE_BUFF_ID both hold 100001. C# rejects duplicate case labels, so a
    /// switch over these ids can name only one of them. The same holds for the two 100007 ids and
    /// the two 100022 ids below.
    /// </summary>
    public const int BIRTH_BUFF_ID = 100001;
    public const int SELECT_ATTACK_TARGET_ID = 100002;
    public const int SELECT_NPC_ID = 100003;
    public const int SELECT_TEAM_LEADER_ID = 100004;
    public const int SELECT_GUIDE_KILL_MONSTER_ID = 100005;
    public const int DIE_BUFF_ID = 100001;
    public const int GUIDE_SKILL_ATT_ID = 100007;
    public const int GUIDE_SKILL_ATT_CIRCEL_ID = 100007;
    public const int ROLE_FIGHT_INDUNGEON_ID = 100008;
    public const int MOUSE_CLICK_EFFECT = 100013;
    public const int HERO_ACTIVITY_EFFECT_ID = 100016;
    public const int ROLE_GUILDE_MOVE = 100010;
    public const int PLAYER_DIE_EFFECT = 100021;
    public const int Player_Test_Wing = 100022;
    public const int ID_HOME_PUT_WARN_CIR = 100022;
    public const int ID_HOME_PUT_WARN_FAN = 100023;



    /******货币id*****/
    public const int ID_JINBI = 2;    //金币
    public const int ID_YINBI = 3;    //银币
    public const int ID_JINGYAN = 4;    //经验
    public const int ID_GUILDTONGBAO = 20;    //公会通宝
    /// <summary>
    /// These currency ids are not contiguous: 2, 3, 4, then 20 and 21.
    /// </summary>
    public const int ID_BINDYUANBAO = 21; //绑钻



    /// <summary>
    /// 耕作 装备ID
    /// </summary>
    public const int ID_Plough_ITEM = 9124;
    
    /// <summary>
    /// These values match GlobalDefine.GUIDE_SCENE1 and GUIDE_SCENE.
    /// </summary>
    public const int ID_FIRST_MAP_1 = 9998;
    public const int ID_FIRST_MAP = 9999;
    public const int ID_FIRST_BOSS = 1702000;


    /// <summary>
    /// 竞技场ID
    /// </summary>
    public const int ID_AREAN_MAP = 224;

    #region 日常活動

    /// <summary>
    /// 每日活動第一項(悬赏)
    /// </summary>
    public const int ID_dailyActivity_task = 1;
    public const int ID_dailyActivity_aren = 2;
    public const int ID_dailyActivity_3 = 3;
    public const int ID_dailyActivity_team = 4;
    public const int ID_daily_teaSure = 5;

    /// <summary>
    /// 每日活動封印地魔
    /// </summary>
    public const int ID_dailyActivity_SEALDEMO = 6;

    /// <summary>
    /// 捉鬼
    /// </summary>
    public const int ID_dailyActivity_CATCH_GHOST = 7;

    /// <summary>
    /// 双倍捉鬼
    /// </summary>
    public const int ID_dailyActivity_CATCH_GHOST_double = 8;

    public const int ID_dailyActivity_SHIP = 9;
    public const int ID_dailyActivity_10 = 10;

    /// <summary>
    /// 试炼传送门
    /// </summary>
    public const int ID_dailyActivity_TRIAL = 11;
    public const int ID_dailyActivity_12 = 12;

    /// <summary>
    /// 公会运输
    /// </summary>
    public const int ID_dailyActivity_GuildSiege = 13;
    public const int ID_dailyActivity_14 = 14;
    public const int ID_dailyActivity_15 = 15;
    public const int ID_dailyActivity_16 = 16;
    public const int ID_dailyActivity_17 = 17;
    public const int ID_dailyActivity_18 = 18;
    //挂机
    public const int ID_HANGUP_AI = 19;
    public const int ID_dailyActivity_19 = 19;
    public const int ID_dailyActivity_20 = 20;
    public const int ID_dailyActivity_21 = 21;
    public const int ID_dailyActivity_22 = 22;
    public const int ID_dailyActivity_23 = 23;
    public const int ID_dailyActivity_24 = 24;
    public const int ID_dailyActivity_25 = 25;
    public const int ID_dailyActivity_26 = 26;
    public const int ID_dailyActivity_27 = 27;
    public const int ID_dailyActivity_28 = 28;
    public const int ID_dailyActivity_29 = 29;
    public const int ID_dailyActivity_30 = 30;
    public const int ID_dailyActivity_31 = 31;
    public const int ID_dailyActivity_32 = 32;
    public const int ID_dailyActivity_Women_33 = 33;
    public const int ID_dailyActivity_34 = 34;
    public const int ID_dailyActivity_35 = 35;

    /// <summary>
    /// 真·降妖除魔
    /// </summary>
    public const int ID_dailyActivity_36 = 36;
    public const int ID_dailyActivity_37 = 37;
    public const int ID_dailyActivity_39 = 39;
    public const int ID_dailyActivity_41 = 41;
    public const int ID_dailyActivity_42 = 42;
    public const int ID_dailyActivity_48 = 48;
    public const int ID_dailyActivity_53 = 53;
    public const int ID_dailyActivity_55 = 55;
    public const int ID_dailyActivity_56 = 56;

    /// <summary>
    /// 测试服
    /// </summary>
    public const int ID_dailyActivity_57 = 57;
    public const int ID_dailyActivity_58 = 58;
    //骑乘空战淘汰赛
    public const int ID_dailyActivity_67 = 67;
    public const int ID_dailyActivity_59 = 59;
    public const int ID_dailyActivity_60 = 60;
    public const int ID_dailyActivity_61 = 61;
    public const int ID_dailyActivity_62 = 62;
    public const int ID_dailyActivity_63 = 63;

    /// <summary>
    /// 神装回收
    /// </summary>
    public const int ID_dailyActivity_64 = 64;
    public const int ID_dailyActivity_65 = 65;
    public const int ID_dailyActivity_66 = 66;
    public const int ID_dailyActivity_68 = 68;
    public const int ID_dailyActivity_69 = 69;
    public const int ID_dailyActivity_70 = 70;
    public const int ID_dailyActivity_91 = 91;

    #endregion


    /// <summary>
    /// 公告
    /// </summary>

    public const int ID_NOTICE_NO_EM = 100;// 提示 能量不足
    public const int ID_NOTICE_SKILL_CD = 101; //技能正在冷却中
    public const int ID_NOTICE_KUN = 102; //技能被禁足   
    public const int ID_NOTICE_NO_COPY_SCENE = 103;// 不在副本场景
    public const int ID_NOTICE_NO_TARGET = 104;// 没有锁定目标

    #region 错误码
    /// <summary>
    /// These small codes 1 to 4 overlap in value with other ids in this class, so the field name,
    /// not the number, tells which table a value belongs to.
    /// </summary>
    public const int ID_NOTICE_1_KICK_DOW = 1;
    public const int ID_NOTICE_2_CLOSE_SEVER = 2;
    public const int ID_NOTICE_3_LOGIN_FROMOTHER = 3;

    /// <summary>
    ///  禁止进入游戏——账号下所有角色被系统检测为机器人角色
    /// </summary>
    public const int ID_NOTICE_KICK_OUT = 4;


    /// <summary>
    /// 是否可以领取活跃每日奖励
    /// </summary>
    public const uint ID_Key_daily_degreen = 6;

    #endregion

    #region 公会工会

    public const int MAP_ID_GUILD = 121;

    /// <summary>
    /// 公会副本
    /// </summary>
    public const int MAP_ID_GUILD_DUNGEON = 212;

    /// <summary>
    /// 关底boss地图id
    /// </summary>

    public const int MAP_ID_GUILD_BOSS_DUNGEON = 220;

    /// <summary>
    /// 公会守卫怪物ID
    /// </summary>
    public const int GUILD_MONSTER_NPC = 901;

    /// <summary>
    /// 公会BOSS
    /// </summary>
    public const int GUILD_BOSS_NPC = 902;

    /// <summary>
    /// 年兽Boss
    /// </summary>
    public const int NEWYEAR_BOSS_NPC = 1607;

    /// <summary>
    /// 公会战怪物NPCID
    /// </summary>
    public const int NPC_GUILD_BATTLE_ID = 1001;

    #endregion
    /// <summary>
    /// 密馆准备地图
    /// </summary>
    public const int SECRET_AREA_READY_SCENE = 1000;

    /// <summary>
    /// 英雄战场
    /// </summary>
    public const int MAP_ID_HERO_BATTLE_FIELD = 1100;
    /// <summary>
    /// 婚宴地图
    /// </summary>
    public const int MAP_ID_MARRIGE_SCENE = 137;

    /// <summary>
    /// These four map ids are mutable statics rather than consts, so their values can be changed at
    /// runtime.
    /// </summary>
    public static int MAP_GuildEliteReadyScene = 138;
    public static int MAP_GuildEliteBattleScene = 227;
    public static int MAP_Home_Scene_house = 228;
    public static int MAP_Home_Scene_yard = 229;

    /// <summary>
    /// 三人运镖的道具
    /// </summary>
    public const int ITEM_FOR_THREE_REWARD = 121001;
    public const int ITEM_FOR_THREE_REWARD_HIGH = 121002;

    /// <summary>
    /// 银币飘字编号
    /// </summary>
    public const int PIAO_ZI_YIN = 114;

    /// <summary>
    /// 经验"飘"字编号
    /// </summary>
    public const int PIAO_ZI_JINGYAN = 115;

    public const int PIAOZI_MOBA_MONEY = 314;

    public const int PIAOZI_PET_SKILL = 700;

    public const int PIAOZI_Screen_center = 701;

    public const int PIAOZI_MONSTER_ENTER_FIGHT = 703;

    public const int PIAOZI_MONSTER_EXIT_FIGHT = 704;

    //70-80副本自动退出(离线未回血)
    public const int  PIAOZI_70_80_COPY_AUTO_EXIT = 705;

    public const int ID_LANG_13010 = 13010;
    public const int ID_LANG_13011 = 13011;
    public const int ID_LANG_13012 = 13012;
    public const int ID_LANG_13013 = 13013;
    public const int ID_LANG_ACTIVITY_NEXT = 2053;
    /// <summary>
    /// ID_LANG_ACTIVITY_ING and ID_LANG_ACTIVITY_ING_NEXT both hold 2054, so both names give the
    /// same language id.
    /// </summary>
    public const int ID_LANG_ACTIVITY_ING = 2054;
    public const int ID_LANG_ACTIVITY_ING_NEXT = 2054;
    public const int ID_ITEM_DYE_COST_1 = 122001;
    public const int ID_ITEM_DYE_COST_2 = 122002;
    public const int ID_Item_dye_cost_pet = 122003;

    public const int ID_ITEM_DYE_COST_SHOP_1 = 105101;
    public const int ID_ITEM_DYE_COST_SHOP_2 = 105102;
    public const int ID_ITEM_DYE_COST_SHOP_pet = 105103;

    public static int Cross_npc_id = 3001;

    /// <summary>
    /// 挂机技能是否开启
    /// </summary>
    public const int ID_CONST_HANGUP_OPEM = 30000;

    /// <summary>
    /// 挂机技能是否开启
    /// </summary>
    public const int ID_LAG_HANGUP_OPEM = 38000;

    /// <summary>
    /// 变速ID
    /// </summary>
    public static int MOVE_SPEED_ID = 401;


    /// <summary>
    /// 密地图
    /// </summary>
    public const int ID_DUNGEON_FUN_3 = 3;

    /// <summary>
    /// 密 试炼密籍
    /// </summary>
    public const int ID_DUNGEON_FUN_5 = 5;

    /// <summary>
    /// 密兑换
    /// </summary>
    public const int ID_DUNGEON_FUN_16 = 16;

    /// <summary>
    /// 密地图
    /// </summary>
    public const int ID_DUNGEON_FUN_17 = 17;

    public const int ID_OBSERVER_EFFECT_CTR = 2003;


    public const int ID_MOVE_GUIDE_SKILL_ID = 70287;
    public const int ID_MOVE_GUIDE_SUB_SKILL_ID = 402109;
    public const int ID_MOVE_GUIDE_DUNGON_ID = 240003;
    public const int ID_ACTIVITY_NPC_1 = 3003;
    /// <summary>
    /// 美女道具
    /// </summary>
    public static int BeautyItemId = 100408;
    /// <summary>
    /// 歌声道具
    /// </summary>
    public static int SingItemId = 100407;

    /// <summary>
    /// 游戏神兵道具id
    /// </summary>
    public static int Shenbin_01 = 600001;

    public static int Shenbin_02 = 600002;

    public static int Shenbin_03 = 600003;

    public static int Shenbin_04 = 600004;

    public static int Shenbin_05 = 600005;

    public static int Shenbin_06 = 600006;

    public static int Dye_Item_Id = 122004;

    public static int Dye_Item_Id_wepon = 122005;

    /// <summary>
    /// NPC烟火特效Id
    /// </summary>
    public const int ID_NPC_FIREWORK = 1608;

    public const int ID_HOME_OWEN_TEMP = 100;//常规主人
    public static int Dye_Model_param = 0;//染色模型参数
    /// <summary>
    /// A mutable uint counter starting at 8000; code that takes ids from it must keep them clear of
    /// real uids.
    /// </summary>
    public static uint client_temp_UID = 8000;//家园系统临时Uid规则

    /// <summary>
    /// 跑商的兔子
    /// </summary>
    public static int ID_TU_DI_KUO = 25102;
}

#region 多语言
/// <summary>
/// 多语言
/// </summary>
public class LanguageDefine
{
    public const string Language_1002315 = "正在拼命的載入配置表";
    public const string Language_1002318 = "負";
    /// <summary>
    /// Has four placeholders, {0} to {3}, so string.Format needs at least four arguments or it
    /// throws FormatException.
    /// </summary>
    public const string Language_1002404 = "是否vest: {0},后缀: {1},是否审核: {2},是否低内存: {3}";
}
#endregion
