/*
 * Keeps the local player's pet state in petInfo and transInfoDict. From game config and bag
 * contents it works out attribute totals and upgrade eligibility, and it passes upgrade requests
 * to PetNewProto. Init wires dependencies and subscribes to two events. When the player object is
 * created, SelfPlayerCreated registers sync-field callbacks and loads the first snapshot; after
 * that, each sync change reloads the whole snapshot and raises OnPetSyncDataChange. Star and
 * transform lookups build config keys as 1000 * major + minor, so section 2 star 3 gives 2003.
 * Every bag update reruns the four eligibility checks to show or remove the main-UI red point.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using game_common.net_msg;
using ProtoBuf.Net;


/// <summary>
/// 宠物逻辑数据
/// </summary>
public class PetNewLogicMain : ModelBase
{
    /// <summary>
    /// The same instance is kept across updates; sync handlers rewrite its fields and rebuild its
    /// refineDict in place.
    /// </summary>
    public PetClientStruct  petInfo;

    /// <summary>
    /// Bag room used for item counts in the eligibility checks; it is fetched once in Init.
    /// </summary>
    private ItemRoom        _itemRoom;
    private BagModel        _bagModel;
    private OfflineModel    _offlineModel;
    private PetNewProto     _proto;


    /// <summary>
    /// PetNewDefine.Init must fill the config tables before any check here reads them, and petInfo
    /// must exist before the selfPlayerCreated handler writes into it. Running Init twice would
    /// re-run PetNewDefine.Init and throw on its duplicate dictionary keys.
    /// </summary>
    public override void Init()
    {
        base.Init();

        PetNewDefine.Init();

        _bagModel     = ModelManager.Get<BagModel>();
        _itemRoom     = _bagModel.GetRoom(ModelConst.Room_Type_Bag);
        _offlineModel = ModelManager.Get<OfflineModel>();
        _proto        = new PetNewProto();
        petInfo       = new PetClientStruct();
        // Sync-field callbacks are attached only when this event fires, in SelfPlayerCreated.
        EventManager.Regist(EventEnum.selfPlayerCreated, SelfPlayerCreated);
        // Bag changes trigger the red point recalculation in OnBagUpdate.
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
    }




    #region-----------数据接口-----------  可用可不用------------------


    /// <summary>
    /// 检测当前技能是否已经开启
    /// </summary>
    /// <param name="skillId"></param>
    /// <returns></returns>
    public bool SkillIsOpen(int skillId)
    {
        List<int> petOpenSkillList = PetNewDefine.petOpenSkillList;
        // With N entries in petOpenSkillList, any section of N+1 or higher opens every skill
        // without a config lookup; with 4 entries, section 5 and up returns true.
        if (petInfo.section >= petOpenSkillList.Count + 1)  //开到最后一段时，所有技能开启
        {  
            return true;
        }
        else
        {
            // Below that section, the current star row (key 1000*section+star) lists the skills
            // open at this star. A missing row logs and reports the skill as closed.
            int configStarId = PetNewDefine.configKeyConst * petInfo.section + petInfo.star;
            ConfigPetstarconfig starConfig = ConfigManager.GetConfig<ConfigPetstarconfig>(configStarId);
            if (starConfig == null)
            {   
                Debug.LogError("没有这个等级的技能信息" + configStarId);
                return false;
            }
            List<int> skillOpenList = starConfig.SkillList;
            if (skillOpenList != null)
            {
                for (int j = 0;j < skillOpenList.Count; ++j)
                {
                    if (skillOpenList[j] == skillId)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }


    /// <summary>
    /// 获取 属性的Key 以及属性值Value
    /// </summary>
    /// <param name="configId">宠物id</param>
    /// <returns></returns>
    public Dictionary<int, int> GetPetAttributeAddToPlayerList(int configId)
    {
        // The total is the star row's attributes, plus every owned transform's level attributes,
        // plus each refine item's attributes, summed per attribute id. The star row comes from the
        // configId argument, while transforms and refines come from this model's synced state.
        Dictionary<int, int> resDict = new Dictionary<int, int>();
        //-------------获取的是宠物自己的加成属性（与洗练无关）----------------
        ConfigPetstarconfig cpsc = ConfigManager.GetConfig<ConfigPetstarconfig>(configId);
        if (cpsc != null)
        {
            List<List<int>> starAddAttriList = cpsc.PlayerAttrList;
            // Replaces the empty dictionary; repeated attribute ids inside the star row are
            // already summed by the conversion.
            resDict = ChangeListListIntToDict(starAddAttriList);
        }


        //-------------获取宠物转职上附加的属性值----------------
        IDictionaryEnumerator it = transInfoDict.GetEnumerator();
        while (it.MoveNext())
        {
            DictionaryEntry de = it.Entry;
            PetTrans data = de.Value as PetTrans;
            // Key example: pet 7 at transform level 3 gives 7003. A missing transform row adds
            // nothing, because GetTransPetAttriAddToPlayerList then returns an empty dictionary.
            int transConfigId = PetNewDefine.configKeyConst * (data.pet_id) + data.lv;
            Dictionary<int, int> transAddAttriDic = GetTransPetAttriAddToPlayerList(transConfigId);
            IDictionaryEnumerator id = transAddAttriDic.GetEnumerator();
            while (id.MoveNext())
            {
                DictionaryEntry des = id.Entry;
                int k = (int)des.Key;
                des = id.Entry;
                int v = (int)des.Value;
                if (resDict.ContainsKey(k))
                {
                    resDict[k] += v;
                }
                else
                {
                    resDict.Add(k, v);
                }
            }
        }

        // The same enumerator variable is reused for refineDict. Each entry adds its item config's
        // AttrList, read as [attributeId, value] pairs, into the running totals; a missing item
        // config throws.
        it = petInfo.refineDict.GetEnumerator();
        while (it.MoveNext())
        {
            Refine refine = it.Entry.Value as Refine;
            ConfigAttributeitem mtrb = ConfigManager.GetConfig<ConfigAttributeitem>(refine.item_id);

            List<List<int>> list = mtrb.AttrList;
            for (int i = 0; i < list.Count; ++i)
            {
                List<int> item = list[i];
                int kv = item[0];
                int value = item[1];
                if (resDict.ContainsKey(kv))
                {
                    resDict[kv] += value;
                }
                else
                {
                    resDict.Add(kv, value);
                }
            }
        }
        return resDict;
    }



    /// <summary>
    /// 获取转职
    /// </summary>
    /// <param name="configId"></param>
    /// <returns></returns>
    public Dictionary<int, int> GetTransPetAttriAddToPlayerList(int configId)
    {
        // Returns an empty dictionary rather than null when the transform row is missing, so
        // callers can enumerate it directly.
        Dictionary<int,int> resDict = new Dictionary<int, int>();
        ConfigPettransconfig cpsc = ConfigManager.GetConfig<ConfigPettransconfig>(configId);
        if (cpsc != null)
        {
            List<List<int>> starAddAttriList = cpsc.AttrList;
            resDict = ChangeListListIntToDict(starAddAttriList);
        }
        return resDict;
    }


    /// <summary>
    /// 获取转职的属性List
    /// </summary>
    /// <param name="configId"></param>
    /// <returns></returns>
    public List<List<int>> GetTransPetAttriListAddToPlayerList(int configId)
    {
        // Unlike the dictionary variant, this returns null for a missing row and otherwise hands
        // back the config's own AttrList reference, so callers must check for null.
        List<List<int>> resList = null;
        ConfigPettransconfig config = ConfigManager.GetConfig<ConfigPettransconfig>(configId);
        if (config != null)
        {
            resList = config.AttrList;
        }
        return resList;
    }


    /// <summary>
    /// Convert ListString to Dict
    /// </summary>
    /// <param name="listlistString"></param>
    /// <returns></returns>
    public Dictionary<int, int> ChangeListListIntToDict(List<List<int>> listlistString)
    {
        // Each inner list is read as [attributeId, value], and repeated ids are summed;
        // [[1,10],[1,5],[2,3]] gives {1:15, 2:3}. An inner list shorter than two throws.
        Dictionary<int, int> resDict = new Dictionary<int, int>();
        List<List<int>> targetlist = listlistString;
        for (int i = 0; i < targetlist.Count; ++i)
        {
            List<int> attribute = targetlist[i];
            int attriName = attribute[0];
            int attriValue = attribute[1];
            if (!resDict.ContainsKey(attriName))
            {
                resDict.Add(attriName, attriValue);
            }
            else
            {
                resDict[attriName] += attriValue;
            }
        }
        return resDict;
    }





    /// <summary>
    /// 获取宠物下一级的ConfigId
    /// </summary>
    /// <param name="upStar"></param>
    /// <returns></returns>
    public int GetPetNextConfigId(int upStar = 1)
    {
        // Computes the star-config key upStar stars away from the current section/star. It rolls
        // into the neighbouring section when the target row is missing or has NeedExp 0.
        int curSection       = petInfo.section;
        int curStar          = petInfo.star;
        int nextSection      = curSection;
        int nextStar         = curStar + upStar;
        int nextConfigStarId = PetNewDefine.configKeyConst * nextSection + nextStar;
        var detail = ConfigManager.GetConfig<ConfigPetstarconfig>(nextConfigStarId);
        // A row with NeedExp 0 is treated the same as a missing row, marking the end of the
        // current section.
        if (detail == null || (detail.NeedExp == 0)) 
        {
            //大于0就进去
            if (upStar >= 0)   //每段会有1000阶  方便使用第二阶表
            {
                // Forward example: section 2 star 9 with upStar 1 first tries 2010; if that row is
                // absent, the result is section 3 star 0, key 3000. upStar 0 also goes through
                // this branch.
                nextSection++;
                nextStar -= 10;
            }
            // On a backward step the first section lands on key 0, and a later section steps back
            // into the previous section.
            if (upStar < 0)    //　减去星星数量的时候防止越界问题bug
            {
                nextSection = curSection;
                if (nextSection <= 1) //　属性表的ConfigKey值之前从0开始
                {
                    nextSection = 0;
                    nextStar = 0;
                }
                else
                {
                    nextSection--;
                    // Example: section 3 star 0 with upStar -1 first tries 2999; if that row is
                    // absent, the result is section 2 star 9, key 2009.
                    nextStar = 10 + upStar;
                }
            }
            nextConfigStarId = PetNewDefine.configKeyConst * nextSection + nextStar;
        }
        return nextConfigStarId;
    }

    /// <summary>
    /// 获取上一个或下一个PetId
    /// </summary>
    /// <param name="getType"></param>
    /// <param name="curPetId"></param>
    /// <returns></returns>
    public int GetNextOrPrePetId(int getType, int curPetId)
    {
        // The pet order comes from the current star row's Pets; a missing row throws on
        // config.Pets.
        int curConfigId                 = PetNewDefine.configKeyConst * petInfo.section + petInfo.star;
        ConfigPetstarconfig config      = ConfigManager.GetConfig<ConfigPetstarconfig>(curConfigId);
        List<int> petIdList             = config.Pets;
        // If curPetId is not in the list, the index stays 0, so the step is measured from the
        // first pet.
        int curIndex                    = 0;
        //-------获取下标---------
        for(int i=0;i<petIdList.Count;++i)
        {
            if (petIdList[i] == curPetId) 
            {
                curIndex = i;
                break;
            }
        }
        // getType is added as an offset such as +1 or -1. In the list [11,12,13], with current pet
        // 13 and +1, the index becomes 3, outside the list, so -1 is returned.
        int nextIndex = curIndex + getType;
        if(nextIndex> petIdList.Count - 1 || nextIndex < 0)
        {
            return -1;
        }
        return petIdList[nextIndex];
    }


    /// <summary>
    /// 获取当前进度比
    /// </summary>
    /// <param name="curExp"></param>
    /// <param name="maxExp"></param>
    /// <returns></returns>
    public float GetProgressRatio(ulong curExp,ulong maxExp)
    {
        // A zero max yields 0 instead of dividing by zero, and results are capped at 1; 150 of 100
        // gives 1.0.
        float ratio = 0;
        if (maxExp != 0)
        {
            ratio = curExp / (float)maxExp;
        }
        if (ratio >= 1.0f)
        {
            ratio = 1.0f;
        }
        return ratio;
    }

    /// <summary>
    /// 获取当前经验进度比
    /// </summary>
    /// <param name="curExp"></param>
    /// <param name="maxExp"></param>
    /// <returns></returns>
    public float GetProgressRatio(int curExp,int maxExp)
    {
        // Same rule as the ulong overload; with int input only the upper bound is capped, so a
        // negative curExp gives a negative ratio.
        float ratio = 0.0f;
        if (maxExp != 0)
        {
            ratio = curExp / (float)maxExp;
        }
        if (ratio >= 1.0f)
        {
            ratio = 1.0f;
        }
        return ratio;
    }



    /// <summary>
    /// 根据Item获取属性描述详细信息
    /// </summary>
    /// <param name="itemId"></param>
    /// <returns></returns>
    public List<string> GetAttributeDescFromItemId(int itemId)
    {
        List<string> strList = new List<string>();
        return strList;
    }


    /// <summary>
    /// 获取模型贴图
    /// </summary>
    /// <returns></returns>
    public List<string> GetModelTextureOrModelPath(int petId)
    {
        return GetModelTextureOrModelPath(petId, petInfo.star);
    }

    /// <summary>
    /// 获取模型贴图或者路径
    /// </summary>
    /// <returns></returns>
    public List<string> GetModelTextureOrModelPath(int petId,int star)
    {
        // The pet's ResList is parsed into rows, and the row at index 1 (the second row) is
        // returned. An empty ResList returns null; a missing pet config, or fewer than two rows,
        // throws.
        ConfigPetconfig configDetail = ConfigManager.GetConfig<ConfigPetconfig>(petId);
        string strResList = configDetail.ResList;
        if (strResList == string.Empty)
        {
            return null;
        }
        List<List<string>> strResList2DList = StringUtil.FormatStr22DList(strResList);
        int index = 1;
        return strResList2DList[index];
    }


    /// <summary>
    /// 判断是否能使用当前装备
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    public bool IsCanUseEquipItem(ItemInfo info)
    {
        // Only items whose template Type is 2 qualify, and of those, equip rows with PartType 7, 8
        // or 15 are excluded. A missing ConfigItemequip row throws on PartType.
        if (info.template.Type != 2)
        {
            return false;
        }

        ConfigItemequip itemEquip = ConfigManager.GetConfig<ConfigItemequip>(info.templateId);
        if (itemEquip.PartType == 7 || itemEquip.PartType == 8 || itemEquip.PartType == 15)
        {
            return false;
        }
        return true;
    }



    /// <summary>
    /// 能否提升等级
    /// </summary>
    /// <returns></returns>
    public bool IsCanUpLevel()
    {
        // The next level's exp row must exist with a non-zero NeedExp; otherwise the pet counts as
        // being at its top level and no bag items are checked.
        var exp = ConfigManager.GetConfig<ConfigPetexpconfig>(petInfo.lv + 1);
        if (exp == null || (exp.NeedExp == 0))
        {
            return false;
        }

        // There are two thresholds from const config. Entry 853 is compared with the tally of
        // qualifying equipment, and entry 854 with the tally of exp items (Type 1, SubType 3).
        // Reaching either threshold returns true immediately.
        int goldAddExp = (int)ConfigManager.GetConfig<ConfigConstconfig>(853).ConstValue; //作为条件判断ConstList
        int expItemNum = (int)ConfigManager.GetConfig<ConfigConstconfig>(854).ConstValue; //作为条件判断ConstList

        int canSelectCount1 = 0;
        int canSelectCount2 = 0;
        List<ItemInfo> list =_itemRoom.AllItems;
        for(int i = 0; i < list.Count; i++)
        {
            ItemInfo item = list[i];

            bool isExpItem = item.template.Type == 1 && item.template.SubType == 3;
            bool canUseEquip = IsCanUseEquipItem(item);
            if (isExpItem || canUseEquip)
            {
                // Items that are not ItemEquipInfo cast to null here, so only equipment instances
                // can enter the equipment tally below.
                ItemEquipInfo eitem = item as ItemEquipInfo;
                if (isExpItem)
                {
                    canSelectCount1 += item.count;
                    if (canSelectCount1 >= expItemNum)
                    {
                        return true;
                    }
                }
                bool isBanOp = _bagModel.GetOperateState(eitem?.template) == 2;
                // Equipment counts only when its operate state is not 2, its starNum is at most
                // AUTO_SELECT_STAR (0) and its quality is at most AUTO_SELECT_TYPE.
                if (eitem != null && !isBanOp && eitem.starNum <= PetNewDefine.AUTO_SELECT_STAR && eitem.quality <= PetNewDefine.AUTO_SELECT_TYPE)
                {
                    canSelectCount2 += item.count;
                    if (canSelectCount2 >= goldAddExp)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 能否提升突破阶数
    /// </summary>
    /// <returns></returns>
    public bool IsCanStarUp()
    {
        // Returns true if the bag covers either one star or three stars of star exp.
        return IsCanUpStarFormNum(1) || IsCanUpStarFormNum(3);
    }


    /// <summary>
    /// Checks whether the two star-up items in the bag supply enough exp to gain upStarCount stars.
    /// </summary>
    public bool IsCanUpStarFormNum(int upStarCount)
    {
        PetClientStruct pdw            = petInfo;
        if (pdw.petId == 0)
        {
            return false;
        }
        int curStarExp                 = pdw.starExp;
        // curConfig is the row one star back, and upConfig is the row upStarCount-1 stars ahead,
        // so with upStarCount 1 the span runs from the previous star row to the current one. A
        // missing row counts as AllExp 0.
        int curConfigStarId            = GetPetNextConfigId(-1);
        int upConfigStarId             = GetPetNextConfigId(upStarCount - 1); //会传-1  
        ConfigPetstarconfig curConfig  = ConfigManager.GetConfig<ConfigPetstarconfig>(curConfigStarId);
        ConfigPetstarconfig updetailConfig  = ConfigManager.GetConfig<ConfigPetstarconfig>(upConfigStarId);
        int curExp                          = 0;
        int upExp                           = 0;
        if (curConfig != null)
        {
            curExp                         = curConfig.AllExp;
        }
        if (updetailConfig != null)
        {
            upExp                          = updetailConfig.AllExp;
        }
        int maxNextLevelExpValue           = upExp - curExp;
        // Example: AllExp 100 behind and 160 ahead, with 20 starExp already held, gives 40 still
        // needed.
        int needStarExpValue               = maxNextLevelExpValue - curStarExp;
        string constValue                  = ConfigManager.GetConfig<ConfigConstconfig>(851).ConstList;
        // Const entry 851's ConstList is read as rows of [itemId, expPerItem]. Only the first two
        // rows are used here, and fewer than two rows throws.
        List<List<int>> stariIdAndExpList  = StringUtil.FormatStr2Int2D(constValue);
        int starItemId                     = stariIdAndExpList[0][0];
        int starDoubleItemId               = stariIdAndExpList[1][0];
        ItemInfo starItem                  = _itemRoom.GetItemByItemID((uint)starItemId);
        ItemInfo starDoubleItem            = _itemRoom.GetItemByItemID((uint)starDoubleItemId);

        int starItemOneExp                 = 0;
        if (starItem != null && starItem.count > 0)
        {
            starItemOneExp                = GetStarUpItemExp(starItem.templateId);
        }

        int starItemOneExpAll              = (starItem != null && starItem.count > 0) ? (starItemOneExp * starItem.count) : 0;

        int starDoubleItemOneExp           = 0;
        if (starDoubleItem != null && starDoubleItem.count > 0)
        {
            starDoubleItemOneExp           = GetStarUpItemExp(starDoubleItem.templateId);
        }
        int starDoubleItemOneExpAll        = (starDoubleItem != null && starDoubleItem.count > 0)? (starDoubleItemOneExp * starDoubleItem.count) : 0;
        // Each item's total exp is expPerItem * count. A need of zero or less (enough already
        // held, or missing rows) returns false.
        return needStarExpValue > 0 && (starItemOneExpAll + starDoubleItemOneExpAll) >= needStarExpValue;
    }

    /// <summary>
    /// 是否能够提升属性
    /// </summary>
    /// <returns></returns>
    public bool IsCanAttchUp()
    {
        var refineDic = petInfo.refineDict;
        List<ConfigAttributeitem> list = PetNewDefine.pillItemList;
        for (int i = 0; i < list.Count; ++i)
        {
            ConfigAttributeitem it = list[i];
            int itemId = it.ID;
            ItemInfo item = _itemRoom.GetItemByItemID((uint)itemId);
            // count is how many times this pill has already been used, taken from the synced
            // refine entry, or 0 if there is none. The method returns true as soon as one pill is
            // in the bag and still below its TimeLimit.
            int count = refineDic.ContainsKey(itemId) ? refineDic[itemId].num : 0;

            int timesLimit = it.TimeLimit;
            if (item != null && item.count > 0 && count < timesLimit)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 是否可以解锁新的转职宠物
    /// </summary>
    /// <returns></returns>
    public bool IsCanUnLockNewTransPet()
    {
        // Without player data there is no role level to compare, so nothing can be unlocked yet.
        if(RoleControl.SelfData == null)
        {
            return false;
        }
        List<int> transPetIdList = PetNewDefine.transPetIdList;
        for (int i = 0; i < transPetIdList.Count; i++)
        {
            int transPetId             = transPetIdList[i];
            int roleLevel              = RoleControl.SelfData.SyncData.player.level;
            // Uses the level requirement for the pet's current transform level; see
            // GetTransPetOpenLevel.
            int petOpenLevel           = GetTransPetOpenLevel(transPetId);
            bool isOpen                = roleLevel >= petOpenLevel;
            
            bool useState              = transInfoDict.ContainsKey(transPetId);
            // An unowned pet is checked at level 0, so its row 1000*id+0 gives the cost of the
            // first unlock.
            int transpetLevel          = useState ? transInfoDict[transPetId].lv : 0;
            int transConfigID          = 1000 * transPetId + transpetLevel;
            ConfigPettransconfig transPetTransInfo = ConfigManager.GetConfig<ConfigPettransconfig>(transConfigID);
            if (transPetTransInfo == null)
            {
                Debug.LogError("不存在ConfigPettransconfig id的数据" + (1000 * transPetId) + transpetLevel);
                // A missing row ends the whole check with false, so pets later in transPetIdList
                // are not examined.
                return false;
            }
            int needitemId             = transPetTransInfo.Costs[0][0];
            int needitemNum            = transPetTransInfo.Costs[0][1];
            int haveItemNum            = _itemRoom.NumOf(needitemId);
            // All of these must hold: the role level is reached, the cost is non-zero, the bag
            // holds enough of the cost item, and the transform level is below TRANSPET_FULL_LEVEL
            // (5).
            if (isOpen && needitemNum != 0 && haveItemNum >= needitemNum && transpetLevel < PetNewDefine.TRANSPET_FULL_LEVEL)
            {
                return true;
            }
        }
        return false;
    }


    /// <summary>
    /// 获取转化宠物开启等级
    /// </summary>
    /// <param name="petId"></param>
    /// <returns></returns>
    public int GetTransPetOpenLevel(int petId)
    {
        Dictionary<int, PetTrans> dict = transInfoDict;
        int curLv = 0;
        if (dict.ContainsKey(petId))
        {
            // Owned pets read the row one level below their current level, so lv 3 reads
            // id*1000+2; unowned pets read level 0. A missing row throws on NeedLevel.
            curLv = dict[petId].lv - 1;
        }
        ConfigPettransconfig info = ConfigManager.GetConfig<ConfigPettransconfig>(petId * 1000 + curLv);
        return info.NeedLevel;
    }


    /// <summary>
    /// 获取品阶颜色
    /// </summary>
    /// <param name="quality"></param>
    /// <returns></returns>
    public Color GetQualityColor(int quality)
    {
        // quality is clamped into the table range 0..5, so -1 uses index 0 and 9 uses index 5.
        // Quality 2, for example, maps to ColorUtil.Colors[3].
        if (quality < 0)
        {
            quality = 0;
        }
        else if (quality >= PetNewDefine.qualityToColorIndex.Length)
        {
            quality = PetNewDefine.qualityToColorIndex.Length - 1;
        }

        return ColorUtil.Colors[PetNewDefine.qualityToColorIndex[quality]];
    }

    /// <summary>
    /// 获取升级星级提升可以加多少EXP
    /// </summary>
    /// <param name="itemId"></param>
    /// <returns></returns>
    public int GetStarUpItemExp(int itemId)
    {
        // Does a linear search of the const 851 rows for a matching item id and returns 0 for an
        // unknown id; the const string is parsed again on every call.
        string constValue                  = ConfigManager.GetConfig<ConfigConstconfig>(851).ConstList;
        List<List<int>> stariIdAndExpList  = StringUtil.FormatStr2Int2D(constValue);
        for (int i = 0; i < stariIdAndExpList.Count; ++i)
        {
            List<int> item                 = stariIdAndExpList[i];
            int starItemId                 = item[0];
            int starExpOne                 = item[1];
            if (starItemId == itemId)
            {
                return starExpOne;
            }
        }
        return 0;
    }

    /// <summary>
    /// 转化宠物是否满级
    /// </summary>
    /// <param name="petId"></param>
    /// <returns></returns>
    public bool GetTransPetIsFullLevel(int petId)
    {
        // A pet missing from transInfoDict logs an error and returns false.
        if (!transInfoDict.ContainsKey(petId))
        {
            Debug.LogError("不存在改宠物id:" + petId);
            return false;
        }
        PetTrans transInfo = transInfoDict[petId];
        // True only when the level is above TRANSPET_FULL_LEVEL: lv 6 returns true, lv 5 does not.
        return transInfo.lv > PetNewDefine.TRANSPET_FULL_LEVEL;
    }




    #endregion




    #region------------协议发送---------



    /// <summary>
    /// 发送提升经验/境界
    /// </summary>
    public void MsgRequestUpLevel(List<ExpItems> list, int type)
    {
        // These request methods pass straight through to PetNewProto, which builds and sends the
        // network message. Local pet state changes only through the sync callbacks further down.
        _proto.MsgRequestUpLevel(list, type);
    }


    /// <summary>
    /// 发送提升星等级
    /// </summary>
    public void MsgRequestUpStar(int itemId, int num)
    {
        _proto.MsgRequestUpStar(itemId, num);
    }


    /// <summary>
    /// 发送转化
    /// </summary>
    public void MsgRequestTrans(int petId)
    {
        _proto.MsgRequestTrans(petId);
    }


    /// <summary>
    /// 请求宠物某个展示出战
    /// </summary>
    /// <param name="isShow"></param>
    public void MsgRequestHandleShow(bool isShow)
    {
        _proto.MsgRequestHandleShow(isShow);
    }


    /// <summary>
    /// 发送切换宠物
    /// </summary>
    /// <param name="petId"></param>
    /// <param name="changeType"></param>
    public void MsgRequestChangePet(int petId, PetNewReqChangePetType changeType)
    {
        _proto.MsgRequestChangePet(petId, changeType);
    }

    /// <summary>
    /// 使用属性丹请求
    /// </summary>
    /// <param name="itemId"></param>
    /// <param name="count"></param>
    public void MsgRequestUseRefine(int itemId, int count)
    {
        _proto.MsgRequestRefine(itemId, count);
    }


    #endregion






    #region 红点计算


    /// <summary>
    /// 是否显示红点
    /// </summary>
    public bool GetIsShowRedPoint()
    {
        // All four checks run on every call, with no early exit, and each can scan the bag.
        bool isShow1 = IsCanUpLevel();
        bool isShow2 = IsCanStarUp();
        bool isShow3 = IsCanAttchUp();
        bool isShow4 = IsCanUnLockNewTransPet();

        if (!isShow1 && !isShow2 && !isShow3 && !isShow4)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Runs on every bag update; "WndPetNew" tells the main UI which red point to add or remove.
    /// </summary>
    private void OnBagUpdate(object obj)
    {
        bool isShow = GetIsShowRedPoint();

        if (isShow)
        {
            EventManager.Send(EventEnum.OnUpdateMainUIRedPoint, "WndPetNew");
        }
        else
        {
            EventManager.Send(EventEnum.OnRemoveMainUIRedPoint, "WndPetNew");
        }
    }

    #endregion




    #region------------协议处理---------

    /// <summary>
    /// Changes to the pet record or to the refines map trigger the full reload, while a pet_id
    /// change only updates petInfo.petId. OnPetSyncDataInit is raised after petInfo and
    /// transInfoDict hold the first snapshot.
    /// </summary>
    private void SelfPlayerCreated(object obj)
    {
        RoleControl.SelfData.SyncData.player.RegisterFieldUpdateCallBack("pet_sync_data", OnPetSyncDataChange);
        RoleControl.SelfData.SyncData.player.RegisterFieldUpdateCallBack("refines", OnPetSyncDataChange);
        RoleControl.SelfData.SyncData.player.pet_sync_data.RegisterFieldUpdateCallBack("pet_id", OnPetidDataChange);
        SetUpPetSyncData();

        EventManager.Send(EventEnum.OnPetSyncDataInit, this);
    }


    /// <summary>
    /// 设置上线后同步宠物信息
    /// </summary>
    private void SetUpPetSyncData()
    {
        // A null record logs and returns, leaving petInfo and transInfoDict as they were.
        PetSyncRecord data = RoleControl.SelfData.SyncData.player.pet_sync_data;
        if (data == null)
        {
            Log.LogError("宠物没有同步数据返回...");
            return;
        }
        
        // Updates the client struct first and then the transforms; both read the same record.
        UpdatePetClientStruct(data);
        
        UpdatePetTransInfo(data);

    }


    /// <summary>
    /// 宠物同步数据改变
    /// </summary>
    private void OnPetSyncDataChange()
    {
        //------------重新设置数据-------------
        SetUpPetSyncData();
        //-------------发送宠物同步数据改变通知---------
        EventManager.Send(EventEnum.OnPetSyncDataChange, this);
    }


    /// <summary>
    /// 当前宠物ID改变
    /// </summary>
    private void OnPetidDataChange()
    {
        // Only petId is refreshed here; the other pet fields are refreshed only by
        // OnPetSyncDataChange.
        int petId = RoleControl.SelfData.SyncData.player.pet_sync_data.pet_id;
        petInfo.petId = petId;
        EventManager.Send(EventEnum.OnPetSyncPetIdChange, petId);
    }

    /// <summary>
    /// 更新宠物的客户端
    /// </summary>
    /// <param name="data"></param>
    private void UpdatePetClientStruct(PetSyncRecord data)
    {
        petInfo.petId       = data.pet_id;
        petInfo.lv          = data.lv;
        petInfo.exp         = (ulong)data.exp;
        petInfo.section     = data.section;
        petInfo.star        = data.star;
        petInfo.starExp     = data.star_exp;
        petInfo.fightPoint  = data.fight;
        // is_show arrives as an int, and only 1 means shown.
        petInfo.isShow      = data.is_show == 1 ? true : false;

        // refineDict is rebuilt from the player's refines map, keyed by item_id. When that map is
        // null, the previous entries are kept; a duplicate item_id would throw on Add.
        SyncMap refineList = RoleControl.SelfData.SyncData.player.refines;
        if (refineList != null)
        {
            IDictionaryEnumerator sm = refineList.GetMapIEnumerator();
            petInfo.refineDict.Clear();
            while (sm.MoveNext())
            {
                Refine refine = sm.Entry.Value as Refine;
                petInfo.refineDict.Add(refine.item_id, refine);
            }
        }
    }



    /// <summary>
    /// 更新宠物转职信息
    /// </summary>
    /// <param name="data"></param>
    private void UpdatePetTransInfo(PetSyncRecord data)
    {
        // Clearing first means a null trans map leaves no transforms rather than stale ones.
        transInfoDict.Clear();
        if (data.trans == null)
        {
            return;
        }
        IDictionaryEnumerator sm = data.trans.GetMapIEnumerator();
        while (sm.MoveNext())
        {
            PetTrans stcPetTrans = sm.Entry.Value as PetTrans;
            // Keyed by pet_id; a duplicate pet_id in the map would throw on Add.
            transInfoDict.Add(stcPetTrans.pet_id, stcPetTrans);
        }
    }
    /// <summary>
    /// Owned transform pets by pet id, each with its PetTrans lv. The attribute, unlock, open-level
    /// and full-level methods all read it.
    /// </summary>
    public Dictionary<int, PetTrans> transInfoDict  = new Dictionary<int, PetTrans>();

    private List<int> _openPetIdList                = new List<int>();



    #endregion
}
