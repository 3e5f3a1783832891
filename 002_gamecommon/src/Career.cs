/// <summary>
/// Career ids as the role data holds them. The game's two schools are 1000 (天剑阁) and 2000 (天音宫).
/// </summary>
public enum Career
{
    CAREER_WARRIOR = 1000,
    man = CAREER_WARRIOR,
    CAREER_TIAN_YIN_GONG = 2000,
    CAREER_MAGICIAN = CAREER_TIAN_YIN_GONG,
    CAREER_RANGER = 3000,
    CAREER_JUGGLER = 4000,
    CAREER_CHAPSTICKS = 5000,
}
