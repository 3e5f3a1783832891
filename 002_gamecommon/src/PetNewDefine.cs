/*
 * Holds the pet module's fixed numbers and the lookup tables built from game config, which the
 * rest of the pet code reads as shared static state. Init must run before the tables are read. It
 * first runs SetUpConstDetail, which scans the attribute-item, pet-transform and pet-star config
 * sets plus one const config entry. It then turns the localized quality and rank rows into
 * id-to-text dictionaries. Nothing here clears the lists or dictionaries, so a second Init would
 * append duplicates and throw on the first repeated dictionary key. The static initializers call
 * LanguageManager.GetWord, so word lookup must work before these fields are first used.
 */
using System;
using System.Collections.Generic;


/// <summary>
/// 宠物模块的定义
/// </summary>
public static class PetNewDefine
{
    /// <summary>
    /// 转化宠物等级
    /// </summary>
    public const int TRANSPET_FULL_LEVEL = 5;


    /// <summary>
    /// 不是directorey中存储宠物资源的固定值伪装key
    /// </summary>
    public const int configKeyConst          = 1000;


    /// <summary>
    /// 替换全部宠物的cd时间
    /// </summary>
    public const int ChangeAllPetCd               = 5;


    /// <summary>
    /// 自动分配的技能最大的格子数量
    /// </summary>
    public const int maxAutoSkillCount            = 8;


    /// <summary>
    /// 宠物洗练特殊重置处理的保存key
    /// </summary>
    public const string PET_RESET_USE_SPECIAL_KEY  = "petresetusespecialsaveKey";



    /// <summary>
    /// 头像Ab包路径
    /// </summary>
    public const string HEAD_BUNDLEPATH            = "ui/itemicon";


    /// <summary>
    /// 技能Ab包路径
    /// </summary>
    public const string SKILL_BUNDLEPATH           = "ui/skillicon";


    /// <summary>
    /// 宠物界面标签数量
    /// </summary>
    public const int Pet_Tab_NUM = 5;


    /// <summary>
    /// 宠物洗练标签数量
    /// </summary>
    public const int QUALITY_RESET_TAB_NUM = 3;


    /// <summary>
    /// 预览界面标签数量
    /// </summary>
    public const int PREVIEW_LEFT_TAB_NUM = 3;


    /// <summary>
    /// 宠物能力数量
    /// </summary>
    public const int PET_APT_NUM = 5;


    /// <summary>
    /// 宠物总观预览中属性数量
    /// </summary>
    public const int PET_UP_ATTRI_NUM = 4;



    /// <summary>
    /// 宠物详细界面获取宠物的 最大数量 ， 后台已经限制以前把前台的给取消
    /// </summary>
    public const int PET_GET_MAX_NUM = 10;


    /// <summary>
    /// 宠物技能最大数量
    /// </summary>
    public const int PET_SKILL_MAX_NUM = 5;


    /// <summary>
    /// 宠物升星使用物品 配置ID
    /// </summary>
    public const int PET_STARUP_ITEM_ID        = 9611;

    /// <summary>
    /// 宠物升星使用的第2个物品ID
    /// </summary>
    public const int PET_STARUP_ITEM_ID_2        = 9641;


    /// <summary>
    /// 宠物提升经验配置ID 
    /// </summary>
    public const int PET_EXP_CONFIG_ID         = 9611;



    /// <summary>
    /// 宠物重置属性物品配置ID
    /// </summary>
    public const int  PET_REFRESH_CONFIG_ID    = 9641;

    /// <summary>
    /// 宠物天赋属性物品ID
    /// </summary>
    public const int PET_APTITEM_CONFIG_ID     = 9601;

    /// <summary>
    /// 宠物技能提示配置ID
    /// </summary>
    public const int PET_TIP_SKILL_ID          = 100000;


    /// <summary>
    /// 宠物空技能ID
    /// </summary>
    public const int PET_EMPTY_SKILL          = 100001;



    /// <summary>
    /// PetNewLogicMain.Init calls this while the pet model is being set up; every derived table is
    /// filled here.
    /// </summary>
    public static void Init()
    {
        // The config scans run before the text tables, but neither depends on the other.
        SetUpConstDetail();



        // Each equipQualityList row is [localized text, quality as string], and the number becomes
        // the key; the last row, for example, yields key -1. int.Parse throws on a non-numeric
        // second cell, and Add throws if two rows share a number.
        for (int i = 0; i < equipQualityList.Count; ++i)
        {
            List<string> item = equipQualityList[i];
            string desc       = item[0];
            int quality       = int.Parse(item[1]);
            qualityIdToDesc.Add(quality, desc);
        }


        // Rank rows use the same layout, and "999" is one of the keys, so rankIdToDesc keys are
        // not a continuous range.
        for (int i = 0; i < rankQualityList.Count; ++i)
        {
            List<string> item = rankQualityList[i];
            string desc       = item[0];
            int quality       = int.Parse(item[1]);
            rankIdToDesc.Add(quality, desc);
        }
    }


    /// <summary>
    /// Fills pillItemList, transPetIdList, transPetSkills, skillOpenSectionInfo, allOpenPetIdList
    /// and petOpenSkillList from config. Each GetConfigs result is cast entry by entry; an entry of
    /// another type becomes null and throws on field access.
    /// </summary>
    private static void SetUpConstDetail()
    {
        //---------属性升阶道具----------------
        List<ConfigBase> attributeItem = ConfigManager.GetConfigs<ConfigAttributeitem>();
        for (int i = 0; i < attributeItem.Count; ++i)
        {
            var detail = attributeItem[i] as ConfigAttributeitem;
            // Only attribute items whose Belong is 2 are kept; IsCanAttchUp later walks exactly
            // this list.
            if (detail.Belong == 2)
            {
                pillItemList.Add(detail);
            }
        }

        //---------转化宠物----------------
        List<ConfigBase> transPetConfigs = ConfigManager.GetConfigs<ConfigPettransconfig>();
        for (int i = 0; i < transPetConfigs.Count; ++i)
        {
            var detail = transPetConfigs[i] as ConfigPettransconfig;
            // Several transform rows can share one PetId (one per level), so each id is added only
            // once.
            if (!transPetIdList.Contains(detail.PetId))
            {
                transPetIdList.Add(detail.PetId);
            }
            List<List<int>> needCostInfo = detail.Costs;
            // The skill list is stored from the first row of a pet whose first cost entry has
            // amount 0; later rows for that pet are ignored by the ContainsKey test.
            // IsCanUnLockNewTransPet likewise skips rows whose first cost amount is 0.
            if ((needCostInfo[0][1] == 0) && !transPetSkills.ContainsKey(detail.PetId))
            {
                transPetSkills.Add(detail.PetId, detail.SkillList);
            }
        }

        // Ids are sorted ascending by the Order field of each pet's ConfigPetconfig; a missing pet
        // config throws inside the comparison.
        transPetIdList.Sort(delegate(int a, int b)
        {
            ConfigPetconfig aConfig = ConfigManager.GetConfig<ConfigPetconfig>(a);
            ConfigPetconfig bConfig = ConfigManager.GetConfig<ConfigPetconfig>(b);
            return aConfig.Order.CompareTo(bConfig.Order);
        });


        //-------技能开启阶数----------
        var skillConfigs = ConfigManager.GetConfigs<ConfigPetstarconfig>();
        for (int i = 0; i < skillConfigs.Count; ++i)
        {
            var detail           = skillConfigs[i] as ConfigPetstarconfig;
            int openSkillId      = detail.NewSkillId;
            // Records the first Section in which each non-zero NewSkillId appears, following
            // config iteration order; rows with NewSkillId 0 add nothing.
            if (openSkillId != 0 && !skillOpenSectionInfo.ContainsKey(openSkillId))
            {
                skillOpenSectionInfo.Add(openSkillId, detail.Section);
            }
            // allOpenPetIdList takes the Pets of whichever star row comes last in the returned
            // list, so the result depends on ConfigManager's ordering; an empty config set leaves
            // the initial empty list.
            if (i == skillConfigs.Count - 1)
            {
                allOpenPetIdList = detail.Pets;
            }
        }



        // This const entry's ConstList string is parsed into an int list; SkillIsOpen compares
        // petInfo.section against its Count.
        ConfigConstconfig petOpenSkillConfig = ConfigManager.GetConfig<ConfigConstconfig>(852);
        List<int> skillList = StringUtil.FormatStr2IntList(petOpenSkillConfig.ConstList);
        // The list reference is replaced rather than appended to, so code still holding the old
        // list sees the old contents.
        petOpenSkillList    = skillList;
    }


    /// <summary>
    /// 品质对应颜色配置 1 3 5 6 9 16 17
    /// </summary>
    public static readonly int[] qualityToColorIndex = new int[] { 9, 17, 3, 16, 1, 5 };

    /// <summary>
    /// 自动选择装备阶数
    /// </summary>
    public static readonly int AUTO_SELECT_TYPE      = EquipUtil.Quality_Yellow;


    /// <summary>
    ///自动选择突破阶数
    /// </summary>
    public static readonly int AUTO_SELECT_STAR      = 0;

    /// <summary>
    /// 星级条数转换操作
    /// </summary>
    public static Dictionary<int, string> numberToString = new Dictionary<int, string>()
    {
        { 0, "0" },
        { 1, LanguageManager.GetWord(1001708).ToString() },
        { 2, LanguageManager.GetWord(1001709).ToString() },
        { 3, LanguageManager.GetWord(1001710).ToString() },
        { 4, LanguageManager.GetWord(1001711).ToString() },

    };

    /// <summary>
    /// 品质描述对应表  ---Id是从配置上读取来的
    /// </summary>
    public static Dictionary<int, string> qualityIdToDesc = new Dictionary<int, string>();


    /// <summary>
    /// 装备品质列表
    /// </summary>
    public static List<List<string>> equipQualityList = new List<List<string>>()
    {
        new List<string>(){ LanguageManager.GetWord(1001712).ToString(), "5"},
        new List<string>(){ LanguageManager.GetWord(1001713).ToString(), "4"},
        new List<string>(){ LanguageManager.GetWord(1001714).ToString(), "3"},
        new List<string>(){ LanguageManager.GetWord(1001715).ToString(), "2"},
        new List<string>(){ LanguageManager.GetWord(1001716).ToString(), "1"},
        new List<string>(){ LanguageManager.GetWord(1001717).ToString(), "0"},
        new List<string>(){ LanguageManager.GetWord(1001718).ToString(), "-1"},
    };


    /// <summary>
    /// 品阶描述对应表   ---Id是从配置上读取来的
    /// </summary>
    public static Dictionary<int, string> rankIdToDesc = new Dictionary<int, string>();

    //对应SQL rank_item_config
    public static List<List<string>> rankQualityList = new List<List<string>>()
    {
        new List<string>(){ LanguageManager.GetWord(1002403).ToString(), "15"},
        new List<string>(){ LanguageManager.GetWord(1002402).ToString(), "14"},
        new List<string>(){ LanguageManager.GetWord(1002401).ToString(), "13"},
        new List<string>(){ LanguageManager.GetWord(1001719).ToString(), "12"},
        new List<string>(){ LanguageManager.GetWord(1001720).ToString(), "11"},
        new List<string>(){ LanguageManager.GetWord(1001721).ToString(), "10"},
        new List<string>(){ LanguageManager.GetWord(1001722).ToString(), "9"},
        new List<string>(){ LanguageManager.GetWord(1001723).ToString(), "8"},
        new List<string>(){ LanguageManager.GetWord(1001724).ToString(), "7"},
        new List<string>(){ LanguageManager.GetWord(1001725).ToString(), "6"},
        new List<string>(){ LanguageManager.GetWord(1001726).ToString(), "5"},
        new List<string>(){ LanguageManager.GetWord(1001727).ToString(), "4"},
        new List<string>(){ LanguageManager.GetWord(1001728).ToString(), "3"},
        new List<string>(){ LanguageManager.GetWord(1001729).ToString(), "2"},
        new List<string>(){ LanguageManager.GetWord(1001730).ToString(), "1"},
        new List<string>(){ LanguageManager.GetWord(1001731).ToString(), "999"},
        new List<string>(){ LanguageManager.GetWord(1001732).ToString(), "0"},
    };



    /// <summary>
    /// 模型贴图资源相对于 ModelRes的相对路径
    /// </summary>
    public static string modelTextureRoot = "complete/modeltexture/";


    /// <summary>
    /// 当前模型转职层级对应贴图数组 
    /// </summary>
    public static string[] modelTextureList = new string[]
    {
        "pet005_01.tex"
        ,
        "pet005_02.tex"
        ,
        "pet005_03.tex"
        ,
        "pet005_04.tex"
        ,
        "pet007_01.tex"
        ,
        "pet007_02.tex",
        "pet007_03.tex",
        "pet007_04.tex",
        "pet008_01.tex",
        "pet008_02.tex",
        "pet008_03.tex",
        "pet008_04.tex",
        "pet009_01.tex",
        "pet009_02.tex",
        "pet009_03.tex",
        "pet009_04.tex",
        "pet021_01.tex",
        "pet021_02.tex",
        "pet021_03.tex",
        "pet021_04.tex",
        "pet023_01.tex",
        "pet023_02.tex",
        "pet023_03.tex",
        "pet023_04.tex"
    };

    /// <summary>
    ///  当前已经开放的宠物ID列表 
    /// </summary>
    public static List<int> allOpenPetIdList = new List<int>();


    /// <summary>
    /// 当前宠物已经开放的宠物技能协议列表
    /// </summary>
    public static List<int> petOpenSkillList = new List<int>();

    /// <summary>
    /// 属性升阶物品存储
    /// </summary>
    public static List<ConfigAttributeitem> pillItemList = new List<ConfigAttributeitem>();


    /// <summary>
    /// 转化宠物id列表
    /// </summary>
    public static List<int> transPetIdList = new List<int>();


    /// <summary>
    /// 宠物转化技能存储
    /// </summary>
    public static Dictionary<int, List<int>> transPetSkills = new Dictionary<int, List<int>>();



    /// <summary>
    /// 当前技能对应的开启段位
    /// </summary>
    public static Dictionary<int,int> skillOpenSectionInfo = new Dictionary<int, int>();
}
