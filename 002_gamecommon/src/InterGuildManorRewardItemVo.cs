/// <summary>
/// One reward of the cross-server guild manor fight: an item and its count.
/// </summary>
public class InterGuildManorRewardItemVo
{
    public int ItemId;
    public int Num;
}
