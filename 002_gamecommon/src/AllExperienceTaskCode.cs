/// <summary>
/// Result codes of the legend road experience-task replies; 0 is success, as in the other replies.
/// </summary>
public enum AllExperienceTaskCode
{
    EXP_TASKS_OK = 0,
}
