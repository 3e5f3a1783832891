/*
 * Tracks which skills an entity owns, their remaining and full cooldowns, combo chains between
 * skills, and a counter that blocks skill use while it is positive. AddSkill reads each skill's
 * config to record the next skill in its ComboSkill list, wrapping to the first, and for entries
 * that are not first it records the chain's first skill. UseSkill records the current skill,
 * restarts its cooldown from the stored total and broadcasts onUseSkill through the global
 * EventManager. Update counts every cooldown down by frame time and deletes expired entries, and
 * CanUseSkill combines the counter with the remaining cooldown.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 处理技能等相关逻辑
/// </summary>
public class SkillComponent : BehaviourComponent
{
    /// <summary>
    /// Owned skill ids; the cooldown setters check membership here, so a skill must be added before
    /// its cooldowns can be set.
    /// </summary>
    private HashSet<int> _skillIdMap = new HashSet<int>();

    /// <summary>
    /// Remaining cooldown per skill in seconds; an absent key means the skill is ready, and the map
    /// is created lazily, so every reader checks for null.
    /// </summary>
    private Dictionary<int, float> _skillCDMap;
    /// <summary>
    /// Full cooldown per skill, copied into _skillCDMap each time the skill is used.
    /// </summary>
    private Dictionary<int, float> _skillTotalCDMap;
    /// <summary>
    /// Combo successor per skill: the entry after it in its ComboSkill list, wrapping from the last
    /// entry to the first.
    /// </summary>
    private Dictionary<int, int> _skillChangeMap;
    /// <summary>
    /// For skills that are not first in their ComboSkill list, that list's first entry.
    /// </summary>
    private Dictionary<int, int> _skillFirstMap;
    private int _curSkillId;
    private ConfigSkillconfig _curSkillConfig;

    /// <summary>
    /// A counter rather than a duration: AddFreezingTimes and RemoveFreezingTimes step it by one,
    /// and any positive value blocks skills.
    /// </summary>
    private float _freezingTime;

    public override bool NeedUpdate
    {
        get
        {
            return true;
        }
    }

    public override void Init(InsideEventManager manager)
    {
        base.Init(manager);
        // Only current-skill state and the freeze counter are reset; owned skills and cooldown
        // maps are left as they are.
        _curSkillId = 0;
        _curSkillConfig = null;
        _freezingTime = 0;
    }

    /// <summary>
    /// 设置技能冷却时间剩余值
    /// </summary>
    /// <param name="skillId"></param>
    /// <param name="cd"></param>
    public void SetSkillCD(int skillId, float cd)
    {
        if (!_skillIdMap.Contains(skillId))
        {
            return;
        }

        if (null == _skillCDMap)
        {
            _skillCDMap = new Dictionary<int, float>();
        }

        // Overwrites any remaining value; a cd of 0 or less is removed on the next Update.
        _skillCDMap[skillId] = cd;
    }

    /// <summary>
    /// Hands out an enumerator over the live set, so skills must not be added or removed while it
    /// is being iterated.
    /// </summary>
    public HashSet<int>.Enumerator GetSkillIdIter()
    {
        return _skillIdMap.GetEnumerator();
    }

    /// <summary>
    /// 技能ID加入
    /// </summary>
    /// <param name="skillId"></param>
    public bool AddSkill(int skillId)
    {
        // Duplicates are rejected before any map is touched, which also keeps the Add into
        // _skillChangeMap below from meeting an existing key.
        if (_skillIdMap.Contains(skillId))
        {
            return false;
        }

        _skillIdMap.Add(skillId);

        // The config is used without a null check, so skillId must have a config entry.
        ConfigSkillconfig skillConfig = ConfigManager.GetConfig<ConfigSkillconfig>(skillId);
        List<int> skillIdList = skillConfig.ComboSkill;

        if (null != skillIdList)
        {
            // Example: with ComboSkill [10, 11, 12] and skillId 12, index is 2 and nextIndex 3
            // wraps to 0, so 12 gets next 10 and first 10; for skillId 10 only next 11 is stored.
            int index = skillIdList.IndexOf(skillId);
            if (-1 != index)
            {
                int nextIndex = index + 1;
                if (nextIndex == skillIdList.Count)
                {
                    nextIndex = 0;
                }

                if (null == _skillChangeMap)
                {
                    _skillChangeMap = new Dictionary<int, int>();
                }

                // Index 0 is the chain start, so it gets no first-skill entry and GetFirstSkillId
                // returns 0 for it.
                if (0 != index)
                {
                    if (null == _skillFirstMap)
                    {
                        _skillFirstMap = new Dictionary<int, int>();
                    }
                    _skillFirstMap[skillId] = skillIdList[0];
                }

                _skillChangeMap.Add(skillId, skillIdList[nextIndex]);
            }
        }

        return true;
    }

    /// <summary>
    /// 技能ID移除
    /// </summary>
    /// <param name="skillId"></param>
    public bool RemoveSkill(int skillId)
    {
        if (!_skillIdMap.Contains(skillId))
        {
            return false;
        }

        // Only the combo maps are cleaned here; remaining and total cooldown entries for the id
        // stay in place.
        _skillIdMap.Remove(skillId);

        if (null != _skillChangeMap)
        {
            _skillChangeMap.Remove(skillId);
        }

        if (null != _skillFirstMap)
        {
            _skillFirstMap.Remove(skillId);
        }

        return true;
    }

    public void RemoveAllSkill()
    {
        _skillIdMap.Clear();

        if (null != _skillChangeMap)
        {
            _skillChangeMap.Clear();
        }
        if (null != _skillFirstMap)
        {
            _skillFirstMap.Clear();
        }
    }

    /// <summary>
    /// This stored value is what UseSkill copies into the remaining cooldown; a skill never given a
    /// total starts no cooldown when used.
    /// </summary>
    public void SetSkillTotalCD(int skillId, float totalCD)
    {
        if (!_skillIdMap.Contains(skillId))
        {
            return;
        }

        if (null == _skillTotalCDMap)
        {
            _skillTotalCDMap = new Dictionary<int, float>();
        }

        _skillTotalCDMap[skillId] = totalCD;
    }

    public bool IsSkilling()
    {
        return _freezingTime > 0;
    }

    /// <summary>
    /// Sets the counter straight to zero without sending skillFreezeEnd.
    /// </summary>
    public void ResetFreezingTimes()
    {
        _freezingTime = 0;
    }

    public void RemoveFreezingTimes()
    {
        // The event fires only when the counter lands on exactly zero, so each AddFreezingTimes
        // needs one matching RemoveFreezingTimes.
        _freezingTime -= 1;
        if (0 == _freezingTime)
        {
            SendInsideEvent(InsideEventType.skillFreezeEnd, null);
        }
    }

    public void AddFreezingTimes()
    {
        _freezingTime += 1;
    }

    /// <summary>
    /// 获取技能的cd
    /// </summary>
    /// <param name="skillId"></param>
    /// <returns></returns>
    public float GetCD(int skillId)
    {
        // Returns 0 both for an id with no running cooldown and for an id that is not owned;
        // GetSkillCD performs the same lookup.
        if (null == _skillCDMap)
        {
            return 0;
        }

        if (!_skillCDMap.ContainsKey(skillId))
        {
            return 0;
        }

        return _skillCDMap[skillId];
    }

    public bool HasSkill(int id)
    {
        return _skillIdMap.Contains(id);
    }

    /// <summary>
    /// 检测技能可用性
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool CanUseSkill(int id)
    {
        // Ownership is not checked, so an unowned id with no running cooldown passes.
        if (_freezingTime > 0 || GetSkillCD(id) > 0)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 获取技能的cd剩余值
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public float GetSkillCD(int id)
    {
        if (null == _skillCDMap)
        {
            return 0;
        }

        if (_skillCDMap.ContainsKey(id))
        {
            return _skillCDMap[id];
        }

        return 0;
    }

    public float GetSkillTotalCD(int id)
    {
        // Reads conTimePerCast from the config instead of _skillTotalCDMap, so it can differ from
        // what SetSkillTotalCD stored; a missing config gives 0.
        ConfigSkillconfig config = ConfigManager.GetConfig<ConfigSkillconfig>(id);
        if (null == config)
        {
            return 0;
        }

        return config.conTimePerCast;
    }

    /// <summary>
    /// One list is shared by every instance, and UseSkill overwrites its slots in place before each
    /// send, so listeners must read the payload during the event. Slots hold target id, skill id,
    /// caster id, area-check flag and the extra parameter list.
    /// </summary>
    private static List<object> _tmpObjList = new List<object>() { new UintPacker(), new IntPacker(), new UintPacker(), new BoolPacker(), new List<object>() };

    /// <summary>
    /// ：使用技能
    /// <param name="targetId">释放目标Id</param>
    /// <param name="id">技能Id</param>
    /// <param name="uid">释放者Id</param>
    /// <param name="needCheckArea">是否需要检测技能范围</param>
    /// </summary>
    public void UseSkill(uint targetId, int id, uint uid, bool needCheckArea, List<object> paramList)
    {
        _curSkillId = id;
        _curSkillConfig = ConfigManager.GetConfig<ConfigSkillconfig>(id);

        // Restarts the remaining cooldown from the stored total; SetSkillCD does nothing for
        // skills that are not owned.
        if (null != _skillTotalCDMap && _skillTotalCDMap.ContainsKey(id))
        {
            SetSkillCD(id, _skillTotalCDMap[id]);
        }

        (_tmpObjList[0] as UintPacker)._ui = targetId;
        (_tmpObjList[1] as IntPacker)._i = id;
        (_tmpObjList[2] as UintPacker)._ui = uid;
        (_tmpObjList[3] as BoolPacker)._b = needCheckArea;
        _tmpObjList[4] = paramList;

        // Sent on the global EventManager, not on the InsideEventManager passed to Init.
        EventManager.Send(EventEnum.onUseSkill, _tmpObjList);
    }

    /// <summary>
    /// 根据技能id， 获取下一个需要替换的技能id
    /// </summary>
    /// <param name="skillId">技能Id</param>
    /// <returns>ret：替换技能的Id</returns>
    public int GetNextSkillId(int skillId)
    {
        // 0 means no successor was recorded for this skill.
        if (null == _skillChangeMap)
        {
            return 0;
        }

        if (!_skillChangeMap.ContainsKey(skillId))
        {
            return 0;
        }

        return _skillChangeMap[skillId];
    }

    public int GetFirstSkillId(int skillId)
    {
        if (null == _skillFirstMap)
        {
            return 0;
        }

        if (!_skillFirstMap.ContainsKey(skillId))
        {
            return 0;
        }

        return _skillFirstMap[skillId];
    }

    /// <summary>
    /// 停止当前的技能
    /// </summary>
    public void StopCurSkill()
    {
        // Uses the id last set by UseSkill or UseSkillByUid.
        StopSkill(_curSkillId);
    }

    /// <summary>
    /// 停止指定的技能
    /// </summary>
    /// <param name="id">技能Id</param>
    public void StopSkill(int id)
    {
    }

    /// <summary>
    /// Static scratch list shared by all instances and emptied after each pass. Keys are copied
    /// first because the loop writes to and removes from the dictionary, which a foreach over it
    /// would not allow.
    /// </summary>
    private static List<int> _tmpIntList = new List<int>();

    public override void Update()
    {
        base.Update();
        //CD 倒计时
        if (null != _skillCDMap && _skillCDMap.Count != 0)
        {
            foreach (var skill in _skillCDMap)
            {
                _tmpIntList.Add(skill.Key);
            }
            //遍历技能cd
            for (int i = 0; i < _tmpIntList.Count; i++)
            {
                int skillId = _tmpIntList[i];
                float cd = _skillCDMap[skillId];
                // Example: a cd of 0.5 with deltaTime 0.02 leaves 0.48; a cd of 0.01 with the same
                // step gives -0.01, so the entry is removed and the skill is ready.
                cd -= Time.deltaTime;
                if (cd > 0)
                {
                    _skillCDMap[skillId] = cd;
                }
                else
                {
                    _skillCDMap.Remove(skillId);
                }
            }
            _tmpIntList.Clear();
        }
    }

    /// <summary>
    /// 当前技能是否可以旋转
    /// </summary>
    public bool CurSkillCanRotate()
    {
        // With no current skill config, neither rotation nor movement is allowed.
        if (null == _curSkillConfig)
        {
            return false;
        }
        return _curSkillConfig.canRotate;
    }

    /// <summary>
    /// 当前技能是否可移动
    /// </summary>
    public bool CurSkillCanMove()
    {
        if (null == _curSkillConfig)
        {
            return false;
        }
        // canMove is numeric, and only the value 1 allows movement.
        return 1 == _curSkillConfig.canMove;
    }


    /// <summary>
    /// ：使用技能 by uid
    /// <param name="id">使用技能Id</param>
    /// <param name="uid">使用者Id</param>
    /// </summary>
    public void UseSkillByUid(int id, int uid)
    {
        // Only records the current skill; unlike UseSkill, it starts no cooldown and sends no
        // event.
        _curSkillId = id;
    }

    public int CurSkillId()
    {
        return _curSkillId;
    }

    public override void Dispose()
    {
        base.Dispose();
        // The maps are dropped and recreated lazily on later use, while the skill set is emptied
        // because it is never recreated.
        _skillFirstMap = null;
        _skillChangeMap = null;
        _skillTotalCDMap = null;
        _skillCDMap = null;
        _skillIdMap.Clear();
    }
}
