/*
 * Holds the player's artifact state that other code assigns: current section, resource and skill
 * ids, fight value, property levels, passive skills and transformation list. It answers questions
 * about that state from the config tables. Per-career subsets of the upgrade, passive-skill and
 * appearance tables are filtered by the role's career and cached in lists, which ClearOnChangeRole
 * empties so that the next getter refills them. Eligibility checks such as IsCanUpgrade,
 * IsCanUpsection and IsCanTrans combine these configs with property levels, bag counts and role
 * level. Several getters return shared lists that the next call clears and refills.
 */
using System.Collections.Generic;
using UnityEngine;
using game_common.net_msg;

public class ArtifactModel : ModelBase
{
    /// <summary>
    /// Sections start at 1; IsMatEngouch, IsCanUpgrade and IsCanUpsection look up the upgrade
    /// config for this value.
    /// </summary>
    private int _curArtifactSection = 1;
    private int _curArtifactResId;
    private int _curArtifactSkillId;
    private int _curFightValue;
    private List<PropertyData> _curArtifactPropList = null; //当前神器养成属性列表
    private List<GodPassiveSkill> _curArtifactPassiveSkillList = null; //当前神器技能列表
    private List<GodTrans> _curArtifactTransList = null; //当前神器变身列表
    /// <summary>
    /// 0 means not yet computed; GetMaxSection fills it and keeps it once it is nonzero.
    /// </summary>
    private int _maxSection = 0; //神器最大进阶阶级

    /// <summary>
    /// 当前阶数
    /// </summary>
    public int CurArtifactSection
    {
        get { return _curArtifactSection; }
        set { _curArtifactSection = value; }
    }

    /// <summary>
    /// 当前神器资源id
    /// </summary>
    public int CurArtifactResId
    {
        get { return _curArtifactResId; }
        set { _curArtifactResId = value; }
    }

    /// <summary>
    /// 当前神器被动技能id
    /// </summary>
    public int CurArtifactSkillId
    {
        get { return _curArtifactSkillId; }
        set { _curArtifactSkillId = value; }
    }

    /// <summary>
    /// 当前神器战力
    /// </summary>
    public int CurFightValue
    {
        get { return _curFightValue; }
        set { _curFightValue = value; }
    }

    /// <summary>
    /// 当前神器养成属性
    /// </summary>
    public List<PropertyData> CurArtifactPropList
    {
        get { return _curArtifactPropList; }
        set { _curArtifactPropList = value; }
    }

    /// <summary>
    /// 当前神器技能列表
    /// </summary>
    public List<GodPassiveSkill> CurArtifactPassiveSkillList
    {
        get { return _curArtifactPassiveSkillList; }
        set { _curArtifactPassiveSkillList = value; }
    }

    /// <summary>
    /// 当前神器变身列表
    /// </summary>
    public List<GodTrans> CurArtifactTransList
    {
        get { return _curArtifactTransList; }
        set { _curArtifactTransList = value; }
    }

    /// <summary>
    /// 设置属性等级
    /// </summary>
    /// <param name="propId"></param>
    /// <param name="level"></param>
    public void SetPropLvById(int propId, int level)
    {
        // Only the first property with a matching type is updated; an unknown propId changes
        // nothing.
        for (int i = 0; i < _curArtifactPropList.Count; i++)
        {
            if (_curArtifactPropList[i].type == propId)
            {
                _curArtifactPropList[i].lv = level;
                break;
            }
        }
    }

    /// <summary>
    /// 获得属性等级
    /// </summary>
    /// <param name="propId"></param>
    /// <returns></returns>
    public int GetPropLvById(int propId)
    {
        // Returns 1 when no property has this type.
        int lv = 1;
        for (int i = 0; i < _curArtifactPropList.Count; i++)
        {
            if (_curArtifactPropList[i].type == propId)
            {
                lv = _curArtifactPropList[i].lv;
                break;
            }
        }
        return lv;
    }

    public override void ClearOnChangeRole()
    {
        // The lists are cleared in place, so callers still holding them see them empty. The cached
        // config lists refill for the new career on the next getter call.
        _curArtifactSkillId = 0;
        _curArtifactPropList.Clear();
        _curArtifactTransList.Clear();
        _curArtifactPassiveSkillList.Clear();
        _artifactCurConfig.Clear();
        _artifactTaskConfig.Clear();
        _artifactPassiveConfig.Clear();
        _artifactTransShowCurConfigs.Clear();
    }

    /// <summary>
    /// Filled on first use by GetScale and GetPos, keyed by career id.
    /// </summary>
    private Dictionary<int, float> _scaleDic = new Dictionary<int, float>();
    private Dictionary<int, Vector2> _posDic = new Dictionary<int, Vector2>();
    private List<ConfigBase> _artifactAllConfig = null;
    private List<ConfigBase> _artifactCurConfig = null;
    private List<ConfigBase> _artifactTaskConfig = null;
    private List<ConfigArtifactpassive> _artifactPassiveConfig = null;
    /// <summary>
    /// Scratch lists returned by GetArtifactPassiveSkillBaseData and GetArtifactPassiveSkills. Each
    /// call clears and refills the same instance, so a result a caller got earlier changes too.
    /// </summary>
    private List<ConfigArtifactpassive> _tempArtifactPassiveConfig = null;
    private List<ConfigArtifactpassive> _tempArtifactPassiveConfig2 = null;
    private List<int> _matList = new List<int>();             //材料路径列表
    /// <summary>
    /// Reused buffer that lets ChangeRenderqueue collect renderers without allocating a list on
    /// each call.
    /// </summary>
    private List<Renderer> _rendererList = new List<Renderer>();
    private List<ConfigBase> _artifactTransShowAllConfigs = new List<ConfigBase>();   //外观配置列表
    private List<ConfigBase> _artifactTransShowCurConfigs = new List<ConfigBase>();   //外观配置列表(当前职业)

    public ArtifactModel()
    {
        _curArtifactPropList = new List<PropertyData>();
        _curArtifactPassiveSkillList = new List<GodPassiveSkill>();
        _curArtifactTransList = new List<GodTrans>();
        // The full upgrade and appearance tables are loaded once here; the per-career subsets are
        // derived from them later.
        _artifactAllConfig = ConfigManager.GetConfigs<ConfigArtifactupgrade>();
        _artifactCurConfig = new List<ConfigBase>();
        _artifactTaskConfig = new List<ConfigBase>();
        _artifactPassiveConfig = new List<ConfigArtifactpassive>();
        _tempArtifactPassiveConfig = new List<ConfigArtifactpassive>();
        _tempArtifactPassiveConfig2 = new List<ConfigArtifactpassive>();
        _artifactTransShowAllConfigs = ConfigManager.GetConfigs<ConfigArtifacttransshow>();
    }

    /// <summary>
    /// 获得当前职业的神器基础表配置
    /// </summary>
    /// <returns></returns>
    public List<ConfigBase> GetCurArtifactConfigs()
    {
        // Filtering runs only while the cache is empty. Without role data the empty list is
        // returned uncached, so a later call retries. If no row matches the career, the filter
        // reruns on each call.
        if (_artifactCurConfig.Count == 0)
        {
            if (RoleControl.SelfData == null || RoleControl.SelfData.SyncData == null)
                return _artifactCurConfig;
            int career = RoleControl.SelfData.SyncData.career;
            for (int i = 0; i < _artifactAllConfig.Count; i++)
            {
                ConfigArtifactupgrade cAF = _artifactAllConfig[i] as ConfigArtifactupgrade;
                if (cAF.CareerID == career)
                {
                    _artifactCurConfig.Add(cAF);
                }
            }
        }
        return _artifactCurConfig;
    }

    /// <summary>
    /// 根据阶数获取基础养成属性
    /// </summary>
    /// <param name="level"></param>
    /// <returns></returns>
    public ConfigBase GetArtifactDataByLevel(int level)
    {
        // Makes sure the per-career cache is filled, then returns the first row whose Stage equals
        // level, or null. For level 3 it returns this career's row with Stage 3.
        if (_artifactCurConfig.Count == 0)
            GetCurArtifactConfigs();
        ConfigBase cBase = null;
        for (int i = 0; i < _artifactCurConfig.Count; i++)
        {
            var cData = _artifactCurConfig[i] as ConfigArtifactupgrade;
            if (cData.Stage == level)
            {
                cBase = cData;
                break;
            }
        }
        return cBase;
    }

    /// <summary>
    /// 养成属性是否满级（基础属性表的上限）
    /// </summary>
    /// <param name="curSection"></param>
    /// <param name="propId"></param>
    /// <returns></returns>
    public bool IsFullLevelByPropId(int curSection, int propId)
    {
        // False when the property is absent. With an UpgradeLimit of 10 for the section, a level
        // of 10 or more gives true and 9 gives false.
        bool isMax = false;
        var cConfig = GetArtifactDataByLevel(curSection) as ConfigArtifactupgrade;
        for (int i = 0; i < _curArtifactPropList.Count; i++)
        {
            if (_curArtifactPropList[i].type == propId)
            {
                if (_curArtifactPropList[i].lv < cConfig.UpgradeLimit)
                    break;
                else
                {
                    isMax = true;
                    break;
                }
            }
        }
        return isMax;
    }

    /// <summary>
    /// 养成属性是否全满级(基础属性表)
    /// </summary>
    /// <param name="curSection"></param>
    /// <returns></returns>
    public bool IsAllFullLevel(int curSection)
    {
        // Starts true, so an empty property list counts as fully levelled; any level below the
        // section's UpgradeLimit makes it false.
        bool IsFullLevel = true;
        var cConfig = GetArtifactDataByLevel(curSection) as ConfigArtifactupgrade;
        for (int i = 0; i < _curArtifactPropList.Count; i++)
        {
            if (_curArtifactPropList[i].lv < cConfig.UpgradeLimit)
            {
                IsFullLevel = false;
                break;
            }
        }
        return IsFullLevel;
    }

    /// <summary>
    /// 获取神器最大阶级
    /// </summary>
    /// <returns></returns>
    public int GetMaxSection()
    {
        // Reads the per-career cache as it stands, so GetCurArtifactConfigs must have filled it
        // first. The highest Stage found is kept for later calls once it is nonzero.
        if (_maxSection == 0)
        {
            for (int i = 0; i < _artifactCurConfig.Count; i++)
            {
                ConfigArtifactupgrade cBase = _artifactCurConfig[i] as ConfigArtifactupgrade;
                if (cBase.Stage > _maxSection)
                {
                    _maxSection = cBase.Stage;
                }
            }
        }
        return _maxSection;
    }

    public List<ConfigBase> GetArtifactTaskConfigs()
    {
        // The result is cached after the first non-empty fill; the rows kept are those whose ID
        // TaskConst.IsArtifactTask accepts.
        if (_artifactTaskConfig.Count != 0)
            return _artifactTaskConfig;
        List<ConfigBase> taskConfigs = ConfigManager.GetConfigs<ConfigTaskconfig>();
        for (int i = 0; i < taskConfigs.Count; i++)
        {
            ConfigTaskconfig cConfig = taskConfigs[i] as ConfigTaskconfig;
            if (TaskConst.IsArtifactTask(cConfig.ID))
                _artifactTaskConfig.Add(cConfig);
        }
        return _artifactTaskConfig;
    }

    /// <summary>
    /// 获取神器任务的动态数据
    /// </summary>
    /// <param name="taskId"></param>
    /// <returns></returns>
    public TaskItemInfo GetArtifactTaskDynamicDataByTaskId(int taskId)
    {
        TaskModel taskModel = ModelManager.Get<TaskModel>();
        TaskItemInfo itemData = null;
        // TryGetValue leaves itemData null when the task id is not in the task model's dictionary.
        taskModel.taskItemInfoList.tasks.TryGetValue(taskId, out itemData);
        return itemData;
    }

    /// <summary>
    /// 根据模型ID取得武器模型id
    /// </summary>
    /// <param name="caf"></param>
    /// <returns></returns>
    public int GetEquipModelId(ConfigArtifactupgrade caf)
    {
        // Sex 0 selects ResModel and any other value selects ResModel2; the lookups by resource id
        // below follow the same rule.
        int sex = RoleControl.SelfData.SyncData.sex;
        if (sex == 0)
        {
            return caf.ResModel;
        }
        else
        {
            return caf.ResModel2;
        }
    }

    /// <summary>
    /// 根据神器模型ID取得武器模型资源ID
    /// </summary>
    /// <param name="equipModelId"></param>
    public int GetWeaponResIdFromEquipModelTable(int equipModelId)
    {
        // Returns 0 when the equip model table has no row for the id.
        int id = 0;
        ConfigEquipmodelconfig ecc = ConfigManager.GetConfig<ConfigEquipmodelconfig>(equipModelId);
        if (ecc != null)
        {
            id = ecc.ModelId;
        }
        return id;
    }

    /// <summary>
    /// 根据装备模型资源Id取得该模型相关特效 Resmodel表
    /// </summary>
    /// <param name="equipReslId"></param>
    /// <returns></returns>
    public List<List<string>> GetWeaponEffectFromResModelTable(int equipReslId)
    {
        List<List<string>> effectList = null;
        ConfigResmodel rModel = ConfigManager.GetConfig<ConfigResmodel>(equipReslId);
        // Null is returned when the row is missing or its Sfx text is empty; otherwise Sfx is
        // split into a list of string lists.
        if (rModel != null && !string.IsNullOrEmpty(rModel.Sfx))
        {
            effectList = StringUtil.FormatStr22DList(rModel.Sfx);
        }
        return effectList;
    }

    /// <summary>
    /// 返回材料类型：1基础 2继承 3进阶
    /// </summary>
    /// <param name="itemId"></param>
    /// <returns></returns>
    public int GetMatType(int itemId)
    {
        // Only the stage-1 config is checked, and the groups are tried in order. An item found in
        // UpgradeItem returns 1 even if it also appears in a later group, and 0 means it is in
        // none of them.
        ConfigArtifactupgrade cBase = GetArtifactDataByLevel(1) as ConfigArtifactupgrade;
        for (int i = 0; i < cBase.UpgradeItem.Count; i++)
        {
            if (cBase.UpgradeItem[i].Contains(itemId))
            {
                return 1;
            }
        }
        for (int i = 0; i < cBase.UpgradeItem2.Count; i++)
        {
            if (cBase.UpgradeItem2[i].Contains(itemId))
            {
                return 2;
            }
        }
        for (int i = 0; i < cBase.StageItem.Count; i++)
        {
            if (cBase.StageItem[i].Contains(itemId))
            {
                return 3;
            }
        }
        return 0;
    }

    #region 神器手指

    /// <summary>
    /// 获取武器model路径
    /// </summary>
    public string GetWeaponModelUrl(string effUrl)
    {
        // For effUrl "sword" the path is "sfx/prefabs/sword".
        string path = string.Format("sfx/prefabs/{0}", effUrl);
        return path;
    }

    /// <summary>
    /// 根据结果id获得神器基础养成表数据
    /// </summary>
    /// <returns></returns>
    private ConfigArtifactupgrade GetArtifactupgradeBaseDataByResId(int resId)
    {
        // Matches resId against ResModel for sex 0, or against ResModel2 otherwise, among the
        // career's upgrade rows; returns null when none match.
        ConfigArtifactupgrade rightData = null;
        int sex = RoleControl.SelfData.SyncData.sex;
        List<ConfigBase> list = GetCurArtifactConfigs();
        for (int i = 0; i < list.Count; i++)
        {
            ConfigArtifactupgrade config = list[i] as ConfigArtifactupgrade;
            if (sex == 0)
            {
                if (config.ResModel != resId) continue;
                rightData = config;
                break;
            }
            else
            {
                if (config.ResModel2 == resId)
                {
                    rightData = config;
                    break;
                }
            }
        }
        return rightData;
    }

    /// <summary>
    /// 取缩放比例
    /// </summary>
    /// <returns></returns>
    public float GetScale()
    {
        // Careers missing from the table get a scale of 1.0. The key here is SelfData.CareerId,
        // while the config filters use SyncData.career.
        if (_scaleDic.Count == 0)
        {
            _scaleDic.Add(1000, 1.7f);
            _scaleDic.Add(2000, 1.8f);
            _scaleDic.Add(3000, 2.3f);
            _scaleDic.Add(4000, 1.3f);
            _scaleDic.Add(5000, 2f);
        }

        int careerId = RoleControl.SelfData.CareerId;
        if (_scaleDic.ContainsKey(careerId))
            return _scaleDic[careerId];
        return 1.0f;
    }

    /// <summary>
    /// 取武器展示位置
    /// </summary>
    /// <returns></returns>
    public Vector2 GetPos()
    {
        // Each entry is (axis code, value) as read by ArtifactFingerPageItem: code 2 with value
        // 1.6 sets y to 1.6. Unknown careers get (3, 0), which that reader applies to z.
        if (_posDic.Count == 0)
        {
            _posDic.Add(1000, new Vector2(2, 1.6f));
            _posDic.Add(2000, new Vector2(2, 1.6f));
            _posDic.Add(3000, new Vector2(2, 1.6f));
            _posDic.Add(4000, new Vector2(2, 1.6f));
            _posDic.Add(5000, new Vector2(2, 1.6f));
        }

        int careerId = RoleControl.SelfData.CareerId;
        if (_posDic.ContainsKey(careerId))
            return _posDic[careerId];
        return new Vector3(3, 0, 0);
    }

    /// <summary>
    /// 更改render的渲染优先级(需要改UIFx)
    /// </summary>
    /// <param name="effGo"></param>
    public void ChangeRenderqueue(GameObject effGo)
    {
        // Cleared first so that renderers from an earlier model are not processed again.
        _rendererList.Clear();

        if (effGo == null)
            return;
        // Inactive children are included. Setting renderQueue on sharedMaterial changes the
        // material asset itself, so every renderer that uses that material gets queue 3001.
        effGo.GetComponentsInChildren(true, _rendererList);
        for (int j = 0; j < _rendererList.Count; j++)
        {
            //如果不是武器, 则是外部buff特效
            if (!_rendererList[j].gameObject.name.Equals("weapon"))
            {
                _rendererList[j].sharedMaterial.renderQueue = 3001;
            }
        }
    }

    /// <summary>
    /// 材料是否充足
    /// </summary>
    /// <returns></returns>
    public bool IsMatEngouch(int iType)
    {
        // Uses the config for the current section and returns false if there is none. iType 1, 2
        // and 3 select UpgradeItem, UpgradeItem2 and StageItem.
        ConfigArtifactupgrade config = GetArtifactDataByLevel(_curArtifactSection) as ConfigArtifactupgrade;
        if (config == null) return false;
        List<List<int>> upgradeItem = null;
        bool isMatEnough = false;
        if (iType == 1)
            upgradeItem = config.UpgradeItem;
        else if (iType == 2)
            upgradeItem = config.UpgradeItem2;
        else if (iType == 3)
            upgradeItem = config.StageItem;
        // Only the first [itemId, count] pair is checked: for [[101, 5]] the result is true with 7
        // owned and false with 4 owned.
        int itemId = upgradeItem[0][0];
        int needNum = upgradeItem[0][1];
        int haveNum = BagModel.NumOwn(itemId);
        if (haveNum >= needNum)
            isMatEnough = true;
        return isMatEnough;
    }

    public bool IsCanUpgrade()
    {
        // Upgrading needs at least one property below the section's limit and enough of the first
        // basic material.
        return !IsAllFullLevel(_curArtifactSection) && IsMatEngouch(1);
    }

    public bool IsCanUpsection()
    {
        // Advancing needs every property at the limit, a section below the highest Stage, and
        // enough stage material.
        if (IsAllFullLevel(_curArtifactSection))
        {
            if (_curArtifactSection == GetMaxSection())
            {
                return false;
            }
            else
            {
                return IsMatEngouch(3);
            }
        }
        return false;
    }

    /// <summary>
    /// 静态被动技能
    /// </summary>
    public List<ConfigArtifactpassive> GetArtifactPassiveSkillBaseData(int section = 1)
    {
        // Section 0 yields null instead of a list.
        if (section == 0) {
            return null;
        }
        // The career filter and sort run once, while the cache is empty. Without role data the
        // empty cache is returned before any window is taken.
        if (_artifactPassiveConfig.Count == 0) {
            if (RoleControl.SelfData == null || RoleControl.SelfData.SyncData == null) {
                return _artifactPassiveConfig;
            }
            int career = RoleControl.SelfData.SyncData.career;
            //获取所有配表
            List<ConfigBase> list = ConfigManager.GetConfigs<ConfigArtifactpassive>();
            for (int j = 0; j < list.Count; j++) {
                ConfigArtifactpassive cArtifactpassive = list[j] as ConfigArtifactpassive;
                if (cArtifactpassive.career == career) {
                    _artifactPassiveConfig.Add(cArtifactpassive);
                }
            }


            //排序
            _artifactPassiveConfig.Sort((ConfigArtifactpassive a, ConfigArtifactpassive b) =>
            {
                // The key is level * 100 + place, so level 2 place 3 (203) sorts after level 1
                // place 9 (109). This orders by level and then by place while place stays below
                // 100.
                return (a.level * 100 + a.place).CompareTo(b.level * 100 + b.place);
            });
        }
        _tempArtifactPassiveConfig.Clear();
        // A window of five consecutive rows is taken: sections 1 to 5 give indices 0 to 4, and
        // section 8 gives indices 3 to 7. The cache must hold at least five rows and at least
        // section rows.
        if (section <= 5) {
            for (int j = 0; j < 5; j++) {
                _tempArtifactPassiveConfig.Add(_artifactPassiveConfig[j]);
            }
        } else {
            for (int j = section - 5; j < section; j++) {
                _tempArtifactPassiveConfig.Add(_artifactPassiveConfig[j]);
            }
        }
        // The window is then reordered by place alone, and the shared scratch list is returned.
        _tempArtifactPassiveConfig.Sort((ConfigArtifactpassive a, ConfigArtifactpassive b) =>
        {
            return a.place.CompareTo(b.place);
        });
        return _tempArtifactPassiveConfig;
    }

    /// <summary>
    /// 获得部位技能
    /// 
    /// part - 部位
    /// </summary>
    /// <param name="part"></param>
    /// <returns></returns>
    public List<ConfigArtifactpassive> GetArtifactPassiveSkills(int part)
    {
        // Reads the cached passive list as it stands, so the result is empty until
        // GetArtifactPassiveSkillBaseData has filled that list.
        _tempArtifactPassiveConfig2.Clear();
        for (int j = 0; j < _artifactPassiveConfig.Count; j++) 
        {
            if (_artifactPassiveConfig[j].place == part) 
            {
                _tempArtifactPassiveConfig2.Add(_artifactPassiveConfig[j]);
            }
        }
        
        //排序
        _tempArtifactPassiveConfig2.Sort((ConfigArtifactpassive a, ConfigArtifactpassive b) => 
        {            
            // Uses the same level-then-place key as above; within one part this orders the rows by
            // level.
            return (a.level * 100 + a.place).CompareTo(b.level * 100 + b.place);
        });
        return _tempArtifactPassiveConfig2;
    }
    #endregion

    #region 神器外观
    public GodTrans GetTransDynamicData(int transId)
    {
        GodTrans godTransData = null;
        // Returns the first owned transformation with this god_weapon_id, or null when it is not
        // owned.
        for (int i = 0; i < _curArtifactTransList.Count; i++)
        {
            if (_curArtifactTransList[i].god_weapon_id == transId)
            {
                godTransData = _curArtifactTransList[i];
                break;
            }
        }
        return godTransData;
    }

    /// <summary>
    /// 获得当前职业的神器外观表配置
    /// </summary>
    /// <returns></returns>
    public List<ConfigBase> GetCurArtifactTransShowConfigs(bool forShow = false)
    {
        // The list is cleared on every call, so the check below always passes and the list is
        // rebuilt from the full table each time, in the same shared instance.
        _artifactTransShowCurConfigs.Clear();

        if (_artifactTransShowCurConfigs.Count == 0)
        {
            if (RoleControl.SelfData == null || RoleControl.SelfData.SyncData == null)
                return _artifactTransShowCurConfigs;
            int career = RoleControl.SelfData.SyncData.career;
            for (int i = 0; i < _artifactTransShowAllConfigs.Count; i++)
            {
                ConfigArtifacttransshow cAF = _artifactTransShowAllConfigs[i] as ConfigArtifacttransshow;
                if (cAF.CareerID == career)
                {
                    // Rows with IsHiding 1 are included only when forShow is true and IsCanAdd
                    // accepts them; every other row for the career is included.
                    if (cAF.IsHiding == 1 && forShow != false)
                    {
                        if (IsCanAdd(cAF.ID))
                        {
                            _artifactTransShowCurConfigs.Add(cAF);
                        }
                    }
                    else
                        _artifactTransShowCurConfigs.Add(cAF);
                }
            }
        }
        return _artifactTransShowCurConfigs;
    }

    /// <summary>
    /// 根据变身ID 和 等级获得数据
    /// </summary>
    /// <param name="transId"></param>
    /// <param name="level"></param>
    /// <returns></returns>
    public ConfigArtifacttrans GetArtifactTransDataById(int transId, int level)
    {
        // The row id combines both parts: transId 5 with level 3 gives 5003. The parts stay
        // distinct only while level is below 1000.
        int id = transId * 1000 + level;
        return ConfigManager.GetConfig<ConfigArtifacttrans>(id);
    }

    /// <summary>
    /// 根据结果id获得神器外观表数据
    /// </summary>
    /// <returns></returns>
    private ConfigArtifacttransshow GetArtifactTransShowBaseDataByResId(int resId)
    {
        ConfigArtifacttransshow rightData = null;
        int sex = RoleControl.SelfData.SyncData.sex;
        // This rebuilds the shared appearance list and replaces whatever an earlier forShow call
        // put in it.
        List<ConfigBase> list = GetCurArtifactTransShowConfigs(false);
        for (int i = 0; i < list.Count; i++)
        {
            ConfigArtifacttransshow config = list[i] as ConfigArtifacttransshow;
            if (sex == 0)
            {
                if (config.ResModel != resId) continue;
                rightData = config;
                break;
            }
            else
            {
                if (config.ResModel2 == resId)
                {
                    rightData = config;
                    break;
                }
            }
        }
        return rightData;
    }

    //判断是否是同一个外观
    public bool IsTheSameRes(int resId, int transId)
    {
        bool is_the_same = false;
        ConfigArtifacttransshow configData = GetArtifactTransShowBaseDataByResId(resId);
        if (configData != null)
        {
            // Also false when no appearance row matches the resource id.
            is_the_same = configData.ID == transId;
        }
        return is_the_same;
    }

    public string GetArtifactEffUrl(int resId)
    {
        string url = "";
        // The upgrade table is tried first and the appearance table only when that finds nothing;
        // an empty string is returned when neither matches.
        ConfigBase transConfig = GetArtifactupgradeBaseDataByResId(resId);
        if (transConfig == null)
        {
            transConfig = GetArtifactTransShowBaseDataByResId(resId);
            if (transConfig != null)
            {
                url = (transConfig as ConfigArtifacttransshow).Display;
            }
        }
        else
            url = (transConfig as ConfigArtifactupgrade).Display;
        return url;
    }

    public bool IsCanTrans(int artifactId)
    {
        bool canTrans = false;
        int userLevel = 0;
        if (RoleControl.SelfData != null)
        {
            userLevel = RoleControl.SelfData._level;
        }
        ConfigArtifacttrans artifactConfig = null;
        // An owned transformation is checked against its next level (lv + 1) and an unowned one
        // against level 0. When no row exists for that level, the result is false.
        GodTrans godData = GetTransDynamicData(artifactId);
        if (godData != null)
        {
            artifactConfig = GetArtifactTransDataById(artifactId, godData.lv + 1);
        }
        else
        {
            artifactConfig = GetArtifactTransDataById(artifactId, 0);
        }
        if (artifactConfig != null)
        {
            int needLv = artifactConfig.NeedLevel;
            // Only the first cost pair is checked, and both the role level and the owned item
            // count must meet the row.
            List<List<int>> cost = StringUtil.FormatStr2Int2D(artifactConfig.Costs);
            int hasItemNum = BagModel.NumOwn(cost[0][0]);
            int needItemNum = cost[0][1];
            if (userLevel >= needLv && hasItemNum >= needItemNum)
            {
                canTrans = true;
            }
        }
        return canTrans;
    }

    public bool IsCanTrans()
    {
        bool canTrans = false;
        // True if any appearance row for the career can be transformed now.
        List<ConfigBase> list = GetCurArtifactTransShowConfigs(false);
        for (int i = 0; i < list.Count; i++)
        {
            if (IsCanTrans(list[i].ID))
            {
                canTrans = true;
                break;
            }
        }
        return canTrans;
    }

    private int GetBaseIdByTransId(int transId)
    {
        int oder = transId;
        int career = RoleControl.SelfData.SyncData.career;
        // Integer arithmetic: for career 2000, 2000 / 10 - 100 = 100, so transId 5 becomes 105.
        oder = transId + (career / 10 - 100);
        return oder;
    }

    public bool IsTransMax(int oderId)
    {
        bool isMax = false;
        // The passed id is offset by career before the lookup. The result is true only when the
        // transformation is owned and has no row for its next level, so an unowned one never
        // reports max.
        int oderId_current = GetBaseIdByTransId(oderId);
        GodTrans godData = GetTransDynamicData(oderId_current);
        if (godData != null)
        {
            ConfigArtifacttrans artifactConfig = GetArtifactTransDataById(oderId_current, godData.lv + 1);
            if (artifactConfig == null)
            {
                isMax = true;
            }
        }
        return isMax;
    }

    public bool IsCanAdd(int artifactId)
    {
        bool canAdd = false;
        int userLevel = 0;
        if (RoleControl.SelfData != null)
        {
            userLevel = RoleControl.SelfData._level;
        }
        ConfigArtifacttrans artifactConfig = null;
        // Owning the transformation is enough. Otherwise the level-0 row's required level and
        // first cost decide, and a missing row gives false.
        GodTrans godData = GetTransDynamicData(artifactId);
        if (godData != null)
        {
            canAdd = true;
        }
        else
        {
            artifactConfig = GetArtifactTransDataById(artifactId, 0);
            if (artifactConfig != null)
            {
                int needLv = artifactConfig.NeedLevel;
                List<List<int>> cost = StringUtil.FormatStr2Int2D(artifactConfig.Costs);
                int hasItemNum = BagModel.NumOwn(cost[0][0]);
                int needItemNum = cost[0][1];
                if (userLevel >= needLv && hasItemNum >= needItemNum)
                {
                    canAdd = true;
                }
            }
        }
        return canAdd;
    }
    #endregion
}
