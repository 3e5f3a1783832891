/// <summary>
/// What WndEquipOperate lists: Main picks the main material, Extra the auxiliary one.
/// </summary>
public enum ComposeMaterialParam
{
    Main = 1,
    Extra = 2,
}
