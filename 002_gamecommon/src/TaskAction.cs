/// <summary>
/// Task step actions, the DeployItemInfo.type each deploy handler answers (values of DeployEventType).
/// </summary>
public enum TaskAction
{
    TaskAccept = DeployEventType.ACCEPT_TASK,
    ItemExhibit = DeployEventType.ITEM_TIPS,
    TaskTake = DeployEventType.SUBMIT_TASK,
    PetTake = DeployEventType.SUBMIT_PET_TASK,
    ItemTake = DeployEventType.TREASURE_TASK,
    Transport = DeployEventType.CAREER_TRANSFER_LUCK,
    IndirectTransfer = DeployEventType.CAREER_TRANSFER_SOUL,
}
