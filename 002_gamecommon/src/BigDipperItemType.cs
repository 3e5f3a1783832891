/// <summary>
/// Two item kinds, with BIT_INBAG numbered zero and BIT_INEQUIPS numbered one.
/// </summary>
public enum BigDipperItemType
{
	BIT_INBAG,
	BIT_INEQUIPS,
}
