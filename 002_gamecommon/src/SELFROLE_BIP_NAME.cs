/// <summary>
/// Bone names of the role models that effects attach to.
/// </summary>
public static class SELFROLE_BIP_NAME
{
    public const string HEAD = "Bip001 Head";
}
