/*
 * Gives a bullet its movement and internal events by passing every movement query and command to
 * one MoveComponent, and every event registration to one InsideEventManager. Init creates both on
 * its first call and hands the event manager to the move component. Init must run before any other
 * method, because until then both fields are null. Update advances the movement each frame, and
 * Dispose releases both parts.
 */
using UnityEngine;

public class Bullet : IMoveComponent,IBehaviourComponent
{
    InsideEventManager _insideEventManager;
    MoveComponent _moveComponent;

    /// <summary>
    /// A second call keeps the existing instances and only re-runs the move component's Init with
    /// the same event manager, so callbacks registered earlier stay in that manager.
    /// </summary>
    public void Init()
    {
        if (_insideEventManager == null)
        {
            _insideEventManager = new InsideEventManager();
        }
        if (_moveComponent == null)
        {
            _moveComponent = new MoveComponent();
        }
        _moveComponent.Init(_insideEventManager);
    }

    public void StopMove()
    {
        _moveComponent.StopMove();
    }

    public Vector3 GetEulerAngles()
    {
        return _moveComponent.GetEulerAngles();
    }

    public void MoveByTargetAndSpeed(IMoveComponent target, float speed, float targetDistance = 0.1f, bool checkDstPosCanWalk = false, float updateTargetPosInterval = 0.2f)
    {
        _moveComponent.MoveByTargetAndSpeed(target, speed, targetDistance, checkDstPosCanWalk, updateTargetPosInterval);
    }

    public void MoveByPosAndSpeed(float x, float z, float speed, float stopDistance = 0.01f)
    {
        _moveComponent.MoveByPosAndSpeed(x, z, speed, stopDistance);
    }

    public Vector3 GetPos()
    {
        return _moveComponent.GetPos();
    }

    public float GetPosY()
    {
        return _moveComponent.GetPosY();
    }
    public Vector3 GetForward()
    {
        return _moveComponent.GetForward();
    }

    public Vector3 GetRight()
    {
        return _moveComponent.GetRight();
    }

    public void SetPosXZ(float x, float z)
    {
        _moveComponent.SetPosXZ(x, z);
    }

    public void SetPosY(float y)
    {
        _moveComponent.SetPosY(y);
    }

    /// <summary>
    /// The move component has no single position setter, so the position is written as X and Z
    /// first and then Y.
    /// </summary>
    public void SetPos(Vector3 pos)
    {
        _moveComponent.SetPosXZ(pos.x, pos.z);
        _moveComponent.SetPosY(pos.y);
    }
    public Vector3 GetDstDir()
    {
        return _moveComponent.GetDstDir();
    }

    public Vector3 GetMoveDir()
    {
        return _moveComponent.GetMoveDir();
    }
    public float GetAngle()
    {
        return _moveComponent.GetAngle();
    }

    public void SetAngle(float angle)
    {
        _moveComponent.SetAngle(angle);
    }

    public void SetAngleInfo(Vector3 dstDir, Vector3 moveDir, Vector3 forward, Vector3 right, float angle)
    {
        _moveComponent.SetAngleInfo(dstDir, moveDir, forward, right, angle);
    }


    /// <summary>
    /// Callbacks are stored in the same manager that the move component was given in Init.
    /// </summary>
    public void RegistInsideEvent(InsideEventType insideEventType, System.Action<object> callback)
    {
        _insideEventManager.RegistEvent(insideEventType, callback);
    }

    public void UnRegistInsideEvent(InsideEventType insideEventType, System.Action<object> callback)
    {
        _insideEventManager.UnRegistEvent(insideEventType, callback);
    }

    public void Update()
    {
        _moveComponent.Update();
    }

    /// <summary>
    /// The event manager is disposed before the move component, and both fields keep their
    /// references afterwards.
    /// </summary>
    public void Dispose()
    {
        _insideEventManager.Dispose();
        _moveComponent.Dispose();
    }
}
