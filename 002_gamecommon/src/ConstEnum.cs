/// <summary>
/// Row ids of ConfigConstconfig that the client reads. The ids are only config numbers that nothing
/// in the client confirms; they are numbered here from 9001.
/// </summary>
public enum ConstEnum
{
    GIVE_GUIDE_TASK_TIME_DATA = 9001,
    WORLD_BOSS_CHECKTIME = 9002,
    WORLD_BOSS_RELIVECOST = 9003,
    BOSS_AUTO_TIME = 9004,
    CONST_STARS_EQUIP_ASSISTFIGHT_COST = 9005,
    WEAK_NET_TIMER = 9006,
}
