/*
 * Holds client-side red packet state for two kinds, guild and full-server. For each kind, update
 * methods replace, add or flag RedPacketShow records in place by packet_id, and a getter sorts the
 * list before returning it. Bag helpers filter the GiftItem room for red packet items of each sub
 * type, and GetRedPackageNum counts them. The model also stores the latest member rank reply for
 * the panel and parses a packet item's config parameters. ClearOnChangeRole empties both packet
 * lists.
 */
using System.Collections.Generic;
using game_common.net_msg;

public class RedPackageModel : ModelBase
{
    /// <summary>
    /// Guild packets keyed by packet_id, with one entry per id while additions go through
    /// UpdateGuildRedPackageDynamic.
    /// </summary>
    private List<RedPacketShow> _guildRedPackageDynamicList = new List<RedPacketShow>();
    /// <summary>
    /// Last list parsed by GetRedPackageConfigData. The same object is returned to callers and is
    /// replaced on the next call.
    /// </summary>
    private List<int> _redPackageConfigDatas            = new List<int>();
    private MsgResponseMemberRank _redPackageRankData;
    private List<RedPacketShow> _fullServerRedPackageDynamicList = new List<RedPacketShow>();

    public RedPackageModel()
    {

    }

    public override void Init()
    {

    }

    /// <summary>
    /// Only the two packet lists are cleared; rank data and parsed config stay until they are
    /// overwritten.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        _guildRedPackageDynamicList.Clear();
        _fullServerRedPackageDynamicList.Clear();
    }

    #region 公会
    /// <summary>
    /// 公会红包数据
    /// </summary>
    public List<RedPacketShow> GuildRedPackageDynamicList
    {
        // Sorts the stored list in place on every read and returns the list itself. Smaller
        // finish_time comes first, so 0 is ahead of positive times; then is_taken 0 comes before
        // 1; then higher packet_id comes first. Example: ids 5 (0,0), 7 (0,1), 9 (0,0) and 3
        // (100,0) come out as 9, 5, 7, 3.
        get 
        {
            _guildRedPackageDynamicList.Sort((a, b) =>
            {
                if (a.finish_time != b.finish_time)
                {
                    return a.finish_time.CompareTo(b.finish_time);
                }
                if (a.is_taken != b.is_taken)
                {
                    return a.is_taken.CompareTo(b.is_taken);
                }
                return b.packet_id.CompareTo(a.packet_id);
            });
            return _guildRedPackageDynamicList;
        }
        set { _guildRedPackageDynamicList = value; }
    }

    /// <summary>
    /// Replaces the entry with the same packet_id, or appends when none matches, so a repeated id
    /// never adds a second row.
    /// </summary>
    public void UpdateGuildRedPackageDynamic(int packageId, RedPacketShow data)
    {
        bool isContain = false;
        for (int i = 0; i < _guildRedPackageDynamicList.Count; i++)
        {
            if (_guildRedPackageDynamicList[i].packet_id == packageId)
            {
                _guildRedPackageDynamicList[i] = data;
                isContain = true;
                break;
            }
        }

        if (!isContain)
        {
            _guildRedPackageDynamicList.Add(data);
        }
    }

    /// <summary>
    /// Marks the first entry with this id as taken by changing the stored object. An unknown id
    /// does nothing.
    /// </summary>
    public void UpdateGuildRedPackageTakeState(int packageId)
    {
        for (int i = 0; i < _guildRedPackageDynamicList.Count; i++)
        {
            if (_guildRedPackageDynamicList[i].packet_id == packageId)
            {
                _guildRedPackageDynamicList[i].is_taken = 1;
                break;
            }
        }
    }

    /// <summary>
    /// Writes the new finish_time into the first matching entry and ignores unknown ids. The list
    /// is only re-sorted on the next read of GuildRedPackageDynamicList.
    /// </summary>
    public void UpdateGuildRedPackageTaskStateEx(int packageId, int finishTime)
    {
        for (int i = 0; i < _guildRedPackageDynamicList.Count; i++)
        {
            if (_guildRedPackageDynamicList[i].packet_id == packageId)
            {
                _guildRedPackageDynamicList[i].finish_time = finishTime;
                break;
            }
        }
    }

    /// <summary>
    /// Linear search that returns null when no entry has this id.
    /// </summary>
    public RedPacketShow GetGuildRedPackageDynamicDataById(int packageId)
    {
        RedPacketShow data = null;
        for (int i = 0; i < _guildRedPackageDynamicList.Count; i++)
        {
            if (_guildRedPackageDynamicList[i].packet_id == packageId)
            {
                data = _guildRedPackageDynamicList[i];
                break;
            }
        }
        return data;
    }

    /// <summary>
    /// Returns false both for a packet sent by someone else and for an id not in the list.
    /// </summary>
    public bool IsMyGuildRedPackage(int packageId)
    {
        bool isSelf = false;
        RedPacketShow data = GetGuildRedPackageDynamicDataById(packageId);
        if (data != null)
        {
            isSelf = (data.head_show.player_id == RoleControl.SelfData._id);
        }
        return isSelf;
    }

    /// <summary>
    /// Builds a new list on each call from the bag's GiftItem room. It keeps items whose template
    /// Type and SubType match the guild red packet config and sorts them by level from high to low,
    /// so index 0 is the highest level.
    /// </summary>
    public List<ItemInfo> GetPackAllGuildRedPackageItem()
    {
        List<ItemInfo> itemList = new List<ItemInfo>();

        ItemRoom redPackageRoom = ModelManager.Get<BagModel>().GetRoom(RoomType.GiftItem); 
        List<ItemInfo> redPackageItem = redPackageRoom.AllItems;

        for (int i = 0; i < redPackageItem.Count; i++ )
        {
            ItemInfo info = redPackageItem[i];
            if (info.template.Type == (int)BagItemRedPackageConfig.Type && info.template.SubType == (int)BagItemRedPackageConfig.SubTypeGuildParam)
            {
                itemList.Add(redPackageItem[i]);
            }
        }
        itemList.Sort((ItemInfo a, ItemInfo b) =>
        {
            return b.level.CompareTo(a.level);
        });
        return itemList;
    }

    /// <summary>
    /// Works like the guild version but matches the full-server sub type.
    /// </summary>
    public List<ItemInfo> GetPackAllFullServerRedPackageItem()
    {
        List<ItemInfo> itemList = new List<ItemInfo>();

        ItemRoom redPackageRoom = ModelManager.Get<BagModel>().GetRoom(RoomType.GiftItem);
        List<ItemInfo> redPackageItem = redPackageRoom.AllItems;

        for (int i = 0; i < redPackageItem.Count; i++)
        {
            ItemInfo info = redPackageItem[i];
            if (info.template.Type == (int)BagItemRedPackageConfig.Type && info.template.SubType == (int)BagItemRedPackageConfig.SubTypeFullServerParam)
            {
                itemList.Add(redPackageItem[i]);
            }
        }
        itemList.Sort((ItemInfo a, ItemInfo b) =>
        {
            return b.level.CompareTo(a.level);
        });
        return itemList;
    }


    /// <summary>
    /// For All_RedPackage, the guild and full-server counts are added together; any other type
    /// gives 0.
    /// </summary>
    public int GetRedPackageNum(int packageType)
    {
        int packageCount = 0;
        if (packageType == GlobalDefine.Guild_RedPackage)
        {
            packageCount = GetPackAllGuildRedPackageItem().Count;
        }
        else if (packageType == GlobalDefine.FullServer_RedPackage)
        {
            packageCount = GetPackAllFullServerRedPackageItem().Count;
        }
        else if (packageType == GlobalDefine.All_RedPackage)
        {
            packageCount = GetPackAllGuildRedPackageItem().Count + GetPackAllFullServerRedPackageItem().Count;
        }
        return packageCount;
    }

    /// <summary>
    /// Turns the text after the first '(' of UseItemFunc into an int list: it puts '{' in front and
    /// replaces ')' with '}'. Example: "f(1,2,3)" becomes "{1,2,3}" before
    /// StringUtil.FormatStr2ListInt splits it on ','. The text needs at least one '(' or indexing
    /// tempStrs[1] throws.
    /// </summary>
    public List<int> GetRedPackageConfigData(int redPackageConfigId)
    {
        _redPackageConfigDatas.Clear();
        ConfigItemconsume configData = ConfigManager.GetConfig<ConfigItemconsume>(redPackageConfigId);
        string[] tempStrs = configData.UseItemFunc.Split('(');
        string tempStr = tempStrs[1].Insert(0, "{");
        tempStr = tempStr.Replace(")", "}");
        _redPackageConfigDatas = StringUtil.FormatStr2ListInt(tempStr, ',');
        return _redPackageConfigDatas;
    }

    /// <summary>
    /// Latest member rank reply, set from outside. It is null until one arrives, which
    /// UpdateDynamicData checks for.
    /// </summary>
    public MsgResponseMemberRank RedPacakgeRankData
    {
        get { return _redPackageRankData; }
        set { _redPackageRankData = value; }
    }

    /// <summary>
    /// True when any guild packet is unfinished (finish_time 0) and not yet taken.
    /// </summary>
    public bool IsCanTakeGuildRedPackage()
    {
        bool findTakenData = false;
        for (int i = 0; i < _guildRedPackageDynamicList.Count; i++)
        {
            if (_guildRedPackageDynamicList[i].finish_time == 0 && _guildRedPackageDynamicList[i].is_taken == 0)
            {
                findTakenData = true;
                break;
            }
        }
        return findTakenData;
    }

    /// <summary>
    /// Runs the same test and also writes the first matching packet_id to id. id keeps its old
    /// value when nothing matches.
    /// </summary>
    public bool IsCanTakeGuildRedPackageEx(ref int id)
    {
        bool findTakenData = false;
        for (int i = 0; i < _guildRedPackageDynamicList.Count; i++)
        {
            if (_guildRedPackageDynamicList[i].finish_time == 0 && _guildRedPackageDynamicList[i].is_taken == 0)
            {
                findTakenData = true;
                id = _guildRedPackageDynamicList[i].packet_id;
                break;
            }
        }
        return findTakenData;
    }
    #endregion

    #region 全服
    /// <summary>
    /// 全服红包数据
    /// </summary>
    public List<RedPacketShow> FullServerRedPackageDynamicList
    {
        get
        {
            // Uses the same in-place ordering as the guild list.
            _fullServerRedPackageDynamicList.Sort((a, b) =>
            {
                if (a.finish_time != b.finish_time)
                {
                    return a.finish_time.CompareTo(b.finish_time);
                }
                if (a.is_taken != b.is_taken)
                {
                    return a.is_taken.CompareTo(b.is_taken);
                }
                return b.packet_id.CompareTo(a.packet_id);
            });
            return _fullServerRedPackageDynamicList;
        }
        set { _fullServerRedPackageDynamicList = value; }
    }

    /// <summary>
    /// Replaces or appends by packet_id, as for guild packets.
    /// </summary>
    public void UpdateFullServerRedPackageDynamic(int packageId, RedPacketShow data)
    {
        bool isContain = false;
        for (int i = 0; i < _fullServerRedPackageDynamicList.Count; i++)
        {
            if (_fullServerRedPackageDynamicList[i].packet_id == packageId)
            {
                _fullServerRedPackageDynamicList[i] = data;
                isContain = true;
                break;
            }
        }

        if (!isContain)
        {
            _fullServerRedPackageDynamicList.Add(data);
        }
    }

    public void UpdateFullServerRedPackageTakeState(int packageId)
    {
        for (int i = 0; i < _fullServerRedPackageDynamicList.Count; i++)
        {
            if (_fullServerRedPackageDynamicList[i].packet_id == packageId)
            {
                _fullServerRedPackageDynamicList[i].is_taken = 1;
                break;
            }
        }
    }

    public void UpdateFullServerRedPackageTaskStateEx(int packageId, int finishTime)
    {
        for (int i = 0; i < _fullServerRedPackageDynamicList.Count; i++)
        {
            if (_fullServerRedPackageDynamicList[i].packet_id == packageId)
            {
                _fullServerRedPackageDynamicList[i].finish_time = finishTime;
                break;
            }
        }
    }

    public RedPacketShow GetFullServerRedPackageDynamicDataById(int packageId)
    {
        RedPacketShow data = null;
        for (int i = 0; i < _fullServerRedPackageDynamicList.Count; i++)
        {
            if (_fullServerRedPackageDynamicList[i].packet_id == packageId)
            {
                data = _fullServerRedPackageDynamicList[i];
                break;
            }
        }
        return data;
    }

    /// <summary>
    /// Needs both an unfinished, untaken packet and the GlobalRedPack activity being in time.
    /// isCombineService picks the combined-server activity type instead of the common one.
    /// </summary>
    public bool IsCanTakeFullServerRedPackage(bool isCombineService)
    {
        bool hasUntaken = false;
        for (int i = 0; i < _fullServerRedPackageDynamicList.Count; i++)
        {
            RedPacketShow data = _fullServerRedPackageDynamicList[i];
            if (data.finish_time == 0 && data.is_taken == 0)
            {
                hasUntaken = true;
                break;
            }
        }
        bool flagTime = ModelManager.Get<CommonActivityModel>().IsInCommonActivityTime(isCombineService ? CommonActivityTypeEnum.CombineActivity : CommonActivityTypeEnum.CommonActivity,
                                                                                      (int)CommonActivityEnum.GlobalRedPack);
        return hasUntaken && flagTime;
    }


    #endregion

}
