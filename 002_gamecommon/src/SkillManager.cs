/*
 * Tracks every running SkillMainLogic by caster role id and then by cast uid, creating pooled
 * instances when onUseSkill arrives and ticking them in Update. Events decide what happens to
 * them. onMainSkillLogicEnd, a stop rule, role removal or scene disposal dispose the logic and
 * return it to the pool, while role death and breakAllSkill only break it. willUseSkill, willMove
 * and the control-state events consult each running skill's rules, treating code 1 as break and 2
 * as stop. Server hurt messages are routed to the sub-skill that caused the hit.
 */
using System.Collections.Generic;
using game_common.net_msg;

public class SkillManager : ControlBase
{
    /// <summary>
    /// Pool key shared with SkillMainLogic instances returned by RemoveSkill and RemoveAllSkill.
    /// </summary>
    private int _skillMainLogicRecycleId = RecycleManager.GetRecycleId(typeof(SkillMainLogic).Name);

    /// <summary>
    /// Maps caster role id to cast uid to running logic. A role's inner map is removed once it is
    /// empty, so a present key means at least one running skill.
    /// </summary>
    Dictionary<uint, Dictionary<uint, SkillMainLogic>> _map = new Dictionary<uint, Dictionary<uint, SkillMainLogic>>();

    /// <summary>
    /// Snapshot of uids used by RemoveRoleAllSkill, because RemoveSkill deletes from the map being
    /// walked.
    /// </summary>
    private List<uint> _tmpSkillUidList = new List<uint>();

    /// <summary>
    /// Snapshot lists reused by Update and the rule handlers. Copying into them first avoids
    /// changing a dictionary while it is being enumerated.
    /// </summary>
    List<Dictionary<uint, SkillMainLogic>> _tmpSkillMainMapList = new List<Dictionary<uint,SkillMainLogic>>();
    List<SkillMainLogic> _tmpSkillMainList = new List<SkillMainLogic>();


    private RoleControl _roleControl;


    /// <summary>
    /// RoleControl must be fetched before any handler runs, since OnUseSkill and the move and state
    /// handlers look up roles through it.
    /// </summary>
    public override void Init()
    {
        base.Init();
        _roleControl = ControlManager.Get<RoleControl>();

        EventManager.Regist(EventEnum.onMainSkillLogicEnd, OnMainSkillLogicEnd);
        EventManager.Regist(EventEnum.onUseSkill, OnUseSkill);
        EventManager.Regist(EventEnum.onDelChar, OnRemoveRole);
        EventManager.Regist(EventEnum.onRoleDead, OnRoleDead);
        EventManager.Regist(EventEnum.onPlayerHurt, OnRoleHurted);

        EventManager.Regist(EventEnum.willUseSkill, OnWillUseSkill);
        EventManager.Regist(EventEnum.willMove, OnWillMove);

        EventManager.Regist(EventEnum.onStunStateChanged, OnStunStateChanged);
        EventManager.Regist(EventEnum.onTauntStateChanged, OnTauntStateChanged);
        EventManager.Regist(EventEnum.onSilentStateChanged, OnSilentStateChanged);
        EventManager.Regist(EventEnum.onFixedStateChanged, OnFixedStateChanged);
        EventManager.Regist(EventEnum.onFreezeStateChanged, OnFreezeStateChanged);
        EventManager.Regist(EventEnum.onHitedTrackStateChanged, OnHitedTrackChanged);

        EventManager.Regist(EventEnum.onSceneDispose, OnSceneDispose);
        EventManager.Regist(EventEnum.breakAllSkill, OnRoleBreakAllSkill);

    }


    /// <summary>
    /// Breaks, but does not remove, every skill of the role named by the UintPacker payload.
    /// </summary>
    void OnRoleBreakAllSkill(object obj)
    {
        uint roleId = (obj as UintPacker)._ui;
        BreakRoleAllSkill(roleId);
    }


    /// <summary>
    /// Scene teardown disposes and pools every running skill of every role.
    /// </summary>
    void OnSceneDispose(object obj)
    {
        RemoveAllSkill();
    }

    /// <summary>
    /// Enumerates directly, since nothing is removed from the maps until the final Clear.
    /// </summary>
    void RemoveAllSkill()
    {
        var enumerator = _map.GetEnumerator();

        while (enumerator.MoveNext())
        {
            var skillMainEnumerator = enumerator.Current.Value.GetEnumerator();

            while(skillMainEnumerator.MoveNext())
            {
                SkillMainLogic skillMainLogic = skillMainEnumerator.Current.Value;
                skillMainLogic.Dispose();
                RecycleManager.PushObj(_skillMainLogicRecycleId, skillMainLogic, 600f);
            }

        }

        _map.Clear();
    }

    /// <summary>
    /// Payload is a list of the caster's UintPacker id and the new skill's IntPacker id. Each
    /// running skill of that caster checks its current rules: with rules [1001, 1, 1002, 2],
    /// casting 1001 breaks it, and casting 1002 stops and removes it.
    /// </summary>
    void OnWillUseSkill(object obj)
    {
        List<object> objList = obj as List<object>;
        uint roleId = (objList[0] as UintPacker)._ui;
        int skillId = (objList[1] as IntPacker)._i;

        if (!_map.ContainsKey(roleId))
        {
            return;
        }

        Dictionary<uint, SkillMainLogic> skillMainMap = _map[roleId];

        // Snapshot first because StopSkill removes entries from skillMainMap.
        var enumerator = skillMainMap.GetEnumerator();

        while(enumerator.MoveNext())
        {
            _tmpSkillMainList.Add(enumerator.Current.Value);
        }

        for (int i = 0; i < _tmpSkillMainList.Count;++i)
        {
            SkillMainLogic skillMainLogic = _tmpSkillMainList[i];
            int breakOrStop = skillMainLogic.CheckSkillCanBreakOrStop(skillId);
            if (1 == breakOrStop)
            {
                BreakSkill(roleId, skillMainLogic.GetUid());
            }else if (2 == breakOrStop)
            {
                StopSkill(roleId, skillMainLogic.GetUid());
            }
        }
        _tmpSkillMainList.Clear();

    }

    /// <summary>
    /// Only roles RoleControl still knows are checked. The behaviour key is the string move.
    /// </summary>
    void OnWillMove(object obj)
    {
        uint roleId = (obj as UintPacker)._ui;
        RoleBase roleBase = _roleControl.GetRole(roleId);
        if (null == roleBase)
        {
            return ;
        }
        CheckTargetBehaviourBreakOrStop(roleId, "move");
    }

    /// <summary>
    /// Reacts only when the state is now on; a change to off is ignored. The behaviour strings used
    /// by these handlers must match the keys in the skill config rules.
    /// </summary>
    void OnStunStateChanged(object obj)
    {
        uint roleId = (obj as UintPacker)._ui;
        RoleBase roleBase = _roleControl.GetRole(roleId);
        if (null == roleBase)
        {
            return;
        }

        bool isStun = roleBase.RoleBaseData.IsStun;
        if (isStun)
        {
            CheckTargetBehaviourBreakOrStop(roleId, "stun");
        }
       
    }


    void OnTauntStateChanged(object obj)
    {
        uint roleId = (obj as UintPacker)._ui;
        RoleBase roleBase = _roleControl.GetRole(roleId);
        if (null == roleBase)
        {
            return;
        }

        bool isTaunt = roleBase.RoleBaseData.IsTaunt;
        if (isTaunt)
        {
            CheckTargetBehaviourBreakOrStop(roleId, "taunt");
        }

    }
    void OnSilentStateChanged(object obj)
    {
        uint roleId = (obj as UintPacker)._ui;
        RoleBase roleBase = _roleControl.GetRole(roleId);
        if (null == roleBase)
        {
            return;
        }

        bool isSilent = roleBase.RoleBaseData.IsSilent;
        if (isSilent)
        {
            CheckTargetBehaviourBreakOrStop(roleId, "silence");
        }

    }
    void OnFixedStateChanged(object obj)
    {
        uint roleId = (obj as UintPacker)._ui;
        RoleBase roleBase = _roleControl.GetRole(roleId);
        if (null == roleBase)
        {
            return;
        }

        bool isFixed = roleBase.RoleBaseData.IsFixed;
        if (isFixed)
        {
            CheckTargetBehaviourBreakOrStop(roleId, "fixed");
        }


    }
    void OnFreezeStateChanged(object obj)
    {
        uint roleId = (obj as UintPacker)._ui;
        RoleBase roleBase = _roleControl.GetRole(roleId);
        if (null == roleBase)
        {
            return;
        }

        bool isFreezed = roleBase.RoleBaseData.IsFreezed;
        if (isFreezed)
        {
            CheckTargetBehaviourBreakOrStop(roleId, "freezed");
        }

       
    }
    void OnHitedTrackChanged(object obj)
    {
        uint roleId = (obj as UintPacker)._ui;
        RoleBase roleBase = _roleControl.GetRole(roleId);
        if (null == roleBase)
        {
            return;
        }

        bool isHitedTrack = roleBase.RoleBaseData.IsHitedTrack;
        if (isHitedTrack)
        {
            CheckTargetBehaviourBreakOrStop(roleId, "hitedTrack");
        }

    }



    /// <summary>
    /// Applies behaviour rules the same way OnWillUseSkill applies skill-id rules, with the same
    /// snapshot first, because StopSkill removes entries.
    /// </summary>
    void CheckTargetBehaviourBreakOrStop(uint roleId, string behaviour)
    {
        if(!_map.ContainsKey(roleId))
        {
            return ;
        }

        Dictionary<uint, SkillMainLogic> skillMainMap = _map[roleId];
        var enumerator = skillMainMap.GetEnumerator();

        while(enumerator.MoveNext())
        {
            _tmpSkillMainList.Add(enumerator.Current.Value);
        }


        for (int i = 0; i < _tmpSkillMainList.Count; ++i )
        {
            SkillMainLogic skillMainLogic = _tmpSkillMainList[i];
            int breakOrStop = skillMainLogic.CheckBehaviourCanBreakOrStop(behaviour);
            if (1 == breakOrStop)
            {
                BreakSkill(roleId, skillMainLogic.GetUid());
            }
            else if (2 == breakOrStop)
            {
                StopSkill(roleId, skillMainLogic.GetUid());
            }
        }

        _tmpSkillMainList.Clear();

    }


    /// <summary>
    /// A broken skill stays in the map and keeps counting frames until its own end event removes
    /// it.
    /// </summary>
    void BreakSkill(uint roleId, uint skillUid)
    {
        if(_map.ContainsKey(roleId))
        {
            Dictionary<uint, SkillMainLogic> skillMainMap = _map[roleId];
            if (skillMainMap.ContainsKey(skillUid))
            {
                skillMainMap[skillUid].Break();
            }
        }
    }

    /// <summary>
    /// Stop runs before RemoveSkill so the freeze is released and zeroed before Dispose checks it.
    /// This keeps it from being released twice.
    /// </summary>
    void StopSkill(uint roleId, uint skillUid)
    {
        if (_map.ContainsKey(roleId))
        {
            Dictionary<uint, SkillMainLogic> skillMainMap = _map[roleId];
            if (skillMainMap.ContainsKey(skillUid))
            {
                SkillMainLogic skillMainLogic = skillMainMap[skillUid];
                skillMainLogic.Stop();
                RemoveSkill(roleId, skillUid);
            }
        }

    }





    //某角色接收到伤害反馈
    void OnRoleHurted(object obj)
    {
        // Each hurt record names the caster, the cast uid and the sub-skill index. Records whose
        // cast has already been removed are skipped.
        MsgBroadCasHurtSet hurtSet = obj as MsgBroadCasHurtSet;
        List<MsgBroadCastHurt> tmp = hurtSet.hurts;
        for (int i = 0; i < tmp.Count; ++i)
        {
            MsgBroadCastHurt hurt = tmp[i];
            uint casterId = hurt.cast_eid;

            uint skillUid = hurt.casting_id;
            if (_map.ContainsKey(casterId) && _map[casterId].ContainsKey(skillUid))
            {
                int subSkillIdx = hurt.bullet_id;
                SkillMainLogic skillMainLogic = _map[casterId][skillUid];
                skillMainLogic.OnHitedByServer(subSkillIdx, hurt.target_eid);
             
            }
        }

    }

    //移除某个角色释放的所有技能
    void RemoveRoleAllSkill(uint roleId)
    {
        // Uids are copied first because RemoveSkill deletes them from this map and drops the map
        // itself after the last one.
        if (_map.ContainsKey(roleId))
        {
            Dictionary<uint, SkillMainLogic> skillMainMap = _map[roleId];
            var enumerator = skillMainMap.GetEnumerator();

            while (enumerator.MoveNext())
            {
                _tmpSkillUidList.Add(enumerator.Current.Key);
            }

            if (0 != _tmpSkillUidList.Count)
            {
                for (int i = 0; i < _tmpSkillUidList.Count; ++i)
                {
                    RemoveSkill(roleId, _tmpSkillUidList[i]);
                }
            }
            _tmpSkillUidList.Clear();
        }
    }


    /// <summary>
    /// Enumerating directly works here because SkillMainLogic.Break removes no map entries.
    /// </summary>
    void BreakRoleAllSkill(uint roleId)
    {
        if (_map.ContainsKey(roleId))
        {
            Dictionary<uint, SkillMainLogic> skillMainMap = _map[roleId];
            var enumerator = skillMainMap.GetEnumerator();

            while (enumerator.MoveNext())
            {
                enumerator.Current.Value.Break();
            }
        }

    }
    /// <summary>
    /// Unlike the other handlers, the payload here is a boxed uint, not a UintPacker.
    /// </summary>
    void OnRemoveRole(object obj)
    {
        uint roleId = (uint)obj;
        RemoveRoleAllSkill(roleId);
    }

    /// <summary>
    /// A dead caster's skills are broken rather than removed, so they play out their remaining
    /// frames.
    /// </summary>
    void OnRoleDead(object obj)
    {
        uint roleId = (obj as UintPacker)._ui;
        BreakRoleAllSkill(roleId);
    }
    
    /// <summary>
    /// Payload is the static two-item list SkillMainLogic sends: role id first, then cast uid.
    /// </summary>
    void OnMainSkillLogicEnd(object obj)
    {
        //移除掉技能管理类中的技能
        List<uint> tmpList = obj as List<uint>;
        uint roleId = tmpList[0];
        uint skillUid = tmpList[1];

        RemoveSkill(roleId, skillUid);
    }

    /// <summary>
    /// Disposes before pooling so the instance goes back empty. Removing an emptied inner map lets
    /// Update skip work when no skills remain.
    /// </summary>
    void RemoveSkill(uint roleId, uint skillUid)
    {
        if (_map.ContainsKey(roleId))
        {
            Dictionary<uint, SkillMainLogic> map = _map[roleId];
            if (map.ContainsKey(skillUid))
            {
                SkillMainLogic skillMainLogic = map[skillUid];
                skillMainLogic.Dispose();
                RecycleManager.PushObj(_skillMainLogicRecycleId, skillMainLogic, 600f);
                map.Remove(skillUid);
                if (map.Count == 0)
                {
                    _map.Remove(roleId);
                }
            }
        }

    }
    
    /// <summary>
    /// Payload order is caster id, skill id, cast uid, server-sync flag, then the parameter list.
    /// SkillMainLogic.Init reads its target role id and locked position from that list.
    /// </summary>
    void OnUseSkill(object obj)
    {
        List<object> tmpList = obj as List<object>;

        //释放的人
        uint target = (tmpList[0] as UintPacker)._ui;
        //技能id
        int skillId = (tmpList[1] as IntPacker)._i;
        //技能释放唯一id
        uint skillUid = (tmpList[2] as UintPacker)._ui;

        bool isSyncServer = (tmpList[3] as BoolPacker)._b;

        List<object> list = tmpList[4] as List<object>;

        RoleBase targetRole = _roleControl.GetRole(target);
        UseSkill(targetRole, skillId, skillUid, isSyncServer, list);
    }
    /// <summary>
    /// An unknown skill id is logged and ignored before any instance is taken from the pool. A
    /// repeated uid for the same caster only shows a tip, and the existing cast keeps running.
    /// </summary>
    void UseSkill(RoleBase target, int skillId, uint skillUid, bool isSyncServer, List<object> paramList)
    {
        ConfigSkillconfig config = ConfigManager.GetConfig<ConfigSkillconfig>(skillId);
        if (null == config)
        {
            Log.LogError("技能表没有这样的id", skillId);
            return;
        }

        SkillMainLogic proxy = RecycleManager.PopObj<SkillMainLogic>(_skillMainLogicRecycleId);
        if (null == proxy)
        {
            proxy = new SkillMainLogic();
        }
        // Skills are keyed by the caster's role id; target is used without a null check.
        uint uid = target._id;
        if (!_map.ContainsKey(uid))
        {
            _map.Add(uid, new Dictionary<uint, SkillMainLogic>());
        }

        Dictionary<uint, SkillMainLogic> skillList = _map[uid];
        if (!skillList.ContainsKey(skillUid))
        {
            // The logic is registered in the map before Init runs.
            skillList.Add(skillUid, proxy);
            proxy.Init(target, skillId, skillUid, isSyncServer, paramList);
        }
        else
        {
            QuickTips.ShowMsg(string.Format("skillUid:{0}重复,skillId:{1}", skillUid,skillId));
        }

    }

    /// <summary>
    /// Uses two snapshots: first the per-role maps, then each role's skills. An end event that
    /// removes a skill or a whole role map during a skill's Update therefore does not disturb
    /// enumeration.
    /// </summary>
    public override void Update()
    {
        base.Update();
        if (0 != _map.Count)
        {
            var enumerator = _map.GetEnumerator();

            while (enumerator.MoveNext())
            {
                _tmpSkillMainMapList.Add(enumerator.Current.Value);
            }
          
            for (int i = 0; i < _tmpSkillMainMapList.Count; ++i)
            {
                Dictionary<uint,SkillMainLogic> map = _tmpSkillMainMapList[i];
                var mapEnumerator = map.GetEnumerator();
                while(mapEnumerator.MoveNext())
                {
                    _tmpSkillMainList.Add(mapEnumerator.Current.Value);
                }
                
                for(int j = 0; j< _tmpSkillMainList.Count;++j)
                {
                    _tmpSkillMainList[j].Update();
                }
                _tmpSkillMainList.Clear();

            }
            _tmpSkillMainMapList.Clear();

        }


    }
}
