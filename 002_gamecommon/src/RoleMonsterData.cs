/*
 * Monster data that prefers the SceneMonster sync object. Template id, level, camp, fight and
 * entity states, hit points, move speed and master id are read from it when present, falling back
 * to locally stored values. Setters for level, hit points and the fighting flag write both into
 * the sync object and locally. Names, top labels and blood-bar type are looked up in ConfigMonster
 * by typeid and cached after the first successful lookup.
 */
using game_common.net_msg;
using ProtoBuf.Net;
using UnityEngine;

public class RoleMonsterData : RoleNpcData
{

    public new SceneMonster SyncData
	{
		get 
		{ 
			return _syncData as SceneMonster;
		}
	}

    /// <summary>
    /// syncData must be a SceneMonster, because dynamic_name is read directly after the base call.
    /// A non-empty dynamic name marks the monster as ObjType.OtherPlayer, replacing whatever type
    /// the base set.
    /// </summary>
    public override void InitSyncData(SyncObject syncData)
    {
		base.InitSyncData (syncData);
        if (!string.IsNullOrEmpty(SyncData.dynamic_name))
        { 
            _objType = ObjType.OtherPlayer;
        }
    }


    public override int _templateId
    {
        get
        {
            if (SyncData != null)
            {
                return SyncData.typeid;
            }
            return base._templateId;
        }
        set
        {
            base._templateId = value;
        }
    }

    public MonsterLogicType monsterLogicType
    {
        get
        {
			if (SyncData != null)
            {
                return (MonsterLogicType)SyncData.monster_logic_type;
            }

            return MonsterLogicType.common;
        }
    }

    /// <summary>
    /// With no fight info the getter returns 1, not the field written by the setter.
    /// </summary>
    public override int entity_state
    {
        set

        {
            base.entity_state = value;
        }
        get
        {
            if (SyncData != null && SyncData.fight_info != null)
                return SyncData.fight_info.entity_state;

            return 1;
        }
    }
    public override int fight_state
    {
        set

        {
            base.fight_state = value;
        }
        get
        {
            if (SyncData != null && SyncData.fight_info != null)
                return SyncData.fight_info.fight_state;

            return base.fight_state;
        }
    }


    public override int _side
    {
        set
        {
            base._side = value;
        }
        get
        {
            if (SyncData != null && SyncData.fight_info != null)
                return SyncData.fight_info.camp;

            return base._side;
        }
    }

    /// <summary>
    /// Local copy used only while no fight info exists; it starts as true.
    /// </summary>
    private bool _isFighting = true;
    public bool IsFighting
    {
        set
        {

			// Fight info stores the flag as an int, 1 for true and 0 for false, and reads treat
			// only 1 as fighting.
			if (SyncData != null && SyncData.fight_info != null)
                SyncData.fight_info.isfighting = value ? 1 : 0;
            _isFighting = value;
        }
        get
        {
            if (SyncData != null && SyncData.fight_info != null)
                return SyncData.fight_info.isfighting == 1;
            return _isFighting;
        }
    }

    public override int _level
    {
        set
        {
            if (SyncData != null)
                SyncData.level = value;
            base._level = value;
        }

        get
        {
            if (SyncData != null)
            {
                return SyncData.level;
            }
            return base._level;
        }

    }

    /// <summary>
    /// AbosorbHP, Energy and MaxEnergy pass straight through to the base implementation.
    /// </summary>
    public override uint AbosorbHP
    {
        set
        {
            base.AbosorbHP = value;
        }
        get
        {
            return base.AbosorbHP;
        }
    }

    /// <summary>
    /// Writes go to both the sync attributes and the base dictionary, so the value remains
    /// available if no sync attributes exist.
    /// </summary>
    public override double Life
    {
        set
        {
            if (SyncData != null && SyncData.final_fight_attr != null)
            {
                SyncData.final_fight_attr.hp = value;
            }
            base.Life = value;
        }

        get
        {
            if (SyncData != null && SyncData.final_fight_attr != null)
            {
                return SyncData.final_fight_attr.hp;
            }
            return base.Life;
        }
    }

    public override double MaxLife
    {
        set
        {
            if (SyncData != null && SyncData.final_fight_attr != null)
            {
                SyncData.final_fight_attr.max_hp = value;
            }
            base.MaxLife = value;
        }

        get
        {
            if (SyncData != null && SyncData.final_fight_attr != null)
            {
                return SyncData.final_fight_attr.max_hp;
            }
            return base.MaxLife;
        }
    }

    public override uint Energy
    {
        set
        {
            base.Energy = value;
        }

        get
        {
            return base.Energy;
        }
    }

    public override uint MaxEnergy
    {
        set
        {
            base.MaxEnergy = value;
        }

        get
        {
            return base.MaxEnergy;
        }
    }

    public override float move_speed
    {
        set
        {
            base.move_speed = value;
        }
        get
        {
            if (SyncData != null && SyncData.moveinfo != null)
                return SyncData.moveinfo.move_speed;

            return base.move_speed;
        }
    }
    /// <summary>
    /// Resolves an empty name from dynamic_name if the sync object has one, otherwise from the
    /// ConfigMonster name for typeid. The result is cached in base._name. If the config is missing,
    /// nothing is cached and the lookup repeats on the next read. An attached sync object is needed
    /// whenever the name is empty.
    /// </summary>
    public override string _name
    {
        get
        {
            if (string.IsNullOrEmpty(base._name))
                if (string.IsNullOrEmpty(SyncData.dynamic_name))
                {
                    int templateId = SyncData.typeid;
                    var configMonster = ConfigManager.GetConfig<ConfigMonster>(templateId);
                    if (configMonster == null)
                    {
                        return base._name;
                    }
                    base._name = configMonster.Name;
                }
                else
                {
                    base._name = SyncData.dynamic_name;
                }
            return base._name;
        }
        set
        {
            base._name = value;
        }
    }

    /// <summary>
    /// Cached by the TopName getter; it stays null, and the lookup is retried, while the config
    /// lookup fails.
    /// </summary>
    private ConfigMonster configMonster;

    /// <summary>
    /// Once the config is found, its ExName is copied into TopName, and later reads skip the lookup
    /// and return whatever TopName holds.
    /// </summary>
    public override string TopName
    {
        get
        {
            if (configMonster == null && SyncData != null)
            {
                int templateId = SyncData.typeid;
                configMonster = ConfigManager.GetConfig<ConfigMonster>(templateId);
                if (configMonster != null)
                    base.TopName = configMonster.ExName;
            }
            

            return base.TopName;
        }
        set
        {
            base.TopName = value;
        }
    }

    /// <summary>
    /// Needs an attached sync object; returns null only when that object lacks fight info.
    /// </summary>
    public override SyncMap GetSameCampMap()
    {
        if (SyncData.fight_info == null)
            return null;
        return SyncData.fight_info.samecamplist;
    }

    public override uint masterId
    {
        set
        {
            base.masterId = value;
        }

        get
        {
            if (SyncData != null)
                return SyncData.master_uid;

            return base.masterId;
        }
    }
    
	public override bool IsCheckPoint { get { return false; } }

	/// <summary>
	/// -1 means not yet loaded. The getter replaces it with the config's IsShowBloodInit and keeps
	/// that value, but retries while there is no sync object or config.
	/// </summary>
	private int _showBloodType = -1;
	/// <summary>
	/// 是否显示以及显示哪些血条
	/// </summary>
	/// <value>The type of the show blood.</value>
	public int ShowBloodType
	{
		get{
			if(_showBloodType != -1)
				return _showBloodType;
			
			if (SyncData != null)
			{
				int templateId = SyncData.typeid;
				var config = ConfigManager.GetConfig<ConfigMonster>(templateId);
				if(config != null)
					_showBloodType = config.IsShowBloodInit;
			}
			return _showBloodType;
		}
	}

    /// <summary>
    /// Defaults to MONSTER and, unlike the base property, keeps values assigned to it.
    /// </summary>
    private SKILL_SELECT_PRIORITY _SkillSelPrioRity = SKILL_SELECT_PRIORITY.MONSTER;
    public override SKILL_SELECT_PRIORITY SkillSelPrioRity { 
        get{ 
            return _SkillSelPrioRity;
        } 
        set
        { 
            _SkillSelPrioRity=value;
        } 
    }
}
