/// <summary>
/// Window ids for UIManager.OpenWndByID and the main UI's red points: the id is the window's
/// name (its C# class, or its Lua window when no class has that name).
/// </summary>
public static class WndId
{
    public const string WndImprove = "WndImprove";
    public const string WndPetNew = "WndPetNew";
    public const string WndSkillLearn = "WndSkillLearn";
    public const string WndEquip = "WndEquip";
    public const string WndShanHaiZhi = "WndShanHaiZhi";
    public const string WndShape = "WndShape";
    public const string WndRole = "WndRole";
    public const string WndBigDipperView = "WndBigDipperView";
}
