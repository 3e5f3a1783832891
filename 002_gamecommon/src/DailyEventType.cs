// The values are server/config numbers nothing in the client confirms; numbered here in order.
public enum DailyEventType
{
    GuildDailyTask,
}
