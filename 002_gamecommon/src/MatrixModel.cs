/*
 * Reads the player's matrix state from the main role's synced data and combines it with matrix,
 * level, changer and attribute-item configs. It answers UI questions: the current level and id,
 * which skills and matrices are unlocked, the summed attribute list, and whether upgrade, HuaLing
 * or HuaXing actions can be afforded now. UpdateHuanLingDynamicData copies refine records into a
 * local dictionary, and CaculateAttribute and the HuaLing checks read that copy, so it must be
 * refreshed before they give current answers. Several lookups are cached in fields on first use.
 * Several list results are shared fields that the next call clears and refills.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using game_common.net_msg;
using System.Collections;

public class MatrixModel : ModelBase
{

    /// <summary>
    /// Cached last ConfigMatrixlevel entry, filled once by GetMatrixMaxLevelBaseData and never
    /// reset in this class.
    /// </summary>
    private ConfigMatrixlevel _maxMatrixLevelBaseData = null;
    /// <summary>
    /// Shared result list of GetAllMatrixBaseDatas; each call clears and refills it, so a list
    /// returned earlier changes under its holder.
    /// </summary>
    private List<ConfigMatrix> _allMatrixBaseDatas = null;

    public override void Init()
    {
        base.Init();

    }

    /// <summary>
    /// Null unless the main role, its sync data and its player record all exist; the getters below
    /// fall back to null or 0 through this check.
    /// </summary>
    private MatrixRecord selfMatrixData
    {
        get
        {
            if (RoleControl.MainRole != null && RoleControl.MainRole.RoleBaseData.SyncData != null && RoleControl.MainRole.RoleBaseData.SyncData.player != null)
            {
                return RoleControl.MainRole.RoleBaseData.SyncData.player.matrix;
            }
            return null;
        }
    }

    public SyncMap GetMatrixTransDynamicData()
    {
        if (selfMatrixData != null)
            return selfMatrixData.trans;

        return null;
    }

    public int MatrixLevel
    {
        get
        {
            if (selfMatrixData != null)
                return selfMatrixData.level;

            return 0;
        }
    }

    public int MaxtrixId
    {
        get
        {
            if (selfMatrixData != null)
                return selfMatrixData.matrix_id;

            return 0;
        }
    }

    /// <summary>
    /// Walks the synced trans map and returns the first entry whose matrix_id matches, or null when
    /// there is no matrix data or no match; the match is on the entry's matrix_id field, not on the
    /// map key.
    /// </summary>
    public MatrixTrans GetTransDynamicData(int matrixId)
    {
        MatrixTrans ret = null;
        if (selfMatrixData != null)
        {
            IEnumerator<KeyValuePair<object, object>> ie = selfMatrixData.trans.GetMapIEnumerator();
            while (ie.MoveNext())
            {
                MatrixTrans trans = ie.Current.Value as MatrixTrans;
                if (trans.matrix_id == matrixId)
                {
                    ret = trans;
                    break;
                }
            }
        }
        return ret;
    }

    /// <summary>
    /// True only when the skill id is listed in the level config for the current MatrixLevel; with
    /// no matrix data it is false.
    /// </summary>
    public bool IsSkillActive(int skillId)
    {
        bool ret = false;
        if (selfMatrixData != null)
        {
            ConfigMatrixlevel baseData = ConfigManager.GetConfig<ConfigMatrixlevel>(MatrixLevel);
            if (baseData.MatrixSkillList != null && baseData.MatrixSkillList.Contains(skillId))
            {
                ret = true;
            }
        }

        return ret;
    }

    /// <summary>
    /// Returns the ID of the first level config, in ConfigManager's list order, whose skill list
    /// contains the skill, or 0 when none does.
    /// </summary>
    public int GetSkillActiveLevel(int skillId)
    {
        int ret = 0;
        List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigMatrixlevel>();
        for (int i = 0; i < configs.Count; i++)
        {
            ConfigMatrixlevel config = configs[i] as ConfigMatrixlevel;
            if (config.MatrixSkillList != null && config.MatrixSkillList.Contains(skillId))
            {
                ret = config.ID;
                break;
            }
        }
        return ret;
    }

    /// <summary>
    /// Refine records keyed by item_id, rebuilt wholesale by UpdateHuanLingDynamicData.
    /// </summary>
    private Dictionary<int, Refine> _refineDic = new Dictionary<int, Refine>();
    /// <summary>
    /// Clears the copy first, so a null map leaves it empty. Only records whose attribute item
    /// config has Belong 4 are kept, the same filter GetAllMatrixHuanLingBaseDatas uses. Each
    /// item_id may appear only once, since Dictionary.Add throws on a repeated key.
    /// </summary>
    public void UpdateHuanLingDynamicData(SyncMap refineMap)
    {
        _refineDic.Clear();
        if (refineMap != null)
        {
            IDictionaryEnumerator orders = refineMap.GetMapIEnumerator();
            while (orders.MoveNext())
            {
                Refine refine = orders.Entry.Value as Refine;
                ConfigAttributeitem itemConifg = ConfigManager.GetConfig<ConfigAttributeitem>(refine.item_id);
                if (itemConifg.Belong == 4)
                {
                    _refineDic.Add(refine.item_id, refine);
                }
            }
        }
    }

    /// <summary>
    /// Returns the stored num for the id, or 0 when it is absent; the loop body decides on its
    /// first pass, and an empty dictionary skips the loop and yields 0.
    /// </summary>
    public int GetHuanLingUseCntById(int id)
    {
        int ret = 0;
        for (int i = 0; i < _refineDic.Count; i++)
        {
            if (_refineDic.ContainsKey(id))
            {
                ret = _refineDic[id].num;
                break;
            }
        }
        return ret;
    }

    /// <summary>
    /// Lazily filled list of attribute items with Belong 4; because emptiness is the fill test, a
    /// config set with no such items is rescanned on every call.
    /// </summary>
    private List<ConfigAttributeitem> _allHuanLingBaseDatas = new List<ConfigAttributeitem>();
    public List<ConfigAttributeitem> GetAllMatrixHuanLingBaseDatas()
    {
        if (_allHuanLingBaseDatas.Count == 0)
        {
            List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigAttributeitem>();
            for (int i = 0; i < configs.Count; i++)
            {
                ConfigAttributeitem itemConifg = configs[i] as ConfigAttributeitem;
                if (itemConifg.Belong == 4)
                {
                    _allHuanLingBaseDatas.Add(itemConifg);
                }
            }
        }
        return _allHuanLingBaseDatas;
    }

    /// <summary>
    /// Shared result of CaculateAttribute, reset on each call, so callers should read it before
    /// calling again.
    /// </summary>
    private List<List<int>> _attributeList = new List<List<int>>();
    /// <summary>
    /// Returns pairs of attribute id and value. Base pairs come from the current level's
    /// AttrListClient. With caculateAll 1, each trans entry's changer config at its own lv, and
    /// each stored refine multiplied by its num, are merged in: a matching id adds to every pair
    /// with that id, otherwise a new pair is appended. Example: base [[1,100]] and changer
    /// [[1,20],[2,5]] give [[1,120],[2,5]]; a refine with num 3 and [[2,4]] then gives
    /// [[1,120],[2,17]].
    /// </summary>
    public List<List<int>> CaculateAttribute(int caculateAll = 0)
    {
        _attributeList.Clear();

        //基础属性
        ConfigMatrixlevel baseConfig = this.GetMatrixLevelBaseData(this.MatrixLevel);
        if (baseConfig.AttrListClient != null)
        {
            for (int i = 0; i < baseConfig.AttrListClient.Count; i++)
            {
                // Fresh lists are copied from the config so the += merges below never alter the
                // config's own AttrListClient values.
                List<int> attri = new List<int>();
                attri.Add(baseConfig.AttrListClient[i][0]);
                attri.Add(baseConfig.AttrListClient[i][1]);
                _attributeList.Add(attri);
            }
        }

        // Any value other than 1 returns the base attributes only.
        if (caculateAll == 1)
        {
            //化形属性
            SyncMap transMap = this.GetMatrixTransDynamicData();
            if (transMap != null)
            {
                IEnumerator<KeyValuePair<object, object>> ie = transMap.GetMapIEnumerator();
                while (ie.MoveNext())
                {
                    MatrixTrans mapChangeData = ie.Current.Value as MatrixTrans;
                    bool findset = false;
                    if (mapChangeData != null)
                    {
                        ConfigMatrixchanger transConifg = this.GetMatrixTransBaseData(mapChangeData.matrix_id, mapChangeData.lv);

                        if (transConifg != null)
                        {
                            for (int i = 0; i < transConifg.AttrList.Count; i++)
                            {
                                List<int> s = transConifg.AttrList[i];
                                findset = false;
                                for (int j = 0; j < _attributeList.Count; j++)
                                {
                                    if (_attributeList[j][0] == s[0])
                                    {
                                        _attributeList[j][1] += s[1];
                                        findset = true;
                                    }
                                }
                                if (!findset)
                                {
                                    List<int> atr = new List<int>(){ s[0],s[1] };
                                    _attributeList.Add(atr);
                                }
                            }
                        }
                    }
                }
            }

            //化灵属性
            {
                bool findset = false;
                // Reads the refine copy made by UpdateHuanLingDynamicData, not the synced data
                // directly.
                foreach (var kv in _refineDic)
                {
                    Refine refine = kv.Value;
                    int id = refine.item_id;
                    int count = refine.num;
                    ConfigAttributeitem refinConifg = ConfigManager.GetConfig<ConfigAttributeitem>(id);
                    for (int i = 0; i < refinConifg.AttrList.Count; i++)
                    {
                        List<int> s = refinConifg.AttrList[i];
                        findset = false;
                        for (int j = 0; j < _attributeList.Count; j++)
                        {
                            if (_attributeList[j][0] == s[0])
                            {
                                _attributeList[j][1] += s[1] * count;
                                findset = true;
                            }
                        }
                        if (!findset)
                        {
                            List<int> atr = new List<int>() { s[0], s[1] * count };
                            _attributeList.Add(atr);
                        }
                    }

                }
            }
        }
        return _attributeList;
    }

    /// <summary>
    /// Open when the self level reaches the ConstValue of const config 7101, truncated to int; with
    /// no self data the level counts as 0.
    /// </summary>
    public bool IsOpen()
    {
        int lv = RoleControl.SelfData != null ? RoleControl.SelfData._level : 0;
        ConfigConstconfig co = ConfigManager.GetConfig<ConfigConstconfig>(7101);
        int co_needLv = (int)co.ConstValue;

        return lv >= co_needLv;
    }

    /// <summary>
    /// Requires the feature to be open, matrix data to be present and the level to be below the
    /// last level config's ID. It then compares the owned count of item Cost[0] with the amount
    /// Cost[1] from the current level's config.
    /// </summary>
    public bool IsCanUpgrade()
    {
        bool ret = false;
        if (!IsOpen())
        {
            return false;
        }

        if (selfMatrixData == null)
        {
            return false;
        }

        ConfigMatrixlevel nextLvConffig = GetMatrixMaxLevelBaseData();
        if (MatrixLevel >= nextLvConffig.ID)
        {
            return ret;
        }

        ConfigMatrixlevel confg = GetMatrixLevelBaseData(MatrixLevel);
        int costNum = BagModel.NumOwn(confg.Cost[0], true, 0);
        int reqNum = confg.Cost[1];

        ret = costNum >= reqNum;

        return ret;
    }

    /// <summary>
    /// True as soon as any Belong 4 item is owned at least once and its used count from the refine
    /// copy is below its TimeLimit.
    /// </summary>
    public bool IsCanHuaLing()
    {
        bool ret = false;
        if (!IsOpen())
        {
            return false;
        }

        List<ConfigAttributeitem> baseDatas = GetAllMatrixHuanLingBaseDatas();
        for (int i = 0; i < baseDatas.Count; i++)
        {
            ConfigAttributeitem itemBaseData = baseDatas[i];
            int own = BagModel.NumOwn(itemBaseData.ID, true, 0);
            int used = GetHuanLingUseCntById(itemBaseData.ID);
            if (own > 0 && used < itemBaseData.TimeLimit)
            {
                ret = true;
                break;
            }
        }
        return ret;
    }

    /// <summary>
    /// Targets the next changer level: lv + 1 for a matrix already in the trans map, level 0 for
    /// one not yet transformed. Returns false when that level has no config, so a fully transformed
    /// matrix fails here. Only the first ItemCost entry is checked, together with the self level
    /// against NeedLevel.
    /// </summary>
    public bool IsCanHuaXing(ConfigMatrix baseData)
    {
        bool ret = false;
        if (!IsOpen())
        {
            return false;
        }
        int charLevel = 0;
        if (RoleControl.SelfData != null)
        {
            charLevel = RoleControl.SelfData._level;
        }

        ConfigMatrix confg = baseData;
        ConfigMatrixchanger transBaseData = null;
        MatrixTrans trans = GetTransDynamicData(confg.ID);
        if (trans != null)
        {
            transBaseData = GetMatrixTransBaseData(confg.ID, trans.lv + 1);
        }
        else
        {
            transBaseData = GetMatrixTransBaseData(confg.ID, 0);
        }

        if (transBaseData != null)
        {
            int needLevel = transBaseData.NeedLevel;
            int costNum = BagModel.NumOwn(transBaseData.ItemCost[0][0], true, 0);
            int reqNum = transBaseData.ItemCost[0][1];
            if (charLevel >= needLevel && costNum >= reqNum)
            {
                ret = true;
            }
        }

        return ret;
    }

    /// <summary>
    /// Checks matrices with IsAppearance 1 in show mode; the GetAllMatrixBaseDatas call refills the
    /// shared _allMatrixBaseDatas list as a side effect.
    /// </summary>
    public bool IsCanHuaXing()
    {
        bool ret = false;
        if (!IsOpen())
        {
            return false;
        }

        List<ConfigMatrix> baseDatas = GetAllMatrixBaseDatas(1, true);
        for (int i = 0; i < baseDatas.Count; i++)
        {
            bool can = IsCanHuaXing(baseDatas[i]);
            if (can)
            {
                ret = true;
                break;
            }
        }

        return ret;
    }

    public ConfigMatrix GetMatrixBaseData(int matrixId)
    {
        ConfigMatrix ret = ConfigManager.GetConfig<ConfigMatrix>(matrixId);
        return ret;
    }

    public ConfigMatrixlevel GetMatrixLevelBaseData(int level)
    {
        ConfigMatrixlevel ret = ConfigManager.GetConfig<ConfigMatrixlevel>(level);
        return ret;
    }

    /// <summary>
    /// Takes the last entry of ConfigManager's level list as the maximum, so that list's order
    /// decides the cap; cached after the first call.
    /// </summary>
    public ConfigMatrixlevel GetMatrixMaxLevelBaseData()
    {
        if (_maxMatrixLevelBaseData == null)
        {
            List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigMatrixlevel>();
            _maxMatrixLevelBaseData = configs[configs.Count - 1] as ConfigMatrixlevel;
        }
        return _maxMatrixLevelBaseData;
    }

    /// <summary>
    /// Linear scan over all changer configs for the first one with this MatrixId and Level; null
    /// means that level does not exist, which IsTransMax and IsCanHuaXing rely on.
    /// </summary>
    public ConfigMatrixchanger GetMatrixTransBaseData(int matrixId, int level = 0)
    {
        ConfigMatrixchanger ret = null;
        List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigMatrixchanger>();
        for (int i = 0; i < configs.Count; i++)
        {
            ConfigMatrixchanger config = configs[i] as ConfigMatrixchanger;
            if (config.MatrixId == matrixId && config.Level == level)
            {
                ret = config;
                break;
            }
        }
        return ret;
    }

    private List<ConfigMatrix> _baseDatas = new List<ConfigMatrix>();
    /// <summary>
    /// Every matrix config, copied once and sorted by Order ascending; List.Sort is unstable, so
    /// equal Order values have no fixed relative order.
    /// </summary>
    public List<ConfigMatrix> GetAllMatrixBaseDatasEx()
    {
        if (_baseDatas.Count == 0)
        {
            List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigMatrix>();
            for (int i = 0; i < configs.Count; i++)
            {
                ConfigMatrix config = configs[i] as ConfigMatrix;
                _baseDatas.Add(config);
            }
            _baseDatas.Sort(
                delegate(ConfigMatrix a, ConfigMatrix b)
                {
                    return a.Order.CompareTo(b.Order);
                });
        }
        return _baseDatas;
    }

    /// <summary>
    /// A filter of -1 returns all matrices; any other value keeps those whose IsAppearance equals
    /// it. Among those, a hiding one (IsHiding 1) is listed only when IsCanAdd approves it, unless
    /// forShow is false. The result is the shared _allMatrixBaseDatas field, cleared on entry.
    /// </summary>
    public List<ConfigMatrix> GetAllMatrixBaseDatas(int filter = -1, bool forShow = true)
    {
        if (_allMatrixBaseDatas == null)
        {
            _allMatrixBaseDatas = new List<ConfigMatrix>();
        }
        _allMatrixBaseDatas.Clear();
        List<ConfigMatrix> configs = GetAllMatrixBaseDatasEx();
        for (int i = 0; i < configs.Count; i++)
        {
            ConfigMatrix config = configs[i];
            if (filter == -1)
            {
                _allMatrixBaseDatas.Add(config);
            }
            else if (config.IsAppearance == filter)
            {
                if (config.IsHiding == 1 && forShow != false)
                {
                    if (IsCanAdd(config))
                    {
                        _allMatrixBaseDatas.Add(config);
                    }
                }
                else
                {
                    _allMatrixBaseDatas.Add(config);
                }
            }
        }

        _allMatrixBaseDatas.Sort(
            delegate(ConfigMatrix a, ConfigMatrix b)
            {
                return a.Order.CompareTo(b.Order);
            }
        );
        return _allMatrixBaseDatas;
    }

    private List<int> _activeList = new List<int>();
    /// <summary>
    /// Copies the level config's Matrices ids into a shared list that the next call overwrites.
    /// </summary>
    public List<int> GetActiveList(int level)
    {
        _activeList.Clear();
        ConfigMatrixlevel baseData = GetMatrixLevelBaseData(level);
        for (int i = 0; i < baseData.Matrices.Count; i++)
        {
            _activeList.Add(baseData.Matrices[i]);
        }
        return _activeList;
    }

    /// <summary>
    /// A matrix is active when it is listed in the current level's Matrices.
    /// </summary>
    public bool IsMatrixActive(int matrixId)
    {
        List<int> ret = GetActiveList(MatrixLevel);
        return ret.Contains(matrixId);
    }

    private Dictionary<int, int> _minLevelDic = new Dictionary<int, int>();
    /// <summary>
    /// On the first call, builds for every matrix the smallest level config ID whose Matrices list
    /// ends with that matrix, or 1000 when none does. Example: levels 3 and 5 both ending in matrix
    /// 12 map 12 to 3.
    /// </summary>
    public int GetMinLevelByMatrixId(int wingId)
    {
        if (_minLevelDic.Count == 0)
        {
            List<ConfigMatrix> baseDatas = GetAllMatrixBaseDatas();
            List<ConfigMatrixlevel> findDatas = new List<ConfigMatrixlevel>();
            int min = 1000;
            for (int i = 0; i < baseDatas.Count; i++)
            {
                findDatas.Clear();
                min = 1000;
                List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigMatrixlevel>();
                for (int j = 0; j < configs.Count; j++)
                {
                    ConfigMatrixlevel config = configs[j] as ConfigMatrixlevel;
                    if (config.Matrices[config.Matrices.Count - 1] == baseDatas[i].ID)
                    {
                        if (config.ID < min)
                        {
                            min = config.ID;
                        }
                    }
                }

                _minLevelDic.Add(baseDatas[i].ID, min);
            }
        }

        int ret = 1000;
        // TryGetValue writes 0 into ret when the id is missing, so an unknown id returns 0, not
        // 1000.
        _minLevelDic.TryGetValue(wingId, out ret);
        return ret;
    }

    private Dictionary<int, int> _maxLevelDic = new Dictionary<int, int>();
    /// <summary>
    /// Mirrors GetMinLevelByMatrixId but keeps the largest such level ID, starting from 1; in the
    /// example above, matrix 12 maps to 5.
    /// </summary>
    public int GetMaxLevelByMatrixId(int matrixId)
    {
        if (_maxLevelDic.Count == 0)
        {
            List<ConfigMatrix> baseDatas = GetAllMatrixBaseDatas();
            List<ConfigMatrixlevel> findDatas = new List<ConfigMatrixlevel>();
            int max = 1;
            for (int i = 0; i < baseDatas.Count; i++)
            {
                findDatas.Clear();
                max = 1;
                List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigMatrixlevel>();
                for (int j = 0; j < configs.Count; j++)
                {
                    ConfigMatrixlevel config = configs[j] as ConfigMatrixlevel;
                    if (config.Matrices[config.Matrices.Count - 1] == baseDatas[i].ID)
                    {
                        if (config.ID > max)
                        {
                            max = config.ID;
                        }
                    }
                }

                _maxLevelDic.Add(baseDatas[i].ID, max);
            }
        }

        int ret = 1;
        // An unknown id returns 0 here for the same reason, not 1.
        _maxLevelDic.TryGetValue(matrixId, out ret);
        return ret;
    }

    /// <summary>
    /// True only for a matrix already in the trans map whose next changer level has no config; an
    /// untransformed matrix is never max.
    /// </summary>
    public bool IsTransMax(int matrixId)
    {
        bool ret = false;
        MatrixTrans trans = GetTransDynamicData(matrixId);
        if (trans != null)
        {
            ConfigMatrixchanger config = GetMatrixTransBaseData(matrixId, trans.lv + 1);
            if (config == null)
            {
                ret = true;
            }
        }

        return ret;
    }

    /// <summary>
    /// Decides whether a hiding matrix may be listed. Once the feature is open, it passes as soon
    /// as it has a trans entry. Otherwise it passes only when its level 0 changer requirements are
    /// met, as in IsCanHuaXing.
    /// </summary>
    public bool IsCanAdd(ConfigMatrix baseData)
    {
        bool ret = false;

        if (!IsOpen())
        {
            return false;
        }

        int charLevel = 0;
        if (RoleControl.SelfData != null)
        {
            charLevel = RoleControl.SelfData._level;
        }

        ConfigMatrix confg = baseData;
        ConfigMatrixchanger transBaseData = null;
        MatrixTrans trans = GetTransDynamicData(confg.ID);
        if (trans != null)
        {
            ret = true;
        }
        else
        {
            transBaseData = GetMatrixTransBaseData(confg.ID, 0);
            if (transBaseData != null)
            {

                int needLevel = transBaseData.NeedLevel;
                int costNum = BagModel.NumOwn(transBaseData.ItemCost[0][0], true, 0);
                int reqNum = transBaseData.ItemCost[0][1];
                if (charLevel >= needLevel && costNum >= reqNum)
                {
                    ret = true;
                }
            }
        }


        return ret;
    }


}
