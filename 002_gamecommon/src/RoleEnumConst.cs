/// <summary>
/// Declares an empty class; it holds no fields, methods or constants.
/// </summary>
public class RoleEnumConst
{
}
