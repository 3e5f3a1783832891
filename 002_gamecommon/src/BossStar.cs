/// <summary>
/// Stage rows of GuildBossModel.BossStarStage; row 0 is the start, rows 1..3 the star stages.
/// </summary>
public enum BossStar
{
    Star_1 = 1,
    Star_2 = 2,
    Star_3 = 3,
}
