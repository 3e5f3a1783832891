/*
 * Holds the single shared arena preparation state: the chosen career, a skill pool built from that
 * career's config, the skill chosen per subtype and the pet skill tab. SetCareer rebuilds the pool
 * and seeds choices from the player's used skills. SetSkill and SetPetSkillTab change single
 * choices, and Clear resets career, pool and choices. Listeners hear of changes through onCareer,
 * onSkill and onPetSkillTab.
 */
using game_common.net_msg;
using System.Collections.Generic;

public class MobaPrepareVo
{
    public const int numSkillMax = 4;
    
    /// <summary>
    /// Gates both pooling in SetCareer and acceptance in SetSkill.
    /// </summary>
    public static readonly List<SkillSubType> CanUseSkillTypes = new List<SkillSubType>()
    {
        SkillSubType.SkillNormal, SkillSubType.SkillMain, SkillSubType.SkillSupport, SkillSubType.SkillSuper, SkillSubType.SkillTallent, SkillSubType.SkillMove, SkillSubType.SkillCombo
    };
    public static readonly List<SkillSubType> CanSelectSkillTypes = new List<SkillSubType>()
    {
        SkillSubType.SkillNormal, SkillSubType.SkillMain, SkillSubType.SkillSupport, SkillSubType.SkillSuper
    };

    public System.Action onCareer;
    public System.Action<int, int> onSkill;
    public System.Action<int> onPetSkillTab;
    private static readonly MobaPrepareVo s_inst = new MobaPrepareVo();
    public static MobaPrepareVo Instance { get { return s_inst; } }

    private int _careerid;
    private int _petskillid;
    private ConfigCareerconfig _cfgCareer;
    private Dictionary<int, int> _selectskillDict = new Dictionary<int, int>();
    private Dictionary<int, List<int>> _skillpool = new Dictionary<int, List<int>>();

    private MobaPrepareVo()
    {
    }
    public int CareerID { get { return _careerid; } }
    /// <summary>
    /// Wraps the single pet tab id in a new list on each read, so editing the list leaves the state
    /// alone; with no tab it holds one 0.
    /// </summary>
    public List<int> SelectPetSkillTabs { get { return new List<int>(){_petskillid}; } }
    public int PetSkillTabID { get {return _petskillid;} }
    public ConfigCareerconfig Career { get { return _cfgCareer; } }

    public Dictionary<int, List<int>> SkillPool { get { return _skillpool; } }

    public void Clear()
    {
        // Captured before the reset so onCareer fires only when a career had been set.
        var changed = _careerid > 0;

        _careerid = 0;
        _skillpool.Clear();
        ClearSelectSkill();

        if (changed && null != onCareer)
        {
            onCareer();
        }
    }

    public int GetSelectSkill(int skillsubtype)
    {
        int skillid = 0;
         // TryGetValue writes 0 on a miss, so an unchosen subtype returns 0.
         _selectskillDict.TryGetValue(skillsubtype, out skillid);

        return skillid;
    }

    void ClearSelectSkill()
    {
        _selectskillDict.Clear();
        _petskillid = 0;
    }

    public void SetSkill(int skillsubtype, int skillid)
    {
        ConfigSkillconfig config = ConfigManager.GetConfig<ConfigSkillconfig>(skillid);
        // Unknown skills, or skills of an unusable subtype, are dropped without notice. The key is
        // the caller's subtype, not the config's.
        if (null == config || !CanUseSkillTypes.Contains((SkillSubType)config.SubType))
        {
            return;
        }

        _selectskillDict[skillsubtype]= skillid;

        if (null != onSkill)
        {
            onSkill(skillsubtype, skillid);
        }
    }

    public List<int> SelectSkills
    {
        get
        {
            var list = new List<int>();
            // Order follows dictionary enumeration, not subtype order.
            var it = _selectskillDict.GetEnumerator();
            while(it.MoveNext())
            {
                list.Add(it.Current.Value);
            }

            return list;
        }
    }

    public void SetPetSkillTab(int petskill)
    {
        // Setting the same tab again does nothing and fires no event.
        if (_petskillid == petskill)
        {
            return;
        }

        _petskillid = petskill;

        if (null != onPetSkillTab)
        {
            onPetSkillTab(_petskillid);
        }
    }

    public bool HasSelectSkill(int skillid)
    {
        return _selectskillDict.ContainsValue(skillid);
    }

    public void SetCareer(int career)
    {
        // Reselecting the current career keeps the existing pool and choices.
        if (_careerid == career)
        {
            return;
        }

        var cfgCareer = ConfigManager.GetConfig<ConfigCareerconfig>(career);
        if ( null == cfgCareer )
        {
            return;
        }

        _careerid = career;
        _cfgCareer = cfgCareer;
        _skillpool.Clear();
        // Choices are cleared without raising onCareer here.
        ClearSelectSkill();
        var skills = StringUtil.FormatStr2IntList(cfgCareer.AllSkillList, ',');
        for (int i = 0; i < skills.Count; ++i)
        {
            ConfigSkillconfig cfgSkill = ConfigManager.GetConfig<ConfigSkillconfig>(skills[i]);
            if ( null == cfgSkill )
            {
                continue;
            }
            // Skips skills with no open condition or whose first condition exceeds 2:
            // OpenCondition [3] is dropped, while [1] or [2] is kept.
            if (cfgSkill.OpenCondition.Count <= 0 || cfgSkill.OpenCondition[0] > 2)
            {
                continue;
            }
            // In a combo chain only the skill whose ID is the chain's first entry is pooled: with
            // ComboSkill [101, 102], skill 101 stays and 102 is skipped.
            if (null != cfgSkill.ComboSkill && cfgSkill.ComboSkill.Count > 0 && cfgSkill.ComboSkill[0] != cfgSkill.ID)
            {
                continue;
            }
            if (!CanUseSkillTypes.Contains((SkillSubType)cfgSkill.SubType))
            {
                continue;
            }

            List<int> skillList = null;
            // Pool lists are created per subtype on first use and keep config order within each.
            if (!_skillpool.TryGetValue(cfgSkill.SubType, out skillList))
            {
                _skillpool[cfgSkill.SubType] = skillList = new List<int>();
            }
            skillList.Add(cfgSkill.ID);
        }

        // Seeds choices with the skills the player currently uses. Going through SetSkill means
        // each one passes the config check and raises onSkill; subtypes with no used skill stay
        // unchosen.
        var skilltypes = CanUseSkillTypes;
        var mdlskill = ModelManager.Get<SkillLearnModel>();
        for (int i = 0; i < skilltypes.Count; ++i)
        {
            var subtype = (int)skilltypes[i];
            var skillid = mdlskill.GetUsedSkillByType(subtype);
            if (skillid > 0)
            {
                SetSkill(subtype, skillid);
            }
        }
    }
}
