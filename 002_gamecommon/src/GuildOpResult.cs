/// <summary>
/// The result code of a guild operation reply; 0 is success, as the guild scene reply also reads it.
/// </summary>
public enum GuildOpResult
{
    OpSuccess = 0,
}
