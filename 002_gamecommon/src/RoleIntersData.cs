/*
 * Data for an interactive scene object. Its template id, trigger state and user index come from
 * the Inter sync object, and InitSyncData fills in the name, model id and scale from
 * ConfigIntersconfig.
 */
using game_common.net_msg;
using ProtoBuf.Net;
using UnityEngine;

public class RoleIntersData : RoleNpcData
{
	public new Inter SyncData
	{
		get 
		{ 
			return _syncData as Inter;
		}
	}
		
	public override void InitSyncData(SyncObject syncData)
	{
		base.InitSyncData (syncData);
        // base.InitSyncData has already stored the sync object, so _templateId here is the synced
        // iterid. A missing config logs an error and leaves the name, model and scale unchanged.
        ConfigIntersconfig config = ConfigManager.GetConfig<ConfigIntersconfig>(_templateId);
        if(config==null)
        {
            Log.LogError("Intersconfig表不存在ID为："+_templateId+"的数据");
            return;
        }
        string content = config.name;
        content = content.Replace("|", "\n");
        _name = content;
        ResId = config.modelid;
        Vector3 scale=Vector3.one;
        // A scaleValue of 0 keeps unit scale, while 1.5 gives (1.5, 1.5, 1.5).
        if (config.scaleValue != 0)
        {
            scale *= config.scaleValue;
        }
        _configScale = scale;
	}

    /// <summary>
    /// 可互动使用的index
    /// </summary>
    /// <value>The inter fight index.</value>
    public int IntersFightIndex
    {
        get{
            if (SyncData != null)
                return SyncData.userid;

            return 0;
        }
    }

    /// <summary>
    /// True only when a sync object is attached and its state is 0.
    /// </summary>
    public bool IsBeTrigger{
        get{
            return (SyncData != null && SyncData.state == 0);
            
        }
    }

	public override int _templateId
	{ 
		get
		{
			if (SyncData != null)
			{
				return (int)SyncData.iterid;
			}
			return base._templateId;
		}
		set
		{
			base._templateId = value;
		}
		
	}
}
