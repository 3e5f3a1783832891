/// <summary>
/// Guild activities (the Type column of the guild activity config). 10001 is the robber hunt;
/// 10008 and 20003 have handlers but no name here.
/// </summary>
public enum GuildActivityType
{
    Default = 0,
    Robber = 10001,
    Activation = 10002,
    GuildBoss = 10003,
    GuildReward = 10004,
    GuildBattle = 10005,
    GuildChuanGong = 10006,
    GuildTask = 10007,
    SoulSkill = 10009,
    LifeSkill = 10010,
    GuildBonfire = 10011,
    GuildSendGift = 10012,
    GuildSalary = 20001,
    GuildShop = 20002,
    GuildRedPackage = 20004,
    MasterBudo = 20005,
    GuildWeekTask = 20006,
}
