/// <summary>
/// States of a demon tower floor.
/// </summary>
public static class DemonTowerScene
{
    public const int DEMON_FLOOR_NOT_OPEN = 0;
}
