/// <summary>
/// ConfigConstconfig row ids. The id is a config number that nothing in the client confirms.
/// </summary>
public enum ConfigConstId
{
    JINGJIE_UPLEVEL_LIMIT = 9201,
}
