/// <summary>
/// Eight activity statuses numbered 0 to 7, from Published to FinalFight in declaration order.
/// </summary>
public enum InterGuildManorActivityStatus
{
    Published,
    Order,
    Ready1,
    Battle1,
    Ready2,
    Battle2,
    Fight,
    FinalFight,
}
