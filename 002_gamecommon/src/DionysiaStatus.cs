/// <summary>
/// Three states: DS_UNGETABLE is zero, DS_GETABLE is one and DS_TOOK is two.
/// </summary>
public enum DionysiaStatus
{
	DS_UNGETABLE,
	DS_GETABLE,
	DS_TOOK
}
