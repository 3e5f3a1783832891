/*
 * Owns the active hit tracks, at most one per target uid, and advances them at a fixed tick. Begin
 * and stop requests and role removals arrive through EventManager. A new request for a target that
 * already has a track disposes the old run and reuses its object; otherwise a pooled or new
 * HitedTrack is initialised. Update ticks every track once per 0.1 seconds and drops each track
 * whose frame count is reached.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HitedTrackManager : ControlBase
{
    /// <summary>
    /// Pool key under which RemoveHitedTrack returns tracks to RecycleManager and BeginHitedTrack
    /// takes them back.
    /// </summary>
    static private int RECYCLE_ID = RecycleManager.GetRecycleId(typeof(HitedTrackManager).FullName);
    /// <summary>
    /// One timeline frame per 0.1 seconds, so a totalFrame of 20 lasts about two seconds. Each
    /// Update advances at most one frame, however long the gap since the last one.
    /// </summary>
    private const float FRAME_INTERVAL = 0.1f;

    private float _frameTime;
    private Dictionary<uint, HitedTrack> _map = new Dictionary<uint, HitedTrack>();
    private List<uint> _tmpList = new List<uint>();

    private RoleControl _roleControl;

    public override void Init()
    {
        base.Init();
        _roleControl = ControlManager.Get<RoleControl>();

        EventManager.Regist(EventEnum.beginHitedTrack, BeginHitedTrack);
        EventManager.Regist(EventEnum.stopHitedTrack, StopHitedTrack);
        EventManager.Regist(EventEnum.onDelChar, OnRemoveRole);
    }

    private void OnRemoveRole(object obj)
    {
        uint uid = (uint)obj;
        RemoveHitedTrack(uid);
    }

    public override void Update()
    {
        base.Update();

        _frameTime -= Time.deltaTime;
        if (_frameTime <= 0)
        {
            _frameTime = FRAME_INTERVAL;
            if (0 != _map.Count)
            {
                foreach (var pair in _map)
                {
                    HitedTrack track = pair.Value;
                    track.FrameUpdate();
                    // Finished keys are collected and removed after the loop, because removing
                    // from a Dictionary while enumerating it throws. Tracks disposed here are
                    // dropped rather than pushed to the pool.
                    if (track._frame >= track._totalFrame)
                    {
                        _tmpList.Add(pair.Key);
                        track.Dispose();
                    }
                }

                if (0 != _tmpList.Count)
                {
                    for (int i = 0; i < _tmpList.Count; i++)
                    {
                        _map.Remove(_tmpList[i]);
                    }
                    _tmpList.Clear();
                }
            }
        }
    }

    /// <summary>
    /// Expects seven entries: attacker id, skill uid, skill id, sub-skill id, config id, target
    /// uid, and the position list passed on to HitedTrack.Init. The request is ignored unless both
    /// roles exist.
    /// </summary>
    private void BeginHitedTrack(object obj)
    {
        List<object> list = obj as List<object>;
        uint attackerId = (list[0] as UintPacker)._ui;
        uint attackSkillUid = (list[1] as UintPacker)._ui;
        int attackSkillId = (list[2] as IntPacker)._i;
        int attackSubSkillId = (list[3] as IntPacker)._i;
        int configId = (list[4] as IntPacker)._i;
        uint uid = (list[5] as UintPacker)._ui;
        List<object> posList = list[6] as List<object>;

        RoleBase attacker = _roleControl.GetRole(attackerId);
        if (null == attacker)
        {
            return;
        }

        RoleBase target = _roleControl.GetRole(uid);
        if (null == target)
        {
            return;
        }
        HitedTrack track = null;
        if (_map.ContainsKey(uid))
        {
            track = _map[uid];
            _map.Remove(uid);
            track.Dispose();
        }

        if (null == track)
        {
            track = RecycleManager.PopObj<HitedTrack>(RECYCLE_ID);
            if (null == track)
            {
                track = new HitedTrack();
            }
        }
        // Server sync is enabled only when the attacker is RoleSelf.
        track.Init(attacker is RoleSelf, attackerId, attackSkillUid, attackSkillId, attackSubSkillId, configId, target, posList);
        _map.Add(uid, track);
    }

    private void StopHitedTrack(object obj)
    {
        uint uid = (obj as UintPacker)._ui;
        RemoveHitedTrack(uid);
    }

    private void RemoveHitedTrack(uint key)
    {
        if (!_map.ContainsKey(key))
        {
            return;
        }

        HitedTrack track = _map[key];
        _map.Remove(key);

        track.Dispose();

        RecycleManager.PushObj(RECYCLE_ID, track, 10f);
    }
    
}
