/*
 * Holds the player's current entry id, read from the synced field meridian_id, and answers lookups
 * over the ConfigVeins table. After the self player is created, it registers a field callback so
 * each change of meridian_id is rebroadcast as OnVeinsUpdate. Helpers step to the next entry by
 * NextId, scan the whole table by Stage or by Rank and Level, check the upgrade conditions, and
 * compute a fight value. Two list fields are reused between calls.
 */
using System.Collections.Generic;
using BRIBETEC.Base.Utils;

public class VeinsModel : ModelBase
{
    /// <summary>
    /// Returned directly by GetSameRankVeinsBaseDatas and cleared on the next call, so a caller
    /// must copy it to keep the result.
    /// </summary>
    private List<ConfigVeins> _sameRankDatas = new List<ConfigVeins>();
    /// <summary>
    /// Scratch list for CaculateFightValue, cleared at the start of each call.
    /// </summary>
    private List<List<int>> _tempAttrList = new List<List<int>>();
    
    public VeinsModel()
    {
        InitEvent();
    }

    private void InitEvent()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfDataInit);
    }

    /// <summary>
    /// Registration waits for selfPlayerCreated because the callback attaches to the player's
    /// synced data.
    /// </summary>
    private void OnSelfDataInit(object obj)
    {
        RoleControl.SelfData.SyncData.player.RegisterFieldUpdateCallBack("meridian_id", OnVeinsUpdate);
    }

    private void OnVeinsUpdate()
    {
        EventManager.Send(EventEnum.OnVeinsUpdate);
    }

    public override void ClearOnChangeRole()
    {
    }

    /// <summary>
    /// Returns 0 until the self player and its synced player data exist.
    /// </summary>
    public int VeinsId
    {
        get
        {
            if (RoleControl.SelfData != null && RoleControl.SelfData.SyncData.player != null)
            {
                return (int)RoleControl.SelfData.SyncData.player.meridian_id;
            }

            return 0;
        }
    }

    /// <summary>
    /// Returns true only when all of these hold: the current entry exists and has a nonzero NextId,
    /// the career transfer check for constant config 7051 passes, and BagModel.NumOwn(9, true, 0)
    /// reaches the entry's Cost.
    /// </summary>
    public bool IsCanUpdate()
    {
        bool canUpdate = false;
        ConfigVeins veinsBaseData = GetVeinsBaseData(VeinsId);
        if (veinsBaseData == null || veinsBaseData.NextId == 0)
        {
            return canUpdate;
        }
        int condition = (int)ConfigManager.GetConfig<ConfigConstconfig>(7051).ConstValue;
        bool allPower = ModelManager.Get<TransferModel>().IsCareerTransferFinish(condition);
        if (allPower == false)
        {
            return canUpdate;
        }
        int owneNum = BagModel.NumOwn(9, true, 0);
        int requestNum = veinsBaseData.Cost;
        if (owneNum >= requestNum)
        {
            canUpdate = true;
        }
        return canUpdate;
    }

    public ConfigVeins GetVeinsBaseData(int id)
    {
        return ConfigManager.GetConfig<ConfigVeins>(id);
    }

    public ConfigVeins GetVeinsNextLevelBaseData(int id)
    {
        ConfigVeins info = null;
        ConfigVeins curData = GetVeinsBaseData(id);
        if (curData != null)
        {
            info = GetVeinsBaseData(curData.NextId);
        }
        return info;
    }

    /// <summary>
    /// Returns the first entry in table order whose Stage equals stage + 1, or null if there is
    /// none. If several entries share that Stage, table order decides which one is returned.
    /// </summary>
    public ConfigVeins GetVeinsNextAttrChangeBaseData(int stage)
    {
        ConfigVeins info = null;
        List<ConfigBase> list = ConfigManager.GetConfigs<ConfigVeins>();
        for (int i = 0; i < list.Count; i++)
        {
            ConfigVeins data = list[i] as ConfigVeins;
            if (data.Stage == stage + 1)
            {
                info = data;
                break;
            }
        }
        return info;
    }

    /// <summary>
    /// Linear scan of the table that returns the first entry matching both Rank and Level, or null.
    /// </summary>
    public ConfigVeins GetVeinsBaseDataByRankAndLevel(int rank, int level)
    {
        ConfigVeins info = null;
        List<ConfigBase> list = ConfigManager.GetConfigs<ConfigVeins>();
        for (int i = 0; i < list.Count; i++)
        {
            ConfigVeins data = list[i] as ConfigVeins;
            if (data.Rank == rank && data.Level == level)
            {
                info = data;
                break;
            }
        }
        return info;
    }

    /// <summary>
    /// curData must exist, because its Rank is read without a check.
    /// </summary>
    public List<ConfigVeins> GetSameRankVeinsBaseDatas(int id)
    {
        _sameRankDatas.Clear();
        ConfigVeins curData = GetVeinsBaseData(id);
        List<ConfigBase> list = ConfigManager.GetConfigs<ConfigVeins>();
        for (int i = 0; i < list.Count; i++)
        {
            ConfigVeins data = list[i] as ConfigVeins;
            if (data.Rank == curData.Rank)
            {
                _sameRankDatas.Add(data);
            }
        }
        return _sameRankDatas;
    }

    /// <summary>
    /// Base attributes are scaled by 1 + LevelRate and truncated to int. Level attributes are then
    /// added to every row with a matching id, or appended if none matches. Example: base [1,100],
    /// LevelRate 0.1 and level [1,20] give 110, then 130.
    /// </summary>
    public int CaculateFightValue(int veinsId)
    {
        _tempAttrList.Clear();
        ConfigVeins baseData = GetVeinsBaseData(veinsId);
        float levelRate = 1.0f + baseData.LevelRate;
        for (int i = 0; i < baseData.AttributeList.Count; i++)
        {
            List<int> data = baseData.AttributeList[i];
            _tempAttrList.Add(new List<int>(){data[0],(int)(data[1]*levelRate)});
            
        }
        for (int i = 0; i < baseData.LevelAttriList.Count; i++)
        {
            List<int> data = baseData.LevelAttriList[i];
            bool isContains = false;
            for (int j = 0; j < _tempAttrList.Count; j++)
            {
                // There is no break here, so every row with this id receives the bonus.
                if (_tempAttrList[j][0] == data[0])
                {
                    _tempAttrList[j][1] += data[1];
                    isContains = true;
                }
            }
            if (isContains == false)
            {
                _tempAttrList.Add(new List<int>() { data[0], data[1] });
            }
        }
        int fightValue = Util.CaculateFightValue(_tempAttrList);
        return fightValue;
    }
}
