/// <summary>
/// Five steps in order, from NotBegin at zero to End at four.
/// </summary>
public enum DoubleRestState
{
	NotBegin,
	ReadyStep,
	AnswerQuestionStep,
	FinishAnswerQuestionStep,
	End
}
