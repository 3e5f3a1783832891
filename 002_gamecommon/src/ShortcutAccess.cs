/// <summary>
/// DeployItemInfo.type values of the steps that are done by talking to an NPC.
/// </summary>
public static class ShortcutAccess
{
    public const int AccessTypeNPCDialog = DeployEventType.DIALOG;
    public const int AccessTypeNPCDialog2 = DeployEventType.TASK_NPC;
}
