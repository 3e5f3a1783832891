/*
 * Plays a frame-based timeline of movement and animation events on a target role after it is hit.
 * Init reads the config by id, turns its flat timeline list into a frame-keyed map, and subscribes
 * to the target's position and move events. HitedTrackManager then calls FrameUpdate at a fixed
 * rate, and each call runs every event scheduled for the current frame through a name-to-method
 * table. Move events build an XZ destination from a direction mode, a distance and an optional
 * walkability clamp, then hand it to the target. Dispose undoes the subscriptions and the target
 * marking, so the instance can be pooled and initialised again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HitedTrack
{
    /// <summary>
    /// Squared XZ distance below which the attack origin and the target count as the same point in
    /// GetDirByType; a squared value of 0.0001 is a distance of 0.01 units.
    /// </summary>
    private const float SQRT_MIN = 0.0001f;
    /// <summary>
    /// Shared by all instances and fetched once, on the first Init.
    /// </summary>
    private static SceneControl _sceneControl = null;
    private ConfigHitedtrack _config;
    private RoleBase _target;
    /// <summary>
    /// Attack origin on the XZ plane, taken from listParam[0] and listParam[1]; its y is never set
    /// here.
    /// </summary>
    private Vector3 _pos;
    /// <summary>
    /// Attack angle in degrees, taken from listParam[2] and used by direction mode 1.
    /// </summary>
    private float _angle;
    /// <summary>
    /// Static cache of full animator state names, shared across tracks, so each clip's prefixed
    /// name is built only once.
    /// </summary>
    private static Dictionary<string, string> _clipNameMap = new Dictionary<string, string>();
    /// <summary>
    /// HitedTrackManager reads both counters and ends the track once _frame reaches _totalFrame.
    /// </summary>
    public int _frame;
    public int _totalFrame;

    /// <summary>
    /// Maps a frame number to that frame's event list. Dispose clears it and the next Init refills
    /// it, so a pooled instance starts empty.
    /// </summary>
    private Dictionary<int, object> _timeLineMap;
    /// <summary>
    /// Maps an event name to its handler; it is built on the first Init of an instance and kept
    /// across reuse.
    /// </summary>
    private Dictionary<string, Action<List<object>>> _actionMap;

    private uint _attackerId;
    private uint _attackSkillUid;
    private int _attackSkillId;
    private int _attackSubSkillId;
    /// <summary>
    /// True when the manager saw the attacker as RoleSelf; only then are the target's moves
    /// reported to the server.
    /// </summary>
    private bool _isSyncServer;

    /// <summary>
    /// listParam must hold at least three FloatPacker entries: origin x, origin z and the attack
    /// angle.
    /// </summary>
    public void Init(bool isSyncServer, uint attackerId, uint attackSkillUid, int attackSkillId, int attackSubSkillId, int configId, RoleBase target, List<object> listParam)
    {
        if (null == _sceneControl)
        {
            _sceneControl = ControlManager.Get<SceneControl>();
        }
        if (null == _actionMap)
        {
            _actionMap = new Dictionary<string, Action<List<object>>>();
            _actionMap.Add("MoveByDistanceAndSpeed", MoveByDistanceAndSpeed);
            _actionMap.Add("MoveByPosAndSpeed", MoveByPosAndSpeed);
            _actionMap.Add("MoveByDistanceAndTime", MoveByDistanceAndTime);
            _actionMap.Add("MoveByPosAndTime", MoveByPosAndTime);
            _actionMap.Add("PlayAnim", PlayAnim);
            
        }

        _isSyncServer = isSyncServer;
        _attackerId = attackerId;
        _attackSkillUid = attackSkillUid;
        _attackSkillId = attackSkillId;
        _attackSubSkillId = attackSubSkillId;

        _config = ConfigManager.GetConfig<ConfigHitedtrack>(configId);
        _target = target;
        _pos.x = (listParam[0] as FloatPacker)._f;
        _pos.z = (listParam[1] as FloatPacker)._f;
        _angle = (listParam[2] as FloatPacker)._f;
        _frame = 0;
        // The track runs for totalFrame steps whether or not the timeline has events that late.
        _totalFrame = _config.totalFrame;

        // The config timeline alternates frame numbers (arriving as double) and event lists, so
        // [0, evtsA, 5, evtsB] becomes {0: evtsA, 5: evtsB}. The list must have an even length and
        // no repeated frame, because Add throws on a duplicate key.
        List<object> timeLineList = _config.timeLine;
        if (null != timeLineList)
        {
            if (null == _timeLineMap)
            {
                _timeLineMap = new Dictionary<int, object>();
            }
            for (int i = 0; i < timeLineList.Count; i += 2)
            {
                _timeLineMap.Add((int)(double)timeLineList[i], timeLineList[i + 1]);
            }
        }

        // Marks the target with this config id; Dispose resets the mark to 0.
        target.SetHitedTrackId(configId);

        // Each of these three subscriptions is matched by an UnRegistInsideEvent call in Dispose.
        target.RegistInsideEvent(InsideEventType.updatePosXZ, OnTargetUpdatePosXZ);
        target.RegistInsideEvent(InsideEventType.onMoveEnd, OnTargetMoveEnd);
        target.RegistInsideEvent(InsideEventType.onMoveBreaked, OnTargetMoveBreaked);
    }

    private void OnTargetUpdatePosXZ(object obj)
    {
        if (_isSyncServer)
        {
            // Reports each intermediate position change of the move.
            _target.TrySyncSkillMovePos(_attackerId, _attackSkillId, _attackSubSkillId, _attackSkillUid);
        }
    }

    private void OnTargetMoveEnd(object obj)
    {
        if (_isSyncServer)
        {
            // Move end and move break both send a final report, with the trailing flag set to
            // true.
            _target.TrySyncSkillMovePos(_attackerId, _attackSkillId, _attackSubSkillId, _attackSkillUid, true);
        }
    }

    private void OnTargetMoveBreaked(object obj)
    {
        if (_isSyncServer)
        {
            _target.TrySyncSkillMovePos(_attackerId, _attackSkillId, _attackSubSkillId, _attackSkillUid, true);
        }
    }

    /// <summary>
    /// Events for frame N run on the (N+1)th call, because _frame starts at 0 and is incremented
    /// after dispatch.
    /// </summary>
    public void FrameUpdate()
    {
        // Without a timeline only the counter advances, so the track just waits out totalFrame.
        if (null == _timeLineMap || 0 == _timeLineMap.Count)
        {
            _frame++;
            return;
        }
        if (_timeLineMap.ContainsKey(_frame))
        {
            List<object> evtList = _timeLineMap[_frame] as List<object>;
            for (int i = 0; i < evtList.Count; i++)
            {
                // Each event is a list whose first element is the handler name and whose remaining
                // elements are that handler's arguments.
                List<object> param = evtList[i] as List<object>;
                string action = param[0] as string;
                if (_actionMap.ContainsKey(action))
                {
                    _actionMap[action](param);
                }
                else
                {
                    // An unknown name is logged and skipped; later events in the same frame still
                    // run.
                    Log.LogError("不存在{0}方法", action);
                }
            }
        }

        _frame++;
    }

    /// <summary>
    /// Moves the target dist units from its current position along the chosen direction, at the
    /// given speed. The arguments are list[1] the direction mode, list[2] the distance, list[3] the
    /// speed and an optional list[4] block mode, which is 0 when absent.
    /// </summary>
    private void MoveByDistanceAndSpeed(List<object> list)
    {
        if (null == _target)
        {
            return;
        }
        
        if (null == list)
        {
            return;
        }
        int dirType = (int)(double)list[1];
        float dist = (float)(double)list[2];
        float speed = (float)(double)list[3];
        int blockType = list.Count > 4 ? (int)(double)list[4] : 0;

        // Example: current position (2,0,3), direction (0,0,1) and dist 4 give a target of
        // (2,0,7); only x and z are changed.
        Vector3 curPos = _target.GetPos();
        Vector3 dir = GetDirByType(dirType);
        Vector3 tarPos = curPos;
        tarPos.x = tarPos.x + dir.x * dist;
        tarPos.z = tarPos.z + dir.z * dist;

        // Block mode 1 queries the scene from the current position toward the target, and mode 2
        // from the target back toward the current position. Any other value moves the target with
        // no walkability check.
        if (1 == blockType)
        {
            _sceneControl.GetLastWalkableInLine(curPos, tarPos, out tarPos);
        }
        else if (2 == blockType)
        {
            _sceneControl.GetFirstWalkableInLine(tarPos, curPos, out tarPos);
        }
        _target.MoveByPosAndSpeed(tarPos.x, tarPos.z, speed);
    }

    /// <summary>
    /// Works like MoveByDistanceAndSpeed, but the offset is applied to the attack origin _pos
    /// instead of the target's current position. The current position is still the other end of the
    /// walkability query.
    /// </summary>
    private void MoveByPosAndSpeed(List<object> list)
    {
        int dirType = (int)(double)list[1];
        float dist = (float)(double)list[2];
        float speed = (float)(double)list[3];
        int blockType = list.Count > 4 ? (int)(double)list[4] : 0;

        Vector3 curPos = _target.GetPos();
        Vector3 tarPos = _pos;
        Vector3 dir = GetDirByType(dirType);
        tarPos.x = tarPos.x + dir.x * dist;
        tarPos.z = tarPos.z + dir.z * dist;

        if (1 == blockType)
        {
            _sceneControl.GetLastWalkableInLine(curPos, tarPos, out tarPos);
        }
        else if (2 == blockType)
        {
            _sceneControl.GetFirstWalkableInLine(tarPos, curPos, out tarPos);
        }
        _target.MoveByPosAndSpeed(tarPos.x, tarPos.z, speed);
    }

    /// <summary>
    /// Works like MoveByDistanceAndSpeed, except that list[3] is passed to MoveByPosAndTime as a
    /// duration instead of a speed.
    /// </summary>
    private void MoveByDistanceAndTime(List<object> list)
    {
        int dirType = (int)(double)list[1];
        float dist = (float)(double)list[2];
        float time = (float)(double)list[3];
        int blockType = list.Count > 4 ? (int)(double)list[4] : 0;

        Vector3 curPos = _target.GetPos();
        Vector3 dir = GetDirByType(dirType);
        Vector3 tarPos = curPos;
        tarPos.x = tarPos.x + dir.x * dist;
        tarPos.z = tarPos.z + dir.z * dist;

        if (1 == blockType)
        {
            _sceneControl.GetLastWalkableInLine(curPos, tarPos, out tarPos);
        }
        else if (2 == blockType)
        {
            _sceneControl.GetFirstWalkableInLine(tarPos, curPos, out tarPos);
        }
        _target.MoveByPosAndTime(tarPos.x, tarPos.z, time);
    }

    /// <summary>
    /// Offsets from the attack origin as MoveByPosAndSpeed does, and passes list[3] as a duration
    /// as MoveByDistanceAndTime does.
    /// </summary>
    private void MoveByPosAndTime(List<object> list)
    {
        int dirType = (int)(double)list[1];
        float dist = (float)(double)list[2];
        float time = (float)(double)list[3];
        int blockType = list.Count > 4 ? (int)(double)list[4] : 0;

        Vector3 curPos = _target.GetPos();
        Vector3 dir = GetDirByType(dirType);
        Vector3 tarPos = _pos;
        tarPos.x = tarPos.x + dir.x * dist;
        tarPos.z = tarPos.z + dir.z * dist;

        if (1 == blockType)
        {
            _sceneControl.GetLastWalkableInLine(curPos, tarPos, out tarPos);
        }
        else if (2 == blockType)
        {
            _sceneControl.GetFirstWalkableInLine(tarPos, curPos, out tarPos);
        }
        _target.MoveByPosAndTime(tarPos.x, tarPos.z, time);
    }

    /// <summary>
    /// list[1] is the clip name and the optional list[2] is the value passed to CrossFade,
    /// defaulting to 1. For example, a clip "Hit" is played as "Base Layer.Hit".
    /// </summary>
    private void PlayAnim(List<object> list)
    {
        string clipName = list[1] as string;
        float speed = list.Count > 2 ? (float)(double)list[2] : 1.0f;

        if (!_clipNameMap.ContainsKey(clipName))
        {
            _clipNameMap.Add(clipName, "Base Layer." + clipName);
        }
        clipName = _clipNameMap[clipName];

        _target.CrossFade(clipName, speed);
    }
    
    /// <summary>
    /// Mode 1 turns _angle into a unit vector, mode 3 points from the attack origin to the target,
    /// and every other mode keeps the target's forward vector. Modes 1 and 3 replace only x and z,
    /// so y still comes from the forward vector.
    /// </summary>
    Vector3 GetDirByType(int dirType)
    {
        Vector3 dir = _target.GetForward();
        if (1 == dirType)//方向-攻击角度
        {
            // The two negations give x = sin(_angle) and z = cos(_angle), so 0 degrees points
            // along +z and 90 degrees points along +x.
            float angle = - _angle;
            dir.x = -Mathf.Sin(angle * Mathf.Deg2Rad);
            dir.z = Mathf.Cos(angle * Mathf.Deg2Rad);
        }
        else if (3 == dirType)//攻击方向
        {
            Vector3 tarPos = _target.GetPos();
            dir.x = tarPos.x - _pos.x;
            dir.z = tarPos.z - _pos.z;
            // Example: origin (0,0,0) and target (3,0,4) give a squared distance of 25, a length
            // of 5 and a direction of (0.6, 0.8). When the two points are within 0.01 of each
            // other, the direction falls back to +z instead of dividing by a near-zero length.
            float sqrDist = Vector3Extension.XZSqrMagnitude(dir);
            if (sqrDist > SQRT_MIN)
            {
                float dis = Mathf.Sqrt(sqrDist);
                dir.x = dir.x / dis;
                dir.z = dir.z / dis;
            }
            else
            {
                dir.x = 0;
                dir.z = 1;
            }
        }
        return dir;
    }

    /// <summary>
    /// Leaves the instance ready for Init again: it unsubscribes, clears the target's track id,
    /// drops its references and empties the timeline map while keeping the map allocated.
    /// </summary>
    public void Dispose()
    {
        if(null != _target)
        {
            _target.UnRegistInsideEvent(InsideEventType.updatePosXZ, OnTargetUpdatePosXZ);
            _target.UnRegistInsideEvent(InsideEventType.onMoveEnd, OnTargetMoveEnd);
            _target.UnRegistInsideEvent(InsideEventType.onMoveBreaked, OnTargetMoveBreaked);

            _target.SetHitedTrackId(0);
        }

        _config = null;
        _target = null;

        if (null != _timeLineMap)
        {
            _timeLineMap.Clear();
        }
    }
}
