/// <summary>
/// Lets a component register and remove callbacks for an InsideEventType, each callback taking one
/// object.
/// </summary>
public interface IBehaviourComponent
{
    void RegistInsideEvent(InsideEventType insideEventType, System.Action<object> callback);

    void UnRegistInsideEvent(InsideEventType insideEventType, System.Action<object> callback);
}
