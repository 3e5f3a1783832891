/*
 * Keeps the game's settings and support requests. Settings stored on the device live in
 * PlayerPrefs. Settings held by the server are requested once the player's own character exists,
 * and the reply is copied into a static map of flags. Announcement lists are filtered by platform
 * and game id. Most static settings use a -1 sentinel, so the first read either loads the stored
 * value or writes a default, and later reads use the cached value. Init must run before any
 * screen-player count is read, because it fills the list those counts come from.
 * NotificationManager hands every notice config to the current Android activity as one delimited
 * string.
 */
using System;
using game_common.net_msg;
using BRIBETEC.Base.Utils;
using System.Collections.Generic;
using ProtoBuf.Net;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// Mixes instance state (feedback replies, server setting list) with static state that every
/// instance and every caller share, such as the auto-setting map, the effect level and the
/// resolution base.
/// </summary>
public class SettingModel : ModelBase
{
    #region system setting

    public const int ALL = 0;
    public bool isRestImmediately
    {
        get { return _isRestImmediately; }
    }

    public bool IsAutoConfirmEnterTeamCopy { get; set; }

    public const int OTHER = 10;
    public const int BUG = 11;
    public const int TOUSU = 12;
    public const int JIAN_YI = 13;
    public const int ZI_XUN = 15;
    /// <summary>
    /// Bounds that EffectLevel clamps a stored value to. They match the four keys of
    /// LEVEL_NAME_MAP.
    /// </summary>
    public const int MIN_EFFECT_LEVEL = 0;
    public const int MAX_EFFECT_LEVEL = 3;
    public List<FeedBackOneData> commitQuestionResponseList { get { return _commitQuestionResponseList; } }

    private List<FeedBackOneData> _commitQuestionResponseList = new List<FeedBackOneData>();
    // 设置
    public List<PlayerSettingData> settingData = new List<PlayerSettingData>();

    //判断人物、怪物隐藏状态，方便屏幕设置界面不用重置状态
    private static bool _isHidePlayer = false;
    private static bool _isHideMonster = false;
    public bool GetIsHidePlayer()
    {
        return _isHidePlayer;
    }
    public void SetIsHidePlayer(bool value)
    {
        _isHidePlayer = value;
        // Stores 1 or 0. Init reads the value back only if the key exists, so a fresh install
        // starts with the field default false.
        PlayerPrefs.SetInt("HidePlayer", value ? 1 : 0);
    }
    public bool GetIsHideMonster()
    {
        return _isHideMonster;
    }
    public void SetIsHideMonster(bool value)
    {
        _isHideMonster = value;
        PlayerPrefs.SetInt("HideMonster", value ? 1 : 0);
    }
    /// <summary>
    /// Order matters here. The screen-player list is loaded before anything can read
    /// ScreenTotalPerson. The listeners are registered before the server setting list can arrive.
    /// </summary>
    public override void Init()
    {
        base.Init();

        if (PlayerPrefs.HasKey("HidePlayer"))
            _isHidePlayer = 1 == PlayerPrefs.GetInt("HidePlayer") ? true : false;
        if (PlayerPrefs.HasKey("HideMonster"))
            _isHideMonster = 1 == PlayerPrefs.GetInt("HideMonster") ? true : false;

        // ZI_XUN (15) is also used as the const config id whose list holds the player count for
        // each level. The entries are read later as boxed doubles.
        _maxScreenPlayerList = StringUtil.StrLuaList2ObjList(ConfigManager.GetConfig<ConfigConstconfig>(ZI_XUN).ConstList);
        _isRestImmediately = LocalSaveUtil.GetLocalDateToBool("restImmediately", false);
        IsAutoConfirmEnterTeamCopy = LocalSaveUtil.GetLocalDateToBool("autoConfirmTeamCopy", false);
        InitEventListener();
        InitMsgListener();
        // The getter runs first and, on its first read, loads the stored level and applies the
        // resolution and event. The setter then returns early because the value is unchanged.
        EffectLevel = EffectLevel;
    }
    private void InitEventListener()
    {
        // Each time the own player is created, the server setting list is requested again, so the
        // map below is rebuilt per character.
        EventManager.Regist(EventEnum.selfPlayerCreated, (obj) =>
        {
            RequestPlayerSettingList();
        });
    }
    private void InitMsgListener()
    {
        MsgRouter.instance.AddMsgListener<MsgResponsePlayerSettingList>(OnResponsePlayerSettingList);
        MsgRouter.instance.AddMsgListener<MsgResponseFeedBackList>(OnMsgResponseFeedBackList);
        MsgRouter.instance.AddMsgListener<MsgResponseGmComplaints>(OnMsgResponseGmComplaints);
    }
    /// <summary>
    /// Resets the four auto flags in the shared static map when the role changes. Silver
    /// inspiration is reset to true, and the others to false.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        IsAutoFightBack = false;
        IsAutoRelive = false;
        IsAutoInspireSilver = true;
        IsAutoInspireYuanbao = false;
    }

    public void RequestPlayerSettingList()
    {
        MsgRequestPlayerSettingList msg = new MsgRequestPlayerSettingList();
        NetManager.SendMsg(msg);
    }

    public void RequestModifyPlayerSettingData(int id, int value)
    {
        MsgRequestModifyPlayerSettingData msg = new MsgRequestModifyPlayerSettingData();
        msg.data = new PlayerSettingData();
        // Both values are cast to uint, so a negative id or value wraps to a large unsigned
        // number.
        msg.data.setting_id = (uint)id;
        msg.data.setting_value = (uint)value;
        NetManager.SendMsg(msg);
    }

    public void RequestMsgGmComplaints(int type, string content)
    {
        // The title is always sent empty. Only the type and content carry the player's input.
        var req = new MsgGmComplaints()
        {
            complaint_type = type,
            title = "",
            content = content
        };
        NetManager.SendMsg(req);
    }
    public void RequestFeedBackList()
    {
        MsgRequestFeedBackList msg = new MsgRequestFeedBackList();
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// Replaces settingData with the server list and rebuilds the static auto map from it. A
    /// setting counts as on only when setting_value is exactly 1, so a value of 2 reads as false.
    /// </summary>
    void OnResponsePlayerSettingList(Msg m, BaseConnector connector)
    {
        MsgResponsePlayerSettingList msg = m as MsgResponsePlayerSettingList;
        settingData = msg.settinglist;
        // Clearing first drops values that ClearOnChangeRole or the setters put in. Because of
        // this, a key that is absent from the reply reads false through the getters without a
        // default.
        _autoValueMap.Clear();
        settingData.Foreach(v => {
            // Dictionary.Add throws on a repeated key, so each setting_id may appear only once per
            // reply.
            _autoValueMap.Add((SettingKey)v.setting_id, v.setting_value == 1);
        });
        EventManager.Send(EventEnum.OnSettingListUpdate, msg.settinglist);
    }

    void OnMsgResponseFeedBackList(Msg m, BaseConnector connector)
    {
        MsgResponseFeedBackList message = m as MsgResponseFeedBackList;
        _commitQuestionResponseList = message.datas;
        EventManager.Send(EventEnum.onRequestKeFuResponse);
    }
    void OnMsgResponseGmComplaints(Msg m, BaseConnector connector)
    {
        MsgResponseGmComplaints response = m as MsgResponseGmComplaints;
        int result = response.result;
        // A result of 0 raises the success event. Any other result removes the CommitBug cooldown
        // entry with index 0.
        switch (result)
        {
            case 0:
                EventManager.Send(EventEnum.onCommitBugSuc);
                break;
            default:
                OptionCDManager.RemoveCD(OptionCDType.CommitBug, 0);
                break;
        }
    }


    #region 公告

    private List<ConfigAnnouncement> _announcementConfigList;
    /// <summary>
    /// Built once and cached. From the id list that matches the platform and game id, it keeps only
    /// announcements of type 1. Ids with no config are skipped. A later change of platform or game
    /// id does not rebuild it.
    /// </summary>
    public List<ConfigAnnouncement> AnnouncementConfigList
    {
        get
        {
            if (null == _announcementConfigList)
            {
                _announcementConfigList = new List<ConfigAnnouncement>();
                int platformId = 0;
                // A platform id of zero or below is treated as platform 1.
                if (SDK.platformID <= 0)
                {
                    platformId = 1;
                }
                else
                {
                    platformId = SDK.platformID;
                }
                string gameId = "";
                gameId = AndroidJavaUtil.GameId;

                ConfigAnnouncementidlist announcementIdListInfo = GetConfigAnnouncementIdList(platformId, gameId);
                if (null != announcementIdListInfo)
                {
                    List<int> announcementIdList = announcementIdListInfo.idList;
                    for (int i = 0; i < announcementIdList.Count; i++)
                    {
                        ConfigAnnouncement configAnnouncement = ConfigManager.GetConfig<ConfigAnnouncement>(announcementIdList[i]);
                        if (null != configAnnouncement && configAnnouncement.type == 1)
                        {
                            _announcementConfigList.Add(configAnnouncement);
                        }
                    }
                }
            }
            return _announcementConfigList;
        }
    }

    private Dictionary<int, object> _announcementIdListMap;
    /// <summary>
    /// Builds a map once from all id-list configs. A platform with one entry stores that config
    /// directly. When a second entry for the same platform appears, the map converts that slot into
    /// a gameId dictionary. For example, entries (3,"a") then (3,"b") give 3 → {a, b}.
    /// </summary>
    private ConfigAnnouncementidlist GetConfigAnnouncementIdList(int platformId, string gameId)
    {
        if (null == _announcementIdListMap)
        {
            _announcementIdListMap = new Dictionary<int, object>();
            List<ConfigBase> announcementIdList = ConfigManager.GetConfigs<ConfigAnnouncementidlist>();
            for (int i = 0; i < announcementIdList.Count; i++)
            {
                ConfigAnnouncementidlist configAnnouncementIdList = announcementIdList[i] as ConfigAnnouncementidlist;
                int configPlatformId = configAnnouncementIdList.platformId;
                string configGameId = configAnnouncementIdList.gameId;
                if (!_announcementIdListMap.ContainsKey(configPlatformId))
                {
                    _announcementIdListMap[configPlatformId] = configAnnouncementIdList;
                }
                else
                {
                    // The as-cast returns null while the slot still holds the single config, which
                    // sends the code down the conversion path.
                    Dictionary<string, ConfigAnnouncementidlist> configGameIdMap = _announcementIdListMap[configPlatformId]
                        as Dictionary<string, ConfigAnnouncementidlist>;
                    if (null == configGameIdMap)
                    {
                        ConfigAnnouncementidlist firstConfigAnnouncementIdList = _announcementIdListMap[configPlatformId] as ConfigAnnouncementidlist;
                        configGameIdMap = new Dictionary<string, ConfigAnnouncementidlist>
                        {
                            {
                                firstConfigAnnouncementIdList.gameId,
                                firstConfigAnnouncementIdList
                            }
                        };
                        _announcementIdListMap[configPlatformId] = configGameIdMap;
                    }
                    // A duplicate gameId under one platform is logged and the first entry is kept.
                    if (!configGameIdMap.ContainsKey(configGameId))
                        configGameIdMap.Add(configGameId, configAnnouncementIdList);
                    else
                        Log.LogError("gameId 重复", configGameId);
                }
            }
        }
        if (!_announcementIdListMap.ContainsKey(platformId))
            return null;
        else
        {
            // A platform with a single entry is returned whatever gameId is asked for. Only
            // platforms with several entries must match gameId, and (3,"c") in the example above
            // gives null.
            ConfigAnnouncementidlist announcementIdList = _announcementIdListMap[platformId] as ConfigAnnouncementidlist;
            if (null == announcementIdList)
            {
                Dictionary<string, ConfigAnnouncementidlist> configGameIdMap = _announcementIdListMap[platformId] as Dictionary<string, ConfigAnnouncementidlist>;
                if (null == configGameIdMap)
                    return null;
                if (!configGameIdMap.ContainsKey(gameId))
                    return null;
                else
                    announcementIdList = configGameIdMap[gameId];
            }
            return announcementIdList;
        }
    }

    private List<ConfigAnnouncement> _activePreConfigList;
    /// <summary>
    /// Same build and caching as AnnouncementConfigList, but it keeps announcements of type 2.
    /// </summary>
    public List<ConfigAnnouncement> ActivePreConfigList
    {
        get
        {
            if (null == _activePreConfigList)
            {
                _activePreConfigList = new List<ConfigAnnouncement>();
                int platformId = 0;
                if (SDK.platformID <= 0)
                {
                    platformId = 1;
                }
                else
                {
                    platformId = SDK.platformID;
                }
                string gameId = "";
                gameId = AndroidJavaUtil.GameId;

                ConfigAnnouncementidlist announcementIdListInfo = GetConfigAnnouncementIdList(platformId, gameId);
                if (null != announcementIdListInfo)
                {
                    List<int> announcementIdList = announcementIdListInfo.idList;
                    for (int i = 0; i < announcementIdList.Count; i++)
                    {
                        ConfigAnnouncement configAnnouncement = ConfigManager.GetConfig<ConfigAnnouncement>(announcementIdList[i]);
                        if (null != configAnnouncement && configAnnouncement.type == 2)
                        {
                            _activePreConfigList.Add(configAnnouncement);
                        }
                    }
                }
            }
            return _activePreConfigList;
        }
    }
    #endregion

    private bool _isRestImmediately;

    /// <summary>
    /// Writes the volumes and switches straight to PlayerPrefs, so the change events that the
    /// volume and SoundEffect setters send are not raised here. ScreenTotalPerson and IsClickRun go
    /// through their setters, which also refresh their cached fields.
    /// </summary>
    public void SaveSetting(float volumOfSound, float volumeOfSoundEffect, int sound,
        int soundEffect, int huazhi, int screenTotalPersonValue, string autoPlaySound, bool isClickRun, bool isRestImmediately,
        bool isAutoConfirmEnterTeamCopy)
    {
        PlayerPrefs.SetFloat("volumeOfSound", volumOfSound);
        PlayerPrefs.SetFloat("volumeOfSoundEffect", volumeOfSoundEffect);
        PlayerPrefs.SetInt("sound", sound);
        PlayerPrefs.SetInt("soundEffect", soundEffect);
        PlayerPrefs.SetInt("huazhi", huazhi);
        ScreenTotalPerson = screenTotalPersonValue;
        PlayerPrefs.SetString("autoPlaySound", autoPlaySound);
        LocalSaveUtil.SetLocalDateToBool("restImmediately", isRestImmediately ? 1 : 0);
        LocalSaveUtil.SetLocalDateToBool("autoConfirmTeamCopy", isAutoConfirmEnterTeamCopy ? 1 : 0);
        _isRestImmediately = isRestImmediately;
        IsAutoConfirmEnterTeamCopy = isAutoConfirmEnterTeamCopy;
        IsClickRun = isClickRun;
    }

    /// <summary>
    /// The first read with no stored value writes 0.2 and returns it. The setter persists the value
    /// and raises onBGMValueChanged.
    /// </summary>
    public static float VolumeOfSound
    {
        get
        {
            if (PlayerPrefs.HasKey("volumeOfSound"))
            {
                return PlayerPrefs.GetFloat("volumeOfSound");
            }
            else
            {
                PlayerPrefs.SetFloat("volumeOfSound", 0.2f);
                return PlayerPrefs.GetFloat("volumeOfSound");
            }
        }
        set
        {
            PlayerPrefs.SetFloat("volumeOfSound", value);
            EventManager.Send(EventEnum.onBGMValueChanged);
        }
    }

    /// <summary>
    /// The default is 0.9, written on the first read. The setter raises onSoundEffectValueChanged.
    /// </summary>
    public static float VolumeOfSoundEffect
    {

        get
        {
            if (PlayerPrefs.HasKey("volumeOfSoundEffect"))
            {
                return PlayerPrefs.GetFloat("volumeOfSoundEffect");
            }
            else
            {
                PlayerPrefs.SetFloat("volumeOfSoundEffect", 0.9f);
                return PlayerPrefs.GetFloat("volumeOfSoundEffect");
            }
        }
        set
        {
            PlayerPrefs.SetFloat("volumeOfSoundEffect", value);
            EventManager.Send(EventEnum.onSoundEffectValueChanged);
        }
    }

    /// <summary>
    /// Filled by Init from the ZI_XUN const list. Until then it is null, and reading the player
    /// count for a level would throw.
    /// </summary>
    private static List<object> _maxScreenPlayerList = null;

    /// <summary>
    /// 返回此档位对应的最大人物显示数量
    /// </summary>
    /// <param name="level"></param>
    /// <returns></returns>
    public static int GetMaxPlayerNumInScreenByLevel(int level)
    {
        // Clamps the level into the list. With four entries, level 7 uses index 3 and level -2
        // uses index 0.
        int index = Mathf.Clamp(level, 0, _maxScreenPlayerList.Count - 1);
        // Each entry must be a boxed double. The cast to double has to unbox it first, and only
        // then is it truncated to int.
        return (int)(double)_maxScreenPlayerList[index];
    }

    /// <summary>
    /// A value of -1 means not yet loaded from PlayerPrefs. After the first read, the cached fields
    /// are the source of truth.
    /// </summary>
    private static int _maxPlayerNumLevel = -1;
    private static int _screenTotalPerson = -1;
    static int _minScreenTotalPerson = 0;
    static int _step = 5;
    /// <summary>
    /// 档位0到3
    /// </summary>
    public static int MaxPlayerNumLevel
    {
        get
        {
            if (-1 == _maxPlayerNumLevel)
            {
                if (!PlayerPrefs.HasKey("MaxPlayerNumLevel"))
                {
                    // The default is written through the setter, so it is persisted: level 0 on
                    // low-memory devices, and level 2 otherwise.
                    if (Define._isLowMemory)
                        MaxPlayerNumLevel = 0;
                    else
                        MaxPlayerNumLevel = 2;
                }
                else
                    _maxPlayerNumLevel = PlayerPrefs.GetInt("MaxPlayerNumLevel");
            }
            return _maxPlayerNumLevel;
        }

        set
        {
            _maxPlayerNumLevel = value;
            PlayerPrefs.SetInt("MaxPlayerNumLevel", value);
        }
    }

    public static int ScreenTotalPerson
    {
        get
        {
            if (-1 == _screenTotalPerson)
            {
                if (!PlayerPrefs.HasKey("ScreenTotalPerson"))
                {
                    // With no stored value, the default count is the list entry for the current
                    // level. For example, level 2 takes the third entry, and this is then
                    // persisted.
                    ScreenTotalPerson = GetMaxPlayerNumInScreenByLevel(MaxPlayerNumLevel);
                }
                else
                    _screenTotalPerson = PlayerPrefs.GetInt("ScreenTotalPerson");
            }
            return _screenTotalPerson;
        }

        set
        {
            _screenTotalPerson = value;
            PlayerPrefs.SetInt("ScreenTotalPerson", value);
        }
    }

    public static bool IsClickRun
    {
        get
        {
            // Caches 1 or 0 after the first read. A missing key stores and returns 0, which reads
            // as false.
            if (-1 != _isClickRun)
                return _isClickRun == 1;
            if (PlayerPrefs.HasKey("IsClickRun"))
                _isClickRun = PlayerPrefs.GetInt("IsClickRun");
            else
            {
                PlayerPrefs.SetInt("IsClickRun", 0);
                _isClickRun = 0;
            }
            return _isClickRun == 1;
        }

        set
        {
            int val = value ? 1 : 0;
            PlayerPrefs.SetInt("IsClickRun", val);
            _isClickRun = val;
        }
    }

    private static int _isClickRun = -1;

    /// <summary>
    /// A key absent from the map returns false through TryGetValue's default.
    /// </summary>
    public static bool IsPlayerSettingAuto(SettingKey key)
    {
        bool val;
        _autoValueMap.TryGetValue(key, out val);
        return val;
    }
    /// <summary>
    /// Static and shared. The server reply, ClearOnChangeRole and the setters below all write to
    /// it.
    /// </summary>
    private static readonly Dictionary<SettingKey, bool> _autoValueMap = new Dictionary<SettingKey, bool>();

    public static bool IsAutoFightBack
    {
        get
        {
            bool val;
            _autoValueMap.TryGetValue(SettingKey.AutoFightBack, out val);
            return val;
        }
        set
        {
            if (_autoValueMap.ContainsKey(SettingKey.AutoFightBack))
                _autoValueMap[SettingKey.AutoFightBack] = value;
            else
                _autoValueMap.Add(SettingKey.AutoFightBack, value);
        }
    }

    public static bool IsAutoRelive
    {
        get
        {
            bool val;
            _autoValueMap.TryGetValue(SettingKey.AutoRelive, out val);
            return val;
        }
        set
        {
            if (_autoValueMap.ContainsKey(SettingKey.AutoRelive))
                _autoValueMap[SettingKey.AutoRelive] = value;
            else
                _autoValueMap.Add(SettingKey.AutoRelive, value);
        }
    }
    
    public static bool IsAutoInspireSilver
    {
        get
        {
            // Unlike the other getters, this one inserts a default of true when the key is
            // missing, so silver inspiration reads on until set otherwise.
            if (!_autoValueMap.ContainsKey(SettingKey.AutoInspireSilver))
                _autoValueMap.Add(SettingKey.AutoInspireSilver, true);
            bool val;
            _autoValueMap.TryGetValue(SettingKey.AutoInspireSilver, out val);
            return val;
        }
        set
        {
            if (_autoValueMap.ContainsKey(SettingKey.AutoInspireSilver))
                _autoValueMap[SettingKey.AutoInspireSilver] = value;
            else
                _autoValueMap.Add(SettingKey.AutoInspireSilver, value);
        }
    }

    public static bool IsAutoInspireYuanbao
    {
        get
        {
            bool val;
            _autoValueMap.TryGetValue(SettingKey.AutoInspireYuanbao, out val);
            return val;
        }
        set
        {
            if (_autoValueMap.ContainsKey(SettingKey.AutoInspireYuanbao))
                _autoValueMap[SettingKey.AutoInspireYuanbao] = value;
            else
                _autoValueMap.Add(SettingKey.AutoInspireYuanbao, value);
        }
    }


    // 声音默认开启
    public static int Sound
    {
        get
        {
            // Sound, SoundEffect, Sight and TongPingCount each write 1 on their first read when
            // the key is absent.
            if (PlayerPrefs.HasKey("sound"))
            {
                return PlayerPrefs.GetInt("sound");
            }
            else
            {
                PlayerPrefs.SetInt("sound", 1);
                return PlayerPrefs.GetInt("sound");
            }
        }
        set
        {
            PlayerPrefs.SetInt("sound", value);
        }
    }

    // 音效默认开启
    public static int SoundEffect
    {
        get
        {
            if (PlayerPrefs.HasKey("soundEffect"))
            {
                return PlayerPrefs.GetInt("soundEffect");
            }
            else
            {
                PlayerPrefs.SetInt("soundEffect", 1);
                return PlayerPrefs.GetInt("soundEffect");
            }
        }
        set
        {
            PlayerPrefs.SetInt("soundEffect", value);
            // Only the SoundEffect setter raises a switch event. The Sound and Sight setters just
            // persist the value.
            EventManager.Send(EventEnum.onSoundEffectSwitched);
        }
    }

    // 视野默认开启
    public static int Sight
    {
        get
        {
            if (PlayerPrefs.HasKey("sight"))
            {
                return PlayerPrefs.GetInt("sight");
            }
            else
            {
                PlayerPrefs.SetInt("sight", 1);
                return PlayerPrefs.GetInt("sight");
            }
        }
        set
        {
            PlayerPrefs.SetInt("sight", value);
        }
    }

    public static int TongPingCount
    {
        get
        {
            if (PlayerPrefs.HasKey("tongPing"))
            {
                return PlayerPrefs.GetInt("tongPing");
            }
            else
            {
                PlayerPrefs.SetInt("tongPing", 1);
                return PlayerPrefs.GetInt("tongPing");
            }
        }
    }

    public static string AutoPlaySound
    {
        get
        {
            string anwser = PlayerPrefs.GetString("autoPlaySound");
            // A stored string shorter than three characters, including the empty result for a
            // missing key, falls back to "111", meaning all three flags on.
            if (anwser == null || anwser.Length < 3)
            {
                anwser = "111";
            }
            return anwser;
        }
    }
    public static Dictionary<int, bool> AutoPlayInfoDic
    {
        get
        {
            // A new dictionary is built on every read, so changes made to it are not stored.
            Dictionary<int, bool> infoDic = new Dictionary<int, bool>();
            string infoStr = AutoPlaySound;
            char[] strArr = infoStr.ToCharArray();
            for (int i = 0; i < strArr.Length; i++)
            {
                // Any character other than '0' counts as on.
                bool isOpen = strArr[i] == '0' ? false : true;
                // Position 0 maps to key 4, position 1 to key 5 and position 2 to key 2.
                // Characters after the third are ignored. For example, "101" gives {4: true, 5:
                // false, 2: true}.
                switch (i)
                {
                    case 0:
                        infoDic.Add(4, isOpen);
                        break;
                    case 1:
                        infoDic.Add(5, isOpen);
                        break;
                    case 2:
                        infoDic.Add(2, isOpen);
                        break;
                }
            }
            return infoDic;
        }
    }

    public static readonly Dictionary<int, string> LEVEL_NAME_MAP = new Dictionary<int, string>() { { 0, "极简" }, { 1, "低" }, { 2, "中" }, { 3, "高" } };
    private static int _effectLevel = -1;

    /// <summary>
    /// On the first read, it loads the stored level, or writes MAX_EFFECT_LEVEL when none is
    /// stored. It then applies the matching resolution and raises onEffectLevelChanged, so even a
    /// plain read has side effects.
    /// </summary>
    public static int EffectLevel
    {
        get
        {
            if (-1 == _effectLevel)
            {
                if (PlayerPrefs.HasKey("EffectLevel"))
                {
                    _effectLevel = PlayerPrefs.GetInt("EffectLevel");
                    // An out-of-range stored value is clamped only in memory. For example, 5 is
                    // stored and becomes 3 here.
                    _effectLevel = Mathf.Clamp(_effectLevel, MIN_EFFECT_LEVEL, MAX_EFFECT_LEVEL);
                }
                else
                {
                    PlayerPrefs.SetInt("EffectLevel", MAX_EFFECT_LEVEL);
                    _effectLevel = MAX_EFFECT_LEVEL;
                }
                SetResolutionByLevel(_effectLevel);
                EventManager.Send(EventEnum.onEffectLevelChanged);
            }
            return _effectLevel;
        }

        set
        {
            // Setting the current level again does nothing. The setter does not clamp, so the
            // value is used as given.
            if (_effectLevel == value)
                return;
            _effectLevel = value;
            PlayerPrefs.SetInt("EffectLevel", value);
            SetResolutionByLevel(value);
            EventManager.Send(EventEnum.onEffectLevelChanged);
        }
    }

    private static int _originScreenWidth = -1;
    private static int _originScreenHeight = -1;
    private static int _screenResolutionScale = 1;
    private static void SetResolutionByLevel(int level)
    {
        // The first call captures the current screen size as the base. Every later scale is
        // applied to that base, not to the size already reduced.
        if (-1 == _originScreenWidth)
        {
            _originScreenWidth = Screen.width;
            _originScreenHeight = Screen.height;
        }
        float scale = 1;
        // Levels 0–2 take their scale from const configs. Level 3 and any other value keep the
        // scale at 1.
        switch (level)
        {
            case 0:
                scale = (float)ConfigManager.GetConfig<ConfigConstconfig>(70006).ConstValue;
                break;
            case 1:
                scale = (float)ConfigManager.GetConfig<ConfigConstconfig>(70007).ConstValue;
                break;
            case 2:
                scale = (float)ConfigManager.GetConfig<ConfigConstconfig>(70008).ConstValue;
                break;
            case 3:
            default:
                break;
        }
        // This returns early when the scale equals the stored value, which starts at 1. So level 3
        // on the first load leaves the resolution untouched.
        if (_screenResolutionScale == scale)
        {
            return;
        }
        int width = (int)(_originScreenWidth * scale);
        int height = (int)(_originScreenHeight * scale);
        // Odd sizes are rounded down to even. For example, a base width of 2436 at scale 0.75
        // gives 1827, which becomes 1826.
        if (1 == width % 2)
            width -= 1;
        if (1 == height % 2)
            height -= 1;
        // The third argument sets fullscreen mode.
        Screen.SetResolution(width, height, true);
        _screenResolutionScale = scale == 1 ? 1 : 0;
    }

    /// <summary>
    /// 读取合服挑战时间设置
    /// </summary>
    /// <param name="activityId"></param>
    /// <returns></returns>
    public List<int> GetMergeChallenageTimesSetting(int activityId)
    {
        // Parses the const config's list into rows of ints. Each row belongs to one activity.
        List<List<int>> configs = StringUtil.FormatStr2Int2D(ConfigManager.GetConfig<ConfigConstconfig>(24010).ConstList, null, ',');
        // The position of activityId in this array picks the row. 63 takes row 0, 3 takes row 1
        // and 53 takes row 2.
        int[] activitys = new int[] { 63, 3, 53 };
        int index = -1;
        for (int i = 0; i < activitys.Length; ++i)
        {
            if (activitys[i] == activityId)
            {
                index = i;
                break;
            }
        }
        // Any other activity id returns null, so callers must handle null.
        if (index == -1) return null;
        return configs[index];
    }
    #endregion
}
/// <summary>
/// A lazily created singleton. Building it runs InitNotice once, which sends the whole notice
/// schedule to the Android activity.
/// </summary>
class NotificationManager
{

    static NotificationManager _instance;
    bool inited = false;
    AndroidJavaClass jc;
    AndroidJavaObject jo;

    public static NotificationManager getInstance()
    {
        if (_instance == null)
        {

            _instance = new NotificationManager();

        }
        return _instance;
    }

    List<ConfigNotice> _noticeList = new List<ConfigNotice>();

    public NotificationManager()
    {

        InitNotice();

    }

    /// <summary>
    /// The inited guard makes repeated calls return at once. The notices are collected and sent
    /// only on the first call.
    /// </summary>
    public void InitNotice()
    {
        if (inited)
        {
            return;
        }

        // Takes the current activity from UnityPlayer. Both StartNotice and TestDelayNotice are
        // later called on this object.
        jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        List<ConfigBase> datas = ConfigManager.GetConfigs<ConfigNotice>();
        for (int i = 0; i < datas.Count; i++)
        {
            ConfigNotice data = datas[i] as ConfigNotice;

            _noticeList.Add(data);
        }

        // An empty config set is only logged. SetNotice still runs and sends an empty string.
        if (_noticeList == null || _noticeList.Count < 1)
        {
            Log.LogError("noticeArray 数据为空");
        }
        SetNotice();
        inited = true;
    }

    void SetNotice()
    {
        SetAndroidNotice();
    }
    void SetAndroidNotice()
    {
        int CFG_TIPS_NOTICE_TIME = _noticeList.Count;
        ConfigNotice curNotice;
        System.Text.StringBuilder mstr = new System.Text.StringBuilder();

        for (int i = 0; i < CFG_TIPS_NOTICE_TIME; i++)
        {
            curNotice = _noticeList[i];
            // Each notice becomes nine fields joined by '@' and ended by '#'. Two notices give
            // "id@type@…@isActive#id@type@…@isActive#" before the trim.
            mstr.AppendFormat("{0}@{1}@{2}@{3}@{4}@{5}@{6}@{7}@{8}#", curNotice.ID, curNotice.type, curNotice.title, curNotice.content, curNotice.month,curNotice.day,curNotice.hour,curNotice.min, curNotice.isActive);
        }

        // Removes the final '#', so records are separated by '#' and not ended by it.
        if (mstr.Length > 0)
            mstr.Remove(mstr.Length - 1, 1);

        string value = mstr.ToString();
        
        jo.Call("StartNotice", value);

        Log.LogNormal("##jo.Call StartNotice() " + value);
    }

    /// <summary>
    /// Passes the string unchanged to the activity's TestDelayNotice. It relies on InitNotice
    /// having set the activity object.
    /// </summary>
    public void TestNotice(string second)
    {
        jo.Call("TestDelayNotice", second);

        Log.LogNormal("##jo.Call SetDelayNotice() " + second);
    }
}
