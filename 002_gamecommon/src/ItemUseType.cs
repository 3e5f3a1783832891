/// <summary>
/// Sub-types of use items (template Type 6). package (3) is a box to choose from, opened in
/// WndSelectOpenBox as ItemUseUtil.UseItem does.
/// </summary>
public enum ItemUseType
{
    package = 3,
}
