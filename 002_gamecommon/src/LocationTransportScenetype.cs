/// <summary>
/// How a map lets a player travel to a shared location (ConfigMapConfig.TransportLeave).
/// </summary>
public enum LocationTransportScenetype
{
    NONE = 0,
    CLICK = 1,
}
