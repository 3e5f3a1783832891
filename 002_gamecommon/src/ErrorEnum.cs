/// <summary>
/// Error text ids (LanguageManager.GetError) of the world boss kill and drop records. The ids are
/// config numbers that nothing in the client confirms.
/// </summary>
public enum ErrorEnum
{
    ERR_BOSS_HIT_KILL_INFO = 9601,
    ERR_BOSS_DROP_INFO = 9602,
}
