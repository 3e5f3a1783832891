/*
 * Client-side model for the local player's skills, the skill types and the NeiGong entries, and
 * the relay for their server requests and responses. Init loads the upgrade-limit table and
 * subscribes to game events and network messages. When the player is created, OnSelfDataInit seeds
 * the skill maps from the career config. It then overlays the synced levels and equip flags and
 * derives the total level, and from that total it picks passive skills. Later sync events rebuild
 * the same shared SkillLevelInfo objects in place, and most handlers finish by sending an
 * EventManager event so open windows refresh.
 */
using System.Collections.Generic;

using UnityEngine;

using ProtoBuf.Net;

using game_common.net_msg;




public class SkillLearnModel : ModelBase
{

    #region Defines

    /// <summary>
    /// Keyed by skill id, this holds the SkillLevelInfo objects that _allSkillInfoDic also holds.
    /// Updating an entry through one map therefore shows through the other.
    /// </summary>
    public Dictionary<int, SkillLevelInfo> _skillLevelInfoMap = new Dictionary<int, SkillLevelInfo>();
    /// <summary>
    /// The same SkillLevelInfo instances as _skillLevelInfoMap, grouped first by config SubType and
    /// then by skill id. UpdateSkillData creates missing entries here first and then copies them
    /// into _skillLevelInfoMap.
    /// </summary>
    public Dictionary<int, Dictionary<int, SkillLevelInfo>> _allSkillInfoDic = new Dictionary<int, Dictionary<int, SkillLevelInfo>>();//<subType <id,info>>
    /// <summary>
    /// A local copy of the synced NeiGong map, keyed by the sync map key. Entries are only added or
    /// replaced, never removed, in this class.
    /// </summary>
    public Dictionary<int, NeiGongSync> _neiGongInfoDic = new Dictionary<int, NeiGongSync>();//<Id,info>

    /// <summary>
    /// OnSelfDataInit resets this to exactly the keys 0, 1 and 2, each with the value 0.
    /// </summary>
    public Dictionary<int, int> _openViewCacheDic = new Dictionary<int, int>();

    /// <summary>
    /// These stage thresholds are compared with SkillTypeData.stage. IsUnlockCampSkill uses
    /// SKILL_STAGE_2 and IsStrengerCampSkill uses SKILL_STAGE_3.
    /// </summary>
    public static int SKILL_STAGE_1 = 0;
    public static int SKILL_STAGE_2 = 1;
    public static int SKILL_STAGE_3 = 2;

    /// <summary>
    /// This is combined with the player id to form a PlayerPrefs key, so each character on the
    /// device keeps its own last-prompt time.
    /// </summary>
    private static string _openWarnUpgradeSoulSkillSaveTimeKey = "openWarnUpgradeSoulSkillSaveTimeKey";

    private List<ConfigPassiveskill> _allPassiveSkills = new List<ConfigPassiveskill>();
    /// <summary>
    /// Passive skill configs for the player's career, grouped by their place value.
    /// GetPassiveSkillByPlace and GetPassiveSkillByPlaceAndLv require the place to be present here.
    /// </summary>
    private Dictionary<int, List<ConfigPassiveskill>> _place2PassiveSkillDic = new Dictionary<int, List<ConfigPassiveskill>>();
    /// <summary>
    /// Holds one entry per place 1 to 6, so index 0 is place 1. An entry is null when no config's
    /// level range contains the total skill level at the time InitPassiveSkills ran.
    /// </summary>
    private List<ConfigPassiveskill> _passiveSkillCfgs = new List<ConfigPassiveskill>();
    public List<ConfigPassiveskill> passiveSkillCfgs { get { return _passiveSkillCfgs; } }

    /// <summary>
    /// Rebuilt on every UpdateSkillData from the first talent skill met in the sync map. It stays
    /// null when the sync map has none.
    /// </summary>
    public SkillLevelInfo _talentSkillLevelInfo;

    public int _lastOpenTab = 0;

    /// <summary>
    /// The sum of the levels of the Normal, Main, Support and Super skills present in the sync map.
    /// Skills of other subtypes are not counted.
    /// </summary>
    private int _skillTotalLv;
    public int skillTotalLv { get { return _skillTotalLv; } }

    private ConfigConstconfig _skillUpgradeLimitCfg;
    /// <summary>
    /// Each row is read as [player level threshold, skill level cap]. Init parses it from the
    /// constant config with ',' as the separator.
    /// </summary>
    public List<List<int>> skillUpgradeLimitList = new List<List<int>>();

    public SkillOperateType skillOpreateType = SkillOperateType.Learn;

    /// <summary>
    /// ReqBatchUpgradeSkill sets this to the first id it sends, and GetSelectBatchSkill reads it
    /// back.
    /// </summary>
    public int batchUpgradeSkillId;

    #endregion

    #region Public Methods

    public override void Init()
    {
        base.Init();
        // Init must run before the limit checks. Until it does, skillUpgradeLimitList is empty and
        // GetSkillUpgradeLimitLvIndex returns -1.
        _skillUpgradeLimitCfg = ConfigManager.GetConfig<ConfigConstconfig>((int)ConstName.SKILL_UPGRADE_LIMIT_KEY);
        skillUpgradeLimitList = StringUtil.FormatStr2Int2D(_skillUpgradeLimitCfg.ConstList, null, ',');


        // selfPlayerCreated drives the full setup in OnSelfDataInit. The add, change and remove
        // events each trigger a complete rebuild through OnSelfSkillListUpdate.
        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfDataInit);
        EventManager.Regist(EventEnum.onUpdateSkill, OnSelfSkillListUpdate);
        EventManager.Regist(EventEnum.onAddSkill, OnAddSkill);
        EventManager.Regist(EventEnum.onChangeSkill, OnChangeSkill);
        EventManager.Regist(EventEnum.onRemoveSkill, OnRemoveSkill);
        EventManager.Regist(EventEnum.OnChangeMyLevel, OnLevelChangeHandler);

        MsgRouter.instance.AddMsgListener<MsgResponseSelectSkill>(OnSelectSkillResopnse);
        MsgRouter.instance.AddMsgListener<MsgResponseUpgradeSkill>(OnUpgradeResponse);
        MsgRouter.instance.AddMsgListener<MsgResponseBatchUpgradeSkill>(OnBatchUpgradeSkill);
        MsgRouter.instance.AddMsgListener<MsgResponseLifeSkillProduce>(OnResLifeSkillProduce);
        MsgRouter.instance.AddMsgListener<MsgResponseUpgradeLifeSkill>(OnResUpgradeLifeSkill);

        // 晶石升级
        MsgRouter.instance.AddMsgListener<MsgResponseTrainNeiGong>(OnResTrainSoulSkill);
        MsgRouter.instance.AddMsgListener<MsgResponseUpgradeNeiGong>(OnResUpgradeSoulSkill);

        MsgRouter.instance.AddMsgListener<MsgResponseBatchUpgradeLifeSkill>(OnBatchLifeSkill);
        MsgRouter.instance.AddMsgListener<MsgResponseOpenSkill>(OnOpenSkill);
        MsgRouter.instance.AddMsgListener<MsgResponseMoneyExchange>(OnMoneyExchange);

        MsgRouter.instance.AddMsgListener<MsgResponseUpgradeSkillType>(OnMsgResponseUpgradeSkillType);
        // This listener is keyed by the request message type, yet ListenBatchUpgradeLifeSkillInit
        // casts the message to the response type.
        MsgRouter.instance.AddMsgListener<MsgRequestBatchUpgradeLifeSkillInit>(ListenBatchUpgradeLifeSkillInit);
        MsgRouter.instance.AddMsgListener<MsgRespSkillSetPriorityList>(OnMsgRespSkillSetPriorityList);

        MsgRouter.instance.AddMsgListener<MsgRespChangeSkillPriorityList>(OnMsgRespChangeSkillPriorityList);

        MsgRouter.instance.AddMsgListener<MsgRespAiAutoCastSkillList>(MsgRespAiAutoCastSkillList);
    }
    
    /// <summary>
    /// A linear scan over all values. It returns the lock state of the first match, and false when
    /// the id is unknown.
    /// </summary>
    public bool CheckSkillHasUnlockBySkillId(int skillId)
    {
        bool ret = false;
        foreach (SkillLevelInfo info in _skillLevelInfoMap.Values)
        {
            if (info.skillId == skillId)
            {
                return !info.isLocked;
            }
        }
        return ret;
    }
    
    /// <summary>
    /// This returns true when some unlocked combat skill is below the cap allowed at the player's
    /// level. The cap comes from the previous table row. For example, with rows [[10,5],[20,12]]
    /// and player level 15, the index is 1 and the cap is row 0's 5. At level 5 the index is 0 and
    /// the cap falls back to 1. At level 25 the index is -1 and the result is false.
    /// </summary>
    public bool CanOneKeyUpgrade()
    {
        int limitIndex = GetSkillUpgradeLimitLvIndex();
        if (limitIndex != -1)
        {
            int limitLevel = 1;
            if (limitIndex - 1 >= 0)
            {
                // This reads column 1 of the row before limitIndex. A table row with fewer than
                // two numbers makes this throw.
                limitLevel = skillUpgradeLimitList[limitIndex - 1][1];
            }
            foreach (SkillLevelInfo info in _skillLevelInfoMap.Values)
            {
                if (info.subType == SkillSubType.SkillNormal || info.subType == SkillSubType.SkillMain || info.subType == SkillSubType.SkillSupport || info.subType == SkillSubType.SkillSuper)
                {
                    if (!info.isLocked && info.level < limitLevel)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// The rows are scanned in table order, and this returns the first index whose threshold is
    /// above the player's level. It returns -1 when the player has reached or passed every
    /// threshold, and callers treat that case as having no upgrade available.
    /// </summary>
    public int GetSkillUpgradeLimitLvIndex()
    {
        int ret = -1;
        int playerLv = RoleControl.SelfData.SyncData.player.level;
        for (int i = 0; i < skillUpgradeLimitList.Count; i++)
        {
            List<int> limit = skillUpgradeLimitList[i];
            int limitPlayerLv = limit[0];
            if (playerLv < limitPlayerLv)
            {
                return i;
            }
        }
        return ret;
    }

    /// <summary>
    /// This applies the same cap rule as CanOneKeyUpgrade. A skill also counts only if
    /// UpgradeNextLvEnougthItem returns true for it.
    /// </summary>
    public bool CurrentHasSkillNeedUpgrade()
    {
        bool ret = false;
        int limitIndex = GetSkillUpgradeLimitLvIndex();
        if (limitIndex != -1)
        {
            int limitLevel = 1;
            if (limitIndex - 1 >= 0)
            {
                limitLevel = skillUpgradeLimitList[limitIndex - 1][1];
            }
            foreach (SkillLevelInfo info in _skillLevelInfoMap.Values)
            {
                if (info.subType == SkillSubType.SkillNormal || info.subType == SkillSubType.SkillMain || info.subType == SkillSubType.SkillSupport || info.subType == SkillSubType.SkillSuper)
                {
                    if (!info.isLocked && info.level < limitLevel && info.UpgradeNextLvEnougthItem())
                    {
                        return true;
                    }
                }
            }
        }
        return ret;
    }

    /// <summary>
    /// This is true as soon as any Normal, Main, Support or Super skill reports CheckCanUnlock.
    /// Other subtypes are ignored.
    /// </summary>
    public bool CheckSkillCanUnlock()
    {
        bool ret = false;
        foreach (SkillLevelInfo info in _skillLevelInfoMap.Values)
        {
            if (info.subType == SkillSubType.SkillNormal || info.subType == SkillSubType.SkillMain || info.subType == SkillSubType.SkillSupport || info.subType == SkillSubType.SkillSuper)
            {
                if (info.CheckCanUnlock())
                {
                    return true;
                }
            }
        }
        return ret;
    }

    void OnMoneyExchange(Msg m, BaseConnector connector)
    {
    }

    /// <summary>
    /// A level change, a contribution change, an experience change and a NeiGong sync update all
    /// recompute the same flag. Each then broadcasts it as OnNeedUpgradeSoulSkill.
    /// </summary>
    private void OnLevelChangeHandler(object data)
    {
        bool ret=CheckSoulSkillCanUpgrade();
        EventManager.Send(EventEnum.OnNeedUpgradeSoulSkill, ret);
    }

    private void OnContribution()
    {
        bool ret=CheckSoulSkillCanUpgrade();
        EventManager.Send(EventEnum.OnNeedUpgradeSoulSkill, ret);
    }

    /// <summary>
    /// This counts skill-type entries with stage at least SKILL_STAGE_2 and returns true from four
    /// such entries upward. A null skilltypemap gives false.
    /// </summary>
    public bool IsUnlockCampSkill()
    {
        bool ret = false;
        int count = 0;
        if(RoleControl.SelfData.SyncData.syncselfset.skill_sync_data.skilltypemap!=null)
        {
            var enumerator = RoleControl.SelfData.SyncData.syncselfset.skill_sync_data.skilltypemap.GetMapIEnumerator();
            while (enumerator.MoveNext())
            {
                var item = enumerator.Current;
                SkillTypeData data = item.Value as SkillTypeData;
                if (data.stage >= SKILL_STAGE_2)
                {
                    ++count;
                }
            }
            if (count >= 4)
            {
                ret = true;
            }
        }
        return ret;
    }

    /// <summary>
    /// This follows the same counting rule as IsUnlockCampSkill, with the threshold raised to
    /// SKILL_STAGE_3.
    /// </summary>
    public bool IsStrengerCampSkill()
    {
        bool ret = false;
        int count = 0;
        if (RoleControl.SelfData.SyncData.syncselfset.skill_sync_data.skilltypemap != null)
        {

            var enumerator = RoleControl.SelfData.SyncData.syncselfset.skill_sync_data.skilltypemap.GetMapIEnumerator();
            while (enumerator.MoveNext())
            {
                var item = enumerator.Current;
                SkillTypeData data = item.Value as SkillTypeData;
                if (data.stage >= SKILL_STAGE_3)
                {
                    ++count;
                }
            }   
            if (count >= 4)
            {
                ret=true;
            }
        }
        return ret;
    }

    /// <summary>
    /// This compares the NeiGongLv of the condition rows for the current and the next player level.
    /// It returns false when either row is missing, for example when the next level has no config
    /// row.
    /// </summary>
    public bool CheckSoulSkillLimitLv()
    {
        int playerLv = RoleControl.MainRole.RoleBaseData.SyncData.player.level;
        int nextLv = playerLv+1;
        ConfigNeigongconditon nowCfg = ConfigManager.GetConfig<ConfigNeigongconditon>(playerLv);
        ConfigNeigongconditon nextCfg = ConfigManager.GetConfig<ConfigNeigongconditon>(nextLv);
        if (null != nowCfg && null != nextCfg)
        {
            if (nowCfg.NeiGongLv != nextCfg.NeiGongLv)//晶石等级在提升，则表明角色也升级了
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// This checks one NeiGong entry against three conditions. Its level must be below the
    /// condition row's NeiGongId for the player's level, the player must meet the description's
    /// OpenLevel, and contribution must cover NeedCost. It returns false when the id is not in
    /// _neiGongInfoDic or when there is no condition row for the player's level.
    /// </summary>
    public bool CheckSoulSkillCanUpgradeById(int id)
    {

        bool bSoulUp = false;
        int playerLv = RoleControl.MainRole.RoleBaseData.SyncData.player.level;
        long gold = ModelManager.Get<RoleModel>().SelfScenePlayer.player.contribution;
        if (_neiGongInfoDic.ContainsKey(id))
        {
            NeiGongSync nInfo = _neiGongInfoDic[id];
            int neiGongLevel = nInfo.nei_gong_level;
            int neiGongId = nInfo.nei_gong_id;
            ConfigNeigongconditon soulCfg = ConfigManager.GetConfig<ConfigNeigongconditon>(playerLv);
            // The config key packs the id and the level. For example, id 3 at level 12 gives 3 *
            // 1000 + 12 = 3012.
            int uid = neiGongId * 1000 + neiGongLevel;
            ConfigNeigongconfig nCfg = ConfigManager.GetConfig<ConfigNeigongconfig>(uid);
            if (null != soulCfg)
            {
                int needGold = nCfg.NeedCost;
                ConfigNeigongdecs sCfg = ConfigManager.GetConfig<ConfigNeigongdecs>(nCfg.NeiGongId);
                if (neiGongLevel< soulCfg.NeiGongId && playerLv >= sCfg.OpenLevel && gold >= needGold)//条件是训练场升级即可
                {
                    return true;
                }
            }
        }
        return bSoulUp;
    }        

    /// <summary>
    /// This applies the same three conditions as CheckSoulSkillCanUpgradeById to every cached
    /// entry. Entries whose composite-key config is missing are skipped, and the first entry that
    /// passes returns true.
    /// </summary>
    public bool CheckSoulSkillCanUpgrade()
    {
        int playerLv = RoleControl.MainRole.RoleBaseData.SyncData.player.level;

        //1.晶石修炼等级必须小于训练场等级 2.玩家等级必须不小于晶石的开启等级
        ConfigNeigongconditon soulCfg = ConfigManager.GetConfig<ConfigNeigongconditon>(playerLv);
        if (null!=soulCfg)
        {
            long gold = ModelManager.Get<RoleModel>().SelfScenePlayer.player.contribution;

            foreach (var item in _neiGongInfoDic)
            {
                int key =item.Key;
                NeiGongSync nInfo = _neiGongInfoDic[key];
                int neiGongLevel = nInfo.nei_gong_level;
                int neiGongId = nInfo.nei_gong_id;                
                int uid = neiGongId * 1000 + neiGongLevel;
                ConfigNeigongconfig nCfg = ConfigManager.GetConfig<ConfigNeigongconfig>(uid);
                if (null != nCfg)
                {
                    int needGold = nCfg.NeedCost;
                    ConfigNeigongdecs sCfg = ConfigManager.GetConfig<ConfigNeigongdecs>(nCfg.NeiGongId);
                    if (neiGongLevel < soulCfg.NeiGongId && playerLv >= sCfg.OpenLevel && gold >= needGold)//条件是训练场升级即可
                    {
                        return true;
                    }
                }
            }            
        }
        return false;
    }

    #endregion

    #region Event Callbacks
    void OnOpenSkill(Msg m,BaseConnector connector)
    {
        MsgResponseOpenSkill msg = m as MsgResponseOpenSkill;
        // In this class most responses treat a result of 1 as success. The priority-exchange
        // response uses 0 instead.
        if(1==msg.result)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002004));
        }
    }

    void OnBatchLifeSkill(Msg m, BaseConnector connector)
    {
        MsgResponseBatchUpgradeLifeSkill msg = m as MsgResponseBatchUpgradeLifeSkill;
        if(1==msg.result)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000735));
        }
    }

    void OnResUpgradeSoulSkill(Msg msg, BaseConnector connector)
    {
        MsgResponseUpgradeNeiGong respose = msg as MsgResponseUpgradeNeiGong;
        int result = respose.result;
    }

    /// <summary>
    /// The same info object is queued on the chat model's system-response list and also passed with
    /// the OnPushSystemResponse event.
    /// </summary>
    void SendSystemMessage(int msgId, params object[] args)
    {
        ChatResponseInfo info = new ChatResponseInfo();
        info.paramList = args;
        info.msgId = msgId;
        info.messageProtocalType = (int)ChatResponseType.SYSTEM_MESSAGE_BOX;
        ModelManager.Get<ChatModel>().chatSystemReponseInfoList.Add(info);
        EventManager.Send(EventEnum.OnPushSystemResponse, info);
    }

    //晶石升级

    void OnResTrainSoulSkill(Msg msg, BaseConnector connector)
    {
        MsgResponseTrainNeiGong respose = msg as MsgResponseTrainNeiGong;
        int result = respose.result;
        int nei_gong_id = respose.nei_gong_id;
        if (result == 1)
        {
            ConfigNeigongdecs config = ConfigManager.GetConfig<ConfigNeigongdecs>(nei_gong_id);
            if (null != config)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(21002, config.Name));
            }
        }
    }

    void OnSelectSkillResopnse(Msg m, BaseConnector connector)
    {
        MsgResponseSelectSkill response = m as MsgResponseSelectSkill;
        int result = response.result;
        if (result == 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(12002));
        }
    }

    /// <summary>
    /// On success the skill id is forwarded so listeners can play the upgrade effect for that one
    /// skill.
    /// </summary>
    void OnUpgradeResponse(Msg m, BaseConnector connector)
    {
        MsgResponseUpgradeSkill response = m as MsgResponseUpgradeSkill;
        int result = response.result;
        if (result == 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(12000));
            EventManager.Send(EventEnum.OnShowSkillUpgradeEff, response.skill_id);
        }
    }

    void OnMsgResponseUpgradeSkillType(Msg m,BaseConnector connector)
    {
        MsgResponseUpgradeSkillType response = m as MsgResponseUpgradeSkillType;
        List<int> skill_type_list = response.skill_type;

        EventManager.Send(EventEnum.OnUpdateSkillTypeResponse, skill_type_list);
    }

    /// <summary>
    /// On success one OnShowSkillUpgradeEff event goes out for each id in skill_id_seq, in the
    /// order the server sent them.
    /// </summary>
    void OnBatchUpgradeSkill(Msg m, BaseConnector connector)
    {
        MsgResponseBatchUpgradeSkill response = m as MsgResponseBatchUpgradeSkill;
        int result = response.result;
        if (1 == result)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002005));
            //表现效果技能升级
            for (int i = 0; i < response.skill_id_seq.Count; i++ )
            {
                EventManager.Send(EventEnum.OnShowSkillUpgradeEff, response.skill_id_seq[i]);
            }     
        }
    }

    void OnResLifeSkillProduce(Msg m, BaseConnector connector)
    {
        MsgResponseLifeSkillProduce response = m as MsgResponseLifeSkillProduce;
        int result = response.result;
        if (1==result)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002006));
        }
    }

    void OnResVigorExchange(Msg m)
    {
    }

    void OnResUpgradeLifeSkill(Msg m, BaseConnector connector)
    {
        MsgResponseUpgradeLifeSkill response = m as MsgResponseUpgradeLifeSkill;
        int result = response.result;
        if (1==result)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000735));
        }
    }

    /// <summary>
    /// This returns null when ReqBatchUpgradeSkill has not been called or when its first id is no
    /// longer in the map.
    /// </summary>
    public SkillLevelInfo GetSelectBatchSkill()
    {
        if (_skillLevelInfoMap.ContainsKey(batchUpgradeSkillId))
        {
            return _skillLevelInfoMap[batchUpgradeSkillId];
        }
        return null;
    }

    /// <summary>
    /// Every known skill starts locked and unequipped before a resync. Any skill that is absent
    /// from the sync map therefore stays locked.
    /// </summary>
    private void ResetSkillLockState()
    {
        foreach (KeyValuePair<int, SkillLevelInfo> kv in _skillLevelInfoMap)
        {
            kv.Value.isLocked = true;
            kv.Value.isUsing = false;
        }
    }

    void OnAddSkill(object obj)
    {
        OnSelfSkillListUpdate(null);
    }

    void OnChangeSkill(object obj)
    {
        OnSelfSkillListUpdate(null);
    }

    void OnRemoveSkill(object obj)
    {
        OnSelfSkillListUpdate(null);
    }

    /// <summary>
    /// The model data is always refreshed. The UI event is sent only while the skill learn window
    /// is visible.
    /// </summary>
    void OnSelfSkillListUpdate(object obj)
    {
        UpdateSkillData();
        if (ViewManager.Get<WndSkillLearn>().IsVisible)
        {
            EventManager.Send(EventEnum.onSkillLevelInfoChange, null);
        }
    }

    /// <summary>
    /// This overlays the server's skill map onto the SkillLevelInfo objects. Each synced skill is
    /// unlocked and gets its synced level and equip flag. Skills are created on demand when the
    /// career list did not include them. If any link in the sync chain is null, the method logs and
    /// leaves the previous state untouched.
    /// </summary>
    public void UpdateSkillData()
    {
        if (RoleControl.SelfData == null
            || RoleControl.SelfData.SyncData == null
            || RoleControl.SelfData.SyncData.syncselfset == null
            || RoleControl.SelfData.SyncData.syncselfset.skill_sync_data == null
            || RoleControl.SelfData.SyncData.syncselfset.skill_sync_data.skillmap == null)
        {
            Log.LogError("人物数据出错");
            return;
        }
        // The reset and the zeroing of the total must happen first, because the loop below only
        // unlocks skills and adds levels. Without them, stale locks and a doubled total would
        // remain.
        ResetSkillLockState();
        _skillTotalLv = 0;
        _talentSkillLevelInfo = null;
        var enumerator = RoleControl.SelfData.SyncData.syncselfset.skill_sync_data.skillmap.GetMapIEnumerator();
        while (enumerator.MoveNext())
        {
            var item = enumerator.Current;
            ConfigSkillconfig sConfig = ConfigManager.GetConfig<ConfigSkillconfig>((int)item.Key);
            if (null == sConfig)
            {
                Log.LogError("没找到技能信息：Id = " + item.Key);
                continue;
            }
            // The talent skill info is rebuilt on each refresh from the first talent skill in the
            // map, so level or equip changes reach _talentSkillLevelInfo.
            if (sConfig.SubType == (int)SkillSubType.SkillTallent && _talentSkillLevelInfo == null)
            {
                _talentSkillLevelInfo = new SkillLevelInfo((int)item.Key);
                _talentSkillLevelInfo.isLocked = false;
                _talentSkillLevelInfo.isUsing = (item.Value as SkillSync).is_fight == 1;
                _talentSkillLevelInfo.level = (item.Value as SkillSync).skill_level;
            }
            if (false == _allSkillInfoDic.ContainsKey(sConfig.SubType))
            {
                _allSkillInfoDic.Add(sConfig.SubType, new Dictionary<int, SkillLevelInfo>());
            }
            // This starts a new entry at level 1, but the synced skill_level assigned below
            // replaces that value straight away.
            if (false == _allSkillInfoDic[sConfig.SubType].ContainsKey(sConfig.ID))
            {
                SkillLevelInfo sInfo = new SkillLevelInfo(sConfig.ID);
                sInfo.level = 1;
                _allSkillInfoDic[sConfig.SubType].Add(sConfig.ID, sInfo);
            }
            SkillLevelInfo skillLevelInfo = _allSkillInfoDic[sConfig.SubType][sConfig.ID];

            skillLevelInfo.isLocked = false;
            SkillSync seSync = (item.Value as SkillSync);
            if (skillLevelInfo.subType == SkillSubType.SkillLove)
            {
                //爱的魔力不需要通过后端数据来判断装备状态
                skillLevelInfo.isUsing = true;
            }
            else
            {
                skillLevelInfo.isUsing = seSync.is_fight == 1;
            }
            skillLevelInfo.level = seSync.skill_level;
            // This writes back the instance held in _allSkillInfoDic. That instance replaces any
            // other object stored under the same id.
            _skillLevelInfoMap[skillLevelInfo.skillId] = skillLevelInfo;
            if (skillLevelInfo.subType == SkillSubType.SkillNormal || skillLevelInfo.subType == SkillSubType.SkillMain || skillLevelInfo.subType == SkillSubType.SkillSupport || skillLevelInfo.subType == SkillSubType.SkillSuper)
            {
                // For example, synced Normal, Main and Super skills at levels 3, 5 and 2 give
                // _skillTotalLv = 10.
                _skillTotalLv += skillLevelInfo.level;
            }
        }
        EventManager.Send(EventEnum.onUpdateCampSkillData, null);
    }

    /// <summary>
    /// The order matters. The career list seeds the maps, and the sync overlay then sets levels and
    /// _skillTotalLv. Only after that can InitPassiveSkills choose passive skills by that total.
    /// </summary>
    void OnSelfDataInit(object obj)
    {
        RegisteNeigongSyncMap();
        RegisterSyncMapSkillTypeMap();
        _openViewCacheDic.Clear();
        for (int i = 0; i < 3; i++)
        {
            _openViewCacheDic.Add(i, 0);
        }
        int avataId = ModelManager.Get<RoleModel>().SelfScenePlayer.model_id;
        InitSkillDic(avataId);
        InitNeiGongSkillDic();
        OnSelfSkillListUpdate(null);
        InitPassiveSkills();
        RoleControl.MainRole.RoleBaseData.SyncData.player.RegisterFieldUpdateCallBack("experience", OnResponseSelfExpUpdate);
        RoleControl.MainRole.RoleBaseData.SyncData.player.RegisterFieldUpdateCallBack("contribution", OnContribution);
    }

    /// <summary>
    /// The update callback is registered only if the NeiGong map exists at this moment. A map that
    /// arrives later gets no callback from here.
    /// </summary>
    private void RegisteNeigongSyncMap()
    {
        if (RoleControl.SelfData.SyncData.syncselfset.nei_gong_sync_data != null && RoleControl.SelfData.SyncData.syncselfset.nei_gong_sync_data.neigongmap != null)
        {
            RoleControl.SelfData.SyncData.syncselfset.nei_gong_sync_data.neigongmap.AddOnUpdateCallBack(OnSoulSkillUpdate);
        }
    }

    /// <summary>
    /// This adds the add, update and delete callbacks only when skilltypemap is non-null.
    /// UnRegisterSyncMapSkillTypeMap removes the same three delegates.
    /// </summary>
    private void RegisterSyncMapSkillTypeMap()
    {
        if (RoleControl.SelfData.SyncData.syncselfset.skill_sync_data.skilltypemap != null)
        {
            RoleControl.SelfData.SyncData.syncselfset.skill_sync_data.skilltypemap.AddOnAddCallBack(OnAddSkillType);
            RoleControl.SelfData.SyncData.syncselfset.skill_sync_data.skilltypemap.AddOnUpdateCallBack(OnUpdateSkillType);
            RoleControl.SelfData.SyncData.syncselfset.skill_sync_data.skilltypemap.AddOnDelCallBack(OnDeleteSkillType);
        }
    }

    private void UnRegisterSyncMapSkillTypeMap()
    {
        if (RoleControl.SelfData.SyncData.syncselfset.skill_sync_data.skilltypemap != null)
        {
            RoleControl.SelfData.SyncData.syncselfset.skill_sync_data.skilltypemap.RemoveOnAddCallBack(OnAddSkillType);
            RoleControl.SelfData.SyncData.syncselfset.skill_sync_data.skilltypemap.RemoveOnUpdateCallBack(OnUpdateSkillType);
            RoleControl.SelfData.SyncData.syncselfset.skill_sync_data.skilltypemap.RemoveOnDelCallBack(OnDeleteSkillType);
        }
    }


    void OnResponseSelfExpUpdate()
    {
        bool checkSoulSkillLv = CheckSoulSkillCanUpgrade();
        EventManager.Send(EventEnum.OnNeedUpgradeSoulSkill,checkSoulSkillLv);       
    }
     

    /// <summary>
    /// 经验值达到80%时提示升级晶石，一天内只提示一次
    /// </summary>
    void PopNoticeUpgradeSoulSkillWnd()
    {
        int playerLv = RoleControl.MainRole.RoleBaseData.SyncData.player.level;
        ulong id = RoleControl.MainRole.RoleBaseData.SyncData.player.player_id;
        bool scoreEnough=CheckSoulSkillLimitLv();

        ConfigPlayergrowth pCfg = ConfigManager.GetConfig<ConfigPlayergrowth>(playerLv);
      
        if (scoreEnough && null != pCfg)
        {
            // For example, 800 experience against a NeedExp of 1000 gives 0.8, which reaches the
            // prompt threshold.
            float percent = RoleControl.MainRole.RoleBaseData.SyncData.player.experience / (float)pCfg.NeedExp;
            if (percent >= 0.8f)
            {
                

                int time = PlayerPrefs.GetInt(_openWarnUpgradeSoulSkillSaveTimeKey + id.ToString());
                int now = Util.CovertDateTimeInt(Util.GetServerDataTime());
                if (now - time >= 3600 * 24)//一天内只会提示一次
                {
				    UIManager.Instance.GetWndIntance<WndCommonConfirm>().SetInfo("",LanguageManager.GetWord(200000), () =>
                    {
				        UIManager.Instance.GetWndIntance<WndSkillLearn>().Show((int)SkillPageState.SoulSkillUpgrade);
				    },null, 0, 0, ConfirmTickType.Cancel);
                    // The time is saved when the confirm window is set up, whether or not the
                    // player accepts it.
                    PlayerPrefs.SetInt(_openWarnUpgradeSoulSkillSaveTimeKey + id.ToString(), now);
                }
            }
        }
    }

    /// <summary>
    /// Skill-type add and update callbacks only notify the open window. Skill levels are not
    /// recomputed here.
    /// </summary>
    void OnAddSkillType(object key, object value)
    {
        if (ViewManager.Get<WndSkillLearn>().IsVisible)
        {
            EventManager.Send(EventEnum.onSkillLevelInfoChange, null);
        }
    }
    void OnUpdateSkillType(object key, object value)
    {
        if (ViewManager.Get<WndSkillLearn>().IsVisible)
        {
            EventManager.Send(EventEnum.onSkillLevelInfoChange, null);

        }
    }
    void OnDeleteSkillType(object key, object value)
    {
    }

    #endregion


    //检查出战技能中是否有等级低于角色等级减5的
    public bool CheckLoadSkillLevel()
    {
        int level=RoleControl.SelfData.SyncData.player.level;
        foreach (var item in _skillLevelInfoMap)
        {
            // This checks the template SubType range 1 to 4 directly. For example, at player level
            // 20 an equipped skill at level 14 returns true and one at level 15 does not.
            if (item.Value.skillTemplate.SubType >= 1 && item.Value.skillTemplate.SubType <= 4)
            {
                if (item.Value.isUsing)
                {
                    if (item.Value.level < level-5)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }
    //获取使用过的技能
    public int GetUsedSkillByType(int subType)
    {
        // This returns the first equipped skill of the subtype in dictionary enumeration order, or
        // 0 when none is equipped.
        foreach (var item in _skillLevelInfoMap)
        {
            if (item.Value.skillTemplate.SubType == subType)
            {
                if (item.Value.isUsing)
                {
                    return item.Value.skillId;
                }
            }
        }
        return 0;
    }
    //检查晶石技能经验值
    public bool CheckUseNeiGongSkillExpIsFull()
    {
        // This looks up the entry currently being trained in the sync map rather than in
        // _neiGongInfoDic. It returns false when that entry or its composite-key config is
        // missing.
        int useId = RoleControl.SelfData.SyncData.syncselfset.nei_gong_sync_data.trainning_nei_gong_id;
        NeiGongSync data = RoleControl.SelfData.SyncData.syncselfset.nei_gong_sync_data.neigongmap.GetValue(useId) as NeiGongSync;

        if (null == data)
        {
            return false;
        }
        ConfigNeigongconfig pCfg = ConfigManager.GetConfig<ConfigNeigongconfig>(data.nei_gong_id * 1000 + data.nei_gong_level);
        if (null == pCfg)
        {
            return false;
        }
        // This is true only at the maximum level from SkillLearnUtil when the stored experience
        // has reached that level's NeedExp. The experience is cast to ulong for the comparison.
        if (data.nei_gong_level == SkillLearnUtil.GetSoulRuleMaxLevel() && (ulong)data.nei_gong_exp >= pCfg.NeedExp)
        {
            return true;
        }
        return false;
    }
    #region Request


    public void ReqOpenSkill(int skillId)
    {
        MsgRequestOpenSkill msg = new MsgRequestOpenSkill();
        msg.skill_id = skillId;
        NetManager.SendMsg(msg);
    }

    public void ReqSelectSkill(int skillId, int type)
    {
        MsgRequestSelectSkill msg = new MsgRequestSelectSkill();
        msg.skill_id = skillId;
        msg.skill_sub_type = type;
        NetManager.SendMsg(msg);
    }

    public void ReqUpgradeSkill(int skillId, int autoBuy)
    {
        MsgRequestUpgradeSkill msg = new MsgRequestUpgradeSkill();
        msg.skill_id = skillId;
        msg.auto_buy_contribution = autoBuy;
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// The first id is remembered before sending so GetSelectBatchSkill can find it later. An empty
    /// list keeps the previously stored id.
    /// </summary>
    public void ReqBatchUpgradeSkill(List<int> skillIds, int auto = 0)
    {
        if (skillIds.Count > 0)
        {
            batchUpgradeSkillId = skillIds[0];
        }
        
        MsgRequestBatchUpgradeSkill msg = new MsgRequestBatchUpgradeSkill();
        msg.skill_id_seq = skillIds;
        msg.auto_buy_contribution = auto;
        NetManager.SendMsg(msg);
    }

    public void ReqUpgradeLifeSkill(int skillId, int auto = 0)
    {
        MsgRequestUpgradeLifeSkill msg = new MsgRequestUpgradeLifeSkill();
        msg.life_skill_id = skillId;
        msg.auto_buy_contribution = auto;
        NetManager.SendMsg(msg);
    }

    public void ReqExchangeSliver(int vigor)
    {
 
    }

    public void ReqBatchUpgradeLifeSkill(int lifeskillId, int auto = 0)
    {
        MsgRequestBatchUpgradeLifeSkill msg = new MsgRequestBatchUpgradeLifeSkill();
        msg.life_skill_id = lifeskillId;
        msg.auto_buy_contribution = auto;
        NetManager.SendMsg(msg);
    }

    public void ReqBatchUpgradeLifeSkillInit(int id,int isAutoContribution =0)
    {
        MsgRequestBatchUpgradeLifeSkillInit msg = new MsgRequestBatchUpgradeLifeSkillInit();
        msg.life_skill_id = id;
        msg.auto_buy_contribution = isAutoContribution;
        NetManager.SendMsg(msg);        
    }

    void ListenBatchUpgradeLifeSkillInit(Msg msg, BaseConnector connector)
    {
        MsgResponseBatchUpgradeLifeSkillInit response = msg as MsgResponseBatchUpgradeLifeSkillInit;
        if (response.result == 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000735));
        }
    }

    public void ReqLifeSkillProduce(int skillId, int itemId = 0)
    {
        MsgRequestLifeSkillProduce msg = new MsgRequestLifeSkillProduce();
        msg.life_skill_id = skillId;
        msg.desc_item_id = itemId;
        NetManager.SendMsg(msg);
    }

    //晶石操作

    public void ReqTrainSoulSkill(int id)
    {
        MsgRequestTrainNeiGong msg = new MsgRequestTrainNeiGong();
        msg.nei_gong_id = id;
        NetManager.SendMsg(msg);
    }

    public void ReqUpgradeSoulSkill(int id, int type)
    {
        MsgRequestUpgradeNeiGong msg = new MsgRequestUpgradeNeiGong();
        msg.nei_gong_id = id;
        msg.type = type;
        NetManager.SendMsg(msg);
    }

    public void ReqOneKeyUpgradeSoulSkill(int id, int type)
    {
        MsgRequestUpgradeNeiGongOneKey msg = new MsgRequestUpgradeNeiGongOneKey();
        msg.nei_gong_id = id;
        msg.type = type;
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// The first argument is the destination money type and the second is the source type.
    /// </summary>
    public void ReqMoneyExchange(int des, int src, int num)
    {
        MsgRequestMoneyExchange msg = new MsgRequestMoneyExchange();
        msg.src_money_type = src;
        msg.desc_money_type = des;
        msg.num = num;
        NetManager.SendMsg(msg);
    }

    public void MsgRequestUpgradeSkillType(int skillType)
    {
        MsgRequestUpgradeSkillType msg = new MsgRequestUpgradeSkillType();
        msg.skill_type = skillType;
        NetManager.SendMsg(msg);
    }

    public void MsgRequestUpgradeOneKeySkillType()
    {
        MsgRequestUpgradeOneKeySkillType msg = new MsgRequestUpgradeOneKeySkillType();
        NetManager.SendMsg(msg);
    }
    #endregion

    #region Private Methods
    /// <summary>
    /// This builds one SkillLevelInfo at level 1 for each id in the career's AllSkillList, and
    /// skips ids with no template. A non-numeric entry makes int.Parse throw, and a repeated id
    /// keeps its first instance.
    /// </summary>
    private void InitSkillDic(int modelId)
    {
        string sAllSkillList = ConfigManager.GetConfig<ConfigCareerconfig>(modelId).AllSkillList;
        List<string> AllSkillList = StringUtil.FormatStr2List(sAllSkillList);
        // Only _skillLevelInfoMap is cleared here. When _allSkillInfoDic already holds an id, the
        // old instance stays there, and UpdateSkillData later copies it back into
        // _skillLevelInfoMap.
        _skillLevelInfoMap.Clear();
        for (int i = 0; i < AllSkillList.Count; ++i)
        {
            SkillLevelInfo skillLevelInfo = new SkillLevelInfo(int.Parse(AllSkillList[i]));
            if (null != skillLevelInfo.skillTemplate)
            {
                skillLevelInfo.level = 1;
                if (!_skillLevelInfoMap.ContainsKey(int.Parse(AllSkillList[i])))
                {
                    _skillLevelInfoMap.Add(skillLevelInfo.skillId, skillLevelInfo);
                }
                if (!_allSkillInfoDic.ContainsKey(skillLevelInfo.skillTemplate.SubType))
                {
                    _allSkillInfoDic.Add(skillLevelInfo.skillTemplate.SubType, new Dictionary<int, SkillLevelInfo>());
                }
                if (!_allSkillInfoDic[skillLevelInfo.skillTemplate.SubType].ContainsKey(skillLevelInfo.skillId))
                {
                    _allSkillInfoDic[skillLevelInfo.skillTemplate.SubType].Add(skillLevelInfo.skillId, skillLevelInfo);

                }
            }
        }
    }

    private void InitNeiGongSkillDic()
    {
        UpdateNeiGongSkillDic();
    }

    /// <summary>
    /// The three lists are cleared first, so calling this again rebuilds them from scratch. After
    /// filtering configs by the player's career, it fills one slot for each place from 1 to 6 using
    /// the current _skillTotalLv.
    /// </summary>
    private void InitPassiveSkills()
    {
        _passiveSkillCfgs.Clear();
        _allPassiveSkills.Clear();
        _place2PassiveSkillDic.Clear();
        int career = ModelManager.Get<RoleModel>().SelfScenePlayer.career;
        List<ConfigBase> configList = ConfigManager.GetConfigs<ConfigPassiveskill>();
        for (int i = 0; i < configList.Count; ++i)
        {
            ConfigPassiveskill passSkill = configList[i] as ConfigPassiveskill;
            if (passSkill.career == career)
            {
                // The career lists are cleared above, so calling this again does not keep old
                // or duplicate entries.
                _allPassiveSkills.Add(passSkill);
                if (!_place2PassiveSkillDic.ContainsKey(passSkill.place))
                {
                    _place2PassiveSkillDic.Add(passSkill.place, new List<ConfigPassiveskill>());
                }
                _place2PassiveSkillDic[passSkill.place].Add(passSkill);

            }
        }

        for (int i = 1; i <= 6; ++i)
        {
            // GetPassiveSkillByPlace indexes the dictionary directly. Every place from 1 to 6
            // therefore needs at least one config for this career, or the lookup throws.
            ConfigPassiveskill curCfg = GetPassiveSkillByPlace(i);
            _passiveSkillCfgs.Add(curCfg);
        }
    }

    /// <summary>
    /// This returns the first config for the place whose condition range contains _skillTotalLv,
    /// with both bounds inclusive. For example, a total of 10 against ranges 1–9 and 10–20 picks
    /// the second. It returns null when no range fits.
    /// </summary>
    public ConfigPassiveskill GetPassiveSkillByPlace(int place)
    {
        List<ConfigPassiveskill> skillList = _place2PassiveSkillDic[place];
        for (int i = 0; i < skillList.Count; ++i)
        {
            ConfigPassiveskill curCfg = skillList[i];
            // The first two integers parsed from condition are taken as the minimum and maximum
            // total level.
            List<int> cfgList = StringUtil.FormatStr2IntList(curCfg.condition);
            int minLevel = cfgList[0];
            int maxLevel = cfgList[1];
            if (_skillTotalLv >= minLevel && _skillTotalLv <= maxLevel)
            {
                return curCfg;
            }
        }
        return null;
    }

    /// <summary>
    /// This returns the first config for the place with exactly that level, or null. As with
    /// GetPassiveSkillByPlace, a place with no list throws.
    /// </summary>
    public ConfigPassiveskill GetPassiveSkillByPlaceAndLv(int place, int lv)
    {
        List<ConfigPassiveskill> skillList = _place2PassiveSkillDic[place];
        for (int i = 0; i < skillList.Count; ++i)
        {
            ConfigPassiveskill curCfg = skillList[i];
            if (curCfg.level == lv)
            {
                return curCfg;
            }
        }
        return null;
    }

    /// <summary>
    /// The key is unboxed to int, so the sync map has to supply boxed int keys. The entry is
    /// upserted, and the upgrade flag is then recomputed and broadcast.
    /// </summary>
    void OnSoulSkillUpdate(object key, object value)
    {
        int _key = (int)key;
        NeiGongSync info = (NeiGongSync)value;
        if (_neiGongInfoDic.ContainsKey(_key))
        {
            _neiGongInfoDic[_key] = info;
        }
        else
        {
            _neiGongInfoDic.Add(_key, info);
        }
        bool checkExpOrLv = CheckSoulSkillCanUpgrade();
        EventManager.Send(EventEnum.OnNeedUpgradeSoulSkill, checkExpOrLv);
    }

    /// <summary>
    /// This copies every entry of the synced NeiGong map into _neiGongInfoDic. When the sync data
    /// or its map is null, it returns without changes.
    /// </summary>
    private void UpdateNeiGongSkillDic()
    {
        if (RoleControl.SelfData.SyncData.syncselfset.nei_gong_sync_data == null || RoleControl.SelfData.SyncData.syncselfset.nei_gong_sync_data.neigongmap == null)
        {
            return;
        }
        var enumerator = RoleControl.SelfData.SyncData.syncselfset.nei_gong_sync_data.neigongmap.GetMapIEnumerator();
        while (enumerator.MoveNext())
        {
            var item = enumerator.Current;
            int Id = (int)item.Key;
            object nextInfo = item.Value;
            NeiGongSync info = nextInfo as NeiGongSync;

            if (_neiGongInfoDic.ContainsKey(Id))
            {
                _neiGongInfoDic[Id] = info;
            }
            else
            {
                _neiGongInfoDic.Add(Id, info);
            }
        }
    }

    public bool CheckNeiGongCanUpgrade()
    {
        return false;
    }

    /// <summary>
    /// This returns the first equipped skill whose template SubType matches. When none matches, it
    /// logs an error and returns null.
    /// </summary>
    public SkillLevelInfo GetSkillLevelInfoBySubSkillId(int subId)
    {
        foreach (SkillLevelInfo info in _skillLevelInfoMap.Values)
        {
            if (info.skillTemplate.SubType == subId && info.isUsing)
            {
                return info;
            }
        }
        Debug.LogError("找不到的子技能ID：" + subId);
        return null;
    }

    public void MsgRequestSkillSetPriorityList()
    {
        MsgRequestSkillSetPriorityList msg = new MsgRequestSkillSetPriorityList();
        NetManager.SendMsg(msg);
    }

    private List<int> _prioritySkillSubTypeList = new List<int>();
    public List<int> prioritySkillSubTypeList{get{return _prioritySkillSubTypeList;}}
    void OnMsgRespSkillSetPriorityList(Msg m,BaseConnector connector)
    {
        MsgRespSkillSetPriorityList msg = m as MsgRespSkillSetPriorityList;
        // The stored reference is replaced with the message's list. A caller that held the
        // previous list keeps seeing the old contents.
        _prioritySkillSubTypeList = msg.priority_skill_sub_type_list;
        EventManager.Send(EventEnum.onConfigSkillPriorityDataUpdate, null);
    }

    public void MsgChangeSkillPriorityList(int index, int exchangeIndex)
    {
        NetManager.SendMsg(
            new MsgChangeSkillPriorityList() { index = index, exchangeindex = exchangeIndex }
        );
    }

    private int _curNeedChangeSkillIndex;
    public int curNeedChangeSkillIndex { get { return _curNeedChangeSkillIndex; } }

    private int _curExchangeSkillIndex;
    public int curExchangeSkillIndex { get { return _curExchangeSkillIndex; } }
    /// <summary>
    /// On result 0 the two indices are stored before onChangeSkillPrioritySuc is sent, so listeners
    /// can read them through the properties.
    /// </summary>
    void OnMsgRespChangeSkillPriorityList(Msg m,BaseConnector connector)
    {
        MsgRespChangeSkillPriorityList msg = m as MsgRespChangeSkillPriorityList;
        int index = msg.index;
        int exchangeIndex = msg.exchangeindex;
        int result = msg.result;
        if (result == 0)
        {
            _curNeedChangeSkillIndex = index;
            _curExchangeSkillIndex = exchangeIndex;
            EventManager.Send(EventEnum.onChangeSkillPrioritySuc, null);
        }
    }


    /// <summary>
    /// 客户端向服务器请求"自动选择主动技能"列表
    /// 请求自动选择的子技能
    /// </summary>
    public void MsgReqAiAutoCastSkillList()
    {
        MsgReqAiAutoCastSkillList msg = new MsgReqAiAutoCastSkillList();
        NetManager.SendMsg(msg);
    }

    //<skillId, flag>
    private Dictionary<int, int> _subSkillAutoSkillFlagDic = new Dictionary<int, int>();
    public Dictionary<int, int> subSkillAutoSkillFlagDic { get { return _subSkillAutoSkillFlagDic; } }
    /// <summary>
    /// 服务器回复自动选择主动技能列表
    /// </summary>
    /// <param name="m"></param>
    /// <param name="connector"></param>
    void MsgRespAiAutoCastSkillList(Msg m, BaseConnector connector)
    {
        // skill_tag_list and flag are parallel lists, paired by index. flag needs at least as many
        // entries as skill_tag_list, or indexing throws. If a tag repeats, the later flag wins.
        MsgRespAiAutoCastSkillList msg = m as MsgRespAiAutoCastSkillList;
        List<int> tagList = msg.skill_tag_list;
        List<int> flagList = msg.flag;
        _subSkillAutoSkillFlagDic.Clear();
        for (int i = 0; i < tagList.Count; i++)
        {
            int tag = tagList[i];
            int flag = flagList[i];
            if (_subSkillAutoSkillFlagDic.ContainsKey(tag))
            {
                _subSkillAutoSkillFlagDic[tag] = flag;
            }
            else
            {
                _subSkillAutoSkillFlagDic.Add(tag, flag);
            }
        }
        EventManager.Send(EventEnum.onAutoSkillTypeChanged, null);
    }



    /// <summary>
    /// subSkillId is sent as skill_tag and tag is sent as flag.
    /// </summary>
    public void MsgSetAiAutoCastSkill(int subSkillId, int tag)
    {
        NetManager.SendMsg(new MsgSetAiAutoCastSkill()
        {
            skill_tag = subSkillId,
            flag = tag
        });
    }
    #endregion

    /// <summary>
    /// This empties every subtype dictionary and then the outer map, and resets the last opened
    /// tab. _skillLevelInfoMap is left for InitSkillDic to clear.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        foreach (var item in _allSkillInfoDic)
        {
            item.Value.Clear();
        }
        _allSkillInfoDic.Clear();
        _lastOpenTab = 0;
    }

}
