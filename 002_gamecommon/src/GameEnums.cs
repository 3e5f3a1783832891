/// <summary>
/// Declares the game's shared enums for scenes, servers, skills, social features, teams and UI;
/// they carry no logic, so what matters is each member's number. Many count up from 0, but several
/// set explicit values, start at 1, leave gaps, or give two names the same number, and those cases
/// decide what a raw int cast or a default field yields.
/// </summary>
public enum SKILL_Target_Type
{
    LOCK_POS,
    LOCK_FORWARD,
    LOCK_STATIC_FORWARD,
    LOCK_CHECK_FORWARD,
}

public enum SceneBanSendMsgId
{
    /// <summary>
    /// Members after this one count up by one, so MsgRequestJoinDungeon is 7 and
    /// MsgRequestPassPlayer is 13; no member is 0, so a default value matches none.
    /// </summary>
    MsgRequestTransferScene = 1,
    MsgRequestTrialEnterWaitMap,
    MsgRequestTrialEnterFightMap,
    MsgRequestAttackGuildTerritory,
    MsgRequestEnterGuildBossDungeon,
    MsgRequestCGhostEnter,
    MsgRequestJoinDungeon,
    MsgRequestLeaveDungeon,
    MsgRequestPVPQuickEnter,
    MsgRequestPVPTeamEnter,
    MsgReqChallengeMirrorArenaEnemy,
    LeaderEnterDungeonRequest,
    MsgRequestPassPlayer,
}

public enum SceneEffectType
{
    none,
    transport,
    effect,
}

public enum ScenePassPlayerType
{
    Normal,
    UseClientPos,
}

public enum SceneReliveType
{
    NONE,
    CURENT_RELIVE,
    POINT_RELIVE,
    EXIT_RELIVE,
    SPE_RELIVE,
    BUY_RELIVE,
    EXIT_RELIVE_NO_CANCEL,
}

public enum SceneSubType
{
    normal,
    hangupscene,
    nobattlecopy,
    battlecopy,
    readyHall,
    sceneSkillIntro,
}

public enum SceneType
{
    main,
    copy,
}

public enum ScreenState
{
    HightLight,
    Sleep,
    Normal,
}

public enum SecretAreaState
{
    NotOpen,
    Ready,
    Fight,
    Fail,   // the key window hides on it; SecretAreaModel never reports it
}

public enum SeekType
{
    Normal,
    Enemy,
    Friend,
    FriendNotMe,
    FriendPlayer,
    EnemyPlayer,
}

public enum SelectRoleType
{
    None,
    Player,
    Monster,
}

public enum SelectState
{
    Selected,
    /// <summary>
    /// NotSelected takes 1 implicitly, the same number as Yes below, so the two names are one value
    /// and a comparison with either matches the other.
    /// </summary>
    NotSelected,
    // A photo's review state: 1 is approved.
    Yes = 1,
}

public enum SelfStallItemState
{
    Normal,
    Sellout,
    Timeout,
    Selled,
}

public enum ServerOpenStatus
{
    opened,
    notOpen,
}

public enum ServerOsType
{
    mix,
    android,
    ios,
}

public enum ServerRoleState
{
    /// <summary>
    /// Starts at 1, so the default 0 of an unset field is neither Normal nor Dead.
    /// </summary>
    Normal = 1,
    Dead = 2,
}

public enum ServerState
{
    NormalServer,
    CrossServer,
}

public enum ServerStatus
{
    close,
    normal,
    newServer,
    hot,
    recommend,
    full,
    crowd,
}

public enum ServerTestState
{
    Innertest,
    StopTest,
    PublicTest,
}

public enum ServerTestType
{
    innerTest,
    firstTest,
    publicTest,
}

public enum ServerUseSkillType
{
    Normal,
    Carom,
    MainTriggerMain,
}

public enum SetImgSize
{
    SetNativeSize,
    NotSetSize,
}

public enum SettingKey
{
    AutoFightBack = 1,
    AutoRelive = 2,
    AutoInspireSilver = 3,
    AutoInspireYuanbao = 4,
    AutoBuyOfflineTime = 5,
    /// <summary>
    /// Shares 5 with AutoBuyOfflineTime and so marks the last key: the keys run 1 through 5, with
    /// no 0.
    /// </summary>
    AutoSettingMax = 5,
}

/// <summary>
/// Same members in the same order as ShapeTab, so each name holds the same number in both, from
/// Wing 0 to Matrix 3.
/// </summary>
public enum ShapeChangeTab
{
    Wing,
    MagicWeapon,
    Artifact,
    Matrix,
}

public enum ShapeTab
{
    Wing,
    MagicWeapon,
    Artifact,
    Matrix,
}

public enum ShipState
{
    Start,
    Load,
    Finish,
}

public enum ShowChessResult
{
    None,
    Draw,
    Win,
    Fail,
}

public enum ShowColoringType
{
    Hair,
    Wear,
}

public enum ShowLoveType
{
    None,
    Self_Send_Other,
    Other_Send_Self,
    Other_Send_Other,
}

public enum ShuruVoiceState
{
    ShuRu,
    Luying,
}

/// <summary>
/// Numbered from 1, like SimpleFriendType, TeamListUpdateType and WndType, so 0 is no named member
/// of these.
/// </summary>
public enum SideRoleType
{
    Side_Role_Self = 1,
    Side_Role_SameSize = 2,
    Side_Role_Enemy = 3,
}

public enum SimpleFriendType
{
    Guild = 1,
    Friend = 2,
}

public enum SingPlayState
{
    normal,
    playing,
}

public enum SingRecordState
{
    noRecord,
    recording,
    saving,
    recorded,
}

public enum SkillAttackRange
{
    NONE,
    SECTOR,
    RECT,
    BULLET,
    SELF,
    CURRENT_TARGET,
    ALL,
}

public enum SkillAttackRangeType
{
    NONE,
    COMMON,
    BULLET,
    BULLET_0,
    LIGHTNING_LINK,
    SKILL_LINK,
    LINK,
}

public enum SkillBMoveType
{
    Type_1,
    Type_2,
}

public enum SkillBindType
{
    Scene,
    Role,
    FixPos,
}

public enum SkillCastType
{
    active,
    passive,
}

public enum SkillCostType
{
    NONE = 0,
    ENERGY = 1,
    /// <summary>
    /// Explicitly 3, which leaves 2 without a name between ENERGY and ANGER.
    /// </summary>
    ANGER = 3,
}

public enum SkillDamageType
{
    HP,
    Pysic,
    Magic,
}

public enum SkillEffectShowType
{
    all,
    enemy,
    friend,
    notcontailSelfSide,
}

public enum SkillIsImmuneSilence
{
    NOT,
    Is,
}

public enum SkillNeedTarget
{
    nodeed,
    mustFix,
    need,
}

public enum SkillOperateType
{
    Upgrade,
    Config,
    Normal,
    Learn,
}

public enum SkillPiaoZi_Code
{
    /// <summary>
    /// Each value equals the number at the end of its name, 21 through 26.
    /// </summary>
    CODE_YUN_XUAN_21 = 21,
    CODE_CHAO_FEN_22 = 22,
    CODE_CHENMO_23 = 23,
    CODE_DINGSHEN_24 = 24,
    CODE_BINGDONG_25 = 25,
    CODE_JINGONG_26 = 26,
}

public enum SkillPositionType
{
    ATKED,
    ATKER,
    REFRESH_ATKED,
    REFRESH_ATKER,
}

public enum SkillSel_PriParam
{
    HERO,
    NONE,
}

public enum SkillSelfPriority
{
    NO_SELF,
    FIRST_SELF,
    NORMAL_SELF,
    LAST_SELF,
}

public enum SkillSubType
{
    /// <summary>
    /// Explicit values run from 0 to 14 without gaps, SkillOther through SkillPassive.
    /// </summary>
    SkillOther = 0,
    SkillNormal = 1,
    SkillMain = 2,
    SkillSupport = 3,
    SkillSuper = 4,
    SkillSpecial = 5,
    SkillTallent = 6,
    SkillMove = 7,
    SkillState = 8,
    SkillCombo = 9,
    SkillLove = 10,
    SkillArtifact = 11,
    ArousalSkill = 12,
    RushSkill = 13,
    SkillPassive = 14,
}

public enum SkillType
{
    NORMAL = 1,
    GUIDE = 2,
    PASSIVE = 3,
}

public enum SkillViewType
{
    /// <summary>
    /// Here SkillNormal is 0 and SkillMain is 1, one below their SkillSubType values, so casting
    /// SkillSubType.SkillNormal (1) to this type gives SkillMain.
    /// </summary>
    SkillNormal,
    SkillMain,
    SkillSupport,
    SkillSuper,
}

public enum SmallChatState
{
    Small,
    Big,
}

public enum SoftTextState
{
    None,
    Increase,
    Decrease,
}

public enum SoundType
{
    playOntShot,
    normal,
    skill,
    hit,
    mainUI,
}

public enum SpecialActivityType
{
    /// <summary>
    /// None is -1, so the members after it count from 0: Sing 0, Beauty 1, Moment 2, and a default
    /// field reads as Sing.
    /// </summary>
    None = -1,
    Sing,
    Beauty,
    Moment,
}

public enum SpecialEffectPosition
{
    FEET = 0,
    BODY = 1,
    HEAD = 2,
    /// <summary>
    /// Jumps from 2 to 4, so no position has the value 3; the bone entries run on to 14.
    /// </summary>
    BONE_HEAD = 4,
    BONE_HANDL = 5,
    BONE_HANDR = 6,
    BONE_FOOTL = 7,
    BONE_FOOTR = 8,
    BONE_PROP1 = 9,
    BONE_BODY = 10,
    BONE_PROP2 = 11,
    BONE_BACK = 12,
    BONE_ZUI = 13,
    BONE_WING = 14,
}

public enum StallNewSellType
{
    /// <summary>
    /// Null is -1 and Prop is 0, so an unassigned field of this type reads as Prop, not Null.
    /// </summary>
    Null = -1,
    Prop = 0,
    Equip = 1,
    HolyEquip = 2,
    PetAndMountEquip = 3,
}

public enum StallUpdateType
{
    All,
    Update,
    Delete,
}

public enum StarGroupType
{
    TYPE_1,
    TYPE_2,
}

public enum StoneTab
{
    Inlay,
    Refine,
    Tattoo,
}

public enum SystemInfoState
{
    AllEnd,
    StartTween,
    Tweening,
    EndTween,
    Delay,
}

public enum TaskTeamDisplayState
{
    Display,
    Hide,
}

public enum TaskTeamState
{
    Task,
    Team,
    WorldBoss,
    InterServiceBoss,
}

public enum TeamInviteType
{
    Friend,
    Guild,
}

public enum TeamListUpdateType
{
    Overlap = 1,
    Del = 2,
    Add = 3,
}

public enum TeamPanelSubViewState
{
    NoTeam,
    Apply,
    InTeam,
    None,
}

public enum TeamPveEnterSure
{
    waiting,
    sure,
    cancel,
}

public enum TeamPveHurtType
{
    damage = 1,
    cure = 2,
}

public enum TeamPveLeaderState
{
    nomal,
    waiting,
}

/// <summary>
/// Internal, as are ViewType and TimeTypeEnum, so these enums are visible only inside their own
/// assembly.
/// </summary>
internal enum TeamWay
{
    blue,
    red,
}

public enum TerritoryFightingState
{
    NoFight,
    Fight,
}

public enum TimeFormatType
{
    Min_Sec,
    Hour_Min_Sec,
    Hour_Min,
    Min,
    Hour_Min_Sec_Single,
    Day_Hour,
    Day_Hour_Min_Sec,
    Hour_Min_Sec_EX,
    Day_Hour_Min,
    Hour_Min_EX,
}

internal enum TimeTypeEnum
{
    /// <summary>
    /// Numbered explicitly from 1 to 6, so 0 names no member.
    /// </summary>
    WeekOneDay = 1,
    WeekDayTimes = 2,
    MonthDayTimes = 3,
    MonthDayTimesPoint = 4,
    ServerOpenDay = 5,
    MergeServiceOpenDay = 6,
}

public enum TipCloseOptions
{
    /// <summary>
    /// Powers of two, so options can be or-ed: In | ClickItem is 5, and without a Flags attribute
    /// ToString on 5 prints the number rather than names.
    /// </summary>
    In = 1,
    Out = 2,
    ClickItem = 4,
}

public enum TopCellMoveType
{
    None,
    Steady,
    Slow,
    Fast,
    End,
}

public enum TransactionTab
{
    Trade,
    Acution,
    RequestBuy,
}

public enum TransferStateType
{
    NotOpen,
    Doing,
    Finish,
    AllFinish,
}

public enum TransferTipType
{
    Luck,
    Soul,
}

public enum TrialState
{
    None,
    Kill_Monster,
    Reward,
    Finish,
}

/// <summary>
/// UIPageViewScrollType, UIScrollViewOrderType and UIScrollViewScrollType all give Horizontal 0 and
/// Vertical 1.
/// </summary>
public enum UIPageViewScrollType
{
    Horizontal,
    Vertical,
}

public enum UIScrollViewOrderType
{
    Horizontal,
    Vertical,
}

public enum UIScrollViewScrollType
{
    Horizontal,
    Vertical,
}

public enum UseSkillResult
{
    /// <summary>
    /// failed is 0, so a default result reads as failed; success is 2.
    /// </summary>
    failed,
    cached,
    success,
}

public enum UseTreasureType
{
    Bag,
    Task,
}

internal enum ViewType
{
    Skill,
    Exchange,
}

public enum VipState
{
    /// <summary>
    /// NOT_VIP is 0, so it is what an unset field holds.
    /// </summary>
    NOT_VIP,
    INVALID_VIP,
    VALID_VIP,
}

public enum WalkOrHandupState
{
    AutoWalk,
    Handup,
}

public enum WalletType
{
    Receive,
    Send,
}

public enum WeaponDisplayType
{
    normalWeapon,
    godWeapon,
    fashionWeapon,
}

public enum WingDisplayType
{
    normalWing,
    holyEquipWing,
    fashionWing,
}

public enum WndChatState
{
    Down,
    Up,
}

public enum WndType
{
    NoBg = 1,
    NeedBg = 2,
}

public enum WorldBossStatus
{
    Alive,
    Dead,
}
