/// <summary>
/// Kinds of help notification (BaseHelp.Type).
/// </summary>
public enum HelpType
{
    ANSWER_HELP_TYPE = 1,
    ANSWER_CALLBACK_HELP_TYPE = 2,
}
