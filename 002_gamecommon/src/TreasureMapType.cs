/// <summary>
/// The normal and super treasure maps, as TaskConst's treasure map ids.
/// </summary>
public enum TreasureMapType
{
    NormalTreasureMapType = TaskConst.NormalTreasureMapType,
    SuperTreasureMapType = TaskConst.SuperTreasureMapType,
}
