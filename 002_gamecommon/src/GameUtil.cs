/// <summary>
/// Item kinds read from the item config rows.
/// </summary>
public class GameUtil
{
    //宠物道具类型 petItemType
    public enum PetCardType
    {
        EPetCard = 1,   //宠物卡，走宠物使用
    }

    //消耗品类型 ConfigItemconsume.Type
    public enum ConfigItemConsumeType
    {
        eExpBall = 33,
    }
}
