/// <summary>
/// Item template Type/SubType of the red package items in the gift room (Type 1 SubType 2 is the
/// guild red package, as ItemUseUtil treats it).
/// </summary>
public enum BagItemRedPackageConfig
{
	Type = 1,
	SubTypeGuildParam = 2,
	// No code confirms the server-wide subtype; it is numbered after the Type 1 subtypes in use.
	SubTypeFullServerParam = 11
}
