/// <summary>
/// ConfigMapconfig.AutoFindWay: 0 means the map never restarts automatic path finding.
/// </summary>
public enum AutoFindWayType
{
}
