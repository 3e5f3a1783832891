/*
 * Country monster data layered on monster data. When an NPC config is set, its id, name and
 * extended name take precedence over the values the monster layer derives from the sync object.
 */
using game_common.net_msg;


public class RoleCountryMonserData : RoleMonsterData
{

	/// <summary>
	/// 事件使用的真名
	/// </summary>
	public string countryMonsteName;


    public override int npcId
    {
        get
        {
            if (_npcConfig != null)
            {
                return _npcConfig.ID;
            }
            return base.npcId;
        }
    }

    /// <summary>
    /// Reads lock_state from the sync object as a MonsterLockState, or UnLock before any object is
    /// attached.
    /// </summary>
    public MonsterLockState lock_state
    {
        get
        {
            if (SyncData != null)
            {
                return (MonsterLockState)SyncData.lock_state;
            }

            return MonsterLockState.UnLock;
        }
    }

    /// <summary>
    /// The config name is copied only while countryMonsteName is empty. Assigning a name fills both
    /// fields, which stops later config lookups.
    /// </summary>
    public override string _name
    {
        get
        {
            if (string.IsNullOrEmpty(countryMonsteName))
                if (npcConfigData != null)
                { 
                    base._name = _npcConfig.Name;
                    countryMonsteName = _npcConfig.Name;
                }
            return base._name;
        }
        set
        {
            base._name = value;
            countryMonsteName = value;
        }
    }


    /// <summary>
    /// Reloads ExName from the config on every read while a config is set, so a value assigned
    /// through the setter is replaced.
    /// </summary>
    public override string TopName
    {
        get
        {
            if (npcConfigData != null)
                base.TopName = _npcConfig.ExName;

            return base.TopName;
        }
        set
        {
            base.TopName = value;
        }
    }

    public override int paramInt
    {
       
        get
        {
            return base.paramInt;
        }
        set
        {
            base.paramInt = value;
        }
    }

}
