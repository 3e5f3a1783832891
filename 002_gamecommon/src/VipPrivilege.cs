// The values are server/config numbers nothing in the client confirms; numbered here in order.
public enum VipPrivilege
{
    AUTO_DAILY_TASK,
    AUTO_GUILD_WEEK_TASK,
}
