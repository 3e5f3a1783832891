/// <summary>
/// DeployItemInfo.type values handled by DeployEventManager.
/// </summary>
public enum DeployItemTypeEnum
{
    ShowItemTips = DeployEventType.ITEM_TIPS,
}
