/*
 * Base for components that talk through one shared InsideEventManager. Init stores the manager,
 * and register, unregister and send forward to it until Dispose sets the disposed flag and drops
 * the manager; after that those calls do nothing. Update and LateUpdate are empty, and NeedUpdate
 * and NeedLateUpdate return false unless a subclass overrides them.
 */
using UnityEngine;

public class BehaviourComponent : IBehaviourComponent
{
    protected bool _isDisposed;
    private InsideEventManager _insideEventManager;
    public virtual bool NeedUpdate
    {
        get
        {
            return false;
        }
    }

    public virtual bool NeedLateUpdate
    {
        get
        {
            return false;
        }
    }

    public virtual void Init(InsideEventManager manager)
    {
        _isDisposed = false;
        _insideEventManager = manager;
    }

    public virtual void RegistInsideEvent(InsideEventType insideEventType, System.Action<object> callback)
    {
        // The check after Dispose avoids using the manager reference that Dispose set to null.
        if (_isDisposed)
            return;
        _insideEventManager.RegistEvent(insideEventType, callback);
    }
    public virtual void UnRegistInsideEvent(InsideEventType insideEventType, System.Action<object> callback)
    {
        if (_isDisposed)
            return;
        _insideEventManager.UnRegistEvent(insideEventType, callback);
    }

    protected void SendInsideEvent(InsideEventType insideEventType, object obj=null)
    {
        if (_isDisposed)
            return;
        _insideEventManager.Send(insideEventType, obj);
    }
    public virtual void Update()
    {
    }
    public virtual void LateUpdate()
    {
    }
    public virtual void Dispose()
    {
        _isDisposed = true;
        _insideEventManager = null;
    }
}
