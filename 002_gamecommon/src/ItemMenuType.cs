/// <summary>
/// Item tip menu options. Each option is one bit, so a tip may offer several at once
/// (GainWay | Present); the buttons are laid out in the order of these values.
/// </summary>
[System.Flags]
public enum ItemMenuType
{
    None = 0,
    More = 1 << 0,
    Use = 1 << 1,
    Break = 1 << 2,
    GainWay = 1 << 3,
    BagToWarehouse = 1 << 4,
    WarehouseToBag = 1 << 5,
    BatchUse = 1 << 6,
    Dress = 1 << 7,
    UnDress = 1 << 8,
    Present = 1 << 9,
    Sell = 1 << 10,
    FragmentCompose = 1 << 11,
    Baitan = 1 << 12,
    Convert = 1 << 13,
    Inlay = 1 << 14,
    Donate = 1 << 15,
    Destory = 1 << 16,
    Exchange = 1 << 17,
    GambleStorageToBag = 1 << 18,
    BreakArtifactEquip = 1 << 19,
    PutMoneyToFairy = 1 << 20,
    PutToComposeGrid = 1 << 21,
    Strength = 1 << 22,
    DisassemEquip = 1 << 23,
    Resolved = 1 << 24,
    ComposeEquip = 1 << 25,
    DisposeGodMark = 1 << 26,
    EquipChangeSex = 1 << 27,
    PresentEx = 1 << 28,
    Compare = 1 << 29,
    OpenExpbox = 1 << 30,
    All = int.MaxValue,
}
