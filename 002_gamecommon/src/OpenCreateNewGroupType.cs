/// <summary>
/// Why the group window opens: to create a group (CreateNewGroup is the name some callers give
/// to CreateGroup) or to edit one.
/// </summary>
public enum OpenCreateNewGroupType
{
    CreateGroup,
    EditorGroup,
    CreateNewGroup = CreateGroup
}
