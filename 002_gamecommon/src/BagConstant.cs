/// <summary>
/// Holds shared bag numbers: grid layout and cell limits for the bag, warehouse and holy rooms,
/// plus integer ids for money types and a few related values. A page is 5 by 5, so PageSize is 25;
/// the bag holds 12 pages or 300 cells, and the warehouse and holy rooms hold 8 pages or 200 cells
/// each.
/// </summary>
public class BagConstant
{
    public const int NumInLine = 5;
    public const int NumLines = 5;
    public const int PageSize = NumInLine * NumLines;
    public const int NumPages = 12;
    /// <summary>
    /// 背包最大格子数
    /// </summary>
    public const int NumBagCellMax = NumPages * PageSize;

    public const int Warehouse_NumPages = 8;
    public const int Warehouse_NumBagCellMax = Warehouse_NumPages * PageSize;

    public const int Holy_NumPages = 8;
    public const int Holy_NumBagCellMax = Holy_NumPages * PageSize;

    public const int NoneMoneyType = 0;
    public const int Yuanbao = 1;
    public const int BindYuanbao = 2;
    public const int Silver = 3;
    public const int Exp = 4;
    public const int Vigor = 5;
    public const int ArenaPoint = 6;
    public const int GuildContribution = 7;
    /// <summary>
    /// Some values repeat across groups, such as 2 here and BindYuanbao, or 8 for
    /// EquipRoomStartSize and ChivalrousValue.
    /// </summary>
    public const int Item_Open_Cell = 2;// 背包扩充格子
    public const int EquipRoomStartSize = 8;
    public const int ChivalrousValue = 8;// 侠义值
    public const int Nimbus = 9;//缥缈云
    public const int StorageExp = 15; // 进入邮箱的经验数值
    public const int TaskNimbus = 17;//侠客令分值
    public const int GardenerPoint = 18;//园丁
    public const int WingSoul = 19;//翅膀
    public const int LegendroadStar = 22;//仙途星
    public const int RuneExp = 24; //符文经验
    public const int GuildStoragePoint = 25;// 入会箱子
    public const int GamblePoint = 26;// 赌莊积分
    public const int AsgardKey = 28;// 阿斯加德钥匙
    public const int Vitality = 34; //活跃度
    public const int TianJiCheng = 35;    //天机城
    public const int LiudaoKey = 36;    //六道钥匙
    public const int SancaiKey = 37;    //三才钥匙
    public const int YiYangKey = 38;    //天机城钥匙
    public const int MoneyIDMAX = 1000;

    //装备洗练
    public const int EquipSkillRefreshFormulasID = 0;//随机公式ID 装备技能洗练
    /// <summary>
    /// EquipSkillRefresh and its cost count are static fields, not const, so code can change them
    /// at runtime.
    /// </summary>
    public static int EquipSkillRefresh = 610008;
    public static int EquipSkillRefreshCostCount = 1;
}
