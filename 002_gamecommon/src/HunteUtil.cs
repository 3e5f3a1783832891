/*
 * Provides static constants for the hunt scene (NPC, camp and base model ids) and config values
 * that are read on first access and then cached. It also provides small lookups that turn camps,
 * jobs and token items into localized text, sprite names or numbers, and tests that tell whether a
 * monster template is a scene tower. The only state kept here is those caches and the
 * monster-to-NPC map, which is built lazily.
 */
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;

public class HunteUtil
{
    public static int Npc_Monster = 420;
    public static int Npc_Tower = 401;

    public static int Blue_Camp = 11;
    public static int Red_Camp = 12;
    public static int Mid_Camp = 13;//中立阵营

    //因为占领基地后,名字根阵营没有变,所以用模型来判断了
    public static int Blue_Base = 19033;//11
    public static int Red_Base = 19032;//12

    public static int Blue_Npc = 406;
    public static int Red_Npc = 416;
    //不同job的最大值以及药物恢复值
    private static int max_spirit = -1;
    /// <summary>
    /// Read from const config 19307 on first access. -1 marks "not loaded", so the config is read
    /// only once as long as it yields something other than -1.
    /// </summary>
    public static int Max_Spirit {
        get {
            if (max_spirit != -1) {
                return max_spirit;
            }

            ConfigConstconfig cfg = ConfigManager.GetConfig<ConfigConstconfig>(19307);
            max_spirit = (int) cfg.ConstValue;

            return max_spirit;
        }
    }

    private static int max_morale = 500;
    /// <summary>
    /// Fixed at 500 rather than read from config.
    /// </summary>
    public static int Max_Morale {
        get { return max_morale; }
    }

    private static int max_spirit_medicine = -1;
    /// <summary>
    /// Const config 19312 holds a list. This getter caches its third entry, and
    /// Buy_Spirit_Medicine_Money below caches the first entry of the same list.
    /// </summary>
    public static int Max_Spirit_Medicine {
        get {
            if (max_spirit_medicine != -1) {
                return max_spirit_medicine;
            }

            ConfigConstconfig cfg = ConfigManager.GetConfig<ConfigConstconfig>(19312);
            List<int> list=RecyclePoolControl.GetCacheList<List<int>>(cfg.ConstList);
            max_spirit_medicine = list[2];

            return max_spirit_medicine;
        }
    }

    private static int buy_spirit_medicine_money = -1;
    public static int Buy_Spirit_Medicine_Money {
        get {
            if (buy_spirit_medicine_money != -1) {
                return buy_spirit_medicine_money;
            }

            ConfigConstconfig cfg = ConfigManager.GetConfig<ConfigConstconfig>(19312);
            List<int> list = RecyclePoolControl.GetCacheList<List<int>>(cfg.ConstList);
            buy_spirit_medicine_money = list[0];

            return buy_spirit_medicine_money;
        }
    }

    private static int buy_spirit_by_money = -1;
    /// <summary>
    /// Read once from const config 19332 and cached with the same -1 scheme.
    /// </summary>
    public static int Buy_Spirit_By_Money {
        get {
            if (buy_spirit_by_money != -1) {
                return buy_spirit_by_money;
            }

            ConfigConstconfig cfg = ConfigManager.GetConfig<ConfigConstconfig>(19332);
            buy_spirit_by_money = (int)cfg.ConstValue;

            return buy_spirit_by_money;
        }
    }

    private static int _cdFactor = -1;
    private static int _cdPerCost = -1;
    /// <summary>
    /// Cost is leftTime divided by the first entry of const config 19303's list, times the second
    /// entry, truncated to int. With entries 60 and 5, 90 seconds gives 1.5*5 = 7.5, returned as 7.
    /// Both entries are loaded together on the first call.
    /// </summary>
    public static int GetClearCdMoney(int leftTime)//leftTime单位是秒
    {
        if (_cdFactor == -1)
        {
            ConfigConstconfig cfg = ConfigManager.GetConfig<ConfigConstconfig>(19303);
            List<int> list = RecyclePoolControl.GetCacheList<List<int>>(cfg.ConstList);
            _cdFactor = list[0];
            _cdPerCost = list[1];
        }

        return (int)((leftTime / (float)_cdFactor) * _cdPerCost);
    }

    public static Dictionary<int, int>  monsterToNpcMap;
    /// <summary>
    /// The first call builds the map and then calls itself once to do the lookup; later calls look
    /// up directly. An unknown template id logs an error and returns 0.
    /// </summary>
    public static int GetNpcByMonster(int tempId)
    {
        if (monsterToNpcMap != null)
        {
            if (monsterToNpcMap.ContainsKey(tempId))
            {
                return monsterToNpcMap[tempId];
            }           
            else
            {
                Log.LogError("对应有误");
               return 0;
            }
        }
        monsterToNpcMap = new Dictionary<int, int>();
        monsterToNpcMap.Add(150101, 401);
        monsterToNpcMap.Add(150102, 402);
        monsterToNpcMap.Add(150103, 403);
        monsterToNpcMap.Add(150104, 404);
        monsterToNpcMap.Add(150105, 405);
        monsterToNpcMap.Add(150201, 411);
        monsterToNpcMap.Add(150202, 412);
        monsterToNpcMap.Add(150203, 413);
        monsterToNpcMap.Add(150204, 414);
        monsterToNpcMap.Add(150205, 415);
        monsterToNpcMap.Add(150301, 420);
        monsterToNpcMap.Add(150302, 421);
        monsterToNpcMap.Add(150303, 422);
        monsterToNpcMap.Add(150304, 423);
        monsterToNpcMap.Add(150305, 424);
        return GetNpcByMonster(tempId);
    }

    /// <summary>
    /// True only in the hunt scene, for non-NPC roles that are players or country monsters whose
    /// template id is in towerTempIdList; false for everything else.
    /// </summary>
    public static bool CheckShowBloodInHunteScene(RoleBase role)
    {
        return SceneControl.IsInHunteScene && !(role is RoleNpc) && (role is RolePlayerBase || (role is RoleCountryMonster && IsTowerInSceneHunte(role.RoleBaseData._templateId)));
    }

    // 这个列表要和斩将封敌的列表一起提取
    public static List<int> towerTempIdList = new List<int>()
    {
        150101,150102,150103,150104,150105,
        150201,150202,150203,150204,150205
    };

    public static List<int> towerTempIdListInFight = new List<int>()
    {
        1501001,1501002,1501003,1501008,1501009,1501010,
    };

    /// <summary>
    /// The first ten keys of monsterToNpcMap are the same ids as towerTempIdList, and the fight
    /// check uses its own separate list.
    /// </summary>
    public static bool IsTowerInSceneHunte(int id)
    {
        return towerTempIdList.Contains(id);
    }

    public static bool IsTowerInSceneHunteFight(int id)
    {
        return towerTempIdListInFight.Contains(id);
    }

    /// <summary>
    /// Only Blue_Camp and Red_Camp have names. Any other camp, Mid_Camp included, logs an error and
    /// returns an empty string.
    /// </summary>
    public static string GetCampName(int camp)
    {
        if (camp == Blue_Camp)
            return LanguageManager.GetWord(1001187);
        else if (camp == Red_Camp)
            return LanguageManager.GetWord(1001188);
        else
        {
            Log.LogError("阵营有问题:" + camp);
            return "";
        }
    }

    /// <summary>
    /// Each camp has four titles chosen by job, with the last one as the default for any job other
    /// than Rush, Guerrilla or Logistics. Any other side gets one shared title.
    /// </summary>
    public static string GetTitleInHunteScene(int side, HuntJobType job)
    {
        if (side == Blue_Camp)
        {
            if (job == HuntJobType.Rush)
                return LanguageManager.GetWord(1001189);
            else if (job == HuntJobType.Guerrilla)
                return LanguageManager.GetWord(1001190);
            else if (job == HuntJobType.Logistics)
                return LanguageManager.GetWord(1001191);
            else
                return LanguageManager.GetWord(1001192);
        }
        else if (side == Red_Camp)
        {
            if (job == HuntJobType.Rush)
                return LanguageManager.GetWord(1001193);
            else if (job == HuntJobType.Guerrilla)
                return LanguageManager.GetWord(1001194);
            else if (job == HuntJobType.Logistics)
                return LanguageManager.GetWord(1001195);
            else
                return LanguageManager.GetWord(1001196);
        }
        else
            return LanguageManager.GetWord(1001197);
    }

    public static string GetJobName(HuntJobType job)
    {
        if (job == HuntJobType.Rush)
            return LanguageManager.GetWord(1001198);
        else if (job == HuntJobType.Guerrilla)
            return LanguageManager.GetWord(1001199);
        else if (job == HuntJobType.Logistics)
            return LanguageManager.GetWord(1001200);
        else
            return LanguageManager.GetWord(1001201);
    }

    /// <summary>
    /// Uses the same job order and default as GetJobName but returns sprite names; GetJobIconTips
    /// below follows the same pattern with numbers.
    /// </summary>
    public static string GetJobIconUrl(HuntJobType job)
    {
        if (job == HuntJobType.Rush)
            return "tm_chongfeng";
        else if (job == HuntJobType.Guerrilla)
            return "tm_youji";
        else if (job == HuntJobType.Logistics)
            return "tm_houqin";
        else
            return "tm_guanzong";
    }

    public static int GetJobIconTips(HuntJobType job)
    {
        if (job == HuntJobType.Rush)
            return 14481;
        else if (job == HuntJobType.Guerrilla)
            return 14482;
        else if (job == HuntJobType.Logistics)
            return 14483;
        else
            return 14484;
    }

    /// <summary>
    /// The two token item ids map to the same words GetCampName uses for the blue and red camps.
    /// Any other id logs an error and returns an empty string.
    /// </summary>
    public static string GetSideNameByItemId(int id)
    {
        if (id == 502005)
            return LanguageManager.GetWord(1001187);
        else if (id == 502004)
            return LanguageManager.GetWord(1001188);
        else
        {
            Log.LogError("阵营令牌道具有问题:" + id);
            return "";
        }
    }
}
