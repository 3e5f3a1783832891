/// <summary>
/// Reasons why an answer to a help request was refused.
/// </summary>
public enum ChatEnumAnswerOrder
{
    AnswerOrder_Other = 1,
    AnswerOrder_TimeOver = 2,
}
