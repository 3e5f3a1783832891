/// <summary>
/// The tabs of WndShapeChange, as ShapeTab orders them.
/// </summary>
public enum ShapeType
{
    MagicWeapon = ShapeTab.MagicWeapon,
}
