/// <summary>
/// Four states, with Gone at zero followed by Can, My and Other.
/// </summary>
public enum BookState
{
	Gone,
	Can,
	My,
	Other,
}
