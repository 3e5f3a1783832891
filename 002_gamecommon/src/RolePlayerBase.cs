/*
 * Drives a player character on top of RoleBase: it turns server-synced player data into the body
 * model, wing, weapon, shadow, mount, followers and rest effects, and decides camp and
 * attack-target relations. InitData runs InternalInitData, which chooses the model resource (holy
 * equip first, then fashion, then the career default), replays synced buffs and fills display
 * data. LoadModels later attaches the sub-models that data selects. AddFieldEvent registers one
 * callback per synced field so that later server changes reload only the affected part, and
 * RemoveFieldEvent must remove the same delegates. CheckIsAttackTarget combines the synced fight
 * mode with IsSameCamp to filter targets.
 */
using UnityEngine;
using game_common.net_msg;
using ProtoBuf.Net;
using System.Collections.Generic;

public partial class RolePlayerBase : RoleBase
{
    /// <summary>
    /// Static, so every player instance shares one LoveModel; it is fetched lazily in the first
    /// Init and read by CheckIsAttackTarget for the mate check.
    /// </summary>
    static LoveModel _loveModel = null;
    /// <summary>
    /// Casts the base data with "as", so it yields null for data that is not RolePlayerBaseData;
    /// almost every member below dereferences it without a check.
    /// </summary>
    public RolePlayerBaseData RoleBaseData { get { return _roleBaseData as RolePlayerBaseData; } }
    public bool BanControl;
    TeamModel _teamModel;
    public static bool _canFight;
    /// <summary>
    /// Rotation passed to every wing AddSubModel call in this class, both for plain wings and wing
    /// fashions.
    /// </summary>
    static Vector3 _wingEulerAnglesOffset = new Vector3(-90f, 90f, 0f);
    /// <summary>
    /// Number of "wingEffect"+i sub-models added; removal loops remove indices 0..count-1, so the
    /// count must match the names actually added.
    /// </summary>
    int _wingEffectCount = 0;
    /// <summary>
    /// Same bookkeeping as _wingEffectCount, for the "weaponEffect"+i sub-models.
    /// </summary>
    int _weaponEffectCount = 0;
    /// <summary>
    /// Holds the dye texture path built by the last LoadWeaponFashion run.
    /// </summary>
    string _dyeWeaponTexPath;
    protected GameObject _goWing = null;
    /// <summary>
    /// Effect ids created by PlayTeacherAnim; ExitTeacherAnim removes the effects listed here.
    /// </summary>
    List<int> _TeachEffectIdList = new List<int>();

    /// <summary>
    /// Runs before InitData: fetches the shared models and sets a default camp that
    /// InternalInitData later replaces with the synced camp.
    /// </summary>
    public override void Init()
    {
        base.Init();
        if (null == _loveModel)
        {
            _loveModel = ModelManager.Get<LoveModel>();
        }
        // Sets up the containers before any sync data is read.
        InitContainner();
        _teamModel = ModelManager.Get<TeamModel>();
        _camp = (int)FightEntityCamp.Human;
    }

    /// <summary>
    /// Base setup first so RoleBaseData.SyncData is in place before InternalInitData reads it.
    /// </summary>
    public override void InitData(SyncObject syncData)
    {
        base.InitData(syncData);
        InternalInitData();
    }

    /// <summary>
    /// Virtual hook that copies synced state into display data. It must run before LoadModels,
    /// because ResId and _url chosen here decide which prefab loads.
    /// </summary>
    protected virtual void InternalInitData()
    {
        // Career config looked up by template id; it supplies the default model id, the career id
        // and the scale below.
        ConfigCareerconfig config = ConfigManager.GetConfig<ConfigCareerconfig>(RoleBaseData._templateId);

        _camp = RoleBaseData.SyncData.fight_info.camp;

        // Refreshes _daZuoEffectId from the synced matrix before the rest check below uses it.
        // OnMatrixIdChange also calls OnRestStateChange itself when a matrix config exists.
        OnMatrixIdChange();
        int rest_state = RoleBaseData.SyncData.rest_state;
        // rest_state 1 plays the "Base Layer.dazuo" state and creates the matrix rest effect.
        if (rest_state == 1)
        {
            CrossFade("Base Layer.dazuo");
            CreateConfigEffect(_daZuoEffectId);
        }


        //更新美术资源
        int newFashionId = RoleBaseData.SyncData.using_fashion_data.fashion_id;
        // Model precedence: a non-zero holy_id wins, then a non-zero fashion id, then the career
        // ModelId. Example: holy_id 0 and fashion_id 5 sets ResId to fashion config 5's modelPath.
        int holyEquipId = RoleBaseData.SyncData.holy_id;
        // Stored so OnUsingFashionDataUpdate can tell later whether the fashion id really changed.
        RoleBaseData.curFashionId = newFashionId;
        if (holyEquipId != 0)
        {
            RoleBaseData.ResId = HolyEquipModel.GetResModelId(holyEquipId, RoleBaseData.SyncData.model_id);
        }
        else if (newFashionId != 0)
        {
            RoleBaseData.ResId = ConfigManager.GetConfig<ConfigFashiondress>(newFashionId).modelPath;
        }
        else
        {
            RoleBaseData.ResId = config.ModelId;
        }



        // TeamDataChangd only sends events while the role is shown (_isShow).
        if (null != RoleBaseData.SyncData.teamdata)
        {
            TeamDataChangd();
        }

        // Buffs already present at creation are applied here one by one; later changes arrive
        // through the buff-map callbacks registered in AddFieldEvent.
        if (null != RoleBaseData.SyncData.sync_buff_data)
        {
            var temp = RoleBaseData.SyncData.sync_buff_data.buffs;
            var iter = temp.GetMapIEnumerator();
            while (iter.MoveNext())
            {
                AddBuff(iter.Current.Value as BuffSync);
            }
        }

        RoleBaseData.CareerId = config.CareerId;
        // Scale starts at one and is multiplied only by a non-zero ScaleValue. Example: 1.5 gives
        // (1.5, 1.5, 1.5); 0 keeps Vector3.one.
        RoleBaseData._configScale = Vector3.one;
        if (0 != config.ScaleValue)
        {
            RoleBaseData._configScale *= config.ScaleValue;
        }

        // Resolved from the final ResId, so icon, prefab path and size follow whichever of holy,
        // fashion or career model was chosen.
        ConfigResmodel resCfg = ConfigManager.GetConfig<ConfigResmodel>(RoleBaseData.ResId);
        RoleBaseData.IconUrl = resCfg.HeadIcon;
        // All character prefabs in this class are addressed as "prefab/char/" plus the ResUrl of a
        // ConfigResmodel.
        RoleBaseData._url = "prefab/char/"+resCfg.ResUrl;
        RoleBaseData.ResHeight = resCfg.ResHeight;
        RoleBaseData.ResWidth = resCfg.ResWidth;

        // Fashion data is applied only when no holy equip is worn; a holy model skips it.
        if(holyEquipId == 0)
        {
            CheckCurUsingFashionChange(null);
        }

        // Follower and mount checks run last, after the camp, model and scale are set.
        CheckTrump();
        CheckImmortal();
        CheckMount();
    }

    /// <summary>
    /// Adds each behaviour component after the base ones.
    /// </summary>
    protected override void AddBehaviours()
    {
        base.AddBehaviours();
        AddMoveBehaviour();
        AddDisplayComponent();
        AddActionBehaviour();
        AddSoundBehaviour();
        AddEffectBehaviour();
        AddSkillBehaviour();
    }

    /// <summary>
    /// Every callback registered here has a matching removal with the same delegate in
    /// RemoveFieldEvent; a new registration needs a removal there too.
    /// </summary>
    protected override void AddFieldEvent()
    {
        base.AddFieldEvent();

        var syncData = RoleBaseData.SyncData;

        if (null != syncData)
        {
            if (null != syncData.final_fight_attr)
            {
                // hp and max_hp share HpUpdate, so a change to either refreshes the same display.
                syncData.final_fight_attr.RegisterFieldUpdateCallBack("hp", HpUpdate);
                syncData.final_fight_attr.RegisterFieldUpdateCallBack("max_hp", HpUpdate);
                syncData.final_fight_attr.RegisterFieldUpdateCallBack("hurt_abosorb", AbosorbUpdate);
            }
            if (null != syncData.fight_info)
            {
                syncData.fight_info.RegisterFieldUpdateCallBack("fight_state", OnBuffStateChange);
                syncData.fight_info.RegisterFieldUpdateCallBack("entity_state", SetRoleState);
                // Both camp and samecamplist call UpdateRoleSide because IsSameCamp reads both the
                // side and the same-camp map.
                syncData.fight_info.RegisterFieldUpdateCallBack("camp", UpdateRoleSide);
                syncData.fight_info.RegisterFieldUpdateCallBack("samecamplist", UpdateRoleSide);
            }
            if (null != syncData.title_data)
            {
                syncData.title_data.RegisterFieldUpdateCallBack("title_id", UpdateUsingTitle);
                syncData.title_data.RegisterFieldUpdateCallBack("guild_name", UpdateUsingTitle);
                syncData.title_data.RegisterFieldUpdateCallBack("guild_place", UpdateUsingTitle);
            }
            if (null != syncData.teamdata)
            {
                syncData.teamdata.RegisterFieldUpdateCallBack("teamid", ListenTeamIdChange);
            }
            // These fields sit directly on syncData; only the nested objects above are
            // null-checked.
            syncData.RegisterFieldUpdateCallBack("instructor", OnInstructorChange);
            syncData.RegisterFieldUpdateCallBack("mate_name", OnMateNameChange);
            syncData.RegisterFieldUpdateCallBack("teamdata", TeamDataChangd);
            syncData.RegisterFieldUpdateCallBack("using_fashion_data", OnUsingFashionDataUpdate);
            syncData.RegisterFieldUpdateCallBack("using_weapon_fashion_data", OnUsingFashionWeaponDataUpdate);
            syncData.RegisterFieldUpdateCallBack("using_wing_fashion_data", OnUsingFashionWingDataUpdate);
            syncData.RegisterFieldUpdateCallBack("holy_id", OnUsingHolyEquipModel);
            // holy_id, wing_id and the wing fashion data all end in OnWingIdChanged or
            // LoadWingFashion, which choose the wing between them.
            syncData.RegisterFieldUpdateCallBack("wing_id", OnWingIdChanged);
            syncData.RegisterFieldUpdateCallBack("trump_id", CheckTrump);
            syncData.RegisterFieldUpdateCallBack("immortal_id", CheckImmortal);
            syncData.RegisterFieldUpdateCallBack("chess_uid", CheckChessState);
            syncData.RegisterFieldUpdateCallBack("weapon_model_id", OnWeaponIdChanged);
            syncData.RegisterFieldUpdateCallBack("state_id", OnAbilityStateChange);
            syncData.RegisterFieldUpdateCallBack("rest_state", OnRestStateChange);
            syncData.RegisterFieldUpdateCallBack("matrix_id", OnMatrixIdChange);
            syncData.RegisterFieldUpdateCallBack("mount_id", OnMountIdChange);
            // kun_id shares OnMountIdChange with mount_id, because TryLoadMount re-evaluates both
            // ids on any change.
            syncData.RegisterFieldUpdateCallBack("kun_id", OnMountIdChange);

            // moveinfo is dereferenced without a null check, so it must exist whenever syncData
            // does.
            syncData.moveinfo.RegisterFieldUpdateCallBack("move_speed", OnMoveSpeedChange);

            syncData.RegisterFieldUpdateCallBack("hunt_war_job", OnChangeHunteJob);
            syncData.RegisterFieldUpdateCallBack("hunt_war_hp", OnHunteSpiritChange);

            // Add, delete and update callbacks follow single buff changes after the initial replay
            // in InternalInitData.
            if (null != syncData.sync_buff_data && null != syncData.sync_buff_data.buffs)
            {
                syncData.sync_buff_data.buffs.AddOnAddCallBack(AddOneBuff);
                syncData.sync_buff_data.buffs.AddOnDelCallBack(RemoveOneBuff);
                syncData.sync_buff_data.buffs.AddOnUpdateCallBack(UpdateOneBuff);
            }

        }
    }

    /// <summary>
    /// Prefers the server's real_cost_value for the skill when the self-only sync set is present
    /// and the lookup yields a SkillSync; otherwise the base cost is used.
    /// </summary>
    public override float GetSkillCost(int skillId)
    {
        if (RoleBaseData.SyncData != null && RoleBaseData.SyncData.syncselfset != null)
        {
            var skillMap = RoleBaseData.SyncData.syncselfset.skill_sync_data.skillmap;
            var skillInfo = skillMap.GetValue(skillId) as SkillSync;

            if (skillInfo != null)
            {
                return skillInfo.real_cost_value;
            }
        }

        return base.GetSkillCost(skillId);
    }

    /// <summary>
    /// Setting the same value is a no-op; a real change is stored in RoleBaseData and refreshes the
    /// move and rotate state. IsCollecting and IsDoubleResting follow the same pattern.
    /// </summary>
    public bool IsChuangong
    {
        get
        {
            return RoleBaseData.IsChuangong;
        }
        set
        {
            if (RoleBaseData.IsChuangong == value)
            {
                return;
            }

            RoleBaseData.IsChuangong = value;

            UpdateMoveAndRotateState();
        }
    }

    public bool IsCollecting
    {
        get
        {
            return RoleBaseData.IsCollecting;
        }
        set
        {
            if (RoleBaseData.IsCollecting == value)
            {
                return;
            }

            RoleBaseData.IsCollecting = value;

            UpdateMoveAndRotateState();
        }
    }

    public bool IsDoubleResting
    {
        get
        {
            return RoleBaseData.IsDoubleResting;
        }
        set
        {
            if (RoleBaseData.IsDoubleResting == value)
            {
                return;
            }

            RoleBaseData.IsDoubleResting = value;

            UpdateMoveAndRotateState();
        }
    }

    /// <summary>
    /// True while any one of the three activity flags is set.
    /// </summary>
    public bool IsInSpecialActivityStatus
    {
        get
        {
            return IsChuangong || IsCollecting || IsDoubleResting;
        }
    }


    /// <summary>
    /// The title update is sent only inside the hunte scene; elsewhere changes to hunt_war_job are
    /// ignored.
    /// </summary>
    void OnChangeHunteJob()
    {
        if(SceneControl.IsInHunteScene)
            EventManager.Send(EventEnum.OnPlayerTitleUpdate, this);
    }

    /// <summary>
    /// Energy display updates are likewise limited to the hunte scene.
    /// </summary>
    void OnHunteSpiritChange()
    {
        if (SceneControl.IsInHunteScene)
            EventManager.Send(EventEnum.onCharEnergyUpdate,this);
    }

    /// <summary>
    /// Unlike OnChangeHunteJob, this sends the title update without checking the scene.
    /// </summary>
    protected  void TeamDataChangeInHunteScene()
    {
        EventManager.Send(EventEnum.OnPlayerTitleUpdate, this);
    }

    /// <summary>
    /// An active weapon fashion overrides the weapon model, so a weapon_model_id change reloads the
    /// fashion weapon instead.
    /// </summary>
    protected void OnWeaponIdChanged()
    {
        if (RoleBaseData.SyncData.using_weapon_fashion_data != null && RoleBaseData.SyncData.using_weapon_fashion_data.using_weapon_fashion_id != 0)
        {
            LoadWeaponFashion();
        }
        else
        {
            LoadWeapon(RoleBaseData.SyncData.model_id, RoleBaseData.SyncData.weapon_model_id);
        }
    }

    /// <summary>
    /// Rebuilds the main model and all sub-models from the current sync data; called again whenever
    /// the body model changes.
    /// </summary>
    public override void LoadModels()
    {
        base.LoadModels();
        LoadMainModel();

        // Cleared so LoadWing's same-url shortcut cannot skip re-attaching the wing to the freshly
        // loaded body.
        RoleBaseData.WingUrl = string.Empty;


        // The wing fashion is used only with no holy equip and a non-zero fashion id; otherwise
        // OnWingIdChanged picks the holy wing or the plain wing.
        if (RoleBaseData.SyncData.using_wing_fashion_data != null && RoleBaseData.SyncData.holy_id == 0 && RoleBaseData.SyncData.using_wing_fashion_data.using_wing_fashion_id != 0)
        {
            LoadWingFashion();
        }
        else
        {
            OnWingIdChanged();
        }

        if (RoleBaseData.SyncData.using_weapon_fashion_data != null && RoleBaseData.SyncData.using_weapon_fashion_data.using_weapon_fashion_id != 0)
        {
            LoadWeaponFashion();
        }
        else
        {
            LoadWeapon(RoleBaseData.SyncData.model_id, RoleBaseData.SyncData.weapon_model_id);
        }

        // Shadow prefab attached at the ".." node with no offset and unit scale.
        AddSubModel("shadow", "complete/prefab/mogoshadow", "..", Vector3.zero, Vector3.zero, 1f);

        // The rest effect is created again because the model has just been rebuilt.
        if (RoleBaseData.SyncData.rest_state == 1)
        {
            CreateConfigEffect(_daZuoEffectId);
        }
    }

    /// <summary>
    /// Wing id 0 removes the wing and clears WingUrl. A wing whose url equals WingUrl is left as it
    /// is, so repeated calls with the same id do nothing.
    /// </summary>
    protected void LoadWing(int wingId)
    {
        if (wingId == 0)
        {
            RemoveSubModel("wing");
            RoleBaseData.WingUrl = string.Empty;
            return;
        }

        //装载翅膀
        var cfg = ConfigManager.GetConfig<ConfigWingconfig>(wingId);
        var resCfg = ConfigManager.GetConfig<ConfigResmodel>(cfg.ResModelId);

        string url = "prefab/char/" + resCfg.ResUrl;

        if (RoleBaseData.WingUrl == url)
        {
            return;
        }

        RemoveSubModel("wing");

        RoleBaseData.WingUrl = url;

        // WingUrl keeps the requested url even when the fallback prefab "prefab/char/chibang001"
        // is loaded, so a later call with the same id still takes the early return.
        if (!ResourceManager.HasAssets(url))
        {
            url = "prefab/char/chibang001";
        }

        // Attached under "Bip001 Spine1" with the config's X/Y offset, z 0 and the config's scale.
        AddSubModel("wing", url, "Bip001 Spine1", new Vector3(cfg.OffsetX, cfg.OffsetY, 0), _wingEulerAnglesOffset, cfg.ModelScale);
    }

    /// <summary>
    /// Loads the wing fashion and dyes it. If either config is missing it logs and returns, leaving
    /// the current wing in place.
    /// </summary>
    protected void LoadWingFashion()
    {
        int wingFashionId = RoleBaseData.SyncData.using_wing_fashion_data.using_wing_fashion_id;
        int wingFashionColorId = RoleBaseData.SyncData.using_wing_fashion_data.using_wing_color;

        ConfigFashionwing wingFashionCfg = ConfigManager.GetConfig<ConfigFashionwing>(wingFashionId);
        ConfigFashionwingdata wingFashionColorCfg = ConfigManager.GetConfig<ConfigFashionwingdata>(wingFashionColorId);

        if (wingFashionCfg == null || wingFashionColorCfg == null)
        {
            Debug.LogError("wingFashionCfg wingFashionColorCfg is null : " + wingFashionId);
            return;
        }

        int modelResId = wingFashionCfg.modelPath;

        ConfigResmodel resCfg = ConfigManager.GetConfig<ConfigResmodel>(modelResId);

        // SceneOffset needs at least two entries: X at index 0 and Y at index 1.
        float offsetX = wingFashionCfg.SceneOffset[0];
        float offsetY = wingFashionCfg.SceneOffset[1];
        float scale = wingFashionCfg.SceneScale;

        string url = "prefab/char/" + resCfg.ResUrl;

        RemoveSubModel("wing");

        // When the fashion prefab is missing, the fallback wing is attached and the method returns
        // before the dye and effect steps.
        if (!ResourceManager.HasAssets(url))
        {
            url = "prefab/char/chibang001";
            AddSubModel("wing", url, "Bip001 Spine1", new Vector3(offsetX, offsetY, 0), _wingEulerAnglesOffset, scale);
            return;
        }
        else
        {
            AddSubModel("wing", url, "Bip001 Spine1", new Vector3(offsetX, offsetY, 0), _wingEulerAnglesOffset, scale);
        }

        // Each listed node switches to the HSV shader. DyeData row 0 feeds the Blue channel and
        // row 1 the Green channel, with columns 3, 4 and 5 as hue, saturation and value, so both
        // rows need at least six entries.
        for (int j = 0; j < wingFashionCfg.WingNode.Count; j++)
        {
            string node = wingFashionCfg.WingNode[j];
            SetSubModelShader("wing", node, "Custom/CharacterSimpleHSV");
            SetSubModelShaderFloat("wing", node, "_HueBlue", StringUtil.Str2Float(wingFashionColorCfg.DyeData[0][3]));
            SetSubModelShaderFloat("wing", node, "_SaturationBlue", StringUtil.Str2Float(wingFashionColorCfg.DyeData[0][4]));
            SetSubModelShaderFloat("wing", node, "_ValueBlue", StringUtil.Str2Float(wingFashionColorCfg.DyeData[0][5]));
            SetSubModelShaderFloat("wing", node, "_HueGreen", StringUtil.Str2Float(wingFashionColorCfg.DyeData[1][3]));
            SetSubModelShaderFloat("wing", node, "_SaturationGreen", StringUtil.Str2Float(wingFashionColorCfg.DyeData[1][4]));
            SetSubModelShaderFloat("wing", node, "_ValueGreen", StringUtil.Str2Float(wingFashionColorCfg.DyeData[1][5]));

            // Example: colorPic "w01" gives "complete/charhsvalpha/w01.tex"; the path does not
            // depend on the node.
            string path = string.Format("{0}{1}{2}", "complete/charhsvalpha/", wingFashionCfg.colorPic, ".tex");
            // A reference is added on every node iteration, before the asset existence check.
            ResourceManager.AddRef(path, false);
            if (ResourceManager.HasAssets(path))
            {
                // node is declared inside the loop, so each callback keeps its own node and
                // applies the texture to it once the load completes.
                ResourceManager.LoadAsset(path, (Object txtObj, string p) =>
                {
                    SetSubModelShaderTex("wing", node, "_HSVChannelTex", txtObj as Texture);
                }, "");
            }
        }

        // Effects from any earlier wing are removed by index before the new set is added.
        for (int i = 0; i < _wingEffectCount; i++)
        {
            RemoveSubModel("wingEffect" + i);
        }
        _wingEffectCount = 0;

        // Sfx parses into rows of the form [effect prefab name, attach node]. Rows whose prefab is
        // missing are skipped, and the counter grows only on an add, so names stay contiguous.
        // Example: three rows with the second missing give wingEffect0 and wingEffect1.
        List<List<string>> resEffects = StringUtil.FormatStr22DList(resCfg.Sfx, null, ',');

        if (null != resEffects)
        {
            for (int i = 0; i < resEffects.Count; i++)
            {
                string effectName = resEffects[i][0];
                string resEffectUrl = "sfx/prefabs/" + effectName;
                if (ResourceManager.HasAssets(resEffectUrl))
                {
                    string oldNode = resEffects[i][1];
                    AddSubModel("wingEffect" + _wingEffectCount, "sfx/prefabs/" + effectName, oldNode, Vector3.zero, Vector3.zero, 1);
                    _wingEffectCount++;
                }
            }
        }
    }

    /// <summary>
    /// Once the "wing" sub-model finishes loading, any wingEffect sub-models present at that moment
    /// are removed, whichever method added them, and the effects listed in the wing_id config are
    /// attached instead.
    /// </summary>
    protected override void OnSubModelLoaded(string uName, GameObject go)
    {
        base.OnSubModelLoaded(uName, go);
        Transform t = go.transform;

        if (uName == "wing")
        {
            for (int i = 0; i < _wingEffectCount; i++)
            {
                RemoveSubModel("wingEffect" + i);
            }
            _wingEffectCount = 0;

            // Reads wing_id even when the wing came from a holy equip or a fashion; without a
            // matching ConfigWingconfig no effects are re-added.
            int wingId = RoleBaseData.SyncData.wing_id;

            var cfg = ConfigManager.GetConfig<ConfigWingconfig>(wingId);
            if (cfg == null)
            {
                return;
            }
            List<List<string>> effects = cfg .WingEffect;

            if (null != effects)
            {
                for (int i = 0; i < effects.Count; i++)
                {
                    // The path runs through the loaded wing's GameObject name, so each effect
                    // attaches inside this wing instance; these rows are added without an asset
                    // check.
                    AddSubModel("wingEffect" + i, "sfx/prefabs/" + effects[i][0], string.Format("Bip001 Spine1/{0}/{1}", go.name, effects[i][1]), Vector3.zero, Vector3.zero, 1);
                    _wingEffectCount++;
                }
            }
        }
    }

    /// <summary>
    /// Starts from the career model's DefaultWeaponId and switches to the equip model only when
    /// weapon_model_id is non-zero and its prefab exists. Example: weapon_model_id 0 keeps the
    /// default weapon. A missing career config leaves everything unchanged.
    /// </summary>
    protected virtual void LoadWeapon(int model_id, int weapon_model_id)
    {
        int modelResId = 0;
        ConfigCareerconfig temp_cfg = ConfigManager.GetConfig<ConfigCareerconfig>(model_id);

        if (temp_cfg == null)
        {
            return;
        }
        ConfigResmodel resCfg = ConfigManager.GetConfig<ConfigResmodel>(temp_cfg.ModelId);
        modelResId = resCfg.DefaultWeaponId;

        if (weapon_model_id != 0)
        {
            ConfigEquipmodelconfig cfg = ConfigManager.GetConfig<ConfigEquipmodelconfig>(weapon_model_id);
            ConfigResmodel resCfg1 = ConfigManager.GetConfig<ConfigResmodel>(cfg.ModelId);
            string url1 = "prefab/char/" + resCfg1.ResUrl;

            if (ResourceManager.HasAssets(url1))
            {
                modelResId = cfg.ModelId;
            }
        }

        ConfigResmodel resCfg2 = ConfigManager.GetConfig<ConfigResmodel>(modelResId);
        string url2 = "prefab/char/" + resCfg2.ResUrl;
        // Weapons attach at the "set Prop1" node; LoadWeaponFashion uses the same name and node.
        AddSubModel("weapon", url2, "set Prop1", Vector3.zero, Vector3.zero, 1f);

        // Old weapon effects are cleared by index, then re-added from the chosen model's Sfx using
        // the same contiguous naming as the wing effects.
        for (int i = 0; i < _weaponEffectCount; i++)
        {
            RemoveSubModel("weaponEffect" + i);
        }
        _weaponEffectCount = 0;

        List<List<string>> resEffects = StringUtil.FormatStr22DList(resCfg2.Sfx, null, ',');

        if (null != resEffects)
        {
            for (int i = 0; i < resEffects.Count; i++)
            {
                string effectName = resEffects[i][0];
                string resEffectUrl = "sfx/prefabs/" + effectName;
                if (ResourceManager.HasAssets(resEffectUrl))
                {
                    string oldNode = resEffects[i][1];
                    AddSubModel("weaponEffect" + _weaponEffectCount, "sfx/prefabs/" + effectName, oldNode, Vector3.zero, Vector3.zero, 1);
                    _weaponEffectCount++;
                }
            }
        }
    }

    /// <summary>
    /// Loads and dyes the weapon fashion. The career default weapon is resolved first so it can be
    /// used when the fashion prefab is missing, in which case the dye and effect steps are skipped.
    /// </summary>
    protected virtual void LoadWeaponFashion()
    {
        int model_id = RoleBaseData.SyncData.model_id;
        ConfigCareerconfig behaviorCfg = ConfigManager.GetConfig<ConfigCareerconfig>(model_id);
        ConfigResmodel behaviorresCfg = ConfigManager.GetConfig<ConfigResmodel>(behaviorCfg.ModelId);
        int modelResId = behaviorresCfg.DefaultWeaponId;

        int weaponFashionId = RoleBaseData.SyncData.using_weapon_fashion_data.using_weapon_fashion_id;
        int weaponFashionColorId = RoleBaseData.SyncData.using_weapon_fashion_data.using_weapon_color;

        ConfigFashionweapon weaponFashionCfg = ConfigManager.GetConfig<ConfigFashionweapon>(weaponFashionId);
        ConfigFashionweapondata weaponFashionColorCfg = ConfigManager.GetConfig<ConfigFashionweapondata>(weaponFashionColorId);

        // Both the fashion and the colour config are required; if either is missing the method
        // logs and returns with the current weapon untouched.
        if (weaponFashionCfg == null || weaponFashionColorCfg == null)
        {
            Debug.LogError("weaponFashionCfg is null: " + weaponFashionId);
            return;
        }

        int fashionModelResId = weaponFashionCfg.modelPath;

        ConfigResmodel fashionresCfg = ConfigManager.GetConfig<ConfigResmodel>(fashionModelResId);
        string url = "prefab/char/" + fashionresCfg.ResUrl;
        if (!ResourceManager.HasAssets(url))
        {
            ConfigResmodel resCfg = ConfigManager.GetConfig<ConfigResmodel>(modelResId);
            url = "prefab/char/" + resCfg.ResUrl;
            AddSubModel("weapon", url, "set Prop1", Vector3.zero, Vector3.zero, 1f);
            return;
        }
        AddSubModel("weapon", url, "set Prop1", Vector3.zero, Vector3.zero, 1f);



        // Dyeing mirrors LoadWingFashion: HSV shader per node, DyeData rows 0 and 1 as Blue and
        // Green, columns 3 to 5.
        for (int j = 0; j < weaponFashionCfg.weaponNode.Count; j++)
        {
            string node = weaponFashionCfg.weaponNode[j];
            SetSubModelShader("weapon", node, "Custom/CharacterSimpleHSV");
            SetSubModelShaderFloat("weapon", node, "_HueBlue", StringUtil.Str2Float(weaponFashionColorCfg.DyeData[0][3]));
            SetSubModelShaderFloat("weapon", node, "_SaturationBlue", StringUtil.Str2Float(weaponFashionColorCfg.DyeData[0][4]));
            SetSubModelShaderFloat("weapon", node, "_ValueBlue", StringUtil.Str2Float(weaponFashionColorCfg.DyeData[0][5]));
            SetSubModelShaderFloat("weapon", node, "_HueGreen", StringUtil.Str2Float(weaponFashionColorCfg.DyeData[1][3]));
            SetSubModelShaderFloat("weapon", node, "_SaturationGreen", StringUtil.Str2Float(weaponFashionColorCfg.DyeData[1][4]));
            SetSubModelShaderFloat("weapon", node, "_ValueGreen", StringUtil.Str2Float(weaponFashionColorCfg.DyeData[1][5]));

            // Built from colorPic alone, so every iteration assigns the same path to the field.
            _dyeWeaponTexPath = string.Format("{0}{1}{2}", "complete/charhsvalpha/", weaponFashionCfg.colorPic, ".tex");
            ResourceManager.AddRef(_dyeWeaponTexPath, false);
            if (ResourceManager.HasAssets(_dyeWeaponTexPath))
            {
                ResourceManager.LoadAsset(_dyeWeaponTexPath, (Object txtObj, string path) =>
                {
                    SetSubModelShaderTex("weapon", node, "_HSVChannelTex", txtObj as Texture);
                }, "");
            }
        }

        for (int i = 0; i < _weaponEffectCount; i++)
        {
            RemoveSubModel("weaponEffect" + i);
        }
        _weaponEffectCount = 0;

        // Effects come from the fashion model's Sfx, not the career default.
        List<List<string>> resEffects = StringUtil.FormatStr22DList(fashionresCfg.Sfx, null, ',');
        

        if (null != resEffects)
        {
            for (int i = 0; i < resEffects.Count; i++)
            {
                string effectName = resEffects[i][0];
                string resEffectUrl = "sfx/prefabs/" + effectName;
                if (ResourceManager.HasAssets(resEffectUrl))
                {
                    string oldNode = resEffects[i][1];
                    AddSubModel("weaponEffect" + _weaponEffectCount, "sfx/prefabs/" + effectName, oldNode, Vector3.zero, Vector3.zero, 1);
                    _weaponEffectCount++;
                }
            }
        }
    }

    /// <summary>
    /// After the base handles the hit, Life is copied from the synced hp, so the stored life
    /// follows the server value rather than the damage passed in.
    /// </summary>
    public override bool UpdateHurtHp(int divHp, int hurt_type, SkillDamageType damageType, Vector3 dir, SideRoleType attSide, SideRoleType tarSide)
    {
        bool death = base.UpdateHurtHp(divHp, hurt_type, damageType, dir, attSide, tarSide);
        _roleBaseData.Life = RoleBaseData.SyncData.final_fight_attr.hp;
        return death;
    }

    /// <summary>
    /// Mirror of AddFieldEvent; it must pass the same delegates for each removal to match.
    /// </summary>
    protected override void RemoveFieldEvent()
    {
        base.RemoveFieldEvent();
        if (RoleBaseData.SyncData != null)
        {
            if (null != RoleBaseData.SyncData.final_fight_attr)
            {
                RoleBaseData.SyncData.final_fight_attr.RemoveFieldUpdateCallBack("hp", HpUpdate);
                RoleBaseData.SyncData.final_fight_attr.RemoveFieldUpdateCallBack("max_hp", HpUpdate);
                RoleBaseData.SyncData.final_fight_attr.RemoveFieldUpdateCallBack("hurt_abosorb", AbosorbUpdate);
            }
            if (null != RoleBaseData.SyncData.fight_info)
            {
                RoleBaseData.SyncData.fight_info.RemoveFieldUpdateCallBack("fight_state", OnBuffStateChange);
                RoleBaseData.SyncData.fight_info.RemoveFieldUpdateCallBack("entity_state", SetRoleState);
                RoleBaseData.SyncData.fight_info.RemoveFieldUpdateCallBack("camp", UpdateRoleSide);
                RoleBaseData.SyncData.fight_info.RemoveFieldUpdateCallBack("samecamplist", UpdateRoleSide);
            }
            if (null != RoleBaseData.SyncData.title_data)
            {
                RoleBaseData.SyncData.title_data.RemoveFieldUpdateCallBack("title_id", UpdateUsingTitle);
                RoleBaseData.SyncData.title_data.RemoveFieldUpdateCallBack("guild_name", UpdateUsingTitle);
                RoleBaseData.SyncData.title_data.RemoveFieldUpdateCallBack("guild_place", UpdateUsingTitle);
            }
            if (null != RoleBaseData.SyncData.teamdata)
            {
                RoleBaseData.SyncData.teamdata.RemoveFieldUpdateCallBack("teamid", ListenTeamIdChange);
            }
            RoleBaseData.SyncData.RemoveFieldUpdateCallBack("instructor", OnInstructorChange);
            RoleBaseData.SyncData.RemoveFieldUpdateCallBack("mate_name", OnMateNameChange);
            RoleBaseData.SyncData.RemoveFieldUpdateCallBack("teamdata", TeamDataChangd);
            RoleBaseData.SyncData.RemoveFieldUpdateCallBack("using_fashion_data", OnUsingFashionDataUpdate);
            RoleBaseData.SyncData.RemoveFieldUpdateCallBack("using_weapon_fashion_data", OnUsingFashionWeaponDataUpdate);
            RoleBaseData.SyncData.RemoveFieldUpdateCallBack("using_wing_fashion_data", OnUsingFashionWingDataUpdate);
            RoleBaseData.SyncData.RemoveFieldUpdateCallBack("holy_id", OnUsingHolyEquipModel);
            RoleBaseData.SyncData.RemoveFieldUpdateCallBack("wing_id", OnWingIdChanged);
            RoleBaseData.SyncData.RemoveFieldUpdateCallBack("trump_id", CheckTrump);
            RoleBaseData.SyncData.RemoveFieldUpdateCallBack("immortal_id", CheckImmortal);
            RoleBaseData.SyncData.RemoveFieldUpdateCallBack("chess_uid", CheckChessState);
            RoleBaseData.SyncData.RemoveFieldUpdateCallBack("weapon_model_id", OnWeaponIdChanged);
            RoleBaseData.SyncData.RemoveFieldUpdateCallBack("state_id", OnAbilityStateChange);
            RoleBaseData.SyncData.RemoveFieldUpdateCallBack("rest_state", OnRestStateChange);
            RoleBaseData.SyncData.RemoveFieldUpdateCallBack("matrix_id", OnMatrixIdChange);
            RoleBaseData.SyncData.RemoveFieldUpdateCallBack("mount_id", OnMountIdChange);
            RoleBaseData.SyncData.RemoveFieldUpdateCallBack("kun_id", OnMountIdChange);

            RoleBaseData.SyncData.moveinfo.RemoveFieldUpdateCallBack("move_speed", OnMoveSpeedChange);

            RoleBaseData.SyncData.RemoveFieldUpdateCallBack("hunt_war_job", OnChangeHunteJob);
            RoleBaseData.SyncData.RemoveFieldUpdateCallBack("hunt_war_hp", OnHunteSpiritChange);

            // In a MOBA scene the method returns here, so the buff-map callbacks are not removed.
            if (SceneControl.IsInMobaScene)
            {
                return;
            }

            if (null != RoleBaseData.SyncData.sync_buff_data && null != RoleBaseData.SyncData.sync_buff_data.buffs)
            {
                RoleBaseData.SyncData.sync_buff_data.buffs.RemoveOnAddCallBack(AddOneBuff);
                RoleBaseData.SyncData.sync_buff_data.buffs.RemoveOnDelCallBack(RemoveOneBuff);
                RoleBaseData.SyncData.sync_buff_data.buffs.RemoveOnUpdateCallBack(UpdateOneBuff);
            }
        }
    }

    #region 队伍

    /// <summary>
    /// Does nothing while the role is hidden; otherwise refreshes the leader icon, and in the guild
    /// battle scene the team count as well.
    /// </summary>
    protected void TeamDataChangd()
    {
        if (!_isShow)
        {
            return;
        }
        EventManager.Send(EventEnum.OnShowLeaderIcon, this);
        if (SceneControl.IsInGuildBattleScene)
        {
            EventManager.Send(EventEnum.OnPlayerTeamNumChange, this);
        }
    }

    protected void ListenTeamIdChange()
    {
        EventManager.Send(EventEnum.OnRolePlayerTeamIdChanged, this);
    }

    #endregion

    #region 换装

    /// <summary>
    /// Applies the current dye to the current body resource id.
    /// </summary>
    protected override void CheckCurDyeChange()
    {
        DoChangeDye(RoleBaseData.CurShowDye, RoleBaseData.ResId);
    }

    /// <summary>
    /// A non-zero holy_id switches the body to the holy model with a transparent shader and
    /// rebuilds every sub-model; 0 goes back through the fashion path. The event is sent only for
    /// the local player.
    /// </summary>
    protected void OnUsingHolyEquipModel()
    {
        int holyEquipId = RoleBaseData.SyncData.holy_id;
        if (holyEquipId != 0)
        {
            RoleBaseData.ResId = HolyEquipModel.GetResModelId(holyEquipId,RoleBaseData.SyncData.model_id);
            ConfigResmodel resCfg = ConfigManager.GetConfig<ConfigResmodel>(RoleBaseData.ResId);
            RoleBaseData._url = "prefab/char/" + resCfg.ResUrl;

            // The shader is set before LoadModels so the rebuilt model uses the transparent
            // character shader.
            string shaderName = "X1/TransparentDetailCharacter";
            SetMainModelShader(shaderName);

            // LoadModels sees holy_id non-zero, so the wing comes from HolyEquipModel.GetWingId
            // and the wing fashion is skipped.
            LoadModels();
        }
        else {
            OnUsingFashionDataUpdate();
        }

        bool isself = false;
        if (RoleBaseData != null)
        {
            isself = RoleBaseData._objType == ObjType.Self;
        }
        if (isself)
        {
            EventManager.Send(EventEnum.OnHolyEquipIdChange, null);
        }
    }

    /// <summary>
    /// Recomputes ResId from the fashion or the career default without looking at holy_id.
    /// </summary>
    protected void OnUsingFashionDataUpdate()
    {
        int newFashionId = RoleBaseData.SyncData.using_fashion_data.fashion_id;

        if (newFashionId != 0)
        {
            RoleBaseData.ResId = ConfigManager.GetConfig<ConfigFashiondress>(newFashionId).modelPath;
        }
        else
        {
            RoleBaseData.ResId = ConfigManager.GetConfig<ConfigCareerconfig>(RoleBaseData._templateId).ModelId;
        }
        
        ConfigResmodel resCfg = ConfigManager.GetConfig<ConfigResmodel>(RoleBaseData.ResId);
        RoleBaseData._url = "prefab/char/" + resCfg.ResUrl;

        // The models reload when the fashion id changed or no holy equip is worn. Example: holy_id
        // 0 always reloads; with holy_id 7 a reload happens only if the fashion id differs from
        // curFashionId.
        bool isDif = (newFashionId != RoleBaseData.curFashionId || RoleBaseData.SyncData.holy_id == 0);
        if (isDif)
        {
            RoleBaseData.curFashionId = newFashionId;
            LoadModels();
        }

        Log.LogNormal("后端通知切换时装：{0} 衣服ID：{1}", newFashionId, RoleBaseData.SyncData.using_fashion_data.clothes);

        // Fashion data is applied whether or not the models were reloaded.
        CheckCurUsingFashionChange(null);

        bool isself = false;
        if (RoleBaseData != null)
        {
            isself = RoleBaseData._objType == ObjType.Self;
        }
        // The colouring event is sent only for the local player's own role.
        if (isself )
        {
            EventManager.Send(EventEnum.onSelfColoringDataChange, null);
        }
    }

    /// <summary>
    /// Ignores obj and applies the current fashion data to the current ResId.
    /// </summary>
    protected override void CheckCurUsingFashionChange(object obj)
    {
        DoChangeFashion(RoleBaseData.CurUsingFashionData, RoleBaseData.ResId);
    }

    /// <summary>
    /// Reloads the weapon only while a weapon fashion id is set.
    /// </summary>
    protected void OnUsingFashionWeaponDataUpdate()
    {
        int weaponFashionId = RoleBaseData.SyncData.using_weapon_fashion_data.using_weapon_fashion_id;
        int weaponFashionColorId = RoleBaseData.SyncData.using_weapon_fashion_data.using_weapon_color;

        if (weaponFashionId != 0)
        {
            LoadWeaponFashion();
        }
    }

    /// <summary>
    /// Applies the wing fashion only when it is set and no holy equip is worn, matching the rule in
    /// LoadModels.
    /// </summary>
    protected void OnUsingFashionWingDataUpdate()
    {
        int wingFashionId = RoleBaseData.SyncData.using_wing_fashion_data.using_wing_fashion_id;
        int wingFashionColorId = RoleBaseData.SyncData.using_wing_fashion_data.using_wing_color;
        int holyEquipId = RoleBaseData.SyncData.holy_id;
        if (wingFashionId != 0 && holyEquipId == 0)
        {
            LoadWingFashion();
        }
    }

    #endregion

    #region 状态改变

    /// <summary>
    /// The config effect is shown only while chess_uid is positive and the role is visible; in
    /// every other case it is removed.
    /// </summary>
    protected virtual void CheckChessState()
    {
        if (RoleBaseData.SyncData.chess_uid > 0 && _isShow)
        {
            CreateConfigEffect(100008);
        }
        else
        {
            RemoveConfigEffect(100008);
        }
    }

    #region 装备改变

    /// <summary>
    /// Wing precedence: holy equip wing, then wing fashion, then plain wing_id. LoadModels and the
    /// wing_id and holy_id callbacks all route through this method.
    /// </summary>
    protected void OnWingIdChanged()
    {
        int holyEquipId = RoleBaseData.SyncData.holy_id;
        if (holyEquipId != 0)
        {
            int wingid = HolyEquipModel.GetWingId(holyEquipId);
            LoadWing(wingid);
        }
        else 
        {
            if (RoleBaseData.SyncData.using_wing_fashion_data != null && RoleBaseData.SyncData.holy_id == 0 && RoleBaseData.SyncData.using_wing_fashion_data.using_wing_fashion_id != 0)
            {
                LoadWingFashion();
            }
            else
            {
                LoadWing(RoleBaseData.SyncData.wing_id);
            }
        }
    }

    /// <summary>
    /// Passes the synced trump id and player id to DoCheckTrump, which adds or removes the
    /// "RoleTrump" follower.
    /// </summary>
    protected void CheckTrump()
    {
        //可能是自己
        int trumpBaseId = RoleBaseData.SyncData.trump_id;
        DoCheckTrump(RoleBaseData.SyncData.playerid, trumpBaseId, (RoleBaseData.SyncData != null));
    }
    /// <summary>
    /// Shared by every instance and overwritten before each send: index 0 is the player id, 1 the
    /// follower tag, 2 the follower id.
    /// </summary>
    static List<object> _tmpCheckTrumpParamList = new List<object> { new UintPacker(), "", new IntPacker() };
    /// <summary>
    /// A disposed role or a missing flag returns without adding anything; id 0 also sends
    /// OnRemoveFollowRole. Otherwise the follower is removed and then added again. Example: trump
    /// id 0 clears TrumpUrl and sends only the removal.
    /// </summary>
    protected void DoCheckTrump(uint playerid, int trumpBaseId, bool hasTrump)
    {
        if (_isDispose || !hasTrump || 0 == trumpBaseId)
        {
            // The removal message leaves index 2 at whatever id the previous call stored.
            if (0 == trumpBaseId)
            {
                RoleBaseData.TrumpUrl = string.Empty;
                (_tmpCheckTrumpParamList[0] as UintPacker)._ui = playerid;
                _tmpCheckTrumpParamList[1] = "RoleTrump";
                EventManager.Send(EventEnum.OnRemoveFollowRole, _tmpCheckTrumpParamList);
            }
            return;
        }
        (_tmpCheckTrumpParamList[0] as UintPacker)._ui = playerid;
        _tmpCheckTrumpParamList[1] = "RoleTrump";
        (_tmpCheckTrumpParamList[2] as IntPacker)._i = trumpBaseId;
        EventManager.Send(EventEnum.OnRemoveFollowRole, _tmpCheckTrumpParamList);
        EventManager.Send(EventEnum.OnAddFollowRole, _tmpCheckTrumpParamList);
    }

    /// <summary>
    /// Same three-slot layout as _tmpCheckTrumpParamList, used with the "RoleImmortal" tag.
    /// </summary>
    static List<object> _tmpCheckImmortalParamList = new List<object> { new UintPacker(), "", new IntPacker() };
    /// <summary>
    /// Same rule as DoCheckTrump for the immortal follower: id 0 sends a removal, and a non-zero id
    /// sends a removal followed by an add.
    /// </summary>
    protected void CheckImmortal()
    {
        //可能是自己
        int immortalId = RoleBaseData.SyncData.immortal_id;
        if (_isDispose || RoleBaseData.SyncData == null || 0 == immortalId)
        {
            if (0 == immortalId)
            {
                (_tmpCheckImmortalParamList[0] as UintPacker)._ui = RoleBaseData.SyncData.playerid;
                _tmpCheckImmortalParamList[1] = "RoleImmortal";
                EventManager.Send(EventEnum.OnRemoveFollowRole, _tmpCheckImmortalParamList);
            }
            return;
        }
        (_tmpCheckImmortalParamList[0] as UintPacker)._ui = RoleBaseData.SyncData.playerid;
        _tmpCheckImmortalParamList[1] = "RoleImmortal";
        (_tmpCheckImmortalParamList[2] as IntPacker)._i = immortalId;
        EventManager.Send(EventEnum.OnRemoveFollowRole, _tmpCheckImmortalParamList);
        EventManager.Send(EventEnum.OnAddFollowRole, _tmpCheckImmortalParamList);
    }

    /// <summary>
    /// Runs at the end of InternalInitData so a mount present at creation is added.
    /// </summary>
    protected void CheckMount()
    {
        TryLoadMount();
    }

    #endregion
    #endregion

    #region 老师动作
    /// <summary>
    /// 播放师门动作
    /// </summary>
    /// <param name="clipStateName"></param>
    /// <param name="configRoleEffectIdList"></param>
    public virtual void PlayTeacherAnim(string clipStateName, List<int> configRoleEffectIdList)
    {
        // Cross-fades into the given state, then creates each listed effect and records its id for
        // ExitTeacherAnim.
        CrossFade(clipStateName, 1f, 0.1f, false, 0f);
        for (int i = 0; i < configRoleEffectIdList.Count; i++)
        {
            int effectId = configRoleEffectIdList[i];

            _TeachEffectIdList.Add(effectId);

            //添加特效
            CreateConfigEffect(effectId);
        }
    }

    /// <summary>
    /// Returns to idle and removes every effect id recorded by PlayTeacherAnim.
    /// </summary>
    public virtual void ExitTeacherAnim()
    {
        Change2Idle();

        for (int i = 0; i < _TeachEffectIdList.Count; i++)
        {
            RemoveConfigEffect(_TeachEffectIdList[i]);
        }

    }
    #endregion

    #region 组队面板动作
    /// <summary>
    /// Shared layout: index 0 is the role _id, 1 the state name, 2 the transition duration.
    /// </summary>
    static List<object> _tmpAnimationParamList = new List<object>() { new UintPacker(), "", new FloatPacker() };
    /// <summary>
    /// Sends the animation request as an event with this role's id instead of animating this model
    /// directly.
    /// </summary>
    public override void PlayPenDantAni(string stateName, float transitionDuration)
    {
        (_tmpAnimationParamList[0] as UintPacker)._ui = _id;
        _tmpAnimationParamList[1] = stateName;
        (_tmpAnimationParamList[2] as FloatPacker)._f = transitionDuration;
        EventManager.Send(EventEnum.OnPlayAnimation, _tmpAnimationParamList);
    }
    #endregion

    public override void OnClick()
    {
        base.OnClick();
        // Sends the player click event after the base click handling.
        EventManager.Send(EventEnum.OnPlayerClick, this);
    }

    /// <summary>
    /// Always refreshes this role's title. For the local player whose current title id is 17 or 38
    /// the self title is also refreshed.
    /// </summary>
    protected void OnMateNameChange()
    {
        EventManager.Send(EventEnum.OnPlayerTitleUpdate,this);
        if (RoleControl.SelfData != null && RoleControl.SelfData.SyncData != null && RoleControl.SelfData._id == _id)
        {
            TitleModel _titleModel = ModelManager.Get<TitleModel>();
            if (_titleModel != null && _titleModel.UsingTitle != null)
            {
                if (_titleModel.UsingTitle.titleId == 17|| _titleModel.UsingTitle.titleId == 38)
                {
                    EventManager.Send(EventEnum.OnSelfPlayerTitleUpdate,null);
                }
            }
        }
    }

    private void OnInstructorChange()
    {
        EventManager.Send(EventEnum.OnInstructorChange, this);
    }

    protected void OnAbilityStateChange()
    {
        EventManager.Send(EventEnum.onSceneAbilityStateChange, this);
    }
    
    /// <summary>
    /// rest_state 1 starts the rest animation and effect; 0 removes the effect and returns to idle
    /// unless the role is moving; other values change nothing.
    /// </summary>
    protected virtual void OnRestStateChange()
    {
        int rest_state = RoleBaseData.SyncData.rest_state;
        if (rest_state == 1)
        {
            CrossFade("Base Layer.dazuo");
            CreateConfigEffect(_daZuoEffectId);
        }
        else if (rest_state == 0)
        {
            if (!IsMoving())
            {
                Change2Idle();
            }
            RemoveConfigEffect(_daZuoEffectId);
        }
    }

    /// <summary>
    /// Takes the rest effect ids from the ConfigMatrix of the synced matrix id, then re-runs the
    /// rest check. Example: while resting, ZhenEffectId changing from 10 to 20 removes effect 10
    /// and OnRestStateChange creates 20.
    /// </summary>
    protected virtual void OnMatrixIdChange()
    {
        if (RoleBaseData == null || RoleBaseData.SyncData == null)
        {
            return;
        }
        int curMatix = RoleBaseData.SyncData.matrix_id;

        ConfigMatrix cfgMatrix = ConfigManager.GetConfig<ConfigMatrix>(curMatix);
        // An unknown matrix id keeps the current effect ids and skips the rest check.
        if (cfgMatrix == null)
        {
            return;
        }
        if (_daZuoEffectId != cfgMatrix.ZhenEffectId)
        {
            RemoveConfigEffect(_daZuoEffectId);
            _daZuoEffectId = cfgMatrix.ZhenEffectId;
        }
        if (_daZuoExpEffectId != cfgMatrix.ExpEffectId)
        {
            RemoveConfigEffect(_daZuoEffectId);
            _daZuoExpEffectId = cfgMatrix.ExpEffectId;
        }

        OnRestStateChange();
    }

    #region 坐骑
    /// <summary>
    /// Reloads the mount and then sends the change event.
    /// </summary>
    protected virtual void OnMountIdChange()
    {
        TryLoadMount();

        EventManager.Send(EventEnum.OnMountIdChange, this);
    }

    /// <summary>
    /// Applies the synced move_speed to movement.
    /// </summary>
    protected virtual void OnMoveSpeedChange()
    {
        SetMoveSpeed(RoleBaseData.SyncData.moveinfo.move_speed);
    }
    /// <summary>
    /// mount_id takes precedence over kun_id; both 0 removes the mount. Example: mount_id 3 and
    /// kun_id 5 add horse mount 3.
    /// </summary>
    private void TryLoadMount()
    {
        int mountId = RoleBaseData.SyncData.mount_id;
        int kunId = RoleBaseData.SyncData.kun_id;

        if (mountId != 0 || kunId != 0)
        {
            if (mountId != 0)
            {
                AddMount(mountId, (int)MountType.Horse);
            }
            else
            {
                AddMount(kunId, (int)MountType.Kun);
            }
        }
        else
        {
            RemoveMount();
        }
    }

    /// <summary>
    /// While a mount animator exists, rider states map onto the mount's idle or run states. For the
    /// local player any other state except idle and run dismounts and sends RequestMountShow(0, 0).
    /// </summary>
    override protected void OnAnimChanged(object obj)
    {
        string stateName = (string)obj;
        if (null != _animatorMount)
        {
            if (stateName == _animMount)
            {
                CrossFadeMount("Base Layer.idle", 0.1f);
            }
            else if (stateName == _animMountRun)
            {
                CrossFadeMount("Base Layer.run", 0.1f);
            }
            else if (stateName == "Base Layer.mount")
            {
                CrossFadeMount("Base Layer.idle", 0.1f);
            }
            else if (stateName == "Base Layer.mount_run")
            {
                CrossFadeMount("Base Layer.run", 0.1f);
            }
            else if (this is RoleSelf && stateName != "Base Layer.idle" && stateName != "Base Layer.run")
            {
                // 如果不是设置的坐骑动画那么就卸载坐骑
                RemoveMount();
                LuaManager.Instance.RequestMountShow(0, 0);
            }
        }
    }
    #endregion

    /// <summary>
    /// Roles on the same _side are always allied. Across sides, they are allied when both same-camp
    /// maps hold an equal value under a shared key; the Monster key counts only when the other role
    /// is monster data. Example: my map {Human:1, Monster:2} against a player's {Monster:2} gives
    /// false.
    /// </summary>
    public override bool IsSameCamp(RoleBaseData other)
    {
        if (RoleBaseData._side != other._side)
        {

            // Without our own same-camp map, roles on different sides are never allied.
            if (RoleBaseData.SyncData == null || RoleBaseData.SyncData.fight_info == null || RoleBaseData.SyncData.fight_info.samecamplist == null)
                return false;
            SyncMap anotherCamp = null;
            if (other is RolePlayerBaseData)
            {
                RolePlayerBaseData otherBase = other as RolePlayerBaseData;

                if (otherBase.SyncData != null && otherBase.SyncData.fight_info != null)
                    anotherCamp = otherBase.SyncData.fight_info.samecamplist;
            }
            else if (other is RoleMonsterData)
            {
                RoleMonsterData otherBase = other as RoleMonsterData;

                if (otherBase.SyncData != null && otherBase.SyncData.fight_info != null)
                    anotherCamp = otherBase.SyncData.fight_info.samecamplist;
            }
            else if (other is RolePetData)
            {
                RolePetData otherBase = other as RolePetData;

                if (otherBase.SyncData != null && otherBase.SyncData.fight_info != null)
                    anotherCamp = otherBase.SyncData.fight_info.samecamplist;
            }
            // Player, monster and pet data each carry a same-camp map; any other data type leaves
            // anotherCamp null, which gives false.
            if (null != anotherCamp)
            {
                var iter = RoleBaseData.SyncData.fight_info.samecamplist.GetMapIEnumerator();
                while (iter.MoveNext())
                {
                    if (iter.Current.Value.Equals(anotherCamp.GetValue(iter.Current.Key)))
                    {
                        if (iter.Current.Key.Equals(FightEntityCamp.Monster))
                        {
                            if (other is RoleMonsterData)
                            {
                                return true;
                            }
                            else
                            {
                                continue;
                            }
                        }
                        return true;
                    }
                }
            }
            return false;
                


        }
        return true;
    }

    /// <summary>
    /// Same rule as the RoleBaseData overload, but it reads both maps through GetSameCampMap and
    /// returns false when either map is null.
    /// </summary>
    public override bool IsSameCamp(RoleBase other)
    {
        RoleBaseData otherBaseData = other.RoleBaseData;
        if (RoleBaseData._side != otherBaseData._side)
        {
            SyncMap myDic = RoleBaseData.GetSameCampMap();
            SyncMap anotherDic = otherBaseData.GetSameCampMap();
            if (null == myDic || null == anotherDic)
            {
                return false;
            }
            var iter = myDic.GetMapIEnumerator();
            while (iter.MoveNext())
            {
                // The other map is read with its indexer under our key; the Monster key counts
                // only when the other role is a RoleMonster.
                if (iter.Current.Value.Equals(anotherDic[iter.Current.Key]))
                {
                    if (iter.Current.Key.Equals(FightEntityCamp.Monster))
                    {
                        if (other is RoleMonster)
                        {
                            return true;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    return true;
                }
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// The synced fight_mode selects the branch taken in CheckIsAttackTarget.
    /// </summary>
    public override uint GetFightMode()
    {
        return RoleBaseData.SyncData.fight_mode;
    }

    /// <summary>
    /// 在副本中已经确定好传入的role在战斗范围内
    /// </summary>
    public override bool CheckIsAttackTarget(RoleBase role,bool checkIsSampCamp)
    {
        uint fight_mode = GetFightMode();
        // Compares the base type of the target's runtime type, so the fight-mode rules apply only
        // to classes deriving directly from RolePlayerBase; every other role falls through to the
        // plain camp rule.
        System.Type roleType = role.GetType().BaseType;

        bool isSameCamp = IsSameCamp(role);
        bool isTarget = false;
        if (roleType == typeof(RolePlayerBase))
        {
            // In peace mode a player is a target when checkIsSampCamp equals isSameCamp. For the
            // local player, a married mate matching mate_id is excluded.
            if (AttackStateModel.PeaceMode == fight_mode)
            {
                if (checkIsSampCamp == isSameCamp)
                {
                    isTarget = true;
                }

                if (this is RoleSelf)//伴侣不能被杀
                {
                    if (isTarget && _loveModel.GetCurIsMarry() && RoleBaseData.SyncData.player.mate_id == role._id)
                    {
                        isTarget = false;
                    }
                }
            }
            else if (AttackStateModel.AllMode == fight_mode)
            {
                if (checkIsSampCamp)
                {
                    if (isSameCamp)
                    {
                        isTarget = true;
                    }
                }
                else
                {
                    if (this != role)
                    {
                        isTarget = true;
                    }
                }
            }
            else if (AttackStateModel.ForceMode == fight_mode)
            {
                ScenePlayer otherData = role.RoleBaseData.SyncData as ScenePlayer;
                int SelfGuildId = 0;
                if (RoleControl.SelfData != null && RoleControl.SelfData.SyncData != null)
                {
                    SelfGuildId = RoleControl.SelfData.SyncData.fore_id;
                }

                if (checkIsSampCamp)
                {
                    if (!isSameCamp && otherData != null && otherData.fore_id != SelfGuildId)
                    {
                        isTarget = true;
                    }
                }
                else
                {
                    if (otherData != null && otherData.fore_id != SelfGuildId)
                    {
                        isTarget = true;
                    }
                }
            }
            else if (AttackStateModel.EnemyMode == fight_mode)
            {
                if (checkIsSampCamp)
                {
                    if (!isSameCamp && ModelManager.Get<FriendModel>().friendItemInfoList.EnemyInfoDic.ContainsKey(role._id))
                    {
                        isTarget = true;
                    }
                }
                else
                {
                    if (ModelManager.Get<FriendModel>().friendItemInfoList.EnemyInfoDic.ContainsKey(role._id))
                    {
                        isTarget = true;
                    }
                }
            }
        }
        else
        {
            // For non-player roles the flag and the camp test must agree: both true or both false
            // give true.
            isTarget = (checkIsSampCamp == isSameCamp);
        }
        return isTarget;
    }
}
