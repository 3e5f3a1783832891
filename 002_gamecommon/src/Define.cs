/*
 * Collects game-wide enums and the static Define class. Define holds fixed constants (layers,
 * tags, extensions, bone names) and mutable static settings shared across the client. The path
 * fields are built once at type initialisation from Unity's Application paths plus PLATFORM_NAME.
 * The platform flags are copied from PluginsDefine at that same moment. Non-readonly statics such
 * as _urlRoot, _language or _isLowMemory are plain fields that any code can overwrite at run time.
 */
using System.Collections.Generic;
using UnityEngine;

//0表示现金预热包，通过CDN方式下载
//1表示完整安装包，不用重启游戏，可以直接进入游戏
public enum PackageType
{
    CDN = 0,
    FullPackage = 1,
}

/// <summary>
/// Values are explicit and not contiguous: 1 to 7, then 30 and 31, so a raw number from 8 to 29
/// casts to no named member.
/// </summary>
public enum ActivityCategory
{
    Once = 1,
    EveryDay = 2,
    EveryWeek = 3,
    EveryMonth = 4,
    EveryYear = 5,
    Sign = 6,
    Time = 7,
    Levelup = 30,
    VIP = 31,
}

public enum AnimDuration
{
    DEFAULT = 1650,
}

/// <summary>
/// Members after IL count on from it, so SL is 2 and SK is 3.
/// </summary>
public enum DetailRequireType
{
    IL = 1,
    SL,
    SK,
}

/// <summary>
/// MAX is 3, the count of the members before it.
/// </summary>
public enum CamDoOprType
{
    ACTOR_APPEAR = 0,
    ACTOR_IDLE,
    SHOCK,
    MAX,
}

/// <summary>
/// Random is -1; the other members run from 101 to 105.
/// </summary>
public enum CHeroPath{
    Random = -1,
    shaolin = 101,
    wudang = 102,
    emei = 103,
    gaibang = 104,
    mingjiao = 105,
}

/// <summary>
/// Each member is a separate bit (1, 2, 4, 8), so values can be combined with | and tested with
/// &amp;, though the enum has no Flags attribute.
/// </summary>
public enum Portrait_Region{
    Portrait_left = 0x00000001,   //左侧
    Portrait_right = 0x00000002,  //右侧
    Portrait_both = 0x00000004,    //两侧
    Portrait_all = 0x00000008,
}

public enum DungeonConfirmData{
    Token = 5,
}

/// <summary>
/// Starts at 1, so Clothes is 2 and ClothesStripe is 6.
/// </summary>
public enum FashionMask
{
    Wing = 1 ,
    Clothes,
    LeftWeapon,
    RightWeapon,
    Tail,
    ClothesStripe
}

public enum PVPType
{
    QunXia = 1,
    DiLongGu = 2,
    EMeiLun = 3,
    ShaoLin = 4,
};

public enum PVPState
{
    ShouBu = 1,
    GuanZhan,
};

public enum PlayerTitle
{
    ULIMIT = 1,
    GUJIN,
    TIANXIA,
    HERO,
};

//武器生效条件类型
public enum WeaponCondition
{
    /// <summary>
    /// atk_equip is 1 and the rest count up to kungfu_overlimit at 13.
    /// </summary>
    atk_equip=1,
    defense_equip,
    cnt_equip,
    atk_type,
    health,
    meet,
    catch_boss,
    pet_sv,
    animobol_sv,
    dunjia,
    extract,
    arena,
    kungfu_overlimit,
};

public enum TaskSubmitType
{
    Auto = 1,
    Manual = 2
};

//职业类型
public enum HeroRoleType{
    DaoCha = 1, //刀插
    RouShuang,  //柔爽
    JunYong,    //均用
}

public class Define
{
    public const float MIN = 0.01f;
    public const float SQRT_MIN = 0.0001f;
    public static bool _isSkillEditorMode = false;
    public static bool DEVELOP_MODE = false;
    public static readonly string PLATFORM_NAME = "android";
    public const string TAG_EFFECT = "Effect";
    public const string TAG_HIGH_EFFECT = "hightEffect";
    /// <summary>
    /// Layers 0, 1, 2, 4 and 5 are Unity's built-in layers. The rest are project layer indices, all
    /// within Unity's range of 0 to 31.
    /// </summary>
    public const int LAYER_DEFAULT = 0;  
	public const int LAYER_TRANSPARENT_FX = 1;  
	public const int LAYER_IGNORE_RAYCAST = 2;  
	public const int LAYER_WATER = 4;  
	public const int LAYER_UI = 5;  
	public const int LAYER_TERRAIN = 8;  
	public const int LAYER_CHAR = 9;  
	public const int LAYER_MAIN_ROLE = 10;  
    public const int LAYER_INVISIBLE = 11;  
    public const int LAYER_MONSTER = 12;  
    public const int LAYER_NPC = 13;  
    public const int LAYER_UI_MODEL_1 = 15;  
    public const int LAYER_ESCAPE = 20;  
    public const int LAYER_BRUSH_WOOD = 21;   //地上物
    public const int LAYER_UNKNOW_TERRAIN = 30;   //未知模型地形

    /// <summary>
    /// The first path is absolute under Application.dataPath. RESOURCE_LIB_PATH names the same
    /// folder relative to the project root.
    /// </summary>
    public static readonly string FULL_RESOURCE_LIB_PATH = Application.dataPath + "/ResourceLib/";
    public static readonly string RESOURCE_LIB_PATH = "Assets/ResourceLib/";
    public static string PERSISTENT_DATA_PATH = Application.persistentDataPath + "/" + PLATFORM_NAME + "/";
    /// <summary>
    /// Same folder as PERSISTENT_DATA_PATH with a file-scheme prefix, for APIs that take a URL
    /// rather than a path.
    /// </summary>
    public static string PERSISTENT_DATA_URL = "file:///" + Application.persistentDataPath + "/" + PLATFORM_NAME + "/";
    /// <summary>
    /// STREAM_ASSETS_URL and STREAM_ASSETS_PATH hold the same string; only the URL one is writable.
    /// </summary>
    public static string STREAM_ASSETS_URL = Application.streamingAssetsPath + "/" + PLATFORM_NAME + "/";
    public static readonly string STREAM_ASSETS_PATH = Application.streamingAssetsPath + "/" + PLATFORM_NAME + "/";
    public static readonly string EXTENSION_AB = ".ab";
    public static readonly string EXTENSION_VOICE = ".amr";

    public const string IS_TRIAL_PLAYER_PREFS_KEY = "isTrial";
    public const string SHOW_ALL_TEST_SERVERS_KEY = "showAllTestServers";
    public const string KEFU_URL = "http://support.example/kefu/qq";

    public static readonly bool _isEditor = Application.isEditor;
    /// <summary>
    /// Copied once from PluginsDefine when Define is first initialised. The readonly ones stay
    /// fixed after that, while _isTest can still be reassigned.
    /// </summary>
    public static readonly bool _isAndroid = PluginsDefine._isAndroid;
    public static readonly bool _isIos = PluginsDefine._isIos;
    public static readonly bool _isPC = PluginsDefine._isPC;
    public static readonly bool _isWeb = PluginsDefine._isWeb;
    public static bool _isTest = PluginsDefine._isTest;
    public static bool _isTrial = false;
    public static bool _canAutoFight = true;
    public static bool _showPath = false;

    /// <summary>
    /// Keys 4 to 13 map to transform names inside character models; any other key is absent.
    /// </summary>
    public static readonly Dictionary<int, string> BONE_NAME_MAP = new Dictionary<int, string>()
    {
        { 4, "Bip001 Head" },
        { 5, "Bip001 L Hand" },
        { 6, "Bip001 R Hand" },
        { 7, "Bip001 L Foot" },
        { 8, "Bip001 R Foot" },
        { 9, "set Prop1" },
        { 10, "Bip001" },
        { 11, "set Prop2" },
        { 12, "Bip001 Spine1" },
        { 13, "zui"}
    };

    /// <summary>
    /// 安装包类型，0安装包（运行时这个值静态，改变无意义），
    /// 1 cpa试玩包，需要从第三方SDK读取玩家试玩信息
    /// </summary>
    public static int INSTAL_PACK_TYPE = 0;

    /// <summary>
    /// 是否完整安装包（IOS现金包、试玩）,不需要CDN下载资源，直接安装完成进入游戏
    /// </summary>
    public static bool _isFullPackage = false;

    //为了更换CDN而增加
    public static string _urlRootBase = "";
    public static string _urlRoot = "";

    public static bool _isVest = false;
    public static bool _isReviewVersion = false;

	//------------------------------------ 游戏设置部分 -----------------------
	// 低端机模式
	public static bool _isLowMemory = false;

    public static Language _language = Language.CHINESE;
    
    public static string _bakUrlRootBase = "";
    public static string _bakUrlRoot = "";
    public static string _osVersion = "";
    public static int _audioType = 1;           //声音 1 开启 2 关闭
    public static float CONNECTING_TIMEOUT = 5;

    public static bool _isGameDestroy = false;

    public static byte[] VEST_BS;
    // 解码文件数
    public static int DECODE_LEN;
    public static int AB_DECODE_LEN;

    public static bool USE_CODE_AB;

    public static string _packageFlag;
	public static string _gameId;
	public static int _platformId;
	public static int _channel;
	public static string _vestFix;
}
