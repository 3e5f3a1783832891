/*
 * Defines the client-side roles for NPCs, server-synced monsters, monsters shown as NPCs, and
 * pickup drops, all built on RoleBase. A role is set up in stages. Init creates the role's data
 * object and sets its layer. InitData reads the synced object. InitConfigData looks up config
 * tables and fills the model url, scale and weapon id. LoadModels reads that url and weapon id, so
 * the config data has to be in place before models load. AddFieldEvent and RemoveFieldEvent
 * register and unregister the same sync-field callbacks as a pair, and the callbacks keep the role
 * in step with later server updates.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using game_common.net_msg;
using ProtoBuf.Net;

/// <summary>
/// Abstract base for NPC-like roles. It moves the role onto the NPC layer, adds the standard
/// behaviour set, loads the main model plus an optional shadow, and sends an NPC click event.
/// </summary>
public abstract class RoleNpcBase : RoleBase
{
    /// <summary>
    /// Filled by subclasses; RoleCountryMonster sets it from the NPC config's EnterIm value and
    /// reads it back through NpcEnterCopyType.
    /// </summary>
    protected NPC_ENTER_COPY_TYPE _enterCopyType;
	/// <summary>
	/// Casts the shared _roleBaseData with "as", so it yields null when the data object is of
	/// another type; subclasses hide it with their own typed version.
	/// </summary>
	public RoleNpcData RoleBaseData { get { return _roleBaseData as RoleNpcData;} }
	public Vector3 initForward = Vector3.up;

	protected virtual bool CanCheckOther { get { return true; }}
	
	/// <summary>
	/// Set by RoleCountryMonster.InitData from the matched NPC config's CopyId; it stays 0 when no
	/// seal config matches.
	/// </summary>
	protected int _copyId;
	public int CopyID { get { return _copyId; } }

	public NPC_ENTER_COPY_TYPE NpcEnterCopyType { get { return _enterCopyType; } }

	public bool IsShowInSmallMap = true;

	protected float _sqrCheckDis = 1f;
	public float SqrCheckDis{get{return _sqrCheckDis;}}
	protected const float CHECK_IN_AREAN_TIME = 0.5f;
	protected bool _showSelectStateEffect = true;
	/// <summary>
	/// When true, LoadModels attaches the shadow sub-model; a subclass must clear it before
	/// LoadModels runs to skip the shadow.
	/// </summary>
	protected bool _autoAddShadow = true;
    protected float _checkFactor;

	/// <summary>
	/// Places the role on the NPC layer; RoleMonster.InitData later moves monsters to the MONSTER
	/// layer.
	/// </summary>
	public override void Init()
	{
		base.Init();
        SetLayer((int)RoleLayerType.NPC, false);
	}

	/// <summary>
	/// Adds move, display, action, effect, skill and sound behaviours, in that order, after
	/// whatever the base adds.
	/// </summary>
	protected override void AddBehaviours()
	{
		base.AddBehaviours();
		AddMoveBehaviour();
		AddDisplayComponent();
		AddActionBehaviour();
		AddEffectBehaviour();
		AddSkillBehaviour();
		AddSoundBehaviour();
	}

	/// <summary>
	/// The main model comes from RoleBaseData._url, so the url must already be set by the config
	/// step; the shadow is added under the name "shadow" at zero offset and scale 1.
	/// </summary>
	public override void LoadModels()
	{
		LoadMainModel(RoleBaseData._url);

		if(_autoAddShadow)
			AddSubModel("shadow", "complete/prefab/mogoshadow", "", Vector3.zero, Vector3.zero, 1.0f);
	}

	/// <summary>
	/// Empty hook; subclasses override it to react when a check-in-area test passes.
	/// </summary>
	public virtual void CheckInAreanDo()
	{
	}

	/// <summary>
	/// Creates config effect 100003 and attaches it to the head bone; RemoveSelectedState removes
	/// it by the same config id, so both methods must keep the same id.
	/// </summary>
	public void AddSelectedState()
	{
		int id = CreateConfigEffect(100003);
		SetEffectAttach(id, SELFROLE_BIP_NAME.HEAD);
	}

	public void RemoveSelectedState()
	{
		RemoveConfigEffect(100003);
	}
    protected string _canNotDonpcFunDesc;
    /// <summary>
    /// Default allows the NPC function; an override that returns false sets _canNotDonpcFunDesc
    /// first, so canNotDonpcFunDesc is meaningful only after a false result.
    /// </summary>
    public virtual bool isCanDoNpcFun() { return true; }
    public virtual string canNotDonpcFunDesc() { return _canNotDonpcFunDesc; }
    public bool IsPendAnt;

	/// <summary>
	/// Runs the base click handling first, then broadcasts OnNpcClick with this role.
	/// </summary>
	public override void OnClick()
	{
		base.OnClick();
		EventManager.Send(EventEnum.OnNpcClick, this);
	}
    /// <summary>
    /// No-op hook for subclasses that take a config object.
    /// </summary>
    public virtual void SetConfig(ConfigBase config) { }
}


/// <summary>
/// Monster role driven by server sync data. It reads its template from ConfigMonster, replays
/// synced buffs, and follows hp, camp, state and dye changes through field callbacks.
/// </summary>
public class RoleMonster : RoleNpcBase
{
	/// <summary>
	/// Hides the base property with a RoleMonsterData cast; the cast yields null if Init has been
	/// replaced by a different data type.
	/// </summary>
	public new RoleMonsterData RoleBaseData { get { return _roleBaseData as RoleMonsterData; } }

	/// <summary>
	/// Boss matches the value 2 that isBoss compares against ConfigMonster.Type.
	/// </summary>
	public enum Type
	{
		Normal = 1,
		Boss = 2,
	}
    private ConfigMonster _configMonster;
    /// <summary>
    /// Copied from ConfigMonster.EffectScale in InitConfigData; it stays 0 when the template is
    /// missing from the table.
    /// </summary>
    private float _configEffectScale;
	public float ConfigEffectScale
	{
		get
		{
			return _configEffectScale;
		}
	}
    

	/// <summary>
	/// Moves the role to the MONSTER layer, then, when sync data is present, copies camp and logic
	/// type and applies the synced facing angle. Buffs already in the snapshot are added last.
	/// </summary>
	public override void InitData(SyncObject syncData)
	{
        base.InitData(syncData);

        SetLayer((int)RoleLayerType.MONSTER, false);
        if (syncData != null)
        {
            _camp = RoleBaseData.SyncData.fight_info.camp;
			// A monster whose logic type is player gets the player subtype, so it is handled like
			// a player character.
			if ((int)MonsterLogicType.player == RoleBaseData.SyncData.monster_logic_type)
			{
				_subType = SubType.player;
			}

            // In the secret-area scene, the synced angle is applied only when the map's
            // birth-point data has a first entry with more than three values. In every other
            // scene, the synced angle is always applied.
            if (SceneControl.CurScene != null && SceneControl.CurScene._configMapConfig != null && SceneControl.IsInSecretAreaActScene)
            {
                //临时修改, 秘境可能会出现生敌不同方向
                var sList = RecyclePoolControl.GetCacheList<List<List<float>>>(SceneControl.CurScene._configMapConfig.birthPointData, false);
                if (sList != null && sList.Count > 0 && sList[0].Count > 3)
                {
                    var start = sList[0][1];
                    var end = sList[0][3];
                    int nAngle = RoleBaseData.SyncData.angle;
                    SetAngle(nAngle);
                }
            }
            else
            {
                SetAngle(RoleBaseData.SyncData.angle);
            }
        }

        // Replays the buffs present in the initial snapshot; buffs added, removed or updated later
        // arrive through the callbacks registered in AddFieldEvent.
        var buffs = RoleBaseData.SyncData.sync_buff_data;
        if (buffs != null)
        {
            var tBuffs = buffs.buffs;
            var enumerator = tBuffs.GetMapIEnumerator();
            while (enumerator.MoveNext())
            {
                AddBuff(enumerator.Current.Value as BuffSync);
            }
        }
	}
    /// <summary>
    /// Zero means no weapon; it is set from the resmodel's DefaultWeaponId in InitConfigData and
    /// reset to 0 in Init.
    /// </summary>
    int _weaponResId = 0;

    /// <summary>
    /// After the base models load, attaches the weapon prefab at the "set Prop1" mount, but only if
    /// a weapon id is set and its resmodel has a non-empty url.
    /// </summary>
    public override void LoadModels()
    {
        base.LoadModels();

        //weapon
        if (_weaponResId != 0)
        {
            ConfigResmodel resConfig = ConfigManager.GetConfig<ConfigResmodel>(_weaponResId);
            if (resConfig != null && "" != resConfig.ResUrl)
            {
                string url = "prefab/char/" + resConfig.ResUrl;
				AddSubModel("weapon", url, "set Prop1", Vector3.zero, Vector3.zero, 1.0f);
            }
        }
    }

	/// <summary>
	/// Loads the monster template by _templateId and applies scale, body radius, name visibility
	/// and skill priority. It also fills the model url, icon, size and weapon id that LoadModels
	/// later reads.
	/// </summary>
	public virtual void InitConfigData()
	{
        _configMonster = ConfigManager.GetConfig<ConfigMonster>(RoleBaseData._templateId);
        if (_configMonster != null)
            _configEffectScale = _configMonster.EffectScale;
        if (_configMonster != null)
        {
            float scale = _configMonster.ScaleValue;
            // A configured scale of 0 counts as unset; for example, ScaleValue 0 gives SetScale(1,
            // 0), while 1.5 is applied unchanged.
            if (0 == scale) 
            {
                scale = 1f;
            }

            SetScale(scale, 0);

            RoleBaseData.ResId = _configMonster.ResID;

            _radius = _configMonster.BodyRadius;   // 怪物有因为比例的原因 这里需要配置
            // The config flag is inverted when it is copied, so a true isShowName in the table
            // hides the name.
            RoleBaseData.isShowName = !_configMonster.isShowName;

            // isBoss reuses the _configMonster already loaded above, so it does not look up the
            // table again here.
            if (isBoss)
            {
                _subType = SubType.boss;
                RoleBaseData.SkillSelPrioRity = SKILL_SELECT_PRIORITY.BOSS;
            }

			// Logic type is checked after the boss rule and overrides it; an async_monster boss
			// ends up with PLAYER priority.
			if(RoleBaseData.monsterLogicType == MonsterLogicType.async_monster)
			{
				RoleBaseData.SkillSelPrioRity = SKILL_SELECT_PRIORITY.PLAYER;
			}
			else if(RoleBaseData.monsterLogicType == MonsterLogicType.partner_monster)
			{
				RoleBaseData.SkillSelPrioRity = SKILL_SELECT_PRIORITY.BOSS;
			}

            ConfigResmodel resConfig = ConfigManager.GetConfig<ConfigResmodel>(_configMonster.ResID);
            RoleBaseData.IconUrl = resConfig.HeadIcon;
            // Full-path entries use ResUrl as stored; otherwise it is prefixed, so ResUrl "abc"
            // becomes "prefab/char/abc".
            RoleBaseData._url = resConfig.IsFullPath ? resConfig.ResUrl : "prefab/char/" + resConfig.ResUrl;
            RoleBaseData.ResHeight = resConfig.ResHeight;
            RoleBaseData.ResWidth = resConfig.ResWidth;
            _weaponResId = resConfig.DefaultWeaponId;
        }
        else
        {
            Log.LogError(new object[] { "ConfigMonster表里面没有这个id", RoleBaseData._templateId });
		}
	}

	/// <summary>
	/// Every callback registered here has a matching removal in RemoveFieldEvent. hp and max_hp
	/// share HpUpdate, so a change to either refreshes the same display.
	/// </summary>
	protected override void AddFieldEvent()
	{
		base.AddFieldEvent();

		if (RoleBaseData.SyncData != null)
		{
			if (RoleBaseData.SyncData.sync_buff_data != null && RoleBaseData.SyncData.sync_buff_data.buffs != null)
			{
				RoleBaseData.SyncData.sync_buff_data.buffs.AddOnAddCallBack(AddOneBuff);
				RoleBaseData.SyncData.sync_buff_data.buffs.AddOnDelCallBack(RemoveOneBuff);
				RoleBaseData.SyncData.sync_buff_data.buffs.AddOnUpdateCallBack(UpdateOneBuff);
			}
			if (RoleBaseData.SyncData.final_fight_attr != null)
			{
                RoleBaseData.SyncData.final_fight_attr.RegisterFieldUpdateCallBack("hp", HpUpdate);
                RoleBaseData.SyncData.final_fight_attr.RegisterFieldUpdateCallBack("max_hp", HpUpdate);
				RoleBaseData.SyncData.final_fight_attr.RegisterFieldUpdateCallBack("hurt_abosorb", AbosorbUpdate);
			}
			if (RoleBaseData.SyncData.fight_info != null)
			{
                RoleBaseData.SyncData.fight_info.RegisterFieldUpdateCallBack("fight_state", OnBuffStateChange);
                RoleBaseData.SyncData.fight_info.RegisterFieldUpdateCallBack("entity_state", SetRoleState);
                RoleBaseData.SyncData.fight_info.RegisterFieldUpdateCallBack("camp", UpdateRoleSide);
                // The isfighting callback exists only in the level 70 and 80 suit copies;
                // RemoveFieldEvent tests the same scene flags, so the pair matches only while
                // those flags keep their values.
                if (SceneControl.IsInSuitCopyLv70 || SceneControl.IsInSuitCopyLv80)
                {
                    RoleBaseData.SyncData.fight_info.RegisterFieldUpdateCallBack("isfighting", IsFightingStateChange);
                }
			}
            RoleBaseData.SyncData.RegisterFieldUpdateCallBack("cur_dye", CheckCurDyeChange);
        }
	}

    /// <summary>
    /// Sends onCharDescShow with the gold icon and language word 1000063 when fighting or 1000064
    /// when not, and the argument layout {role, [icon, text], id, 2}. The ids are 703 and 704
    /// respectively.
    /// </summary>
    public void IsFightingStateChange()
    {
        if (RoleBaseData.IsFighting)
        {
            string[] args = new string[2];
            args[0] = ResUrlDefine.PIAO_JINBI;
            args[1] = LanguageManager.GetWord(1000063);
            object[] arg = { this, args, 703, 2};
            EventManager.Send(EventEnum.onCharDescShow, arg);
        }
        else 
        {
            string[] args = new string[2];
            args[0] = ResUrlDefine.PIAO_JINBI;
            args[1] = LanguageManager.GetWord(1000064);
            object[] arg = { this, args, 704, 2 };
            EventManager.Send(EventEnum.onCharDescShow, arg);
        }
    }

	/// <summary>
	/// base.Init runs RoleNpcBase.Init, which sets the NPC layer. A fresh RoleMonsterData then
	/// replaces any earlier data, the weapon id and subtype are reset, and the born animation is
	/// cross-faded in.
	/// </summary>
	public override void Init()
	{
		base.Init();        
        InitContainner();
		_roleBaseData = new RoleMonsterData();
		_weaponResId = 0;
		_subType = SubType.monster;

		CrossFade("Base Layer.born", 1.0f, 0.1f);
	}

    /// <summary>
    /// Partner monsters pass a null dye. Normal and call monsters take the dye tied to their
    /// resmodel and return without change when the config or dye is missing. Any other logic type
    /// uses the server's cur_dye.
    /// </summary>
    protected override void CheckCurDyeChange()
    {
        if (RoleBaseData == null)
        {
            return;
        }

        DyeData dyeData = null;
        if (RoleBaseData.monsterLogicType != MonsterLogicType.partner_monster)
        {
            if (RoleBaseData.monsterLogicType == MonsterLogicType.normal_monster || RoleBaseData.monsterLogicType == MonsterLogicType.call_monster)
            {
                ConfigMonster configMonster = _configMonster;
                if (configMonster == null)
                {
                    configMonster = ConfigManager.GetConfig<ConfigMonster>(RoleBaseData._templateId);
                }
                if (configMonster == null)
                {
                    return;
                }

                dyeData = RoleUtil.GetDyeDataByRes(configMonster.ResID);
                if (dyeData == null)
                {
                    return;
                }
            }
            else if (RoleBaseData != null && RoleBaseData.SyncData != null && RoleBaseData.SyncData.cur_dye != null)
            {
                dyeData = RoleBaseData.SyncData.cur_dye;
            }
        }
        DoChangeDye(dyeData, RoleBaseData.ResId);
    }

    /// <summary>
    /// Sends hideBloodAndEnergy with true on revival; OnDead sends the same event with false.
    /// </summary>
    protected override void OnRelife()
    {
        base.OnRelife();
        EventManager.Send(EventEnum.hideBloodAndEnergy, new object[] { this, true });
    }

	/// <summary>
	/// The base death handling always runs. The die effect, model hiding, follow-up text, events
	/// and guild-boss talk run only when the monster template was loaded.
	/// </summary>
	public override void OnDead()
	{
        base.OnDead();
        if (_configMonster != null)
        {
            CreateConfigEffect(_configMonster.DieEffectId);
            if (_configMonster.isDisposeModelOnDie && gameObject != null)
            {
                SetIsShow(false);
            }

            DeadFllow();

            EventManager.Send(EventEnum.hideBloodAndEnergy, new object[] { this, false });
            EventManager.Send(EventEnum.OnMonsterDead, this);


            if(RoleControl.CheckIsGuildBoss(RoleBaseData._templateId))
            {
                EventManager.Send(EventEnum.onCharPopupTalk, new object[] { this, LanguageManager.GetWord(1000065) });
            }
        }
	}

    /// <summary>
    /// Sends the configured death text through onDescShow. The priority defaults to 701 and is
    /// replaced by const config 140006 cast to int, so a value of 702.0 gives 702. It is called
    /// only when _configMonster is non-null.
    /// </summary>
    private void DeadFllow()
    {
        if (!string.IsNullOrEmpty(_configMonster.DieFllowDesc))
        {
            int charDescShowPriority = 701;
            ConfigConstconfig configConst = ConfigManager.GetConfig<ConfigConstconfig>(140006);
            if (configConst != null)
            {
                charDescShowPriority = (int)configConst.ConstValue;
            }
            string[] args = new string[2];
            args[0] = string.Empty;
            args[1] = _configMonster.DieFllowDesc;
            object[] arg = { this, args, charDescShowPriority };
            EventManager.Send(EventEnum.onDescShow, arg);
        }
    }

	/// <summary>
	/// Does not call the base, so OnNpcClick is not sent; only OnMonsterClick goes out.
	/// </summary>
	public override void OnClick()
	{
		EventManager.Send(EventEnum.OnMonsterClick, this);
	}

	/// <summary>
	/// Loads and caches the monster template on first use if InitConfigData has not run yet, then
	/// treats a config Type of 2 as a boss.
	/// </summary>
	public bool isBoss
    {
        get
        {
            if(_configMonster == null)
            {
                _configMonster = ConfigManager.GetConfig<ConfigMonster>(RoleBaseData._templateId);
            }
            if (_configMonster != null && 2 == _configMonster.Type)
            {
                return true;
            }

            return false;
        }
    }

	/// <summary>
	/// Unregisters the callbacks added in AddFieldEvent after the base removals.
	/// </summary>
	protected override void RemoveFieldEvent()
	{
		base.RemoveFieldEvent();
		if (RoleBaseData.SyncData != null)
		{
			if (RoleBaseData.SyncData.sync_buff_data != null && RoleBaseData.SyncData.sync_buff_data.buffs != null)
			{
				RoleBaseData.SyncData.sync_buff_data.buffs.RemoveOnAddCallBack(AddOneBuff);
				RoleBaseData.SyncData.sync_buff_data.buffs.RemoveOnDelCallBack(RemoveOneBuff);
				RoleBaseData.SyncData.sync_buff_data.buffs.RemoveOnUpdateCallBack(UpdateOneBuff);
			}
			if (RoleBaseData.SyncData.final_fight_attr != null)
			{
                // Guild boss templates keep their hp, max_hp and hurt_abosorb callbacks registered
                // here.
                if (!RoleControl.CheckIsGuildBoss(RoleBaseData._templateId))
                {
                    RoleBaseData.SyncData.final_fight_attr.RemoveFieldUpdateCallBack("hp", HpUpdate);
                    RoleBaseData.SyncData.final_fight_attr.RemoveFieldUpdateCallBack("max_hp", HpUpdate);
                    RoleBaseData.SyncData.final_fight_attr.RemoveFieldUpdateCallBack("hurt_abosorb", AbosorbUpdate);
                }
			}
			if (RoleBaseData.SyncData.fight_info != null)
			{
                RoleBaseData.SyncData.fight_info.RemoveFieldUpdateCallBack("fight_state", OnBuffStateChange);
                RoleBaseData.SyncData.fight_info.RemoveFieldUpdateCallBack("entity_state", SetRoleState);
                RoleBaseData.SyncData.fight_info.RemoveFieldUpdateCallBack("camp", UpdateRoleSide);
                if (SceneControl.IsInSuitCopyLv70 || SceneControl.IsInSuitCopyLv80)
                {
                    RoleBaseData.SyncData.fight_info.RemoveFieldUpdateCallBack("isfighting", IsFightingStateChange);
                }
			}
            RoleBaseData.SyncData.RemoveFieldUpdateCallBack("cur_dye", CheckCurDyeChange);
        }
	}

    #region 注册怪物血量监听
    /// <summary>
    /// 监听自动战斗中基地的血量
    /// </summary>
    public void RegistEventInMoba()
    {
        // Adds MobaBaseHpUpdate to hp and max_hp next to any existing HpUpdate callbacks, so both
        // run on each change.
        if (RoleBaseData.SyncData != null)
        {
            if (RoleBaseData.SyncData.final_fight_attr != null)
            {
                RoleBaseData.SyncData.final_fight_attr.RegisterFieldUpdateCallBack("hp", MobaBaseHpUpdate);
                RoleBaseData.SyncData.final_fight_attr.RegisterFieldUpdateCallBack("max_hp", MobaBaseHpUpdate);
            }
        }
    }
    /// <summary>
    /// Reports life as a fraction of max life, cast to float before dividing; for example, Life 300
    /// and MaxLife 1200 send 0.25. In the moba scene it reports only from wave 7 onward, and in the
    /// hunting fight scene it always reports.
    /// </summary>
    public void MobaBaseHpUpdate()
    {
        if (SceneControl.IsInMobaScene)
        {
            if (ModelManager.Get<MobaModel>().CurWaveNum >= 7)//召唤出boss时 推送到view层更新血量 ，view层监听该事件
            {
                EventManager.Send(EventEnum.MobaBaseHpUpdateInLastWave, new object[] { this.RoleBaseData._templateId, (float)RoleBaseData.Life / RoleBaseData.MaxLife });
            }
        }
        else if (SceneControl.IsInHunteFightScene)
        {
            //立基基地在boss战开始前就出现在场景中，不用判断几波过了没
            EventManager.Send(EventEnum.MobaBaseHpUpdateInLastWave, new object[] { this.RoleBaseData._templateId, (float)RoleBaseData.Life / RoleBaseData.MaxLife });
        }
    }
    #endregion

	/// <summary>
	/// Passes the hurt straight to the base and returns its result, where true means the hit killed
	/// the role.
	/// </summary>
	public override bool UpdateHurtHp(int divHp, int hit_type, SkillDamageType damageType, Vector3 dir, SideRoleType attSide, SideRoleType tarSide)
	{
        bool isDie = base.UpdateHurtHp(divHp, hit_type, damageType, dir, attSide, tarSide);

		return isDie;
	}

	/// <summary>
	/// Shows or hides config effect 100017; removal uses the same id, so the calls must pair.
	/// </summary>
	public void ShowAlertArea(bool show)
	{
		if (show)
		{
			CreateConfigEffect(100017);
		}
		else
		{
			RemoveConfigEffect(100017);
		}
	}

	/// <summary>
	/// Only whether target is null matters: a non-null target creates config effect 100018, and
	/// null removes it.
	/// </summary>
	public void ShowAttackTargetLine(RoleBase target)
	{
		if (target != null)
		{
			CreateConfigEffect(100018);
		}
		else
		{
			RemoveConfigEffect(100018);
		}
	}

    /// <summary>
    /// Roles on the same side are always the same camp. Otherwise, each key in this role's
    /// samecamplist is looked up in the other's list, and any equal value makes them allies. For
    /// example, {1:5} against {1:5} gives true, and {1:5} against {1:6} gives false.
    /// </summary>
    public override bool IsSameCamp(RoleBaseData other)
    {
        if (RoleBaseData._side != other._side)
        {
            if (RoleBaseData.SyncData == null || RoleBaseData.SyncData.fight_info == null || RoleBaseData.SyncData.fight_info.samecamplist == null)
            {
                return false;
            }
            SyncMap otherMap = null;
            // Only player, monster and pet data carry a samecamplist; for any other data type
            // otherMap stays null and the result is false.
            if (other is RolePlayerBaseData)
            {
                RolePlayerBaseData playerOther = other as RolePlayerBaseData;
                if (playerOther.SyncData != null && playerOther.SyncData.fight_info != null)
                {
                    otherMap = playerOther.SyncData.fight_info.samecamplist;
                }
            }
            else if (other is RoleMonsterData)
            {
                RoleMonsterData monsterOther = other as RoleMonsterData;
                if (monsterOther.SyncData != null && monsterOther.SyncData.fight_info != null)
                {
                    otherMap = monsterOther.SyncData.fight_info.samecamplist;
                }
            }
            else if (other is RolePetData)
            {
                RolePetData petOther = other as RolePetData;
                if (petOther.SyncData != null && petOther.SyncData.fight_info != null)
                {
                    otherMap = petOther.SyncData.fight_info.samecamplist;
                }
            }
            if (otherMap != null)
            {
                using (var enumerator = RoleBaseData.SyncData.fight_info.samecamplist.GetMapIEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        var item = enumerator.Current;
                        if (item.Value.Equals(otherMap.GetValue(item.Key)))
                            return true;
                    }
                }
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// Same rule as the data overload, but both maps come from GetSameCampMap, and a null map on
    /// either side gives false.
    /// </summary>
    public override bool IsSameCamp(RoleBase other)
    {
        RoleBaseData tmpRoleBaseData = other.RoleBaseData;
        if (RoleBaseData._side != tmpRoleBaseData._side)
        {
            SyncMap mySameCampMap = RoleBaseData.GetSameCampMap();
            SyncMap otherSameCampMap = other.RoleBaseData.GetSameCampMap();
            if (mySameCampMap == null || otherSameCampMap == null)
            {
                return false;
            }

            var enumerator = mySameCampMap.GetMapIEnumerator();
            while (enumerator.MoveNext())
            {
                var item = enumerator.Current;
                if (item.Value.Equals(otherSameCampMap[item.Key]))
                    return true;
            }
            return false;
        }
        return true;
    }
}


/// <summary>
/// Monster that is shown and clicked as an NPC. It takes its model, copy id and entry type from an
/// NPC config chosen by scene, and tracks only hp, logic state and lock state.
/// </summary>
public class RoleCountryMonster : RoleMonster
{
	public new RoleCountryMonserData RoleBaseData { get { return _roleBaseData as RoleCountryMonserData; } }
    public int CountryMonsterType = 0;
	/// <summary>
	/// Does not call the base, so none of the monster's buff, camp, state or dye callbacks are
	/// registered; only the four fields below are followed.
	/// </summary>
	protected override void AddFieldEvent()
	{
		if (RoleBaseData.SyncData != null)
		{
            RoleBaseData.SyncData.final_fight_attr.RegisterFieldUpdateCallBack("hp", HpUpdate);
            RoleBaseData.SyncData.final_fight_attr.RegisterFieldUpdateCallBack("max_hp", HpUpdate);
            RoleBaseData.SyncData.RegisterFieldUpdateCallBack("logic_state", ChangeShate);
            RoleBaseData.SyncData.RegisterFieldUpdateCallBack("lock_state", ChangeLockState);
		}
	}

    private void ChangeLockState()
    {
        UpdateHunteLockState();
    }

    /// <summary>
    /// 更新狩猎场锁定状态
    /// </summary>
    private void UpdateHunteLockState()
    {
        // Acts only in the hunting scene and only for templates that are hunting towers. A
        // lock_state of 0 sends the unlock icon, any other value sends the lock icon, and each is
        // paired with this role's id.
        if (!SceneControl.IsInHunteScene)
        {
            return;
        }  
    
        if(!HunteUtil.IsTowerInSceneHunte(RoleBaseData._templateId))
        {
            return;
        }

        EventManager.Send(EventEnum.OnNpcUIDStateChange, new object[] { this.RoleBaseData.lock_state == 0 ? NPC_TYPE_ICON.CHUGUAN_UNLOCK : NPC_TYPE_ICON.CHUGUAN_LOCK, this._id });
    }

	/// <summary>
	/// RoleMonster.Init creates a RoleMonsterData first; it is replaced here so that the
	/// RoleCountryMonserData cast in RoleBaseData succeeds.
	/// </summary>
	public override void Init()
	{
		base.Init();
		_roleBaseData = new RoleCountryMonserData();
	}

	public override void InitData(SyncObject syncData)
	{
		base.InitData(syncData);

		// The template id is still the monster id at this point; InitConfigData later overwrites
		// it with an NPC id.
		int monsterId = RoleBaseData._templateId;
		string monsterIndKey = monsterId.ToString();

		List<ConfigBase> sealList = ConfigManager.GetConfigs<ConfigSealdemon>();
		// Only seal configs for the current map are checked; the first one whose DemonIndex
		// holds the id ends the search.
		for (int i = 0; i < sealList.Count; i++)
		{
			ConfigSealdemon sealconfig = sealList[i] as ConfigSealdemon;

			if (sealconfig.MapId != SceneControl.CurScene.SceneId) continue;

			// The substring test is only a quick filter, since "30" would also match "3001"; the
			// exact comparison on the parsed rows below decides.
			if (sealconfig.DemonIndex.IndexOf(monsterIndKey) >= 0)
			{
				// Each parsed row holds the NPC id in column 0 and the monster id in column 2; for
				// example, row [501, x, 3001] maps monster 3001 to NPC 501.
				List<List<int>> ret2D = StringUtil.FormatStr2Int2D(sealconfig.DemonIndex);

				for (int j = 0; j < ret2D.Count; j++)
				{
                    if (ret2D[j][2] == monsterId)
                    {
                        int npcId = ret2D[j][0];
                        // The seal config's Type is stored as paramInt before the NPC's copy id,
                        // entry type and model url are taken.
                        this.RoleBaseData.paramInt = sealconfig.Type;
                        ConfigNpc npcConfig = ConfigManager.GetConfig<ConfigNpc>(npcId);
                        this.RoleBaseData._npcConfig = npcConfig;
                        _copyId = npcConfig.CopyId;
                        _enterCopyType = (NPC_ENTER_COPY_TYPE)npcConfig.EnterIm;

                        //model
                        ConfigResmodel resConfig = ConfigManager.GetConfig<ConfigResmodel>(npcConfig.ResID);
                        this.RoleBaseData._url = "prefab/char/" + resConfig.ResUrl;
                        return;
                    }
				}
			}
		}
	}

	/// <summary>
	/// Replaces RoleMonster's config step entirely, so monster scale, radius, weapon and skill
	/// priority are not applied. The NPC id is chosen per scene: fixed ids 902 or 901 in the guild
	/// scene, and model lookups in the secret-area, hunting and default cases.
	/// </summary>
	public override void InitConfigData()
	{
		int npcId = 0;

        if (SceneControl.CurScene == null)
        {
            return;
        }

        // Without a current scene, nothing is set and the model url from InitData is kept.
        if (SceneControl.IsInGuildScene)
        {
            if (RoleControl.CheckIsGuildBossNpc(RoleBaseData._templateId))
            {
                npcId = 902;
            }
            else
            {
                npcId = 901;
            }
        }
        else if (SceneControl.IsInSecretAreaActScene)
        {
            npcId = ModelManager.Get<SecretAreaModel>().GetNpcId(RoleBaseData._templateId);
        }
        else if (SceneControl.IsInHunteScene)
        {
            npcId = HunteUtil.GetNpcByMonster(RoleBaseData._templateId);
        }
        else
        {
				npcId = ModelManager.Get<SealDemonModel>().GetNpcId(RoleBaseData._templateId);
                RoleBaseData.paramInt = ModelManager.Get<SealDemonModel>().GetCountryMonsterType(RoleBaseData._templateId);
        }

		ConfigNpc configNpc = ConfigManager.GetConfig<ConfigNpc>(npcId);

		// An unknown NPC id leaves the template id, url and angle unchanged.
		if (configNpc == null)
        {
            return;
        }

		// From here on, _templateId holds the NPC id, so later lookups by template id, such as the
		// hunting-tower checks, use the NPC id.
		RoleBaseData._templateId = npcId;
		RoleBaseData._npcConfig = configNpc;
		RoleBaseData.ResId = configNpc.ResID;

		//model
		ConfigResmodel resConfig = ConfigManager.GetConfig<ConfigResmodel>(configNpc.ResID);

        if (resConfig != null)
        {
            RoleBaseData._url = "prefab/char/" + resConfig.ResUrl;
        }

		SetAngle(210.0f);  // 和美术调整以后 这里的角度应该是这个值 手动使用配置约定~~
		CrossFade("Base Layer.idle", 1, 1.0f, false, 1);
	}

    /// <summary>
    /// An NPC without functions always allows use. For a GuildRobber NPC, the team must pass the
    /// guild check with 3, and no member may be below the level limit: 10 by default, or const
    /// config 1061. Each failure stores its message before returning false.
    /// </summary>
    public override bool isCanDoNpcFun()
    {
        if(RoleBaseData._npcConfig == null || string.IsNullOrEmpty(RoleBaseData._npcConfig.Functions))
            return true;

        if(checkFunStr("GuildRobber"))
        {
            if (!ModelManager.Get<TeamModel>().CheckTeamNumMyGuild(3))
            {
                _canNotDonpcFunDesc = LanguageManager.GetWord(25003);
                return false;
            }

            int limitLevel = 10;
            ConfigConstconfig configConstconfig = ConfigManager.GetConfig<ConfigConstconfig>(1061);
            if (configConstconfig != null)
            {
                limitLevel = (int)configConstconfig.ConstValue;
            }

            // A non-empty result is inserted into language word 25004 as the refusal text.
            string str =  ModelManager.Get<TeamModel>().CheckTeamLevelBelowWithStr(limitLevel);
            if (str != "")
            {
                _canNotDonpcFunDesc = string.Format(LanguageManager.GetWord(25004),str);
                return false;
            }
        }

        return true;
    }
    /// <summary>
    /// Substring match on the Functions string; callers must ensure _npcConfig and Functions are
    /// non-null, as isCanDoNpcFun does.
    /// </summary>
    private bool checkFunStr(string param)
    { 
        return RoleBaseData._npcConfig.Functions.IndexOf(param) >= 0;
    }

	/// <summary>
	/// Only hunting towers run the monster death handling; for every other template, death is
	/// ignored here.
	/// </summary>
	public override void OnDead()
	{
        if (HunteUtil.IsTowerInSceneHunte(RoleBaseData._templateId))
        {
            base.OnDead();
        }
	}

    /// <summary>
    /// logic_state 1 shows config effect 100008 with the model and name. State 2 removes the effect
    /// and hides both. Any other value removes the effect but keeps the model and name shown.
    /// </summary>
    private void ChangeShate()
    {
        if (RoleBaseData.SyncData.logic_state == 1)
        {
            CreateConfigEffect(100008);
            SetGuise(true, false);
            SetShowName(true, false);
        }
        else if (RoleBaseData.SyncData.logic_state == 2)
        {
			RemoveConfigEffect(100008);
            SetGuise(false, false);
            SetShowName(false, false);
        }
        else
        {
			RemoveConfigEffect(100008);
            SetGuise(true, false);
            SetShowName(true, false);
        }
    }

    /// <summary>
    /// Sends OnNpcClick in place of the monster click event, without calling the base.
    /// </summary>
    public override void OnClick()
	{
		EventManager.Send(EventEnum.OnNpcClick, this);
	}

	/// <summary>
	/// Mirrors AddFieldEvent and, like it, skips the base, so only the four callbacks added here
	/// are removed.
	/// </summary>
	protected override void RemoveFieldEvent()
	{
		if (RoleBaseData.SyncData != null)
		{
            RoleBaseData.SyncData.final_fight_attr.RemoveFieldUpdateCallBack("hp", HpUpdate);
            RoleBaseData.SyncData.final_fight_attr.RemoveFieldUpdateCallBack("max_hp", HpUpdate);
            RoleBaseData.SyncData.RemoveFieldUpdateCallBack("logic_state", ChangeShate);
            RoleBaseData.SyncData.RemoveFieldUpdateCallBack("lock_state", ChangeLockState);
		}
	}
}


/// <summary>
/// Pickup role with only a move behaviour. When the main role walks into range, it plays a short
/// rise-and-fall, removes itself and shows a reward text.
/// </summary>
public class RoleDrop : RoleBase
{
	protected override void AddBehaviours()
	{
		base.AddBehaviours();
		AddMoveBehaviour();
	}

	public override void Init()
	{
		base.Init();
		_roleBaseData = new RoleBaseData();

		//drop角色不检测阻挡
		_roleBaseData.isTrigger = false;
	}

	/// <summary>
	/// Countdown timers in seconds for the range check and the animation step; both start at 0, so
	/// each fires on the first Update.
	/// </summary>
	float _checkTime = 0f;
	float _checkTimeAni = 0f;

	/// <summary>
	/// Checks range every 0.2 s and advances the animation every 0.015 s. At most one step runs per
	/// Update, so at 60 fps the animation steps once per frame.
	/// </summary>
	public override void Update()
	{
		_checkTime -= Time.deltaTime;
		if (_checkTime <= 0)
		{
			_checkTime = 0.2f;
			CheckInArean();
		}

		_checkTimeAni -= Time.deltaTime;
		if (_checkTimeAni <= 0)
		{
			_checkTimeAni = 0.015f;
			PlayerGetAnimation();
			PlayerShowAnimation();
		}
	}

	/// <summary>
	/// Compared against the squared horizontal distance, so 10 gives a pickup radius of about 3.16
	/// units.
	/// </summary>
	float _sqrCheckDis = 10f;
	/// <summary>
	/// Starts as true, so a drop that spawns already in range does not trigger; the main role has
	/// to leave and re-enter.
	/// </summary>
	bool _isIn = true;
	/// <summary>
	/// Uses only x and z, so height is ignored. For example, dx 2 and dz 2 give 8, which is inside;
	/// dx 3 and dz 2 give 13, which is outside. Only an outside-to-inside transition sets GetEnd.
	/// </summary>
	void CheckInArean()
	{
		RoleSelf role = RoleControl.MainRole;
		if (role == null)
			return;

		Vector3 posSelf = GetPos();
		Vector3 posRole = role.GetPos();

		float x1 = posSelf.x;
		float x2 = posRole.x;
		float sub_x = x2 - x1;

		float z1 = posSelf.z;
		float z2 = posRole.z;
		float sub_z = z2 - z1;

		float disSqr = sub_z * sub_z + sub_x * sub_x;

		if (disSqr <= _sqrCheckDis)
		{
			if (!_isIn)
			{
				GetEnd = true;
			}

			_isIn = true;
		}
		else
		{
			_isIn = false;
		}
	}
	 
	Vector3 vUpShow = new Vector3(0.2f, 0.3f, 0);

	bool GetEnd = false;
	/// <summary>
	/// Vertical speed per step, reduced by 0.02 each step while the pickup animation runs.
	/// </summary>
	float VY = 0.3f;
	Vector3 aVupShow = new Vector3(0, -0.02f, 0);

	/// <summary>
	/// Each step moves the drop up by VY after lowering it. It rises about 2.1 units over about 14
	/// steps, then falls, and finishes once it is moving down and below map ground height plus 0.5.
	/// </summary>
	void PlayerGetAnimation()
	{
		if (GetEnd)
		{
			VY -= 0.02f;
			Vector3 _pos = GetPos() + new Vector3(0, VY, 0);
			SetPos(_pos);
			Vector3 _demensionPos = MapUtil.GetMapRealPos(_pos);

			GetEnd = true;
			if (VY < 0 && _pos.y < _demensionPos.y + 0.5f)
			{
				DoActionInArean();
				GetEnd = false;
			}
		}
	}

	bool isShow = false;
	void TOShow()
	{
		isShow = true;
		vUpShow = new Vector3(UnityEngine.Random.Range(0f, 0.06f), 0, UnityEngine.Random.Range(0f, 0.06f));
		vUpShow.y = 0.2f;
		SetPos(GetPos() + new Vector3(0, 1.0f, 0));
	}

	void PlayerShowAnimation()
	{
	}

	/// <summary>
	/// The delete event is sent first. Template 3, 2 or 4 picks the text icon, and template 4 also
	/// switches FUC_ID to 115. Any other template returns with no text. The count is shown on the
	/// main role.
	/// </summary>
	void DoActionInArean()
	{
		EventManager.Send(EventEnum.ClientRoleDel, this.RoleBaseData._id);

		string sdesc = "";
        int FUC_ID = 114;

		if (_roleBaseData._templateId == 3)
		{
			sdesc = "yinbi";
		}
		else if (_roleBaseData._templateId == 2)
		{
			sdesc = ResUrlDefine.PIAO_JINBI;
        }
        else if (_roleBaseData._templateId == 4)
        {
            sdesc = "jingyan";
            FUC_ID = 115;
        }
        else
        {
            sdesc = RoleBaseData._name; 
            return;
        }
        string[] args = new string[2];
        args[0] = sdesc;
        args[1] = RoleBaseData.Counts.ToString();
        object[] arg = { RoleControl.MainRole, args, FUC_ID };
		EventManager.Send(EventEnum.onCharDescShow, arg);
	}

	/// <summary>
	/// Destroys the Unity game object after the base clean-up.
	/// </summary>
	public override void Dispose()
	{
		base.Dispose();
		UnityEngine.Object.Destroy(this.gameObject);
	}
}
