public class GuildShopItemVo
{
    /// <summary>
    /// 商品ID
    /// </summary>
    public int id;

    /// <summary>
    /// 物品ID
    /// </summary>
    public int itemId;

    /// <summary>
    /// 商品限购数量
    /// </summary>
    public int limitNum;

    /// <summary>
    /// 解锁等级
    /// </summary>
    public int shopLevel;

    /// <summary>
    /// 货币数量
    /// </summary>
    public int money;

    /// <summary>
    /// 货币类型
    /// </summary>
    public int moneyType;

    /// <summary>
    /// 物品品质
    /// </summary>
    public int quality;

    /// <summary>
    /// 物品名称
    /// </summary>
    public string name;

    /// <summary>
    /// 物品ICON
    /// </summary>
    public string icon;

    /// <summary>
    /// 货币ICON
    /// </summary>
    public string moneyIcon;

    /// <summary>
    /// 物品Config
    /// </summary>
    public ConfigItemconsume itemConfig;

    /// <summary>
    /// 是否可购买
    /// </summary>
    public bool CanBuy
    {
        // Needs a remaining purchase limit, and the item's tab index must not be above the shop
        // building level.
        get { return limitNum > 0 && shopLevel <= ModelManager.Get<GuildModel>().ShopHelper.Level; }
    }

    public GuildShopItemVo(ConfigShopconfig config)
    {
        id = config.ID;
        itemId = config.ItemID;
        money = config.Price;
        // The tab index doubles as the unlock level, so tab N requires shop level N.
        shopLevel = config.TabIndex;
        itemConfig = ConfigManager.GetConfig<ConfigItemconsume>(config.ItemID);
        // Throws if the item has no consumable config.
        name = itemConfig.ItemName;
        icon = itemConfig.Icon;
        quality = itemConfig.Quality;
        moneyType = config.MoneyType;
        moneyIcon = ConfigManager.GetConfig<ConfigItemmoney>(moneyType).Icon;
    }
}
