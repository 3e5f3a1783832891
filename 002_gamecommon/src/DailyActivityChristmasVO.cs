/// <summary>
/// Counts ChristmasModel.NumWatered while that model is open, and 0 while it is not.
/// </summary>
public class DailyActivityChristmasVO : DailyActivityVO
{
    protected override int GetActvityCount()
    {
        ChristmasModel christmasModel = ModelManager.Get<ChristmasModel>();
        if (!christmasModel.IsOpen)
        {
            return 0;
        }
        return christmasModel.NumWatered;
    }
}
