/*
 * Groups the guild store's shop configs into five tabs of item entries and keeps their purchase
 * limits in step with server data. The constructor builds the tabs once. The UpdateShopLimitNum
 * overloads write limits into matching entries, and GetGuildShopItemList returns one tab.
 * GuildMoney and Level read the player's resource and the guild's shop level.
 */
using game_common.net_msg;
using System.Collections.Generic;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;

public class GuildShopHelper
{
    /// <summary>
    /// Store id that marks a shop config as part of the guild store.
    /// </summary>
    public const int GuildShopType = 15;

    /// <summary>
    /// Keyed by tab index minus one, so keys run 0 to 4.
    /// </summary>
    private readonly Dictionary<int, List<GuildShopItemVo>> _shopVoDic;

    public int GuildMoney
    {
        get
        {
            // No player data and no resource with id 20 both read as 0.
            if (RoleControl.SelfPlayerData == null)
            {
                return 0;
            }
            Resource resource = RoleControl.SelfPlayerData.resource_list.FirstOrDefault(v => v.resource_id == 20);
            if (resource != null)
            {
                return resource.num;
            }
            return 0;
        }
    }

    public int Level
    {
        get
        {
            return ModelManager.Get<GuildModel>().selfGuildData.shop_room_level;
        }
    }

    public GuildShopHelper()
    {
        _shopVoDic = new Dictionary<int, List<GuildShopItemVo>>();

        var configList = ConfigManager.GetConfigs<ConfigShopconfig>().Where(
            v =>
            {
                ConfigShopconfig vo = v as ConfigShopconfig;
                return vo != null && vo.StoreId == GuildShopType;
            }).Cast<ConfigShopconfig>().ToList();

        // Only tabs 1 to 5 are built, so a config with any other TabIndex gets no entry; each tab
        // is ordered by OrderID.
        for (int i = 0; i < 5; i++)
        {
            int index = i + 1;
            var guildShopItemVos = new List<GuildShopItemVo>();
            configList.Where(vo =>
            {
                return vo != null && vo.TabIndex == index;
            }).OrderBy(v => v.OrderID).Foreach(v =>
            {
                guildShopItemVos.Add(new GuildShopItemVo(v));
            });
            _shopVoDic.Add(i, guildShopItemVos);
        }
    }

    public void UpdateShopLimitNum(List<ShopLimitItemInfo> limitlist)
    {
        limitlist.Foreach(info =>
        {
            ConfigShopconfig shopconfig = ConfigManager.GetConfig<ConfigShopconfig>(info.shopid);
            // Configs outside the guild store are ignored, and an id not found in its tab changes
            // nothing.
            if (shopconfig == null || shopconfig.StoreId != GuildShopType)
            {
                return;
            }
            List<GuildShopItemVo> list;
            if (_shopVoDic.TryGetValue(shopconfig.TabIndex - 1, out list))
            {
                GuildShopItemVo vo = list.FirstOrDefault(v => v.id == info.shopid);
                if (vo != null) vo.limitNum = info.number;
            }
        });
    }

    public void UpdateShopLimitNum(ShopLimitItemInfo info)
    {
        ConfigShopconfig shopconfig = ConfigManager.GetConfig<ConfigShopconfig>(info.shopid);

        if (shopconfig == null || shopconfig.StoreId != GuildShopType)
        {
            return;
        }
        List<GuildShopItemVo> list;
        if (_shopVoDic.TryGetValue(shopconfig.TabIndex - 1, out list))
        {
            GuildShopItemVo vo = list.FirstOrDefault(v => v.id == info.shopid);
            if (vo != null)
            {
                vo.limitNum = info.number;
            }
        }
    }

    /// <summary>
    /// 获取帮派商店数据
    /// </summary>
    public List<GuildShopItemVo> GetGuildShopItemList(int lv)
    {
        List<GuildShopItemVo> shopList;
        // lv is the tab index, which GuildShopItemVo also uses as its unlock level; values outside
        // 1 to 5 return null.
        if (!_shopVoDic.TryGetValue(lv - 1, out shopList))
        {
            return null;
        }
        return shopList;
    }
}
