/// <summary>
/// Four stages in order, from None at zero to End at three.
/// </summary>
public enum CenterAnimationStage
{
	None,
	Steady,
	playing,
	End
}
