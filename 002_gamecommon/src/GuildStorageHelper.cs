/*
 * Client-side model of guild storage. It wraps server cells in reusable GuildStorageItemVo
 * objects, keeps storage logs and provides filtered, sorted item lists. UpdateItemList puts a
 * placeholder empty-item cell (item id from constant config 1212) at index 0 of ItemList, followed
 * by the real cells. OriginalItemList holds the same objects without the placeholder. The filter
 * methods run over these lists and sort by part type, then rank, then quality. Equip details
 * arrive separately through UpdateItemEquipInfo and attach to the matching cell.
 */
using System.Collections.Generic;
using game_common.net_msg;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;

public class GuildStorageHelper
{
    /// <summary>
    /// 原物品数据列表
    /// </summary>
    public readonly List<GuildStorageItemVo> OriginalItemList;
    /// <summary>
    /// 包含空格的物品数据列表
    /// </summary>
    public readonly List<GuildStorageItemVo> ItemList;
    /// <summary>
    /// 空物品信息
    /// </summary>
    private readonly GuildStoreCell _defaultStoreCell;

    /// <summary>
    /// Returns the count of the player's resource entry with id 25, or 0 when there is no player
    /// data or no such entry.
    /// </summary>
    public int GuildStoragePoint
    {
        get
        {
            if (RoleControl.SelfPlayerData == null)
            {
                return 0;
            }
            Resource point = RoleControl.SelfPlayerData.resource_list.FirstOrDefault(v => v.resource_id == 25);
            if (point != null)
            {
                return point.num;
            }
            return 0;
        }
    }
    
    public List<GuildStorageLogVo> LogList { get; private set; }

    public GuildStorageHelper()
    {
        OriginalItemList = new List<GuildStorageItemVo>();
        ItemList = new List<GuildStorageItemVo>();
        LogList = new List<GuildStorageLogVo>();
        // The placeholder cell is built once here, with cell_id 0 and the quality of its
        // configured item.
        var configId = (int)ConfigManager.GetConfig<ConfigConstconfig>(1212).ConstValue; //仓库空物品 ID
        _defaultStoreCell = new GuildStoreCell
        {
            cell_id = 0,
            item_id = configId,
            quality = ConfigManager.GetConfig<ConfigItemBase>(configId).Quality
        };
    }

    public GuildStorageItemVo GetStorageItemVo(int cellId)
    {
        return OriginalItemList.FirstOrDefault(v => v.CellId == cellId);
    }

    /// <summary>
    /// With every filter off (-1, -1, 0) all items pass. Once any filter is set, only equipment
    /// matching all the set filters remains; for example, quality 3 alone keeps only quality-3
    /// equipment. A career of 0 and a sex of -1 in the config match anyone. Non-equipment sorts
    /// with key 0 and so comes first. The placeholder at index 0 is included when it passes.
    /// </summary>
    public List<GuildStorageItemVo> GetItemList(int rank, int quality, int modelId)
    {
        var careerConfig = ConfigManager.GetConfig<ConfigCareerconfig>(modelId);
        return ItemList.Where(v =>
        {
            if (v.ItemType != ItemEnum.Equip && rank == -1 && quality == -1 && modelId == 0)
            {
                // 非装备类不过滤
                return true;
            }
            return v.ItemType == ItemEnum.Equip && 
                   (rank == -1 || v.EquipConfig.Rank == rank) && 
                   (quality == -1 || v.EquipConfig.Quality == quality) &&
                   (modelId == 0 || 
                    (v.EquipConfig.Career == 0 || v.EquipConfig.Career == careerConfig.CareerId) &&
                    (v.EquipConfig.Sex == -1 || v.EquipConfig.Sex == careerConfig.Sex));
        }).OrderBy(v => v.EquipConfig != null ? v.EquipConfig.PartType : 0)
            .ThenBy(v => v.EquipConfig != null ? v.EquipConfig.Rank : 0)
            .ThenBy(v => v.EquipConfig == null ? 0 : v.EquipConfig.Quality).ToList();
    }

    /// <summary>
    /// Runs over OriginalItemList, so the placeholder is excluded. Here rank is an upper bound, so
    /// rank 3 keeps ranks up to 3, and level is matched against ExtendAttrNum.
    /// </summary>
    public List<GuildStorageItemVo> GetOriginalItemList(int rank, int level, int quality)
    {
        return OriginalItemList.Where(v =>
        {
            if (v.ItemType != ItemEnum.Equip && rank == -1 && quality == -1 && level == -1)
            {
                // 非装备类不过滤
                return true;
            }
            return v.ItemType == ItemEnum.Equip && 
                   (rank == -1 || v.EquipConfig.Rank <= rank) && 
                   (level == -1 || v.EquipConfig.ExtendAttrNum == level) &&
                   (quality == -1 || v.EquipConfig.Quality == quality);
        }).OrderBy(v => v.EquipConfig != null ? v.EquipConfig.PartType : 0)
          .ThenBy(v => v.EquipConfig != null ? v.EquipConfig.Rank : 0)
          .ThenBy(v => v.EquipConfig == null ? 0 : v.EquipConfig.Quality).ToList();
    }

    /// <summary>
    /// The loop indexes cellList[i - 1], so it relies on ItemList holding exactly cellList.Count +
    /// 1 entries. With 3 cells there are 4 entries: entry 0 shows the placeholder, and the other 3
    /// show the cells and are added to OriginalItemList.
    /// </summary>
    public void UpdateItemList(List<GuildStoreCell> cellList)
    {
        Extensions.EnsureCapacity(ItemList, cellList.Count + 1);
        OriginalItemList.Clear();
        for (var i = 0; i < ItemList.Count; i++)
        {
            if (i == 0)
            {
                ItemList[i].Update(_defaultStoreCell);
            }
            else
            {
                ItemList[i].Update(cellList[i - 1]);
                OriginalItemList.Add(ItemList[i]);
            }
        }
    }

    /// <summary>
    /// Reused entries are refilled in order, then LogList is replaced by a new list sorted newest
    /// first, so a reference kept to the old list does not see the new order.
    /// </summary>
    public void UpdateLogList(List<GuildStoreLog> logList)
    {
        Extensions.EnsureCapacity(LogList, logList.Count);
        LogList.Foreach((v, index) => { v.Update(logList[index]); });
        LogList = LogList.OrderByDescending(v => v.OpTime).ToList();
    }

    public void UpdateItemEquipInfo(MsgResponseStoreEquip info)
    {
        // Searches ItemList by cell id and does nothing when no entry matches.
        var itemVo = ItemList.FirstOrDefault(v => v.CellId == info.cell_id);
        itemVo?.SetEquipInfo(info.equip_info);
    }
}
