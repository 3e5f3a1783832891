/*
 * Pet data that reads template id, master, child id, level, camp, fight and entity states, hit
 * points and move speed from the ScenePet sync object when one is attached, with local values as
 * fallback. Level and hit-point setters write to both places. The top label is built from the
 * master's name, looked up as the local player or through RoleControl. Pets cannot revive, are not
 * checkpoints and always report the PET skill priority.
 */
using game_common.net_msg;
using ProtoBuf.Net;
using UnityEngine;

public class RolePetData : RoleNpcData 
{
	public new ScenePet SyncData
	{
		get 
		{ 
			return _syncData as ScenePet;
		}
	}
		
	/// <summary>
	/// Adds nothing beyond the NPC setup.
	/// </summary>
	public override void InitSyncData(SyncObject syncData)
	{
		base.InitSyncData (syncData);
    }


    public override int _templateId
    {
        get
        {
            if (SyncData != null)
            {
                return SyncData.petid;
            }
            return base._templateId;
        }
        set
        {
            base._templateId = value;
        }
    }

    /// <summary>
    /// Once a sync object is attached the master comes from its masterid, so the setter only
    /// changes the fallback.
    /// </summary>
    public override uint masterId
    {
        set
        {
            base.masterId = value;
        }

        get
        {
            if (SyncData != null)
                return SyncData.masterid;

            return base.masterId;
        }
    }

    public override int childId
    {
        set
        {
            base.childId = value;
        }

        get
        {
            if (SyncData != null)
            {
                return SyncData.child_id;
            }
            return base.childId;
        }
    }

    public override int entity_state
    {
        set
        {
            base.entity_state = value;
        }
        // Returns 1 while there is no fight info, whatever the setter stored.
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
    /// Keeps the sync attribute and the base dictionary in step, and reads prefer the sync value.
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
                return SyncData.final_fight_attr.hp;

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
                return SyncData.final_fight_attr.max_hp;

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

    public bool isvar
    {
        get
        {
            return false;
        }
    }

    public int dyeIndex 
    {
        get{
            return 0;
        }
    }

    /// <summary>
    /// Turns a null name into an empty string so callers never receive null.
    /// </summary>
    public override string _name
    {
        get
        {
            if (string.IsNullOrEmpty(base._name))
                base._name = "";

            return base._name;
        }
        set
        {
            base._name = value;
        }
    }
    /// <summary>
    /// Built only while the label is empty. A master id of 0 gives an empty label, the local
    /// player's id uses RoleControl.SelfData's name, and any other id is looked up as a
    /// RolePlayerBase. The name is wrapped in a color tag with a localized suffix and stored
    /// through the setter, so later reads return it directly. If no name is found, nothing is
    /// stored and the lookup repeats.
    /// </summary>
    public override string TopName
    {
        get
        {
            if (string.IsNullOrEmpty(base.TopName))
            {
                // masterId is unsigned, so this only catches 0.
                if (masterId <= 0)
                {
                    return string.Empty;
                }
                string name = string.Empty;
                if (masterId == RoleModel.PlayerId)
                {
                    if (RoleControl.SelfData != null)
                    {
                        name = RoleControl.SelfData._name;
                    }
                }
                else {//查playerlist
                    RolePlayerBase roleBaseFind = ControlManager.Get<RoleControl>().GetRole<RolePlayerBase>(masterId);
                    if (roleBaseFind != null && roleBaseFind.RoleBaseData != null)
                    {
                        name = roleBaseFind.RoleBaseData._name;
                    }
                }
                if (!string.IsNullOrEmpty(name))
                {
                    TopName = "<color=#13dfdd>" + name + LanguageManager.GetWord(1000068);
                }
            }

            return base.TopName;
        }
        set
        {
            base.TopName = value;
        }
    }

    /// <summary>
    /// Fixed overrides: pets cannot revive and are excluded from checkpoint checks.
    /// </summary>
    public override bool CanRelive { get { return false; } }
    public override bool IsCheckPoint { get { return false; } }

    /// <summary>
    /// Only the getter is overridden, so assignments reach the base setter, which discards them.
    /// </summary>
    public override SKILL_SELECT_PRIORITY SkillSelPrioRity { get { return SKILL_SELECT_PRIORITY.PET; } }



    /// <summary>
    /// Needs an attached sync object; returns null when that object has no fight info.
    /// </summary>
    public override SyncMap GetSameCampMap()
    {
        if (SyncData.fight_info == null)
            return null;
        return SyncData.fight_info.samecamplist;
    }
}
