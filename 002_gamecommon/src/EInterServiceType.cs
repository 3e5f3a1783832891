/// <summary>
/// Cross-server (inter service) activity groups.
/// </summary>
public enum EInterServiceType
{
    Asgard = 1,
}
