/*
 * Base data for NPC-like roles. It adds the NPC config, reads the template id from a SceneNpc sync
 * object's npcid, and fills an empty name or top label from the config.
 */
using ProtoBuf.Net;
using game_common.net_msg;
using UnityEngine;


public class RoleNpcData : RoleBaseData
{
    /// <summary>
    /// Assigned from outside and read through npcConfigData by the name and label getters.
    /// </summary>
    public ConfigNpc _npcConfig;

    private bool hasSetName = false;

    public new SceneNpc SyncData
	{
		get 
		{ 
			return _syncData as SceneNpc;
		}
	}

    public override void InitSyncData(SyncObject syncData)
    {
		base.InitSyncData (syncData);
        if (SyncData != null && null != SyncData)
        { 
            _objType = ObjType.NPC;
        }
    }

    
    /// <summary>
    /// The config name is applied only when no name was ever assigned and the current one is empty.
    /// It goes through the virtual setter, so derived setters also run and hasSetName becomes true,
    /// ending further lookups.
    /// </summary>
    public override string _name
    {
        get
        {
            if(!hasSetName)
                if (string.IsNullOrEmpty(base._name))
                    if (npcConfigData != null)
                        _name = _npcConfig.Name;

            return base._name;
        }
        set
        {
            hasSetName = true;
            base._name = value;
        }
    }
   

    public override string TopName
    {
        get
        {
            if (string.IsNullOrEmpty(base.TopName))
                if (npcConfigData != null)
                    base.TopName = _npcConfig.ExName;

            return base.TopName;
        }
        set
        {
            base.TopName = value;
        }
    }

    public override int _templateId
    { 
        get
        {
            if (SyncData != null)
            {
                return (int)SyncData.npcid;
            }
            return base._templateId;
        }
        set
        {
            base._templateId = value;
        }

    }

    public int npcModelId{
        get{
			return 0;
        }
    }

    /// <summary>
    /// Overridable source of the config used by the name and label getters; here it returns
    /// _npcConfig.
    /// </summary>
    protected virtual ConfigNpc npcConfigData
    {
        get
        {
            return _npcConfig;
        }
    }


    /// <summary>
    /// 用于拉动副本NPC使用
    /// </summary>
    public bool IsSpecialNpc;
    public NpcModelType SpecialType;
    public int SpecialTemplateId;
}
