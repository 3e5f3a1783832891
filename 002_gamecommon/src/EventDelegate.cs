/// <summary>
/// A UI event callback with its parameters (named by the script layer's bridges).
/// </summary>
public class EventDelegate
{
    public class Parameter
    {
    }
}
