/// <summary>
/// Action codes of MsgAnswerPauseResquest. Server numbers nothing in the client confirms; 0 is left
/// out since it would send an empty body.
/// </summary>
public enum QuestionPauseAction
{
    Pause = 1,
    Resume = 2,
}
