public enum CenterAnimationStage
{
	None,
	playing,
	End
}
