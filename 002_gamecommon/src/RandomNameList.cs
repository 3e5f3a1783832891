/*
 * Serves random character names from the name-library config table. A lazily created singleton
 * loads every ConfigNamelib row into a dictionary keyed by ID on first access. A career's
 * name-library list plus a roll value then picks one library. The per-library getters split that
 * library's comma-separated first, male-last or female-last name string and return one entry at
 * random.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using game_common;

public class RandomNameList
{
    private static RandomNameList _instance;
    private List<string> _allFirstName = new List<string>();
    private List<string> _allMaleLastName = new List<string>();
    private List<string> _allFemalLastName = new List<string>();

    public List<ConfigNamelib> nameLibCfgs = new List<ConfigNamelib>();
    public Dictionary<int, List<int>> nameLibIdsDic = new Dictionary<int, List<int>>()
    {
        { 3 , new List<int>(){1,3,4} },
        { 4 , new List<int>(){1,3,4} },
        { 5 , new List<int>(){2,3,4} },
        { 6 , new List<int>(){2,3,4} },
    };

    public Dictionary<int, ConfigNamelib> nameLibCfgDic = new Dictionary<int, ConfigNamelib>();
    public RandomNameList()
    {
        nameLibCfgs.Clear();
        nameLibCfgDic.Clear();
        nameLibCfgs = ConfigManager.GetConfigs<ConfigNamelib>().Cast<ConfigNamelib>().ToList();
        for (int i = 0; i < nameLibCfgs.Count; i++)
        {
            ConfigNamelib cfgNameLib = nameLibCfgs[i];
            // If two rows share an ID, the later row replaces the earlier one instead of Add
            // throwing on the duplicate key.
            if (nameLibCfgDic.ContainsKey(cfgNameLib.ID))
            {
                nameLibCfgDic[cfgNameLib.ID] = cfgNameLib;
            }
            else
            {
                nameLibCfgDic.Add(cfgNameLib.ID, cfgNameLib);
                
            }
        }
    }

    public static RandomNameList Instance
    {
        get
        {
            // The config table is read once, on the first access of Instance; later config changes
            // are not reloaded here.
            if (_instance == null)
            {
                _instance = new RandomNameList();
            }
            return _instance;
        }
    }

    public ConfigNamelib GetConfigNameLibByRadion(int radio,int careerCfgId)
    {
        ConfigCareerconfig cfgCareer = ConfigManager.GetConfig<ConfigCareerconfig>(careerCfgId);
        List<int> nameLibIds = cfgCareer.nameList;
        // Libraries are checked in the order the career config lists them, and the first whose
        // inclusive ratio range contains the roll wins; e.g. ratio [1,50] matches a roll of 1 or
        // 50 but not 51. Returns null when none match.
        for (int i = 0; i < nameLibIds.Count; i++)
        {
            int nameLibId = nameLibIds[i];
            if (nameLibCfgDic.ContainsKey(nameLibId))
            {
                ConfigNamelib cfg = nameLibCfgDic[nameLibId];
                // Rows whose ratio has fewer than two values can never be chosen.
                if (cfg.ratio != null && cfg.ratio.Count >= 2)
                {
                    int left = cfg.ratio[0];
                    int right = cfg.ratio[1];
                    if (radio >= left && radio <= right)
                    {

                        return cfg;
                    }
                }
            }
            else
            {
                Debug.LogError("不存在的名字库ID："+ nameLibId);
            }
            

        }
        return null;
    }

    public string GetFirstName(int id)
    {
        _allFirstName.Clear();
        string firstName = ConfigManager.GetConfig<ConfigNamelib>(id).firstName;
        _allFirstName = StringUtil.GetStrListSplitByChar(firstName, ',');

        // UnityEngine.Random.Range with int bounds excludes the upper bound, so the index stays
        // within 0..Count-1 and each name is equally likely.
        string name = _allFirstName[UnityEngine.Random.Range(0, _allFirstName.Count)];


        return name;
    }

    public string GetMaleLastName(int id)
    {
        string maleLastName = ConfigManager.GetConfig<ConfigNamelib>(id).maleLastName;
        _allMaleLastName = StringUtil.GetStrListSplitByChar(maleLastName, ',');

        string name = _allMaleLastName[UnityEngine.Random.Range(0, _allMaleLastName.Count)];
        return name;
    }

    public string GetFemaleLastName(int id)
    {
        string femaleLastName = ConfigManager.GetConfig<ConfigNamelib>(id).femaleLastName;
        _allFemalLastName = StringUtil.GetStrListSplitByChar(femaleLastName, ',');
        string name = _allFemalLastName[UnityEngine.Random.Range(0, _allFemalLastName.Count)];
        return name;
    }
}
