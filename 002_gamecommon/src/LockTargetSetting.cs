/// <summary>
/// The main role's target-lock setting, held by the small chat panel.
/// </summary>
public class LockTargetSetting
{
}
