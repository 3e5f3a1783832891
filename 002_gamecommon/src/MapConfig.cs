/// <summary>
/// Walkable-position search radii; the same as SceneBase.GetRandomWalkablePos's defaults.
/// </summary>
public static class MapConfig
{
    public const float OBJ_RADIUS = 0.4f;
    public const float CURVE_TILE_COUNT = 1.1f;
}
