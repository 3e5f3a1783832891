/*
 * Tracks the scene's objects (other players, the main role, monsters, pets, NPCs, transports,
 * trumps, immortals, traps, drops, treasures and inters) in one id-keyed map, in maps keyed by
 * runtime type, and in lists per category. Objects come from server sync events, from map config
 * rows parsed by GetMapObjs, and from client-side requests, and they are returned to
 * RecycleManager pools on removal. Init must run first: it caches models, recycle ids and config
 * constants, then registers the EventManager handlers that drive most later work, such as sync add
 * and delete, movement, skills, hurts, the scene lifecycle and settings changes. Update ticks
 * every role, runs distance-based view and model-loading checks on an interval, and lets at most
 * one queued role into view per frame. Auto-fight state combines the player's choice, the scene
 * config's type and a one-shot timer that either reapplies the choice or switches to server AI
 * hook mode.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using game_common.net_msg;
using ProtoBuf.Net;
using DG.Tweening;

/// <summary>
/// 管理Role
/// </summary>
public class RoleControl : ControlBase
{
    #region field
    /// <summary>
    /// Master lookup from id to role; CreateRole adds every role here, GetRole and HasRole read
    /// only this map, and RemoveRole does nothing for an id that is absent from it.
    /// </summary>
    private Dictionary<uint, RoleBase> _roleMap = new Dictionary<uint, RoleBase>();
    /// <summary>
    /// Keyed by the role's runtime GetType(), not the generic argument used to create it, so
    /// RoleCountryMonster and RoleMonster roles sit under separate keys; RemoveRole uses the same
    /// GetType() key to remove.
    /// </summary>
    private Dictionary<Type, Dictionary<uint, RoleBase>> _roleTypeMap = new Dictionary<Type, Dictionary<uint, RoleBase>>();
    /// <summary>
    /// Roles, other than RoleSelf, whose models have not been loaded yet; CheckCanLoadModel drains
    /// entries once they are visible and near the main role, and RemoveRole drops them too.
    /// </summary>
    private Dictionary<uint, RoleBase> _delayLoadMap = new Dictionary<uint,RoleBase>();
    /// <summary>
    /// Also holds RoleCountryMonster roles, so iterating it covers both monster kinds.
    /// </summary>
    private List<RoleMonster> _monsterList = new List<RoleMonster>();
    /// <summary>
    /// Also holds RoleImmortalChild roles, which CreateRole adds here as pets.
    /// </summary>
    private List<RolePet> _petList = new List<RolePet>();
    private List<RoleNpcBase> _npcList = new List<RoleNpcBase>();
    private List<Transport> _transportList = new List<Transport>();
    private List<RoleTrump> _trumpList = new List<RoleTrump>();
    private List<RoleImmortal> _immortalList = new List<RoleImmortal>();
    /// <summary>
    /// Holds RolePlayer and RolePlayerBody roles; RoleSelf matches no branch in CreateRole, so the
    /// main role is not in this list.
    /// </summary>
    private List<RolePlayerBase> _playerList = new List<RolePlayerBase>();
    private Dictionary<uint, RolePlayerBase> _showPlayerMap = new Dictionary<uint, RolePlayerBase>();
    private List<RoleTrap> _trapList = new List<RoleTrap>();
    private List<RoleDrop> _dropList = new List<RoleDrop>();
    private List<RoleTreasure> _treasureList = new List<RoleTreasure>();
    private List<RoleInters> _IntersList = new List<RoleInters>();
    /// <summary>
    /// Template ids of NPCs added by task events; CreateStaticObjs skips accept-created NPCs whose
    /// id is not here, and OnAddDynamicNPC ignores ids already present.
    /// </summary>
    private List<int> _curTaskNpcIDs = new List<int>();
    /// <summary>
    /// Activity effect types currently active; transports with a positive VisibleByAct are spawned
    /// only while their type is in this list.
    /// </summary>
    private List<int> _curEffectIds = new List<int>();
    /// <summary>
    /// Timer ids registered by DoActChange; each removes itself when it fires, and
    /// ClearOnChangeRole unregisters whatever is left.
    /// </summary>
    private List<int> _curTimerIds = new List<int>();
    /// <summary>
    /// Fight index that CheckMoveToInter asks GetInterByFightIndex for; OnSceneInited resets it to
    /// 1.
    /// </summary>
    private int _guideFightIndex = 1;
    /// <summary>
    /// Player id to generated trump role id, one entry per player; CreateFollowRole overwrites an
    /// existing entry and ClearTrump empties the map.
    /// </summary>
    private Dictionary<uint, uint> _playerTrumpMap = new Dictionary<uint, uint>();
    /// <summary>
    /// Player id to generated immortal role id, kept the same way as _playerTrumpMap.
    /// </summary>
    private Dictionary<uint, uint> _playerImmortalMap = new Dictionary<uint, uint>();

    /// <summary>
    /// Static so the static SelfData, SelfPlayerData and InCrossServer properties can read it
    /// without an instance; set from the main role in OnSyncSelfAdd.
    /// </summary>
    private static RoleSelfData _selfData;
    /// <summary>
    /// Static main role, created or replaced in OnSyncSelfAdd; many handlers here dereference it
    /// and so expect that sync to have run.
    /// </summary>
    private static RoleSelf _mainRole;
    /// <summary>
    /// Id of the selected attack target; 0 means nothing is selected.
    /// </summary>
    private uint _selectedAttackId = 0;

    /// <summary>
    /// Object descriptors parsed from the current map config by GetMapObjs; read by
    /// CreateStaticObjs, OnAddDynamicNPC and DoActChange, and emptied on scene dispose.
    /// </summary>
    public List<ObjData> _objConfList;
    /// <summary>
    /// Next-map ids of type 1 transports that have a nonzero NextMapId, collected by GetMapObjs.
    /// </summary>
    public List<int> _nearMaps;
    /// <summary>
    /// Created in Init with the arguments 100 and 100000; trumps and immortals both take their ids
    /// from it, so they share one id sequence.
    /// </summary>
    private UniqueIdManager _trumpUniqueIdManager;
    /// <summary>
    /// Id of the one-shot auto-fight timer; SetAutoFight unregisters it on every call before it may
    /// register a new one.
    /// </summary>
    private int _autoFightTimerId;
    private int _autoFightType;
    private RoleModel _model;
    private MobaModel _mobaModel;
    private SceneModel _sceneModel;
    private TeamModel _teamModel;
    private SettingModel _settingModel;
    /// <summary>
    /// Countdown in seconds; Update subtracts Time.deltaTime and, once it drops below zero, runs
    /// the view and model checks and resets it to _checkTime.
    /// </summary>
    private float _checkDeltaTime;

    /// <summary>
    /// Minimum main role level for auto-fight; Init replaces the default 7 with constant config
    /// 30000.
    /// </summary>
    private int _autoFightLevel = 7;

    /// <summary>
    /// Role type to recycle pool id, filled in Init; CreateRole pops from the pool for a mapped
    /// type and RemoveRole pushes back into it, while an unmapped type is created with new and
    /// logged as an error.
    /// </summary>
    private Dictionary<Type, int> _roleType2RecycleIdMap = new Dictionary<Type, int>();
    //------------------------------------------------------------
    private object[] _tmpNoticeHurtValues = new object[] { null, new string[2], 0 };
    //------------------------------------------------------------
    public static bool ShowPlayer = true;
    public static bool ShowMonster = true;
    public static bool ShowNpc = true;
    public static bool ShowPlayerName = true;
    public static bool ShowMonsterName = true;
    public static bool ShowNpcName = true;
    //------------------------------------------------------------
    private int _CheckShowPlayerTimerId = -1;
    /// <summary>
    /// Default delay in seconds for the auto-fight timer when the chosen type is neither of the two
    /// player types that have their own config constant.
    /// </summary>
    private const float FIGHT_TIME = 10f;
    //------------------------------------------------------------
    private int _sceneAutoFightType = -1;
    //------------------------------------------------------------
    private float _checkTime = (float)ConfigManager.GetConfig<ConfigConstconfig>(16).ConstValue;
    //------------------------------------------------------------
    private List<RoleBase> _tmpDelayLoadList = new List<RoleBase>();
    //------------------------------------------------------------
    private Dictionary<uint, uint> _role2PetMap = new Dictionary<uint, uint>();
    /// <summary>
    /// Scratch order for CheckIsInView with the main role first and then players; it is cleared at
    /// the end of each pass.
    /// </summary>
    private List<uint> _playerIdSortedDistanceList = new List<uint>();
    /// <summary>
    /// Squared XZ distance per player id, filled only while the ranking sort runs and cleared right
    /// after it.
    /// </summary>
    private Dictionary<uint, float> _distanceMap = new Dictionary<uint, float>();
    /// <summary>
    /// Queue of ids waiting to enter view; Update consumes it so at most one role changes to
    /// in-view per frame.
    /// </summary>
    private List<uint> _inViewList = new List<uint>();
    //------------------------------------------------------------
    private UintPacker _uintPacker = new UintPacker();
    /// <summary>
    /// Reused parameters passed to UseSkill: slot 0 holds the target id and slot 1 the target
    /// position.
    /// </summary>
    private List<object> _paramList = new List<object>()
        {
            new UintPacker(),
            new Vector3Packer()
        };
    /// <summary>
    /// Reused willUseSkill payload: slot 0 holds the caster id and slot 1 the skill id.
    /// </summary>
    private List<object> _tmpWillUseSkillParamList = new List<object>()
        {
            new UintPacker(),
            new IntPacker()
        };
    #endregion

    #region logic
    /// <summary>
    /// Moves config effect 100002 from the old target to the new one and tells the main role; only
    /// a nonzero id also sends the server request and OnTargetSelected, so passing 0 clears the
    /// selection silently. RemoveRole calls this with 0 when the selected role is removed.
    /// </summary>
    public void SetSelectdAttacker(uint id)
    {
        // Returns early on the same id, so clicking a selected target again sends no duplicate
        // request or event.
        if (_selectedAttackId == id)
        {
            return;
        }
        RoleBase role = null;
        if (_selectedAttackId != 0)
        {
            // The old target may already be gone; GetRole then returns null and no effect is
            // removed.
            role = GetRole(_selectedAttackId);
            if (role != null)
            {
                role.RemoveConfigEffect(100002);
            }
        }
        // Stored before the main role is told, so GetSelectedAttacker already reflects the new id
        // during the calls below.
        _selectedAttackId = id;
        if (MainRole != null)
        {
            MainRole.SetManualAttackId(id);
        }
        if (id != 0)
        {
            role = GetRole(id);
            role.CreateConfigEffect(100002);
            _model.MsgRequestSelectAttactTargetUid(id);
            EventManager.Send(EventEnum.OnTargetSelected, role);
        }
    }

    /// <summary>
    /// Returns null when nothing is selected or when the selected id is no longer in _roleMap.
    /// </summary>
    public RoleBase GetSelectedAttacker()
    {
        if (_selectedAttackId == 0)
            return null;
        return GetRole(_selectedAttackId);
    }

    public static RoleSelfData SelfData
    {
        get { return _selfData; }
    }
    public static game_common.net_msg.Player SelfPlayerData
    {
        // Returns null when either the self data or its sync data is not set yet.
        get { return null == _selfData || null == _selfData.SyncData ? null : _selfData.SyncData.player; }
    }
    public static bool InCrossServer
    {
        get { return null != _selfData && _selfData.isInCrossServer; }
    }
    /// <summary>
    /// Reads 0 before self player data exists, so comparisons against caster ids do not match until
    /// the sync arrives.
    /// </summary>
    public static uint SelfPlayerID
    {
        get { return SelfPlayerData == null ? 0 : SelfPlayerData.player_id; }
    }
    public List<RoleMonster> MonsterList
    {
        get { return _monsterList; }
    }
    public List<RolePet> PetList
    {
        get { return _petList; }
    }
    public List<RoleNpcBase> NpcList 
    {
        get { return _npcList; }
    }
    public List<RoleTrump> TrumpList
    {
        get { return _trumpList; }
    }
    public List<RoleImmortal> ImmortalList
    {
        get { return _immortalList; }
    }
    public List<Transport> TransportList
    {
        get { return _transportList; }
    }
    public List<RolePlayerBase> PlayerList
    {
        get { return _playerList; }
    }
    /// <summary>
    /// Each read takes a new id from the manager, so this getter changes state.
    /// </summary>
    public int GenTrumpUniqueId
    {
        get { return _trumpUniqueIdManager.GetUniqueId(); }
    }

    public Dictionary<uint, uint> PlayerTrumpMap
    {
        get { return _playerTrumpMap; }
    }

    private static int _guildBossTempId = -1;
    /// <summary>
    /// Caches the Guild_Boss_ID constant in a static field with -1 meaning not loaded; when the
    /// config row is missing it logs and returns false without caching, so the next call looks it
    /// up again.
    /// </summary>
    public static bool CheckIsGuildBoss(int id)
    {
        if (_guildBossTempId != -1)
        {
            return _guildBossTempId == id;
        }
        ConfigConstconfig constCfg = ConfigManager.GetConfig<ConfigConstconfig>(IDStaticDefine.Guild_Boss_ID);
        if (constCfg == null)
        {
            Log.LogError("ConfigConstConfig表不存在数据：" + IDStaticDefine.Guild_Boss_ID);
            return false;
        }
        _guildBossTempId = (int)constCfg.ConstValue;
        return _guildBossTempId == id;
    }

    private static int _guildBossNpcTempId = -1;
    //公会BOSSNpc是不是这个npc
    public static bool CheckIsGuildBossNpc(int id)
    {
        if (_guildBossNpcTempId != -1)
        {
            return _guildBossNpcTempId == id;
        }
        // Loaded the same lazy way as CheckIsGuildBoss, in its own static cache field.
        ConfigConstconfig constCfg = ConfigManager.GetConfig<ConfigConstconfig>(IDStaticDefine.Guild_Boss_Npc_ID);
        if (constCfg == null)
        {
            Log.LogError("ConfigConstConfig表不存在数据：" + IDStaticDefine.Guild_Boss_Npc_ID);
            return false;
        }
        _guildBossNpcTempId = (int)constCfg.ConstValue;
        return _guildBossNpcTempId == id;
    }


    public static RoleSelf MainRole
    {
        get { return _mainRole; }
    }
    /// <summary>
    /// Returns null for an id already in _roleMap, so callers must check for null. Otherwise it
    /// takes an instance from the type's pool or news one, adds it to the category list picked by
    /// the exact requested type, calls Init, writes the id, registers it in both maps and queues it
    /// for delayed model loading unless it is RoleSelf.
    /// </summary>
    private T CreateRole<T>(uint id) where T : RoleBase, new()
    {
        if (_roleMap.ContainsKey(id))
        {
            Log.LogWarning("_roleMap has key " + id);
            return null;
        }

        RoleBase role = null;
        Type type = typeof(T);
        
        if (_roleType2RecycleIdMap.ContainsKey(type))
        {
            int recycleId = _roleType2RecycleIdMap[type];
            // The pool may be empty, in which case a fresh instance is created.
            role = RecycleManager.PopObj<RoleBase>(recycleId);
            if (role == null)
            {
                role = new T();
            }
        }
        else
        {
            role = new T();
            Log.LogError("不存在这样类型的场景对象", type);
        }

        // Branches compare the requested type exactly, so RoleSelf matches none of them and is
        // kept only in the maps.
        if (type == typeof(RolePlayer))
        {
            _playerList.Add(role as RolePlayer);
        }
        else if (type == typeof(Transport))
        {
            _transportList.Add(role as Transport);
        }
        else if (type == typeof(RoleNpc))
        {
            _npcList.Add(role as RoleNpc);
        }
        else if (type == typeof(RoleTrump))
        {
            _trumpList.Add(role as RoleTrump);
        }
        else if (type == typeof (RoleImmortal))
        {
            _immortalList.Add(role as RoleImmortal);
        }
        else if (type == typeof(RoleMonster))
        {
            _monsterList.Add(role as RoleMonster);
        }
        else if (type == typeof(RoleCountryMonster))
        {
            _monsterList.Add(role as RoleCountryMonster);
        }
        else if (type == typeof(RolePet))
        {
            _petList.Add(role as RolePet);
        }
        else if (type == typeof(RoleImmortalChild))
        {
            _petList.Add(role as RoleImmortalChild);
        }
        else if (type == typeof(RoleInters))
        {
            _IntersList.Add(role as RoleInters);
        }
        else if (type == typeof(RoleTrap))
        {
            _trapList.Add(role as RoleTrap);
        }
        else if (type == typeof(RoleDrop))
        {
            _dropList.Add(role as RoleDrop);
        }
        else if (type == typeof(RoleTreasure))
        {
            _treasureList.Add(role as RoleTreasure);
        }
        else if (type == typeof(RolePlayerBody))
        {
            _playerList.Add(role as RolePlayerBase);
        }

        // Init runs before the id is written, so the id is set afterwards on both the role and its
        // data object.
        role.Init();
        role._id = id;
        role.RoleBaseData._id = id;
        _roleMap.Add(id, role);
        Type actType = role.GetType();
        
        if (!_roleTypeMap.ContainsKey(actType))
        {
            _roleTypeMap.Add(actType, new Dictionary<uint, RoleBase>());
        }
        // The type map's inner dictionary uses Add, so it relies on the _roleMap duplicate check
        // above.
        _roleTypeMap[actType].Add(id, role);

        // RoleSelf loads its models directly in OnSyncSelfAdd, so only other roles wait for
        // CheckCanLoadModel.
        if (type != typeof(RoleSelf))
        {
            _delayLoadMap.Add(id, role);
        }

        return role as T;
    }

    /// <summary>
    /// Counter for client-created ids; GetNextInstanceID pre-increments it, so the first id is
    /// 90001, and it is static, so it keeps rising across scenes.
    /// </summary>
    private static uint _increasedId = 90000;

    public int AutoFightType
    {
        get { return _autoFightType; }
    }

    /// <summary>
    /// Nonzero types need a main role at or above _autoFightLevel that is neither collecting nor
    /// waiting for battle, and scenes with a type above 1 reject calls that are not forced. A
    /// changed or forced type is stored, sets RoleSelf._isServerAiControl and asks the server to
    /// start or stop AI battle. Any pending timer is then cancelled, and for non-hook types a new
    /// one-shot timer may start.
    /// </summary>
    public void SetAutoFight(int autoFightType, bool force = false)
    {
        if (autoFightType != 0)
        {
            if (_mainRole == null || _mainRole.RoleBaseData._level < _autoFightLevel)
            {
                // Word 38000 is formatted with the required level as its argument.
                QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(38000), _autoFightLevel));
                return;
            }
        }

        // MainRole is non-null here for nonzero types, because the level check above returns when
        // it is missing.
        if (autoFightType != 0)
        {
            if (MainRole.IsCollecting)
            {
                QuickTips.ShowMsg("采集中不能挂机");
                return;
            }
            else if (MainRole.IsWaitingBattleStart)
            {
                QuickTips.ShowMsg("等待战斗时不能挂机");
                return;
            }
        }
        // For example, with scene type 2 and force false the call shows a tip and returns;
        // InitAutoFight passes force so it can still set the type.
        if (_sceneAutoFightType > 1 && !force)
        {
            QuickTips.ShowMsg("非挂机场景");
            return;
        }
        // force resends the server request even when the type is unchanged, which the scene reset
        // paths rely on.
        if (_autoFightType != autoFightType || force == true)
        {
            _autoFightType = autoFightType;
            RoleSelf._isServerAiControl = AUTO_FIGHT.ON_HOOK_FIGHT == autoFightType;

            if (AUTO_FIGHT.ON_HOOK_FIGHT == autoFightType)
            {
                _model.MsgRequestOpenAiAutoBattle();
            }
            else
            {
                _model.MsgRequestStopAiAutoBattle();
            }
            EventManager.Send(EventEnum.onServerAIControlStateChanged, autoFightType);
        }

        // Cancelling before a new registration stops a timer from an earlier call from firing
        // alongside the new one.
        TimerManager.UnRegist(_autoFightTimerId);

        if (AUTO_FIGHT.ON_HOOK_FIGHT != autoFightType && Define._canAutoFight)
        {
            //场景 1玩家打怪物国家战 2玩家打怪物 
            if (_sceneAutoFightType == AUTO_FIGHT.NO_SET_AUTO_FIGHT || _sceneAutoFightType == 1)
            {
                // NO_AUTO_FIGHT waits for constant 30002, FULLY_AUTO_FIGHT for constant 30001, and
                // any other non-hook type for FIGHT_TIME, 10 seconds.
                float auto_time = FIGHT_TIME;
                if (autoFightType == PLAYER_AUTO_FIGHT.NO_AUTO_FIGHT)//玩家设置不挂机
                {
                    auto_time = (float)ConfigManager.GetConfig<ConfigConstconfig>(30002).ConstValue;
                }
                else if (autoFightType == PLAYER_AUTO_FIGHT.FULLY_AUTO_FIGHT)
                {
                    auto_time = (float)ConfigManager.GetConfig<ConfigConstconfig>(30001).ConstValue;
                }
                // Fires once: if the main role is still moving, the same type is applied again,
                // which restarts the timer; otherwise it switches to hook mode.
                _autoFightTimerId = TimerManager.Regist(auto_time, (timerId) =>
                {
                    if (_mainRole.IsMoving())
                    {
                        this.SetAutoFight(autoFightType);
                    }
                    else
                    {
                        //半自动状态
                        this.SetAutoFight(AUTO_FIGHT.ON_HOOK_FIGHT);
                    }
                }, 1);
            }
        }
    }
    /// <summary>
    /// Caches models, creates the trump and immortal id manager, registers recycle ids for fifteen
    /// role types, reads the fight window and auto-fight level constants, builds the shader default
    /// property map and registers events. It must run before any CreateRole, since unmapped types
    /// are created without pooling and logged as errors.
    /// </summary>
    public override void Init()
    {
        base.Init();
        _model = ModelManager.Get<RoleModel>();
        _mobaModel = ModelManager.Get<MobaModel>();
        _sceneModel = ModelManager.Get<SceneModel>();
        _teamModel = ModelManager.Get<TeamModel>();
        _settingModel = ModelManager.Get<SettingModel>();

        _trumpUniqueIdManager = new UniqueIdManager(100, 100000);

        _roleType2RecycleIdMap.Add(typeof(RoleSelf), RecycleManager.GetRecycleId(typeof(RoleSelf).FullName));
        _roleType2RecycleIdMap.Add(typeof(RolePlayer), RecycleManager.GetRecycleId(typeof(RolePlayer).FullName));
        _roleType2RecycleIdMap.Add(typeof(RolePlayerBody), RecycleManager.GetRecycleId(typeof(RolePlayerBody).FullName));
        _roleType2RecycleIdMap.Add(typeof(Transport), RecycleManager.GetRecycleId(typeof(Transport).FullName));
        _roleType2RecycleIdMap.Add(typeof(RoleNpc), RecycleManager.GetRecycleId(typeof(RoleNpc).FullName));
        _roleType2RecycleIdMap.Add(typeof(RoleTrump), RecycleManager.GetRecycleId(typeof(RoleTrump).FullName));
        _roleType2RecycleIdMap.Add(typeof(RoleImmortal), RecycleManager.GetRecycleId(typeof(RoleImmortal).FullName));
        _roleType2RecycleIdMap.Add(typeof(RoleMonster), RecycleManager.GetRecycleId(typeof(RoleMonster).FullName));
        _roleType2RecycleIdMap.Add(typeof(RoleCountryMonster), RecycleManager.GetRecycleId(typeof(RoleCountryMonster).FullName));
        _roleType2RecycleIdMap.Add(typeof(RolePet), RecycleManager.GetRecycleId(typeof(RolePet).FullName));
        _roleType2RecycleIdMap.Add(typeof(RoleImmortalChild), RecycleManager.GetRecycleId(typeof(RoleImmortalChild).FullName));
        _roleType2RecycleIdMap.Add(typeof(RoleInters), RecycleManager.GetRecycleId(typeof(RoleInters).FullName));
        _roleType2RecycleIdMap.Add(typeof(RoleTrap), RecycleManager.GetRecycleId(typeof(RoleTrap).FullName));
        _roleType2RecycleIdMap.Add(typeof(RoleTreasure), RecycleManager.GetRecycleId(typeof(RoleTreasure).FullName));
        _roleType2RecycleIdMap.Add(typeof(RoleDrop), RecycleManager.GetRecycleId(typeof(RoleDrop).FullName));

        // Length in seconds of the fight window that FightingPlayerTime and FightingMonsterTime
        // count down from.
        _fightTime = (float)ConfigManager.GetConfig<ConfigConstconfig>(1803).ConstValue;

        _objConfList = new List<ObjData>();
        _nearMaps = new List<int>();

        ConfigConstconfig constCfg = ConfigManager.GetConfig<ConfigConstconfig>(30000);
        _autoFightLevel = (int)constCfg.ConstValue;
        List<ConfigBase> configList;
        configList = ConfigManager.GetConfigs<ConfigEffectctrl>();
        Dictionary<string, Dictionary<string, List<object>>> map = new Dictionary<string, Dictionary<string, List<object>>>();
        // The loop breaks instead of skipping, so entries after the first config with an ID above
        // 10000 are ignored whatever their ID.
        for (int i = 0; i < configList.Count; i++)
        {
            ConfigEffectctrl config = configList[i] as ConfigEffectctrl;
            if (config.ID > 10000)
            {
                break;
            }
            // shaderData holds a key string at index 0 and, after it, property lists whose index 1
            // is the property name; the result maps key to property name to that list, and
            // Dictionary.Add throws on a repeated key or name.
            List<object> data = config.shaderData;
            string key = data[0] as string;
            Dictionary<string, List<object>> subMap = new Dictionary<string, List<object>>();
            for (int j = 1; j < data.Count; j++)
            {
                List<object> propData = data[j] as List<object>;
                string propName = propData[1]as string;
                subMap.Add(propName, propData);
            }
            map.Add(key, subMap);
        }
        RoleBase.SetShaderDefualtPropMap(map);
        // Events are registered last, after the recycle map and models are ready for the handlers.
        RegEvent();
    }

    /// <summary>
    /// Recording and playback events share the same mute and restore handlers.
    /// </summary>
    private void RegEvent()
    {
        EventManager.Regist(EventEnum.onPlayerMove, OnPlayerMove);
        EventManager.Regist(EventEnum.onPlayerUseSkill, OnMsgBroadCastUseSkill);
        EventManager.Regist(EventEnum.onPlayerHurt, OnPlayerHurt);
        EventManager.Regist(EventEnum.onPlayerHurtSingle, OnPlayerHurtSingle);
        EventManager.Regist(EventEnum.SyncObjAdd, OnSyncObjAdd);
        EventManager.Regist(EventEnum.SyncObjDel, OnSyncObjDel);

        EventManager.Regist(EventEnum.onRoleBaseMove, OnRoleMove);
        EventManager.Regist(EventEnum.onChangeScene, OnChangeScene);
        EventManager.Regist(EventEnum.onSceneInited, OnSceneInited);
        EventManager.Regist(EventEnum.onSceneLoaded, OnSceneLoaded);

        EventManager.Regist(EventEnum.OnEnterSameScene, OnEnterSameScene);

        EventManager.Regist(EventEnum.onSceneDispose, OnSceneDispose);

        EventManager.Regist(EventEnum.syncSelfAdd, OnSyncSelfAdd);

        EventManager.Regist(EventEnum.AddDrop, OnAddDrop);
        EventManager.Regist(EventEnum.ClientRoleDel, OnClientRoleDel);

        EventManager.Regist(EventEnum.OnTaskCreateNpc, OnAddDynamicNPC);
        EventManager.Regist(EventEnum.OnTaskRemoveNpc, OnDelDynamicNPC);

        EventManager.Regist(EventEnum.OnRelogin, OnRelogin);
        EventManager.Regist(EventEnum.OnCrossServerClearData, OnCrossServer);
        EventManager.Regist(EventEnum.OnReConnection, OnReConnection);

        EventManager.Regist(EventEnum.OnMsgRecActivitySpecialEffect, OnActChangeHander);
        EventManager.Regist(EventEnum.OnNpcHeroState, OnNpcHeroStateHander);
        EventManager.Regist(EventEnum.OnMonsterDead, OnMonsterDead);
        EventManager.Regist(EventEnum.onMsgResponseNoticeHurtValue, OnMsgResponseNoticeHurtValue);
        EventManager.Regist(EventEnum.autoFindMonster, OnAutoFightMonster);

        EventManager.Regist(EventEnum.onHidePlayerValueChanged, OnHidePlayerValueChanged);
        EventManager.Regist(EventEnum.onHideMonsterValueChanged, OnHideMonsterValueChanged);

        EventManager.Regist(EventEnum.OnPlayerClick, OnPlayerClick);
        EventManager.Regist(EventEnum.OnMonsterClick, OnMonsterClick);
        EventManager.Regist(EventEnum.OnFloorClick, OnFloorClick);

        EventManager.Regist(EventEnum.OnAddFollowRole, OnAddFollowRole);
        EventManager.Regist(EventEnum.OnRemoveFollowRole, OnRemoveFollowRole);

        EventManager.Regist(EventEnum.onSoundEffectSwitched, OnSoundEffectSwitched);
        EventManager.Regist(EventEnum.onSoundEffectValueChanged, OnSoundEffectValueChanged);
        EventManager.Regist(EventEnum.onBeginRecordAudio, OnTmpCloseAudio);
        EventManager.Regist(EventEnum.onEndRecordAudio, OnRecoverTmpAudio);
        EventManager.Regist(EventEnum.onBeginPlayAudio, OnTmpCloseAudio);
        EventManager.Regist(EventEnum.onEndPlayAudio, OnRecoverTmpAudio);
        EventManager.Regist(EventEnum.onRoleSelfDead, ListenSelfDead);
    }

    /// <summary>
    /// Applies the SoundEffect setting, where 1 means on, to every role.
    /// </summary>
    private void OnSoundEffectSwitched(object obj)
    {
        bool ison = SettingModel.SoundEffect == 1;
        var enumer = _roleMap.GetEnumerator();
        while (enumer.MoveNext())
        {
            var one = enumer.Current.Value;
            one.SetSoundOpen(ison);
        }
    }

    /// <summary>
    /// Pushes the current effect volume setting to every role.
    /// </summary>
    private void OnSoundEffectValueChanged(object obj)
    {
        float soundVal = SettingModel.VolumeOfSoundEffect;

        var enumer = _roleMap.GetEnumerator();
        while (enumer.MoveNext())
        {
            RoleBase role = enumer.Current.Value;
            role.SetSoundVolume(soundVal);
        }
    }

    //当开始录音时，要暂时关闭
    private void OnTmpCloseAudio(object obj)
    {
        var enumer = _roleMap.GetEnumerator();
        while (enumer.MoveNext())
        {
            var one = enumer.Current.Value;
            one.SetSoundOpen(false);
        }
    }

    /// <summary>
    /// Restores from the setting rather than from the state before muting, so sound stays off when
    /// the setting is off.
    /// </summary>
    private void OnRecoverTmpAudio(object obj)
    {
        bool ison = SettingModel.SoundEffect == 1;
        var enumer = _roleMap.GetEnumerator();
        while (enumer.MoveNext())
        {
            var one = enumer.Current.Value;
            one.SetSoundOpen(ison);
        }
    }

    /// <summary>
    /// Zeroing the timestamps makes FightingPlayerTime equal _fightTime minus Time.time, for
    /// example 10 - 100 = -90, so GetFightingTargetType reports none once Time.time passes
    /// _fightTime.
    /// </summary>
    void ListenSelfDead(object obj)
    {
        _mainRoleLastFightMonsterTime = 0;
        _mainRoleLastFightPlayerTime = 0;
    }
    
    /// <summary>
    /// Player clicks select only in battle scenes and only when the main role accepts the role as
    /// an attack target.
    /// </summary>
    private void OnPlayerClick(object obj)
    {
        if (!SceneControl.IsInBattleScene)
        {
            return;
        }
        RoleBase role = obj as RoleBase;
        if (MainRole.CheckIsAttackTarget(role, false))
        {
            SetSelectdAttacker(role._id);
        }
    }

    /// <summary>
    /// Monster clicks select in battle scenes without the attack target check.
    /// </summary>
    private void OnMonsterClick(object obj)
    {
        if (!SceneControl.IsInBattleScene)
        {
            return;
        }
        RoleBase role = obj as RoleBase;
        SetSelectdAttacker(role._id);
    }

    /// <summary>
    /// A floor click clears the selection through id 0, which removes the effect but sends no
    /// server request.
    /// </summary>
    private void OnFloorClick(object obj)
    {
        SetSelectdAttacker(0);
    }

    /// <summary>
    /// Applies the hide-player setting to other players (the main role is not in _playerList),
    /// their trumps and immortals, and every pet whose master is not the main role.
    /// </summary>
    private void OnHidePlayerValueChanged(object obj)
    {
        bool val = !_settingModel.GetIsHidePlayer();
        for (int i = 0; i < _playerList.Count; i++)
        {
            RolePlayerBase playerBase = _playerList[i];
            playerBase.SetIsShow(val);
            if (_playerTrumpMap.ContainsKey(playerBase._id))
            {
                RoleBase trump = GetRole(_playerTrumpMap[playerBase._id]);
                if (trump != null)
                {
                    trump.SetIsShow(val);
                }
            }
            if (_playerImmortalMap.ContainsKey(playerBase._id))
            {
                RoleBase immortal = GetRole(_playerImmortalMap[playerBase._id]);
                if (immortal != null)
                {
                    immortal.SetIsShow(val);
                }
            }
        }
        for (int i = 0; i < _petList.Count; i++)
        {
            RolePet petBase = _petList[i];
            if (petBase.RoleBaseData.SyncData.masterid != MainRole._id)
            {
                _petList[i].SetIsShow(val);
            }
        }
    }

    /// <summary>
    /// The exact type check leaves RoleCountryMonster roles visible whatever the hide-monster
    /// setting.
    /// </summary>
    private void OnHideMonsterValueChanged(object obj)
    {
        bool val = !_settingModel.GetIsHideMonster();
        for (int i = 0; i < _monsterList.Count; i++)
        {
            RoleMonster mb = _monsterList[i];
            //国家战怪物不在挂机界面隐藏
            if (mb.GetType() != typeof(RoleCountryMonster))
            {
                mb.SetIsShow(val);
            }
        }
    }

    /// <summary>
    /// The payload is a bool; false stops the main role's movement and true does nothing here.
    /// </summary>
    void OnAutoFightMonster(object obj)
    {
        bool val = (bool)obj;
        if (!val)
        {
            //取消自动战斗，停走
            if (null != _mainRole)
            {
                _mainRole.StopMove();
            }
        }
    }

    /// <summary>
    /// Fills the shared array with the role, an empty first string and the hurt value text in the
    /// second, plus the figure id, then sends onCharDivHp.
    /// </summary>
    void OnMsgResponseNoticeHurtValue(object obj)
    {
        MsgResponseNoticeHurtValue msg = obj as MsgResponseNoticeHurtValue;
        RoleBase role = GetRole<RoleBase>(msg.uid);
        if (role == null) return;
        _tmpNoticeHurtValues[0] = role;
        string[] stringArray = _tmpNoticeHurtValues[1] as string[];
        stringArray[0] = "";
        stringArray[1] = msg.hurt_value.ToString();
        _tmpNoticeHurtValues[2] = msg.figure_id;
        EventManager.Send(EventEnum.onCharDivHp, _tmpNoticeHurtValues);
    }

    /// <summary>
    /// Relogin drops server-sourced roles but keeps map-config ones.
    /// </summary>
    void OnRelogin(object obj)
    {
        ClearAllServerData();
    }

    /// <summary>
    /// After clearing, entering cross-server creates the cross NPC through the task NPC event and
    /// leaving removes it.
    /// </summary>
    void OnCrossServer(object obj)
    {
        ClearAllServerData();
        bool inCrossServer = (bool)obj;

        if (inCrossServer)
        {
            EventManager.Post(EventEnum.OnTaskCreateNpc, IDStaticDefine.Cross_npc_id);
        }
        else
        {
            EventManager.Send(EventEnum.OnTaskRemoveNpc, IDStaticDefine.Cross_npc_id);
        }
    }

    /// <summary>
    /// Marks the main role for replacement instead of removing it now; OnSyncSelfAdd sees the flag,
    /// removes it and creates a new one.
    /// </summary>
    void OnClearSelfOnNonnect()
    {
        if (null != _mainRole) {
            _mainRole._needToDisposeWhenNextRec = true;
            EventManager.Send(EventEnum.ChangeGrayscaleEffect, false);
        }
    }

    void OnReConnection(object obj)
    {
        ClearAllServerData();
    }

    /// <summary>
    /// Clears the server-sourced categories; NPCs, transports, traps and treasures are not touched
    /// here and are cleared on scene dispose instead.
    /// </summary>
    void ClearAllServerData()
    {
        OnClearSelfOnNonnect();
        ClearMonster();
        ClearPet();
        ClearPlayer();
        ClearTrump();
        ClearImmortal();
        ClearDrop();
        ClearInters();
    }

    /// <summary>
    /// Returns null when the id is absent or the role is not a T.
    /// </summary>
    public T GetRole<T>(uint id) where T : RoleBase
    {
        if (!_roleMap.ContainsKey(id))
        {
            return null;
        }
        return _roleMap[id] as T;
    }

    public bool HasRole(uint id)
    {
        return _roleMap.ContainsKey(id);
    }

    public RoleBase GetRole(uint id)
    {
        if (!_roleMap.ContainsKey(id))
        {
            return null;
        }
        return _roleMap[id];
    }

    /// <summary>
    /// Returns null for a type with no entry; because keys are runtime types, the RoleMonster map
    /// excludes RoleCountryMonster roles.
    /// </summary>
    public Dictionary<uint, RoleBase> GetRoleMapByType(Type type)
    {
        if (!_roleTypeMap.ContainsKey(type))
        {
            return null;
        }
        return _roleTypeMap[type];
    }

    /// <summary>
    /// Returns a live enumerator, so _roleMap must not change while the caller iterates it.
    /// </summary>
    public Dictionary<uint, RoleBase>.Enumerator GetRoleMapIter()
    {
        return _roleMap.GetEnumerator();
    }

    /// <summary>
    /// Returns the first match in list order; _npcList holds RoleNpcBase, so the is check filters
    /// to RoleNpc.
    /// </summary>
    public RoleNpc GetNpcByTemplateId(int id)
    {
        for (int i = 0; i < _npcList.Count; i++)
        {
            if (_npcList[i].RoleBaseData._templateId == id && _npcList[i] is RoleNpc)
            {
                return _npcList[i] as RoleNpc;
            }
        }
        return null;
    }
    public List<RoleNpc> GetNpcListByTemplateId(int id)
    {
        List<RoleNpc> npcList = new List<RoleNpc>();
        for (int i = 0; i < _npcList.Count; i++)
        {
            if (_npcList[i].RoleBaseData._templateId == id && _npcList[i] is RoleNpc)
            {
                npcList.Add(_npcList[i] as RoleNpc);
            }
        }
        return npcList;
    }

    /// <summary>
    /// Returns null when the id is absent or the role is not a trump.
    /// </summary>
    public RoleTrump GetTrumpById(uint id)
    {
        RoleTrump role = null;
        if (_roleMap.ContainsKey(id))
        {
            role = _roleMap[id] as RoleTrump;
        }
        return role;
    }
    /// <summary>
    /// Matches transports by VisibleByAct, not by template id; a zero or negative type returns an
    /// empty list.
    /// </summary>
    public List<Transport> GetEffectByTemplateId(int actType)
    {
        List<Transport> list = new List<Transport>();
        if (actType > 0)
        {
            for (int i = 0; i < _transportList.Count; i++)
            {
                if (_transportList[i].VisibleByAct == actType)
                {
                    list.Add(_transportList[i]);
                }
            }
        }
        return list;
    }

    /// <summary>
    /// Returns the first monster, in list order, whose template id matches.
    /// </summary>
    public RoleMonster GetMonsterByTemplateId(int id)
    {
        for (int i = 0; i < _monsterList.Count; i++)
        {
            if (_monsterList[i].RoleBaseData._templateId == id && _monsterList[i] != null)
            {
                return _monsterList[i];
            }
        }
        return null;
    }

    public RoleTreasure GetTreasureByTemplateId(int id)
    {
        for (int i = 0; i < _treasureList.Count; i++)
        {
            if (_treasureList[i].RoleBaseData._templateId == id && _treasureList[i] != null)
            {
                return _treasureList[i];
            }
        }
        return null;
    }

    public RoleInters GetInterByTemplateId(int id)
    {
        for (int i = 0; i < _IntersList.Count; i++)
        {
            if (_IntersList[i].RoleBaseData._templateId == id && _IntersList[i] != null)
            {
                return _IntersList[i];
            }
        }
        return null;
    }
    /// <summary>
    /// Returns the position of the inter at that list index, or the zero vector when the index is
    /// past the end.
    /// </summary>
    public Vector3 GetInterByIndex(int index)
    {
        if (_IntersList.Count > index)
        {
            return _IntersList[index].GetPos();
        }
        return Vector3.zero;
    }
    /// <summary>
    /// Among triggered inters, returns the one whose IntersFightIndex equals index; otherwise it
    /// falls back to the triggered inter with the smallest positive userid. For example, asking for
    /// 1 with triggered inters of index 3 and 4 and userids 7 and 5 picks userid 7 first, then
    /// replaces it with 5.
    /// </summary>
    private RoleInters GetInterByFightIndex(int index)
    {
        RoleInters fightInters = null;
        var iter = _IntersList.GetEnumerator();
        while (iter.MoveNext())
        {
            // A null entry ends the scan at once and returns the best candidate found so far.
            if (iter.Current == null)
            {
                Log.LogError("GetInterByFightIndex  item.MoveNext = null");
                return fightInters;
            }
            if (iter.Current.RoleBaseData != null && iter.Current.RoleBaseData.IsBeTrigger)
            {
                if (iter.Current.RoleBaseData.IntersFightIndex == index)
                {
                    return iter.Current;
                }
                // A candidate replaces the current one when there is none yet, when the current
                // one lacks data, or when its userid is smaller.
                if (fightInters == null || fightInters.RoleBaseData == null || fightInters.RoleBaseData.SyncData == null ||
                    (iter.Current.RoleBaseData.SyncData != null &&
                    iter.Current.RoleBaseData.SyncData.userid < fightInters.RoleBaseData.SyncData.userid))
                {
                    // A userid of 0 is never chosen as a fallback.
                    if (iter.Current.RoleBaseData.SyncData.userid > 0)
                    {
                        fightInters = iter.Current;
                    }
                }
            }
        }
        return fightInters;
    }
    /// <summary>
    /// Gives the follow role a generated id, sets its owner and base id, applies the hide-player
    /// setting when the owner is not the main role, and records it in the owner's map; an existing
    /// map entry for that player is overwritten.
    /// </summary>
    public void CreateFollowRole(uint playerUid, int baseId, string typeStr)
    {
        if (typeStr.Equals("RoleTrump") == true)
        {
            RoleTrump role = null;
            int genID = _trumpUniqueIdManager.GetUniqueId();
            role = CreateRole<RoleTrump>((uint)genID);
            if (role != null)
            {
                role.RoleBaseData._objType = ObjType.Trump;
                role.SetData(playerUid, baseId);
                // Reads _mainRole._id, so the main role must exist before follow roles are
                // created.
                if (playerUid != _mainRole._id)
                {
                    role.SetIsShow(!_settingModel.GetIsHidePlayer());
                }
                if (_playerTrumpMap.ContainsKey(playerUid))
                {
                    _playerTrumpMap.Remove(playerUid);
                }
                _playerTrumpMap.Add(playerUid, (uint)genID);
            }
        }
        else if (typeStr.Equals("RoleImmortal") == true)
        {
            RoleImmortal role = null;
            int genID = _trumpUniqueIdManager.GetUniqueId();
            role = CreateRole<RoleImmortal>((uint)genID);
            if (role != null)
            {
                role.RoleBaseData._objType = ObjType.Immortal;
                role.SetData(playerUid, baseId);
                if (playerUid != _mainRole._id)
                {
                    role.SetIsShow(!_settingModel.GetIsHidePlayer());
                }
                if (_playerImmortalMap.ContainsKey(playerUid))
                {
                    _playerImmortalMap.Remove(playerUid);
                }
                _playerImmortalMap.Add(playerUid, (uint)genID);
            }
        }
    }
    /// <summary>
    /// Removes both follow roles of a player, passing isOnlyRoleMap through to RemoveRole.
    /// </summary>
    public void RemoveFollowRolesByPlayerId(uint playerId, bool isOnlyRoleMap = true)
    {
        if (_playerTrumpMap.ContainsKey(playerId))
        {
            uint trumpId = _playerTrumpMap[playerId];
            RemoveRole(trumpId, isOnlyRoleMap);
            _playerTrumpMap.Remove(playerId);
        }

        if (_playerImmortalMap.ContainsKey(playerId))
        {
            uint immortalId = _playerImmortalMap[playerId];
            RemoveRole(immortalId, isOnlyRoleMap);
            _playerImmortalMap.Remove(playerId);
        }
    }
    /// <summary>
    /// Removes only the follow role named by typeStr; other names do nothing.
    /// </summary>
    public void RemoveFollowRoleByPlayerId(uint playerId, string typeStr, bool isOnlyRoleMap = true)
    {
        if (typeStr.Equals("RoleTrump") == true)
        {
            if (_playerTrumpMap.ContainsKey(playerId))
            {
                uint trumpId = _playerTrumpMap[playerId];
                RemoveRole(trumpId, isOnlyRoleMap);
                _playerTrumpMap.Remove(playerId);
            }
        }
        else if (typeStr.Equals("RoleImmortal") == true)
        {
            if (_playerImmortalMap.ContainsKey(playerId))
            {
                uint immortalId = _playerImmortalMap[playerId];
                RemoveRole(immortalId, isOnlyRoleMap);
                _playerImmortalMap.Remove(playerId);
            }
        }
    }
    /// <summary>
    /// Drops the id from the delay map, _roleMap, the selection and the type map, sends onDelChar,
    /// disposes the role and pushes it back to its type's pool. Category lists and follow roles are
    /// touched only when isOnlyRoleMap is false or the role is client data; the Clear methods pass
    /// true and empty their lists afterwards.
    /// </summary>
    public void RemoveRole(uint id, bool isOnlyRoleMap = true)
    {
        if (!_roleMap.ContainsKey(id))
        {
            return;
        }

        _delayLoadMap.Remove(id);

        RoleBase role = _roleMap[id];
        _roleMap.Remove(id);
        // _roleMap no longer holds the id at this point, so SetSelectdAttacker finds no role to
        // remove the effect from; the role is disposed below anyway.
        if (id == _selectedAttackId)
        {
            SetSelectdAttacker(0);
        }
        _roleTypeMap[role.GetType()].Remove(id);
        RolePet pet;

        if (!isOnlyRoleMap || role._isClientData)
        {
            // The is checks match subclasses, and RoleCountryMonster and RoleImmortalChild are
            // stored in the monster and pet lists, so the monster and pet branches here cover
            // them.
            if (role is RolePlayerBase)
            {
                _playerList.Remove(role as RolePlayerBase);
                // The removed player's own id is passed on, so its trump and immortal are removed
                // as well.
                RemoveFollowRolesByPlayerId(id, isOnlyRoleMap);
            }
            else if (role is RoleMonster)
            {
                _monsterList.Remove(role as RoleMonster);
            }
            else if (role is RoleCountryMonster)
            {
                _monsterList.Remove(role as RoleCountryMonster);
            }
            else if (role is RolePet)
            {
                // The pet's references are cleared before it leaves the list.
                pet = role as RolePet;
                pet.RemoveAllRefs();
                _petList.Remove(pet);
            }
            else if (role is RoleTrump)
            {
                _trumpList.Remove(role as RoleTrump);
            }
            else if (role is RoleImmortal)
            {
                _immortalList.Remove(role as RoleImmortal);
            }
            else if (role is RoleNpc)
            {
                _npcList.Remove(role as RoleNpc);
            }
            else if (role is RolePlayerBody)
            {
                _playerList.Remove(role as RolePlayerBody);
            }
            else if (role is Transport)
            {
                _transportList.Remove(role as Transport);
            }
        }

        // Listeners receive only the id and get it before the role is disposed.
        EventManager.Send(EventEnum.onDelChar, id);
        role.Dispose();

        Type type = role.GetType();
        // The role is pooled by runtime type; a type with no recycle id is simply dropped.
        if (_roleType2RecycleIdMap.ContainsKey(type))
        {
            int recycleId = _roleType2RecycleIdMap[type];
            RecycleManager.PushObj(recycleId, role);
        }
    }

    /// <summary>
    /// Removes each NPC with isOnlyRoleMap true and then empties the list in one step.
    /// </summary>
    void ClearNpc()
    {
        var iter = _npcList.GetEnumerator();
        while (iter.MoveNext())
        {
            uint id = iter.Current._id;
            RemoveRole(id, true);
        }
        _npcList.Clear();
    }

    void ClearTransport()
    {
        var iter = _transportList.GetEnumerator();
        while (iter.MoveNext())
        {
            uint id = iter.Current._id;
            RemoveRole(id, true);
        }
        _transportList.Clear();
    }

    /// <summary>
    /// Besides removing each player, asks the model to delete its sync object, reading RoleBaseData
    /// after RemoveRole has disposed and pooled the role.
    /// </summary>
    void ClearPlayer()
    {
        var iter = _playerList.GetEnumerator();
        while (iter.MoveNext())
        {
            uint id = iter.Current._id;
            RemoveRole(id, true);

            //因为_roleMap是服务器的数据包括（玩家，怪物，宠物，npc等）
            //这些服务器数据需要在放出视野后删除
            //所以跨服后要删除服务器的数据
            if (iter.Current.RoleBaseData != null)
            {
                _model.DeleteSynObj(iter.Current.RoleBaseData.SyncData, true);
            }
        }
        _playerList.Clear();
    }

    void ClearMonster()
    {
        var iter = _monsterList.GetEnumerator();
        while (iter.MoveNext())
        {
            uint id = iter.Current._id;
            RemoveRole(id, true);
            //因为_roleMap是服务器的数据包括（玩家，怪物，宠物，npc等）
            //这些服务器数据需要在放出视野后删除
            //所以跨服后要删除服务器的数据
            if (iter.Current.RoleBaseData != null)
            {
                _model.DeleteSynObj(iter.Current.RoleBaseData.SyncData, true);
            }
        }
        _monsterList.Clear();
    }

    void ClearPet()
    {
        var iter = _petList.GetEnumerator();
        while (iter.MoveNext())
        {
            uint id = iter.Current._id;
            RemoveRole(id, true);
            //因为_roleMap是服务器的数据包括（玩家，怪物，宠物，npc等）
            //这些服务器数据需要在放出视野后删除
            //所以跨服后要删除服务器的数据
            if (iter.Current.RoleBaseData != null)
            {
                _model.DeleteSynObj(iter.Current.RoleBaseData.SyncData, true);
            }
        }
        _petList.Clear();
    }

    /// <summary>
    /// Also empties _playerTrumpMap so no mapping points at a removed trump.
    /// </summary>
    void ClearTrump()
    {
        var iter = _trumpList.GetEnumerator();
        while (iter.MoveNext())
        {
            uint id = iter.Current._id;
            RemoveRole(id, true);
        }
        _trumpList.Clear();
        _playerTrumpMap.Clear();
    }
    /// <summary>
    /// Also empties _playerImmortalMap so no mapping points at a removed immortal.
    /// </summary>
    void ClearImmortal()
    {
        var iter = _immortalList.GetEnumerator();
        while (iter.MoveNext())
        {
            uint id = iter.Current._id;
            RemoveRole(id, true);
        }
        _immortalList.Clear();
        _playerImmortalMap.Clear();
    }

    void ClearTrap()
    {
        var iter = _trapList.GetEnumerator();
        while (iter.MoveNext())
        {
            uint id = iter.Current._id;
            RemoveRole(id, true);
        }
        _trapList.Clear();
    }

    void ClearDrop()
    {
        var iter = _dropList.GetEnumerator();
        while (iter.MoveNext())
        {
            uint id = iter.Current._id;
            RemoveRole(id, true);
        }
        _dropList.Clear();
    }


    void ClearTreaSure()
    {
        var iter = _treasureList.GetEnumerator();
        while (iter.MoveNext())
        {
            uint id = iter.Current._id;
            RemoveRole(id, true);
        }
        _treasureList.Clear();
    }

    /// <summary>
    /// Inters also have their sync objects deleted from the model, like players, monsters and pets.
    /// </summary>
    void ClearInters()
    {
        var iter = _IntersList.GetEnumerator();
        while (iter.MoveNext())
        {
            uint id = iter.Current._id;
            RemoveRole(id, true);
            //因为_roleMap是服务器的数据包括（玩家，怪物，宠物，npc等）
            //这些服务器数据需要在放出视野后删除
            if (iter.Current.RoleBaseData != null)
            {
                _model.DeleteSynObj(iter.Current.RoleBaseData.SyncData, true);
            }
        }
        _IntersList.Clear();
    }

    /// <summary>
    /// Clears the map-config categories and forces auto-fight off; the forced call can register a
    /// new timer when auto-fight is allowed and the scene type is unset or 1, so the UnRegist after
    /// it cancels that timer.
    /// </summary>
    void OnSceneDispose(object obj)
    {
        ClearTransport();
        ClearTrap();
        ClearTreaSure();
        ClearNpc();
        _objConfList.Clear();
        SetAutoFight(AUTO_FIGHT.NO_AUTO_FIGHT, true);
        TimerManager.UnRegist(_autoFightTimerId);
    }

    /// <summary>
    /// Resets the guide fight index, snaps existing roles to the terrain height, then spawns the
    /// static objects parsed for this map.
    /// </summary>
    void OnSceneInited(object obj)
    {
        _guideFightIndex = 1;
        var roleMapEnumerator = _roleMap.GetEnumerator();
        while (roleMapEnumerator.MoveNext())
        {
            RoleBase role = roleMapEnumerator.Current.Value;
            Vector3 pos = role.GetPos();
            role.SetPosY(MapUtil.GetSceneY(pos));
        }
        CreateStaticObjs();
    }

    /// <summary>
    /// Only X and Z come from the message; Y is set later by the scene init and load handlers.
    /// </summary>
    void OnChangeScene(object obj)
    {
        MsgMapUrl msg = obj as MsgMapUrl;
        Point3 pos = msg.pos;
        _mainRole.SetPosXZ(pos.x, pos.z);
    }

    /// <summary>
    /// Sets each role's Y to the terrain height plus its move offset, sends InitAllRole, refreshes
    /// the inter guidance and then sets up auto-fight for the scene.
    /// </summary>
    void OnSceneLoaded(object obj)
    {
        var enumerator = _roleMap.GetEnumerator();
        while (enumerator.MoveNext())
        {
            RoleBase role = enumerator.Current.Value;
            Vector3 pos = role.GetPos();
            //HACK: 角色一开始创建出来的位置要确定下，不确定立刻调用API取值
            pos.y = MapUtil.GetSceneY(pos.x, pos.z);
            pos.y += role.GetMoveYOffset();
            role.SetPos(pos);
        }
        EventManager.Send(EventEnum.InitAllRole);
        CheckMoveToInter();
        InitAutoFight();
    }

    /// <summary>
    /// Same height snap as OnSceneLoaded, without the events and auto-fight setup.
    /// </summary>
    void OnEnterSameScene(object obj)
    {
        var enumerator = _roleMap.GetEnumerator();
        while (enumerator.MoveNext())
        {
            RoleBase role = enumerator.Current.Value;
            Vector3 pos = role.GetPos();
            //HACK: 角色一开始创建出来的位置要确定下，不确定立刻调用API取值
            pos.y = MapUtil.GetSceneY(pos.x, pos.z);
            pos.y += role.GetMoveYOffset();
            role.SetPos(pos);
        }
    }

    /// <summary>
    /// In a battle scene, when not observing and not in the newbie scene, it enables fighting and
    /// chooses hook mode for scene types unset or 2 when Define._canAutoFight allows it. The type
    /// is applied with force only when the level is high enough and the main role is not waiting
    /// for battle. Otherwise fighting is disabled, the scene type becomes -1 and auto-fight is
    /// forced off.
    /// </summary>
    public void InitAutoFight()
    {
        bool isObserver = SelfData.IsObserver;

        bool isNewbieScene = SceneControl.IsInNewbieScene(SceneControl.CurScene.SceneId);

        //修改为战斗地图才开战
        if (!isObserver && !isNewbieScene && SceneControl.IsInBattleScene)
        {
            RolePlayerBase._canFight = true;
            bool bHook = false;

            _sceneAutoFightType = SceneControl.CurScene._configMapConfig.autoFightType;
            if (_sceneAutoFightType == AUTO_FIGHT.NO_SET_AUTO_FIGHT ||
                _sceneAutoFightType == 2)
            {
                bHook = true;
            }

            if (!Define._canAutoFight)
            {
                bHook = false;
            }

            if (_mainRole.RoleBaseData._level >= _autoFightLevel && !_mainRole.IsWaitingBattleStart)
            {
                // For example, scene type 1 at a high enough level forces NO_AUTO_FIGHT, which may
                // start the timer that later switches to hook mode.
                SetAutoFight(bHook ? AUTO_FIGHT.ON_HOOK_FIGHT : AUTO_FIGHT.NO_AUTO_FIGHT, true);
            }
        }
        else
        {
            RolePlayerBase._canFight = false;
            _sceneAutoFightType = -1;
            SetAutoFight(AUTO_FIGHT.NO_AUTO_FIGHT, true);
        }
    }

    /// <summary>
    /// Checks the same scene, observer and level conditions as InitAutoFight without side effects,
    /// but ignores Define._canAutoFight and the waiting-for-battle state.
    /// </summary>
    public bool ShouldAutoFight()
    {
        bool isShould = false;
        bool isObserver = SelfData.IsObserver;
        bool isNewbieScene = SceneControl.IsInNewbieScene(SceneControl.CurScene.SceneId);

        //修改为战斗地图才开战
        if (!isObserver && !isNewbieScene && SceneControl.IsInBattleScene)
        {
            int autoFightType = SceneControl.CurScene._configMapConfig.autoFightType;
            if (autoFightType == AUTO_FIGHT.NO_SET_AUTO_FIGHT ||
                autoFightType == 2)
            {
                if (_mainRole.RoleBaseData._level >= _autoFightLevel)
                {
                    isShould = true;
                }
            }
        }
        return isShould;
    }

    private void OnSyncObjAdd(object obj)
    {
        uint uid = (uint)obj;
        CreateObjByServer(uid);
    }

    /// <summary>
    /// Creates the RoleSelf on the first sync or after a disconnect flagged the old one, removing
    /// the old one with full list cleanup. Every sync then refreshes SelfData, reinitializes the
    /// data and loads the models, while selfPlayerCreated is sent only when a new role is created.
    /// </summary>
    void OnSyncSelfAdd(object obj)
    {
        uint uid = RoleModel.PlayerId;
        ScenePlayer data = _model.GetScenePlayer(uid);
        bool isFirst = false;
        if (null == _mainRole || _mainRole._needToDisposeWhenNextRec)
        {
            if (_mainRole != null)
            {
                RemoveRole(_mainRole._id, false);
            }
            isFirst = true;
            _mainRole = CreateRole<RoleSelf>(uid);
        }
        _selfData = _mainRole.RoleBaseData;
        _mainRole.InitData(data);
        _mainRole.LoadModels();
        _selfData._objType = ObjType.Self;
        if (isFirst)
        {
            EventManager.Send(EventEnum.selfPlayerCreated, _mainRole);
        }
    }

    //创建服务器下发的ObjData
    private void CreateObjByServer(uint uid)
    {
        SyncObject syncObject = _model.GetSceneObj(uid);
        if (syncObject == null)
        {
            return;
        }
        RoleBase role = null;
        if (syncObject is ScenePlayer)
        {// #1 角色
            ScenePlayer sp = syncObject as ScenePlayer;
            uint playerID = sp.playerid;
            // The local player's own sync object is skipped here because OnSyncSelfAdd builds the
            // main role.
            if (playerID != RoleModel.PlayerId)
            {
                RolePlayer one = CreateRole<RolePlayer>(uid);
                role = one;
                if (one != null)
                {
                    one.InitData(syncObject as ScenePlayer);
                    one.RoleBaseData._objType = ObjType.OtherPlayer;
                    one.SetIsShow(!_settingModel.GetIsHidePlayer());

                    float serverX = sp.moveinfo.cur_pos.x;
                    float serverZ = sp.moveinfo.cur_pos.z;
                    one.SetPosXZ(serverX, serverZ);
                    float height = MapUtil.GetSceneY(serverX, serverZ);
                    one.SetPosY(height);
                }
            }
        }
        else if (syncObject is SceneMonster)
        {// #2 怪物
            SceneMonster sp = syncObject as SceneMonster;
            RoleMonster one = null;
            // Battle scenes create RoleMonster roles subject to the hide-monster setting;
            // elsewhere RoleCountryMonster roles are created and shown regardless.
            if (SceneControl.IsInBattleScene)
            {
                one = CreateRole<RoleMonster>(uid);
            }
            else
            {
                one = CreateRole<RoleCountryMonster>(uid);
            }
            role = one;
            if (one == null) return;
            one.RoleBaseData._objType = ObjType.MONSTER;
            one.InitData(sp);
            one.InitConfigData();
            if (SceneControl.IsInBattleScene)
            {
                one.SetIsShow(!_settingModel.GetIsHideMonster());
            }

            float serverX = sp.moveinfo.cur_pos.x;
            float serverZ = sp.moveinfo.cur_pos.z;
            one.SetPosXZ(serverX, serverZ);
            float height = MapUtil.GetSceneY(serverX, serverZ);
            one.SetPosY(height);
        }
        else if (syncObject is ScenePet)
        {// #3 宠物
            // Pets are not created at all in PVP scenes.
            if (SceneControl.IsInPvpScene)
            {//跨服pvp四人战，宠物信息对方看不到
                return;
            }
            ScenePet sp = syncObject as ScenePet;
            RolePet one = null;
            one = CreateRole<RolePet>(uid);
            role = one;
            if (one != null)
            {
                one.RoleBaseData._objType = ObjType.PET;
                one.InitData(sp);
                // Another player's pet is shown only when players are not hidden and either
                // is_show or child_is_show equals 1.
                if (one.RoleBaseData.masterId != MainRole._id)
                {
                    //宠物显隐
                    one.SetIsShow(!_settingModel.GetIsHidePlayer() && (one.RoleBaseData.SyncData.is_show ==1||1 == one.RoleBaseData.SyncData.child_is_show));
                }

                if (sp.moveinfo != null && sp.moveinfo.cur_pos != null)
                {
                    float serverX = sp.moveinfo.cur_pos.x;
                    float serverZ = sp.moveinfo.cur_pos.z;
                    one.SetPosXZ(serverX, serverZ);
                    float height = MapUtil.GetSceneY(serverX, serverZ);
                    one.SetPosY(height);
                }
            }
        }
        else if (syncObject is Inter)
        {//#4 战斗触发点
            RoleInters one = CreateRole<RoleInters>(uid);
            role = one;
            if (one != null)
            {
                one.InitData(syncObject as Inter);
                one.RoleBaseData._objType = ObjType.Inter;
            }
            // A new inter can become the guide target, so the guidance is rechecked.
            CheckMoveToInter();
        }
        else if (syncObject is SceneNpc)
        {// #5 npc节点
            RoleNpc one = CreateRole<RoleNpc>(uid);
            role = one;
            if (one != null)
            {
                one.InitData(syncObject as SceneNpc);
                one.RoleBaseData._objType = ObjType.NPC;
            }
        }
        else if (syncObject is PlayerBody)
        {// #6 分身
            PlayerBody pb = syncObject as PlayerBody;
            RolePlayerBody one = CreateRole<RolePlayerBody>(uid);
            role = one;
            if (one == null) return;
            one.InitData(pb);
            one.RoleBaseData._objType = ObjType.PlayBody;
            one.SetIsShow(!_settingModel.GetIsHidePlayer());
            if (pb.moveinfo != null && pb.moveinfo.cur_pos != null)
            {
                float sx = pb.moveinfo.cur_pos.x;
                float sz = pb.moveinfo.cur_pos.z;
                one.SetPosXZ(sx, sz);
                float height = MapUtil.GetSceneY(sx, sz);
                one.SetPosY(height);
            }
        }
        else
        {
            Log.LogError("为知类型: " + syncObject.GetType());
        }
        // role stays null for a duplicate id, the local player, or an unknown type, and then no
        // creation events are sent.
        if (role != null)
        {
            EventManager.Send(EventEnum.onCreatedChar, role);
            //公会战显示复活CD
            if (SceneControl.IsInGuildBattleScene || SceneControl.IsInHunteScene)
            {
                EventManager.Send(EventEnum.ReceiveGuildBattlePlayerCd, role);
            }
        }
    }

    /// <summary>
    /// Sends onDelChar, then removes with full list cleanup; the sync object must still be in the
    /// model here, since a missing or unlisted object type leaves the role in place.
    /// </summary>
    private void OnSyncObjDel(object obj)
    {
        uint uid = (uint)obj;
        EventManager.Send(EventEnum.onDelChar, uid);
        SyncObject so = _model.GetSceneObj(uid);
        if (so is ScenePlayer)
        {// #1 角色
            RemoveRole(uid, false);
        }
        else if (so is SceneMonster)
        {// #2 怪物
            RemoveRole(uid, false);
            // A removed monster may clear the way to the next inter, so the guidance is rechecked.
            CheckMoveToInter();
        }
        else if (so is PlayerBody)
        {// #6 分身
            RemoveRole(uid, false);
        }
        else if (so is Inter)
        {// #4 怪物战斗触发点
            RemoveRole(uid, false);
        }
        else if (so is ScenePet)
        {// #3 宠物
            RemoveRole(uid, false);
        }
        else if (so is SceneNpc)
        {// #5 npc节点
            RemoveRole(uid, false);
        }
        else if (so is SceneHomeProp)
        {// #7 美化装
            RemoveRole(uid, false);
        }
    }

    /// <summary>
    /// Ticks every role, runs the view and model checks each time the countdown expires, then
    /// admits queued roles into view.
    /// </summary>
    public override void Update()
    {
        base.Update();
        if (_roleMap.Count > 0)
        {
            var enuer = _roleMap.GetEnumerator();
            while (enuer.MoveNext())
            {
                RoleBase role = enuer.Current.Value;
                role.Update();
                role.LateUpdate();
            }
        }
        _checkDeltaTime -= Time.deltaTime;
        if (null != _mainRole && _checkDeltaTime < 0)
        {
            _checkDeltaTime = _checkTime;
            CheckIsInView();
            CheckCanLoadModel();
        }

        //设置角色进入视野
        int count = 0;
        // Pops entries until one role actually changes to in-view and then returns. For example,
        // with the queue [5, 8, 9] where 5 is already in view, 5 and 8 are popped, 8 is shown and
        // 9 waits for the next frame.
        while (count < _inViewList.Count)
        {
            uint id = _inViewList[count];
            RoleBase role = GetRole(id);
            _inViewList.RemoveAt(count);
            if (role != null && !role.GetIsInView())
            {
                role.SetIsInView(true);
                return;
            }
        }
    }

    #region 水晶

    /// <summary>
    /// Does nothing while players are hidden. With a ScreenTotalPerson of 0, every other player is
    /// hidden and only the main role's pet, trump and immortal are shown. Otherwise players are
    /// ranked with the main role first, and ids within the limit, together with their pets and
    /// follow roles, are queued for view while the rest are hidden now.
    /// </summary>
    private void CheckIsInView()
    {
        int screenTotalPerson = SettingModel.ScreenTotalPerson;
        if (_mainRole == null || _settingModel.GetIsHidePlayer())
        {
            return;
        }
        uint selfId = _mainRole._id;

        if (screenTotalPerson == 0)
        {
            uint mytrumpId = 0;
            // TryGetValue leaves the id at 0 when the main role has no trump or immortal.
            _playerTrumpMap.TryGetValue(selfId, out mytrumpId);

            uint myImmortalId = 0;
            _playerImmortalMap.TryGetValue(selfId, out myImmortalId);

            if (_inViewList.Count > 0)
            {
                _inViewList.Clear();
            }
            for (int i = 0; i < _playerList.Count; i++)
            {
                _playerList[i].SetIsInView(false);
            }
            for (int i = 0; i < _petList.Count; i++)
            {
                RolePet pet = _petList[i];
                pet.SetIsInView(pet.RoleBaseData.SyncData.masterid == selfId);
            }
            for (int i = 0; i < _trumpList.Count; i++)
            {
                RoleTrump trump = _trumpList[i];
                trump.SetIsInView(trump._id == mytrumpId);
            }
            for (int i = 0; i < _immortalList.Count; i++)
            {
                RoleImmortal immortal = _immortalList[i];
                immortal.SetIsInView(immortal._id == myImmortalId);
            }
            return;
        }

        _inViewList.Clear();
        _role2PetMap.Clear();//key:player Id  value:pet Id
        for (int i = 0; i < _petList.Count; i++)
        {
            RolePet pet = _petList[i];
            uint petId = pet._id;
            uint playerId = pet.RoleBaseData.SyncData.masterid;
            // Dictionary.Add expects at most one pet per master in _petList.
            _role2PetMap.Add(playerId, petId);
        }
        int petMaxCount = screenTotalPerson;
        //排序
        _playerIdSortedDistanceList.Add(selfId);
        // With fewer players than the limit, they are added in list order without distances; for
        // example, a limit of 5 with 3 players gives 4 entries, all in range.
        if (_playerList.Count < petMaxCount)
        {
            //玩家总数不足最大显示数时直接添加（暂不排序了+_+）
            for (int i = 0; i < _playerList.Count; i++)
            {
                _playerIdSortedDistanceList.Add(_playerList[i]._id);
            }
        }
        else
        {
            // The main role gets distance 0, the smallest possible squared distance, so
            // BinaryInsert keeps it at the front unless another player has distance 0 too.
            _distanceMap.Add(selfId, 0);
            Vector3 posMain = _mainRole.GetPos();
            for (int i = 0; i < _playerList.Count; i++)
            {
                RolePlayerBase role = _playerList[i];
                uint id = role._id;
                Vector3 posOther = role.GetPos();
                // Squared distance on the XZ plane, used only for ordering, so no square root is
                // needed.
                float distance = (posOther - posMain).XZSqrMagnitude();
                _distanceMap.Add(id, distance);
                Util.BinaryInsert(_playerIdSortedDistanceList, id, ComparePlayerDistance);
            }
            _distanceMap.Clear();
        }
        //判断是否在召唤兽的显示范围内
        for (int i = 0; i < _playerIdSortedDistanceList.Count; i++)
        {
            uint id = _playerIdSortedDistanceList[i];
            RoleBase role = GetRole(id);
            bool isInRange = i < petMaxCount;
            //设置角色是否在视野
            if (isInRange)
            {
                _inViewList.Add(id);
                if (_role2PetMap.ContainsKey(id))
                {
                    _inViewList.Add(_role2PetMap[id]);
                }
                if (_playerTrumpMap.ContainsKey(id))
                {
                    _inViewList.Add(_playerTrumpMap[id]);
                }
                if (_playerImmortalMap.ContainsKey(id))
                {
                    _inViewList.Add(_playerImmortalMap[id]);
                }
            }
            else
            {
                // Roles beyond the limit, with their pet, trump and immortal, are hidden
                // immediately rather than through the queue.
                role.SetIsInView(false);
                if (_role2PetMap.ContainsKey(id))
                {
                    RoleBase pet = GetRole(_role2PetMap[id]);
                    if (pet != null)
                    {
                        pet.SetIsInView(false);
                    }
                }
                if (_playerTrumpMap.ContainsKey(id))
                {
                    RoleBase trump = GetRole(_playerTrumpMap[id]);
                    if (trump != null)
                    {
                        trump.SetIsInView(false);
                    }
                }
                if (_playerImmortalMap.ContainsKey(id))
                {
                    RoleBase immortal = GetRole(_playerImmortalMap[id]);
                    if (immortal != null)
                    {
                        immortal.SetIsInView(false);
                    }
                }
            }
        }
        _playerIdSortedDistanceList.Clear();
    }

    /// <summary>
    /// Compares squared distances; both ids must be in _distanceMap, which only holds entries while
    /// the ranking sort runs.
    /// </summary>
    private int ComparePlayerDistance(uint id1, uint id2)
    {
        float distance1 = _distanceMap[id1];
        float distance2 = _distanceMap[id2];
        return distance1.CompareTo(distance2);
    }
    #endregion

    /// <summary>
    /// Copies the waiting roles to a scratch list, then loads models for visible roles within
    /// squared XZ distance 400, that is 20 units, of the main role and drops them from the delay
    /// map; invisible or distant roles keep waiting.
    /// </summary>
    private void CheckCanLoadModel()
    {
        if (_delayLoadMap.Count == 0)
        {
            return;
        }
        var enuer = _delayLoadMap.GetEnumerator();
        while (enuer.MoveNext())
        {
            _tmpDelayLoadList.Add(enuer.Current.Value);
        }

        int count = 0;
        while (count < _tmpDelayLoadList.Count)
        {
            RoleBase role = _tmpDelayLoadList[count];
            if (!role.GetVisible())
            {
                count++;
                continue;
            }
            Vector3 delta = _mainRole.GetPos() - role.GetPos();
            if (delta.XZSqrMagnitude() < 400)
            {
                _tmpDelayLoadList.RemoveAt(count);
                _delayLoadMap.Remove(role._id);
                role.LoadModels();
            }
            else
            {
                count++;
            }
        }
        _tmpDelayLoadList.Clear();
    }

    /// <summary>
    /// Goes through the click event, so OnPlayerClick's battle scene and attack target checks still
    /// apply.
    /// </summary>
    public void SelectPlayerInScene(uint playerId)
    {
        RolePlayerBase role = GetRole<RolePlayerBase>(playerId);
        if (role != null)
        {
            EventManager.Send(EventEnum.OnPlayerClick, role);
        }
    }

    public void SelectPartnerInSceneByTempalteId(int templateId)
    {
        RoleMonster role = GetMonsterByTemplateId(templateId);
        if (role != null)
        {
            EventManager.Send(EventEnum.OnMonsterClick, role);
        }
    }

    /// <summary>
    /// Ignores messages for another scene or an unknown role. Type 0 starts a walk and any other
    /// type places the role at the given point.
    /// </summary>
    void OnPlayerMove(object obj)
    {
        MsgPlayerMove msg = obj as MsgPlayerMove;
        if (_sceneModel.SceneUid != msg.sceneid)
        {
            return;
        }
        RoleBase role = GetRole<RoleBase>(msg.playerid);
        if (role == null)
        {
            return;
        }
        Point3 tPoint = msg.cur_pos;
        if (msg.type == 0)
        {//开始行走
            if (tPoint != null)
            {
                Vector3 curPos = role.GetPos();
                float serverX = tPoint.x;
                float serverZ = tPoint.z;

                float offsetServerX = serverX - curPos.x;
                float offsetServerZ = serverZ - curPos.z;
                // The role is snapped only when its drift exceeds 2 units: a client position of
                // (10, 10) against a server position of (11.5, 11.5) gives 2.25 + 2.25 = 4.5 > 4,
                // so it snaps.
                if (offsetServerX * offsetServerX + offsetServerZ * offsetServerZ > 4)
                {
                    role.SetPosXZ(serverX, serverZ);
                    float height = MapUtil.GetSceneY(serverX, serverZ);
                    role.SetPosY(height);
                }
            }
            var roadPont = msg.roads;
            if (roadPont.Count > 1)
            {
                // The first waypoint is dropped only when at least one waypoint remains after it.
                msg.roads.RemoveAt(0);
            }
            RoleBaseData RoleBaseData = role.RoleBaseData;
            if (!RoleBaseData.IsDead)
            {
                role.BreakAllSkill();
                if (roadPont.Count > 0)
                {
                    _uintPacker._ui = role._id;
                    EventManager.Send(EventEnum.willMove, _uintPacker);
                }
                // Battle scenes move the role even with no waypoints and with no end callback;
                // elsewhere it moves only when there are waypoints, and the idle or mount
                // animation plays on arrival.
                if (SceneControl.CurScene != null && SceneControl.IsInBattleScene)
                {
                    role.MoveByWayPoints(Util.P3ListToV3List(roadPont), null); //战斗场景不锁角度，可随意改变角度
                }
                else if (roadPont.Count > 0) //野外怪物角色移动锁一下角度，防止移动过程转圈圈
                {
                    role.MoveByWayPoints(Util.P3ListToV3List(roadPont), OnPlayerMoveEnd);
                }
            }
            // This clears msg.roads itself, so onPlayMoveMsg listeners receive the message with an
            // empty road list.
            roadPont.Clear();
        }
        else
        {
            if (tPoint != null)
            {
                float serverX = tPoint.x;
                float serverZ = tPoint.z;
                role.SetPosXZ(serverX, serverZ);
                float height = MapUtil.GetSceneY(serverX, serverZ);
                role.SetPosY(height);
            }
        }
        EventManager.Send(EventEnum.onPlayMoveMsg, msg);
    }

    /// <summary>
    /// On arrival, crossfades to the mount animation when the role has a mount and to idle
    /// otherwise; other move results are ignored.
    /// </summary>
    private void OnPlayerMoveEnd(uint id, MoveResult moveResult)
    {
        if (moveResult == MoveResult.isArrived)
        {
            RoleBase role = GetRole(id);
            if (role != null)
            {
                if (null != role.GetGoMount())
                {
                    role.CrossFade(role.AnimMount, 1, 0.1f);
                    return;
                }
                role.CrossFade("Base Layer.idle", 1f, 0.1f);
            }
        }
    }

    #region 战斗表现
    /// <summary>
    /// Resolves the target position and facing direction for a broadcast skill, sends willUseSkill,
    /// stops the caster's movement and plays the skill, flagging whether the main role confirmed
    /// it.
    /// </summary>
    void OnMsgBroadCastUseSkill(object obj)
    {
        MsgBroadCastUseSkill msg = obj as MsgBroadCastUseSkill;
        uint cast_eid = msg.cast_eid;
        int skill_id = msg.skill_id;
        uint casting_id = msg.casting_id;
        uint target_eid = msg.target_eid;
        Point3 pos = msg.pos;
        float dirX = msg.xinfo;
        float dirZ = msg.yinfo;
        uint confirmid = msg.confirmid;
        // A position of exactly (0, 0) on the XZ plane is treated as no position.
        if (pos != null && 0 == pos.x && 0 == pos.z)
        {
            //防止点地板，目标也是地板
            pos = null;
        }

        RoleBase casterRole = GetRole(cast_eid);
        if (casterRole == null)
        {
            return;
        }
        Vector3 casterPosition = casterRole.GetPos();
        // Without a target role, the target position falls back to the caster's own position.
        Vector3 targetPosition = casterPosition;
        RoleBase targetRole = GetRole(target_eid);
        if (targetRole != null)
        {
            Vector3 tv3 = targetRole.GetPos();
            targetPosition = tv3;
            // A zero direction from the server is replaced by the XZ direction from the caster to
            // the target.
            if (0 == dirX && 0 == dirZ)
            {
                Vector3 dirV3 = (tv3 - casterPosition).XZNormalize();
                dirX = dirV3.x;
                dirZ = dirV3.z;
            }
        }

        (_paramList[0] as UintPacker)._ui = target_eid;
        if (pos == null)
        {
            (_paramList[1] as Vector3Packer)._v3 = targetPosition;
        }
        else
        {
            (_paramList[1] as Vector3Packer)._v3 = Util.P3ToV3(pos);
        }
        // The direction is normalized: (3, 4) has a squared length of 25, so it is divided by 5 to
        // give (0.6, 0.8); a near-zero length falls back to (0, 1).
        float mod = Vector3Extension.XZSqrMagnitude(dirX, dirZ);
        if (Mathf.Abs(mod - 1) > 0.0001f)
        {
            if (mod < 0.0001f)
            {//除以0
                dirX = 0;
                dirZ = 1;
            }
            else
            {
                float m = Mathf.Sqrt(mod);
                dirX /= m;
                dirZ /= m;
            }
        }
        (_tmpWillUseSkillParamList[0] as UintPacker)._ui = casterRole._id;
        (_tmpWillUseSkillParamList[1] as IntPacker)._i = skill_id;
        EventManager.Send(EventEnum.willUseSkill, _tmpWillUseSkillParamList);
        // The caster's movement is stopped before UseSkill runs.
        if (casterRole.IsMoving())
        {
            casterRole.StopMove();
        }
        casterRole.UseSkill(skill_id, casting_id, dirX, dirZ, confirmid == MainRole._id, _paramList);
    }

    /// <summary>
    /// Applies each hurt in the batch through PlayerHurt in order.
    /// </summary>
    private void OnPlayerHurt(object obj)
    {
        MsgBroadCasHurtSet msg = obj as MsgBroadCasHurtSet;
        List<MsgBroadCastHurt> hurts = msg.hurts;
        for (int i = 0; i < hurts.Count; i++)
        {
            PlayerHurt(hurts[i]);
        }
    }

    /// <summary>
    /// Shows only the floating number, and only when the main role cast the hit or was hit; no hit
    /// reaction plays and no fight timestamp is recorded.
    /// </summary>
    private void OnPlayerHurtSingle(object obj)
    {
        MsgBroadCastHurt msg = obj as MsgBroadCastHurt;
        uint cast_eid = msg.cast_eid;
        uint target_eid = msg.target_eid;

        uint mainRoleId = MainRole._id;
        RoleBase target = GetRole(target_eid);

        if (mainRoleId == cast_eid || mainRoleId == target_eid)
        {
            if (target != null)
            {
                SkillUtil.CheckPiaoZi(target, msg.reduce_life, msg.hit_type, (SkillDamageType)msg.effect_type);
            }
        }
    }

    private float _mainRoleLastFightPlayerTime = 0f;
    private float _mainRoleLastFightMonsterTime = 0f;

    /// <summary>
    /// Player fights take precedence over monster fights. For example, with _fightTime 10 and a
    /// player hit 3 seconds ago it returns 7 and player; both values at or below 0 give none and 0.
    /// </summary>
    public float GetFightingTargetType(out FightTargetType fightingTargetType)
    {
        float fightingTime = 0f;
        fightingTargetType = FightTargetType.none;
        if (FightingPlayerTime > 0)
        {
            fightingTargetType = FightTargetType.player;
            fightingTime = FightingPlayerTime;
        }
        else if (FightingMonsterTime > 0)
        {
            fightingTargetType = FightTargetType.monster;
            fightingTime = FightingMonsterTime;
        }
        return fightingTime;
    }
    /// <summary>
    /// Positive while fewer than _fightTime seconds have passed since the last player fight; with
    /// the initial 0 timestamp it is also positive during the first _fightTime seconds of
    /// Time.time.
    /// </summary>
    public float FightingPlayerTime
    {
        get { return _fightTime - (Time.time - _mainRoleLastFightPlayerTime); }
    }
    public float FightingMonsterTime
    {
        get { return _fightTime - (Time.time - _mainRoleLastFightMonsterTime); }
    }

    public enum FightTargetType
    {
        none = 0,
        player = 1,
        monster = 2,
    }

    /// <summary>
    /// Set in Init from constant config 1803.
    /// </summary>
    private float _fightTime;


    /// <summary>
    /// Records fight timestamps when the main role hits, or is hit by, a player or monster. It
    /// shows hit reactions and floating numbers when the main role casts, when the main role is hit
    /// (with enemy and self sides), or when the main role's pet casts, notifies when the self
    /// player cast the hit, and applies a hit track to live targets.
    /// </summary>
    private void PlayerHurt(MsgBroadCastHurt msg)
    {
        uint cast_eid = msg.cast_eid;
        uint target_eid = msg.target_eid;
        int skill_id = msg.skill_id;
        uint casting_id = msg.casting_id;
        int sub_skill_id = msg.sub_skill_id;
        int hited_trace_id = msg.hited_trace_id;
        uint mainRoleId = MainRole._id;
        RoleBase target = GetRole(target_eid);
        if (cast_eid == mainRoleId)
        {
            //策划需求，点卡战斗不走协议，所以要判断缓和一下
            if (target is RolePlayer)
            {
                _mainRoleLastFightPlayerTime = Time.time;
            }
            else if (target is RoleMonster)
            {
                _mainRoleLastFightMonsterTime = Time.time;
            }
        }
        else if (target_eid == MainRole._id)
        {
            //策划需求，点卡战斗不走协议，所以要判断缓和一下
            RoleBase casterRole = GetRole(cast_eid);
            if (casterRole is RolePlayer)
            {
                _mainRoleLastFightPlayerTime = Time.time;
            }
            else if (casterRole is RoleMonster)
            {
                _mainRoleLastFightMonsterTime = Time.time;
            }
        }

        if (target != null)
        {
            RoleBase caster = GetRole<RoleBase>(cast_eid);
            if (mainRoleId == cast_eid)
            {
                target.ShowBeHited(sub_skill_id);

                SkillUtil.CheckPiaoZi(target, msg.reduce_life, msg.hit_type, (SkillDamageType)msg.effect_type);
            }
            else if (mainRoleId == target_eid)
            {
                target.ShowBeHited(sub_skill_id);
                SkillUtil.CheckPiaoZi(target, msg.reduce_life, msg.hit_type, (SkillDamageType)msg.effect_type, false, SideRoleType.Side_Role_Enemy, SideRoleType.Side_Role_Self);
            }
            else if (caster is RolePet)
            {
                // The pet counts as the main role's only when its sync uid equals the caster id
                // and its master is the main role.
                if (caster.RoleBaseData.SyncData.uid == cast_eid && caster.RoleBaseData.masterId == mainRoleId)
                {
                    target.ShowBeHited(sub_skill_id);
                    SkillUtil.CheckPiaoZi(target, msg.reduce_life, msg.hit_type, (SkillDamageType)msg.effect_type);
                }
            }
        }
        // SelfPlayerID comes from the synced player data, which is separate from MainRole._id.
        if (SelfPlayerID == cast_eid)
        {
            if (target != null)
                EventManager.Send(EventEnum.OnHitByMainRole, target.RoleBaseData);
        }
        if (hited_trace_id != 0 && target != null)
        {
            // A dead target ends the method here, so no hit track is applied.
            if (target.RoleBaseData.IsDead) return;
            float track_pos_x = msg.hited_track_pos_x;
            float track_pos_z = msg.hited_track_pos_z;
            float track_angle = msg.hited_track_angle;
            target.SetHitedTrack(cast_eid, casting_id, skill_id, sub_skill_id, hited_trace_id, track_pos_x, track_pos_z, track_angle);
        }
    }
    #endregion

    #region RoleBase

    /// <summary>
    /// Sets X, Z and the server's Y directly, without the terrain snap used elsewhere.
    /// </summary>
    void OnRoleMove(object obj)
    {
        MsgUpdateGameObjPos msg = obj as MsgUpdateGameObjPos;
        RoleBase role = GetRole<RoleBase>(msg.uid);
        if (role == null)
        {
            return;
        }
        Point3 point=msg.pos;
        role.SetPosXZ(point.x, point.z);
        role.SetPosY(point.y);
    }

    /// <summary>
    /// Client-side deletion passes true, so list cleanup happens only for roles flagged as client
    /// data.
    /// </summary>
    void OnClientRoleDel(object obj)
    {
        uint id = (uint)obj;
        RemoveRole(id, true);
    }
    #endregion

    #region 跟随角色

    /// <summary>
    /// The payload list holds a UintPacker player id at 0, a type name at 1 and an IntPacker base
    /// id at 2; names other than RoleTrump and RoleImmortal are ignored.
    /// </summary>
    void OnAddFollowRole(object obj)
    {
        List<object> basicData = obj as List<object>;
        UintPacker id = basicData[0] as UintPacker;
        string typeStr = basicData[1].ToString();
        IntPacker baseId = basicData[2] as IntPacker;
        if (typeStr.Equals("RoleTrump") == true || typeStr.Equals("RoleImmortal") == true)
        {
            CreateFollowRole(id._ui, baseId._i, typeStr);
        }
        
    }
    /// <summary>
    /// Uses the same payload layout as OnAddFollowRole, without the base id.
    /// </summary>
    void OnRemoveFollowRole(object obj)
    {
        List<object> basicData = obj as List<object>;
        UintPacker id = basicData[0] as UintPacker;
        string typeStr = basicData[1].ToString();
        if (typeStr.Equals("RoleTrump") == true || typeStr.Equals("RoleImmortal") == true)
        {
            RemoveFollowRoleByPlayerId(id._ui, typeStr);
        }
    }

    #endregion

    #region 场景对象
    /// <summary>
    /// Creates a client-side monster, NPC, drop or transport with a fresh instance id, snaps it to
    /// terrain height, sets its angle and data and sends onCreatedChar. Other types return null,
    /// although an id is still consumed.
    /// </summary>
    public RoleBase CreateDynamicObj(ObjType type, int templateId, Vector3 pos, Vector3 rot,string name="", bool isStoryCreate = false, int VisibleByAct = 0)
    {
        uint uid = GetNextInstanceID();
        RoleBaseData roleData = null;
        RoleBase role = null;
        if (type == ObjType.MONSTER)
        {
            role = CreateRole<RoleMonster>(uid);
        }
        else if (type == ObjType.NPC)
        {
            role = CreateRole<RoleNpc>(uid);
        }
        else if (type == ObjType.Drop)
        {
            role = CreateRole<RoleDrop>(uid);
        }
        else if (type == ObjType.TRANSPORT)
        {
            Transport effect = CreateRole<Transport>(uid);
            effect.VisibleByAct = VisibleByAct;
            role = effect;
        }

        if (role != null)
        {
            pos.y = MapUtil.GetSceneY(pos);
            role.SetPos(pos);
            role.SetAngle(rot.y);
            roleData = role.RoleBaseData;
            roleData._objType = type;
            roleData._templateId = templateId;
            roleData._name = name;
            roleData.isStoryCreate = isStoryCreate;
            // An NPC with an empty name takes its config name and side 1, and its config is
            // applied either way.
            if (type == ObjType.NPC)
            {
                ConfigNpc npccfg = ConfigManager.GetConfig<ConfigNpc>(templateId);
                if (string.IsNullOrEmpty(roleData._name))
                {
                    roleData._side = 1;
                    roleData._name = npccfg.Name;
                }
                (role as RoleNpc).SetConfig(npccfg);
            }
            EventManager.Send(EventEnum.onCreatedChar, role);
        }
        return role;
    }
    /// <summary>
    /// Spawns each parsed map object, and every entry takes a new instance id even when it is
    /// skipped. NPCs created on task accept need their id in _curTaskNpcIDs, the trial challenger
    /// needs a challenge model, and activity transports need their activity active. Created objects
    /// get their config, name, side 1, type, template id and 1000 life before onCreatedChar is
    /// sent.
    /// </summary>
    protected void CreateStaticObjs()
    {       
        if (_objConfList.Count == 0)
        {
            return;
        }
        ObjData objData = null;
        RoleBase role = null;
        RoleBaseData roleData = null;
        for (int i = 0; i < _objConfList.Count; i++)
        {
            objData = _objConfList[i];
            uint uid = GetNextInstanceID();

            ObjType objType = (ObjType)objData.type;
            if (objType == ObjType.NPC)
            {
                ConfigNpc npccfg = ConfigManager.GetConfig<ConfigNpc>(objData.id);
                if (npccfg == null)
                {
                    Log.LogError(string.Format("id={0}的npc不存在", objData.id));
                    continue;
                }
                // NPCs created on task accept or task completion appear only while a task has
                // added their id.
                if (((npccfg.existAll == ConfigNpc.CREATE_BY_ACCEPT) || (npccfg.existAll == ConfigNpc.CREATE_BY_ACCEPT_OVER)) && !_curTaskNpcIDs.Contains(objData.id))
                {
                    continue;
                }
                // The trial challenger NPC is skipped while the synced trial data has no challenge
                // model.
                if (objData.id == TrialModel.TRIAL_CHALLENGER_NPC_ID && MainRole != null && MainRole.RoleBaseData.SyncData.syncselfset.sync_trialdata.challenmodelid == 0)
                {
                    continue;
                }
                role = CreateRole<RoleNpc>(uid);                
                (role as RoleNpc).SetConfig(npccfg);
            }
            else if (objType == ObjType.TRANSPORT)
            {
                ConfigTransport tcfg = ConfigManager.GetConfig<ConfigTransport>(objData.id);
                if (tcfg == null)
                {
                    Log.LogError("Transport表不存在id为" + objData.id + "的数据");
                    continue;
                }
                // For example, a transport with VisibleByAct 3 is created only while activity 3 is
                // in _curEffectIds.
                if (tcfg.VisibleByAct > 0 && !_curEffectIds.Contains(tcfg.VisibleByAct))
                {
                    continue;
                }
                role = CreateRole<Transport>(uid);
                // VisibleByAct is copied only for Type 2 transports, so only those are found by
                // GetEffectByTemplateId when an activity ends.
                if (tcfg.Type == 2)
                {
                    (role as Transport).VisibleByAct = tcfg.VisibleByAct;
                }
                (role as Transport).SetConfig(tcfg);
            }
            else if (objType == ObjType.Trap)
            {
                role = CreateRole<RoleTrap>(uid);
            }
            else if (objType == ObjType.TreaSure)
            {
                role = CreateRole<RoleTreasure>(uid);
            }

            if (role != null)
            {
                role.SetPos(objData.pos);
                role.SetAngle(objData.rot.y);
                roleData = role.RoleBaseData;
            }
            if (objType == ObjType.NPC)
            {
                RoleNpcData npcData = roleData as RoleNpcData;
                // The trial challenger's name and special model come from the synced trial data
                // instead of the NPC config.
                if (objData.id == TrialModel.TRIAL_CHALLENGER_NPC_ID)
                {
                    //修改npc数据
                    ResetNpcDataInTrial(objData.id, npcData);
                }
                else if (objData.id != 903)//注意会修改npc的模型
                {
                    ConfigNpc npccfg = ConfigManager.GetConfig<ConfigNpc>(objData.id);
                    npcData._npcConfig = npccfg;
                    npcData._name = npccfg.Name;
                    npcData._side = 1;
                }
            }
            else if (objType == ObjType.TRANSPORT)
            {
                ConfigTransport tcfg = ConfigManager.GetConfig<ConfigTransport>(objData.id);
                roleData._name = tcfg.Name;
                roleData._side = 1;
            }
            else if (objType == ObjType.Trap)
            {
                roleData._name = "";
                roleData._side = 1;

                (roleData as RoleTrapData).StoryId = objData.storyId;
                (roleData as RoleTrapData).Radius = objData.Radius;
            }
            else if (objType == ObjType.TreaSure)
            {
                roleData._name = "";
                roleData._side = 1;
            }
            if (roleData != null)
            {
                roleData._objType = objType;
                roleData._templateId = objData.id;
                // Static objects all get a fixed life and max life of 1000.
                roleData.Life = roleData.MaxLife = 1000;
            }
            EventManager.Send(EventEnum.onCreatedChar, role);
        }
    }

    /// <summary>
    /// Copies the challenger's name, model type and template id from the synced trial data, taking
    /// the name from the monster config for monster types; side 1 is set only when the resulting
    /// name is empty.
    /// </summary>
    private void ResetNpcDataInTrial(int npcId, RoleNpcData roleNpcData)
    {
        if (MainRole == null)
        {
            return;
        }
        SyncTrialData syncTrialData = MainRole.RoleBaseData.SyncData.syncselfset.sync_trialdata;
        if (syncTrialData.challenmodelid != 0)
        {
            NpcModelType CreateType = (NpcModelType)syncTrialData.challentype;
            string createName = syncTrialData.challengename;
            int createTempId = syncTrialData.challenmodelid;
            if (CreateType == NpcModelType.Monster)
            {
                ConfigMonster cm = ConfigManager.GetConfig<ConfigMonster>(createTempId);
                createName = cm.Name;
            }

            roleNpcData._name = createName;
            roleNpcData.isStoryCreate = false;
            roleNpcData.IsSpecialNpc = true;
            roleNpcData.SpecialType = CreateType;
            roleNpcData.SpecialTemplateId = createTempId;

            if (string.IsNullOrEmpty(roleNpcData._name))
            {
                roleNpcData._side = 1;
            }
        }
    }



    /// <summary>
    /// Ignores ids already added. Configs that exist but are not accept-created are rejected, while
    /// a missing config is only logged and the id is still recorded. The NPC is then created at
    /// every map entry with that id.
    /// </summary>
    private void OnAddDynamicNPC(object npcId)
    {
        int id = (int)npcId;
        if (_curTaskNpcIDs.Contains(id))
        {
            return;
        }
        ConfigNpc npccfg = ConfigManager.GetConfig<ConfigNpc>(id);
        if (npccfg != null)
        {
            if (npccfg.existAll != ConfigNpc.CREATE_BY_ACCEPT && npccfg.existAll != ConfigNpc.CREATE_BY_ACCEPT_OVER)
            {
                Log.LogError("ID：" + id + "的npc不允许动态创建（检查ConfigNpc.existAll字段）");
                return;
            }
        }
        else
        {
            Log.LogError("ID：" + id + "的npc配置表不存在无法动态创建");
        }
        _curTaskNpcIDs.Add(id);
        ObjData one = null;
        for (int i = 0; i < _objConfList.Count; i++)
        {
            one = _objConfList[i];
            if (one.type == (int)ObjType.NPC && one.id == id)
            {
                CreateDynamicObj((ObjType)one.type, one.id, one.pos, one.rot);
            }
        }
    }

    /// <summary>
    /// Drops the id from the task list and removes every NPC of that template with full cleanup,
    /// stopping at the first one whose config does not allow deletion, so earlier ones stay
    /// removed.
    /// </summary>
    private void OnDelDynamicNPC(object npcId)
    {
        int id = (int)npcId;
        if (_curTaskNpcIDs.Contains(id))
        {
            _curTaskNpcIDs.Remove(id);
        }
        List<RoleNpc> roleList = GetNpcListByTemplateId((int)npcId);
        for (int i = 0; i < roleList.Count; i++)
        {
            RoleNpc npc = roleList[i];
            if (npc != null)
            {
                if (npc.RoleBaseData._npcConfig != null && npc.RoleBaseData._npcConfig.existAll != ConfigNpc.CREATE_BY_ACCEPT && npc.RoleBaseData._npcConfig.existAll != ConfigNpc.CREATE_BY_ACCEPT_OVER)
                {
                    Log.LogError("此npc不能删除" + npc.RoleBaseData._npcConfig.ID);
                    return;
                }
                RemoveRole(npc._id, false);
            }
        }
        roleList.Clear();
    }

    /// <summary>
    /// Type 5 only creates config effect 600301 on the main role; other types go to DoActChange
    /// with the remaining time.
    /// </summary>
    private void OnActChangeHander(object obj)
    {
        MsgResponseActivitySpecialEffect msg = obj as MsgResponseActivitySpecialEffect;
        int type = msg.type;
        if (type == 5)
        {
            //镇魂珠
            _mainRole.CreateConfigEffect(600301);
            return;
        }
        DoActChange(type, msg.remain_time);
    }

    /// <summary>
    /// A timer expiry passes 0 remaining time, which takes the removal path in DoActChange.
    /// </summary>
    private void TimerHanderBack(int type) {
        DoActChange(type, 0);
    }

    /// <summary>
    /// Types below 2 are ignored. An inactive type with time left registers a one-shot timer,
    /// records the type and spawns its activity transports; an active type with no time left is
    /// deactivated and its transports removed. An active type with time left changes nothing, so
    /// its timer is not extended. For example, type 3 with 60 seconds spawns the transports with
    /// VisibleByAct 3 and removes them 60 seconds later.
    /// </summary>
    private void DoActChange(int curTempEffectTypeId, float remain_time)
    {
        if (curTempEffectTypeId >= 2)
        {
            if (!_curEffectIds.Contains(curTempEffectTypeId))
            {
                if (remain_time <= 0)
                {
                    return;
                }
                float duringTime = remain_time;

                int timerId = 0;
                // The callback captures the effect type and removes its own timer id when it
                // fires.
                Action<int> timeEndCallback = (endTimerId) =>
                {
                    TimerHanderBack(curTempEffectTypeId);                    
                    _curTimerIds.Remove(endTimerId);                    
                };
                timerId = TimerManager.Regist(duringTime, timeEndCallback, 1);//多次创建，所以次数1

                _curTimerIds.Add(timerId);
                _curEffectIds.Add(curTempEffectTypeId);

                ObjData one = null;
                for (int i = 0; i < _objConfList.Count; i++)
                {
                    one = _objConfList[i];
                    if (one.type == ((int)ObjType.TRANSPORT))
                    {
                        ConfigTransport cfg = ConfigManager.GetConfig<ConfigTransport>(one.id);
                        // Only activity-type transports whose VisibleByAct matches this type are
                        // spawned.
                        if (cfg.Type == ConfigTransport.activeityObj && cfg.VisibleByAct == curTempEffectTypeId)
                        {
                            Transport role = CreateDynamicObj((ObjType)one.type, one.id, one.pos, one.rot, cfg.Name, false, cfg.VisibleByAct) as Transport;
                            role.SetConfig(cfg);
                        }
                    }
                }
            }
            else
            {
                if (remain_time <= 0)
                {
                    _curEffectIds.Remove(curTempEffectTypeId);
                    var effectList = GetEffectByTemplateId(curTempEffectTypeId);
                    var iter = effectList.GetEnumerator();
                    while (iter.MoveNext())
                    {
                        RemoveRole(iter.Current._id, false);
                    }
                    effectList.Clear();
                }
            }
        }
    }

    /// <summary>
    /// Marks the first NPC found for each listed template with config effect 100016; templates with
    /// no NPC in the scene are skipped.
    /// </summary>
    private void OnNpcHeroStateHander(object obj)
    {
        List<int> idList = (List<int>)obj;
        for (int i = 0; i < idList.Count; i++)
        {
            RoleNpc role = GetNpcByTemplateId(idList[i]);
            if (role != null)
            {
                role.CreateConfigEffect(100016);
            }
        }
    }

    /// <summary>
    /// Rebuilds _objConfList and _nearMaps from the map config; a null config logs and leaves both
    /// empty. The type codes 3, 6, 7 and 9 are later cast to ObjType, so they must equal
    /// ObjType.NPC, TRANSPORT, Trap and TreaSure for CreateStaticObjs to spawn the entries.
    /// </summary>
    public void GetMapObjs(ConfigMapconfig SceneData)
    {
        _nearMaps.Clear();
        _objConfList.Clear();
        if (SceneData == null)
        {
            Log.LogError("不存在ID为 ： " + SceneControl.CurScene.SceneId + " 的场景数据，检查mapconfig表");
            return;
        }

        if (!string.IsNullOrEmpty(SceneData.npcData))
        {
            // Parsed rows are cached under the raw data string, so maps with identical strings
            // share one parsed list.
            List<List<object>> npcConfig = RecyclePoolControl.GetSpecialCacheList<List<List<object>>>(SceneData.npcData);
            if (null == npcConfig)
            {
                npcConfig = StringUtil.FormatMonsterData22DObjList(SceneData.npcData);
                RecyclePoolControl.SetSpecialCacheList(SceneData.npcData, npcConfig);
            }
            for (int i = 0, len = npcConfig.Count; i < len; i++)
            {
                _objConfList.Add(FormatObjData(npcConfig[i], 3));
            }
        }

        if (!string.IsNullOrEmpty(SceneData.transportData))
        {
            List<List<object>> npcConfig = RecyclePoolControl.GetSpecialCacheList<List<List<object>>>(SceneData.transportData);
            if (null == npcConfig)
            {
                npcConfig = StringUtil.FormatMonsterData22DObjList(SceneData.transportData);
                RecyclePoolControl.SetSpecialCacheList(SceneData.transportData, npcConfig);
            }
            ObjData tData = null;
            ConfigTransport tranCfg = null;
            for (int i = 0, len = npcConfig.Count; i < len; i++)
            {
                tData = FormatObjData(npcConfig[i], 6);
                _objConfList.Add(tData);
                tranCfg = ConfigManager.GetConfig<ConfigTransport>(tData.id);
                if (tranCfg != null)
                {
                    // Only type 1 transports with a nonzero next map are added to _nearMaps.
                    if (tranCfg.Type == 1 && tranCfg.NextMapId != 0)//常驻传送点
                    {
                        _nearMaps.Add(tranCfg.NextMapId);
                    }
                }
                else
                {
                    Log.LogError("不存在ID：" + tData.id + "的传送点数据!");
                }
            }
        }

        if (!string.IsNullOrEmpty(SceneData.TrapData))
        {
            List<List<object>> npcConfig = RecyclePoolControl.GetSpecialCacheList<List<List<object>>>(SceneData.TrapData);
            if (null == npcConfig)
            {
                npcConfig = StringUtil.FormatMonsterData22DObjList(SceneData.TrapData);
                RecyclePoolControl.SetSpecialCacheList(SceneData.TrapData, npcConfig);
            }
            for (int i = 0, len = npcConfig.Count; i < len; i++)
            {
                _objConfList.Add(FormatObjData(npcConfig[i], 7));
            }
        }
        if (!string.IsNullOrEmpty(SceneData.TreasureData))
        {
            List<List<object>> npcConfig = RecyclePoolControl.GetSpecialCacheList<List<List<object>>>(SceneData.TreasureData);
            if (null == npcConfig)
            {
                npcConfig = StringUtil.FormatMonsterData22DObjList(SceneData.TreasureData);
                RecyclePoolControl.SetSpecialCacheList(SceneData.TreasureData, npcConfig);
            }
            for (int i = 0, len = npcConfig.Count; i < len; i++)
            {
                _objConfList.Add(FormatObjData(npcConfig[i], 9));
            }
        }
    }
    /// <summary>
    /// Each row is laid out as id, x, y, z and Y rotation, and trap rows add a radius and a story
    /// id; the casts unbox, so each entry must already be a boxed int or float of that kind.
    /// </summary>
    private ObjData FormatObjData(List<object> data, int type)
    {
        ObjData objData = new ObjData();
        objData.id = (int)data[0];
        objData.type = type;
        objData.pos = new Vector3((float)data[1], (float)data[2], (float)data[3]);
        objData.rot = new Vector3(0, (float)data[4], 0);

        if (type == 7)
        {
            //陷阱
            objData.Radius = (int)data[5];
            objData.storyId = (int)data[6];
        }
        return objData;
    }
    /// <summary>
    /// Reads the template id, count and X and Z from the payload, picks a random walkable point
    /// near that position, creates a drop there and stores the count; nothing happens without a
    /// current scene.
    /// </summary>
    void OnAddDrop(object obj)
    {
        if (SceneControl.CurScene != null)
        {
            int tid = 0;
            int tCount = 1;
            int tX = 0, tZ = 0;

            Util.GetParams(obj, out tid, out tCount, out tX, out tZ);

            Vector2 pos = new Vector2(tX, tZ);

            pos = SceneControl.CurScene.GetRandomWalkablePos(pos,MapConfig.OBJ_RADIUS, MapConfig.CURVE_TILE_COUNT);
            Vector3 mapPos = MapUtil.GetMapRealPos(pos);
            var role=CreateDynamicObj(ObjType.Drop, tid, mapPos, Vector3.zero);
            role.RoleBaseData.Counts = tCount;
        }
    }
    #endregion

    #region GUID
    /// <summary>
    /// Pre-increments the static counter, so ids never repeat within one run.
    /// </summary>
    private uint GetNextInstanceID()
    {
        _increasedId++;
        return _increasedId;
    }
    #endregion

    #region 战斗触发
    /// <summary>
    /// Inter last used as the guide target; config effect 100010 plays only when the target
    /// changes.
    /// </summary>
    private uint RoleIntersId;
    void OnMonsterDead(object obj)
    {
        CheckMoveToInter();
    }

    /// <summary>
    /// Returns the zero vector when there is no scene, in the guide scene, while any live
    /// non-disposed monster is not in the main role's camp, or when no inter or main role is found.
    /// Otherwise it returns the inter's map position; when the inter differs from the previous one,
    /// Y is replaced by the main role's height and the effect plays. Later calls for the same inter
    /// return the position without either change.
    /// </summary>
    public Vector3 CheckMoveToInter()
    {
        if (SceneControl.CurScene == null || SceneControl.IsInGuideScene) return Vector3.zero;
        bool belowGuide = true;
        if (_monsterList.Count > 0)
        {
            var iter = _monsterList.GetEnumerator();
            while (iter.MoveNext())
            {
                if (!iter.Current._isDispose && iter.Current.RoleBaseData != null && !iter.Current.RoleBaseData.IsDead)
                {
                    if (iter.Current.IsSameCamp(MainRole) == false)
                    {
                        belowGuide = false;
                        break;
                    }
                }
            }
        }
        if (belowGuide)
        {
            RoleInters role = GetInterByFightIndex(_guideFightIndex);
            if (role != null)
            {
                if (MainRole != null)
                {
                    Vector3 res = MapUtil.GetMapRealPos(role.GetPos());
                    if (RoleIntersId != role._id)
                    {
                        res.y = MainRole.GetPos().y;
                        _mainRole.CreateConfigEffect(100010);
                    }
                    RoleIntersId = role._id;
                    return res;
                }
            }
        }
        return Vector3.zero;
    }
    #endregion

    /// <summary>
    /// Cancels the activity timers that are still pending, empties the task NPC and effect lists,
    /// and turns the grayscale effect off when a main role exists.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        var timeIter= _curTimerIds.GetEnumerator();
        while (timeIter.MoveNext())
        {
            TimerManager.UnRegist(timeIter.Current);
        }
        _curTimerIds.Clear();
        _curTaskNpcIDs.Clear();
        _curEffectIds.Clear();
        if (_mainRole != null)
        {
            EventManager.Send(EventEnum.ChangeGrayscaleEffect, false);
        }
    }
    #endregion
}
