using UnityEngine;

/// <summary>
/// Something that moves in the scene (a role, a bullet, a move component): others follow it,
/// read its position and facing, and listen to its inside events.
/// </summary>
public interface IMoveComponent : IBehaviourComponent
{
    Vector3 GetPos();

    Vector3 GetEulerAngles();

    float GetAngle();

    void SetAngle(float angle);

    Vector3 GetForward();

    Vector3 GetRight();

    void MoveByPosAndSpeed(float x, float z, float speed, float stopDistance = 0.01f);

    void MoveByTargetAndSpeed(IMoveComponent target, float speed, float targetDistance = 0.1f, bool checkDstPosCanWalk = false, float updateTargetPosInterval = 0.2f);
}
