/// <summary>
/// Item config SubType values; a plain item (BagItemType.item) of sub type 3 is a pet exp item
/// (PetNewLogicMain).
/// </summary>
public enum ItemSubType
{
    petExpItem = 3,
}
