/// <summary>What a photo taken or picked on the device is for.</summary>
public enum PhotoContext
{
    Beauty,
    Moment,
    MomentHead,
}
