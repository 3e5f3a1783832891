/*
 * Wraps one record entry with its level configs, unlock flag, exp, quality and score, and answers
 * whether it can be fed. Level configs are keyed as record ID × 1000 + level, and the lv setter
 * refreshes both the current and the next entry. A null recordNextLvCfg marks the top level.
 * HasFoodToFeed and CanFeed share the same gates before checking the bag through the cached
 * BagModel: config present, unlocked, next level present.
 */
using UnityEngine;
public class RecordItemInfo
{
    private ConfigRecord _recordCfg;
    private ConfigRecordlevel _recordLvCfg;
    private ConfigRecordlevel _recordNextLvCfg;
    private ConfigRecordfood _recordFoodCfg;

    private int _lv;
    private int _exp;
    private int _quality;

    private int _score;


    private BagModel _bagModel;

    public RecordItemInfo(ConfigRecord recordCfg)
    {
        _recordCfg = recordCfg;
        // _lv is still 0 here, so this loads level 1 (record 7 gives 7001) as both the current and
        // the next config until lv is assigned.
        if(_lv == 0)
        {
            int configId = _recordCfg.ID * 1000 + _lv + 1;
            ConfigRecordlevel levelCfg = ConfigManager.GetConfig<ConfigRecordlevel>(configId);
            _recordNextLvCfg = levelCfg;
            if(levelCfg != null)
            {
                _recordLvCfg = levelCfg;
            }       
        }
        _bagModel = ModelManager.Get<BagModel>();
    }

    //检查是否有可喂养的道具
    public bool HasFoodToFeed()
    {
        if (recordCfg == null)
        {
            return false;
        }
        if(!_isUnLock)
        {
            return false;
        }

        if(recordNextLvCfg == null)
        {
            return false;
        }      

        bool result = false;
            
        int fragmentId = recordCfg.FragmentId;
        int foodId = recordCfg.FoodId;

        // Any positive count of the record's FoodId is enough here; whether that food covers the
        // needed exp is only checked in CanFeed.
        int foodCount = _bagModel.Pack.NumOf(foodId);
        result = foodCount > 0;
        return result;
    }

    //检查是否可以升级
    public bool CanFeed()
    {
        if (recordCfg == null)
        {
            return false;
        }
        if (!_isUnLock)
        {
            return false;
        }
        if (recordNextLvCfg == null)
        {
            return false;
        }

        bool result = false;
        int fragmentId = recordCfg.FragmentId;
        int foodId = recordCfg.FoodId;

        int foodCount = _bagModel.Pack.NumOf(foodId);

        int myLv = RoleControl.MainRole.RoleBaseData._level;

        // Example: ExpCost 500 with 200 exp held needs 300. Four food items at 80 exp each give
        // 320, so the result is true provided the record's level is below the main role's level.
        int needExp = recordLvCfg.ExpCost - exp;

        ConfigRecordfood fragmentRecordFoodCfg = ConfigManager.GetConfig<ConfigRecordfood>(fragmentId);
        ConfigRecordfood foodRecordFoodCfg = ConfigManager.GetConfig<ConfigRecordfood>(foodId);

        int value = foodCount * foodRecordFoodCfg.Exp;

        bool canFeed = value >= needExp;

        if (lv < myLv)
        {
            if(canFeed)
            {
                result = true;
            }
        }
        return result;
    }

    public ConfigRecord recordCfg
    {
        get { return _recordCfg; }
    }

    public ConfigRecordlevel recordLvCfg
    {
        get { return _recordLvCfg; }
    }

    public ConfigRecordlevel recordNextLvCfg
    {
        get { return _recordNextLvCfg; }

    }

    private bool _isUnLock;

    public bool isUnLock
    {
        get { return _isUnLock; }
        set { _isUnLock = value; }
    }

    public int lv
    {
        get { return _lv; }
        set
        {
            _lv = value;
            // Level 3 of record 7 reads config 7003 and, as next, 7004. A missing current config
            // logs and keeps the previous one, while the next config is always overwritten, with
            // null at the top.
            int configIdCur = _recordCfg.ID * 1000 + _lv;
            ConfigRecordlevel recordLvCfgCur = ConfigManager.GetConfig<ConfigRecordlevel>(configIdCur);

            int configIdNext = _recordCfg.ID * 1000 + (_lv + 1);
            ConfigRecordlevel recordLvCfgNext = ConfigManager.GetConfig<ConfigRecordlevel>(configIdNext);

            if(recordLvCfgCur != null)
            {
                _recordLvCfg = recordLvCfgCur;
            }
            else
            {
                Debug.LogError(LanguageManager.GetWord(1001901) + _lv);//没有找到对应等级
            }
            _recordNextLvCfg = recordLvCfgNext;
        }
    }

    public int exp
    {
        get { return _exp; }
        set
        {
            _exp = value;
        }
    }

    public int quality
    {
        get { return _quality; }
        set
        {
            _quality = value;
        }
    }

    public int score
    {
        get { return _score;}
        set { _score = value;}
    }
}
