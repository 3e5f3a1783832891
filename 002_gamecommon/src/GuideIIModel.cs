/*
 * Holds the guide window's data. The growth-guide entry list is created in Init and emptied on
 * reconnect, relogin or role change. Three config tables are copied from ConfigManager into lists
 * on first access, and the same cached list is returned afterwards. GetLvPromoteConfigList filters
 * its cached table by an inclusive level range.
 */
using System.Collections.Generic;
public class GuideIIModel : ModelBase
{
    /// <summary>
    /// 推荐任务
    /// </summary>
    private List<ConfigPromoteself> _promoteselfConfigList = null;

    public GrowGuideItemInfoList growGuideItemInfoList;

    /// <summary>
    /// 一键提升等级
    /// </summary>
    private List<ConfigLevelpromoteselfmain> _levelPrometeConfigList = null;

    private List<ConfigLevelpromoteself> _lvPromoteItemConfigList = null;
    public override void Init()
    {
        base.Init();
        // Created once per Init, so its event subscriptions are made here; ClearOnChangeRole
        // empties it but keeps them.
        growGuideItemInfoList = new GrowGuideItemInfoList();
        EventManager.Regist(EventEnum.OnReConnection, onClearData);
        EventManager.Regist(EventEnum.OnRelogin, onClearData);
    }

    void onClearData(object obj)
    {
        ClearOnChangeRole();
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        // Empties the entries but keeps the same list object, so panels reading through the model
        // see it empty.
        growGuideItemInfoList.growGudieInfoList.Clear();
    }

    public List<ConfigPromoteself> PromoteselfConfigList
    {
        get
        {
            // Built on first read and kept afterwards; ClearOnChangeRole does not reset it.
            if (_promoteselfConfigList == null)
            {
                _promoteselfConfigList = new List<ConfigPromoteself>();
                List<ConfigBase> configList = ConfigManager.GetConfigs<ConfigPromoteself>();
                for (int i = 0; i < configList.Count; i++)
                {
                    // The as cast gives null for a row of another type, and that null is added to
                    // the list.
                    ConfigPromoteself config = configList[i] as ConfigPromoteself;
                    _promoteselfConfigList.Add(config);
                }
            }

            return _promoteselfConfigList;
        }

    }

    /// <summary>
    /// 一键提升等级
    /// </summary>
    public List<ConfigLevelpromoteselfmain> levelPromoteConfigList
    {
        get
        {
            if (_levelPrometeConfigList == null)
            {
                _levelPrometeConfigList = new List<ConfigLevelpromoteselfmain>();
                List<ConfigBase> configList = ConfigManager.GetConfigs<ConfigLevelpromoteselfmain>();
                for (int i = 0; i < configList.Count; i++)
                {
                    ConfigLevelpromoteselfmain config = configList[i] as ConfigLevelpromoteselfmain;
                    _levelPrometeConfigList.Add(config);
                }
            }
            return _levelPrometeConfigList;
        }
    }

    /// <summary>
    /// 根据起始等级获取一键提升物品
    /// </summary>
    /// <param name="startLv"></param>
    /// <returns></returns>
    public List<ConfigLevelpromoteself> GetLvPromoteConfigList(int startLv,int endLv)
    {
        // A new list is built on each call, so callers may change it without affecting the cache.
        List<ConfigLevelpromoteself> list = new List<ConfigLevelpromoteself>();
        if (_lvPromoteItemConfigList == null)
        {
            _lvPromoteItemConfigList = new List<ConfigLevelpromoteself>();
            List<ConfigBase> configList = ConfigManager.GetConfigs<ConfigLevelpromoteself>();
            for (int i = 0; i < configList.Count; i++)
            {
                ConfigLevelpromoteself config = configList[i] as ConfigLevelpromoteself;
                _lvPromoteItemConfigList.Add(config);
            }
        }

        for (int i = 0; i < _lvPromoteItemConfigList.Count; i++)
        {
            ConfigLevelpromoteself config = _lvPromoteItemConfigList[i];
            // Both bounds are inclusive: startLv 10 and endLv 20 keep levels 10 through 20. A
            // startLv above endLv returns an empty list.
            if (config.level >= startLv && config.level <= endLv)
            {
                list.Add(config);
            }
        }
        return list;
    }

   
}
