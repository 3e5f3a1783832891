/*
 * Runs one cast of a configured skill on fixed logic frames of 0.1 seconds. Init turns the config
 * into frame counts, break/stop rule maps and a timeline of sub-skills. Update converts real
 * elapsed time into whole logic frames and calls FrameUpdate once per frame. FrameUpdate spawns
 * pooled SkillSubLogic objects at their timeline frames, swaps in the after-attack rules and sends
 * onMainSkillLogicEnd once the frame count reaches its total. Break, Stop and Dispose each release
 * the caster's freezing count only if FrameUpdate has not already done so, so the freeze added in
 * Init is released on whichever path comes first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class SkillMainLogic
{
    /// <summary>
    /// Length of one logic frame in seconds. Configured times are divided by it and truncated to
    /// whole frames, so 0.25 seconds becomes 2 frames.
    /// </summary>
    private const float ONE_FRAME_INTERVAL = 0.1f;

    /// <summary>
    /// 技能ID
    /// </summary>
    private int _id;

    /// <summary>
    /// 技能唯一ID
    /// </summary>
    private uint _uid;

    ///// <summary>
    ///// 所属的角色对象
    ///// </summary>
    private RoleBase _target;

    private ConfigSkillconfig _config;
    /// <summary>
    /// Created anew by every Init and handed to each sub-skill, which can raise setSkillLifeFrame
    /// through it to change this skill's lifetime.
    /// </summary>
    private InsideEventManager _insideEventManager;
    /// <summary>
    /// Maps a logic frame number to either one sub-skill id or a list of them. It is kept across
    /// pooled reuses and emptied in Dispose.
    /// </summary>
    private Dictionary<int, object> _timeLineMap;

    /// <summary>
    /// Countdown in game time until the next logic tick. Because it starts at 0, the first Update
    /// with a positive deltaTime ticks at once.
    /// </summary>
    private float _frameInterval;
    /// <summary>
    /// Real-time drift between ticks beyond one frame. Whole frames of it are paid back as extra
    /// catch-up FrameUpdate calls.
    /// </summary>
    private float _timeOffset;
    private float _lastFrameTime;
    /// <summary>
    /// Sub-skills in creation order. A sub-skill's position here is the index the server hit uses,
    /// so entries are only appended and are cleared only in Dispose.
    /// </summary>
    private List<SkillSubLogic> _skillSubLogicList;
    private SkillParam _skillParam = new SkillParam();

    private int _frameCount;                  //帧计数
    private int _totalFrameCount;             //总帧数

    /// <summary>
    /// Frame at which the caster's freeze is released. Break or Stop set it to 0 after an early
    /// release so that no later path releases it again.
    /// </summary>
    private int _freezingFrame;               //冻结帧数
    private bool _needCheckArea;              //是否是服务器客户端，true是，false不是

    private bool _isBreak = false;             //是否被打断
    private bool _isStop = false;              //是否被停止

    private int _skillSubLogicRecycleId = RecycleManager.GetRecycleId(typeof(SkillSubLogic).Name);


    /// <summary>
    /// Frame at which the after-attack break/stop rules replace the before-attack ones.
    /// </summary>
    private int _afterAttackFrame;          //攻击收招帧数

    //skillId是否可以打断或者是停止，1可以打断，2可以停止
    private Dictionary<int, int> _skillIdBreakOrStopMap;
    //行为是否可以打断或者停止，1可以打断，2可以停止
    private Dictionary<string, int> _behaviourBreakOrStopMap;

    /// <summary>
    /// Resets every per-cast field so a pooled instance can be reused. paramList must hold a
    /// UintPacker target role id at index 0 and a Vector3Packer locked position at index 1. A
    /// config for id must exist, since neither is null-checked here.
    /// </summary>
    public void Init(RoleBase target, int id, uint uid, bool isSyncServer, List<object> paramList)
    {
        _isBreak = false;
        _isStop = false;
        _frameInterval = 0;
        _frameCount = 0;
        _timeOffset = 0;
        _lastFrameTime = Time.realtimeSinceStartup;
        _id = id;
        _uid = uid;
        _target = target;
        _needCheckArea = isSyncServer;

        _skillParam._roleId = (paramList[0] as UintPacker)._ui;
        _skillParam._lockedPos = (paramList[1] as Vector3Packer)._v3;

        _config = ConfigManager.GetConfig<ConfigSkillconfig>(id);

        List< object> tmpList;

        // Both rule maps are emptied first. Otherwise rules from a previous cast of a pooled
        // instance would carry over when this config has no before-attack params.
        if (null != _skillIdBreakOrStopMap)
        {
            _skillIdBreakOrStopMap.Clear();
        }
        if (null != _behaviourBreakOrStopMap)
        {
            _behaviourBreakOrStopMap.Clear();
        }

        if (null != _config.beforeAttackBreakParams)
        {
            tmpList = _config.beforeAttackBreakParams;
            ParseBreakOrStopParams(tmpList);
        }
       

        // An afterAttackTime of 0.25 gives frame 2. A value of 0 makes the after-attack rules
        // apply on the very first logic frame.
        _afterAttackFrame = (int)(_config.afterAttackTime / ONE_FRAME_INTERVAL);

        //独立技能，将目标id置为自己，以免自己移动的时候转向
        if (0 == _config.tagetNeed)
        {
            _skillParam._roleId = 0;
        }

        // A LiveTime shorter than one frame truncates to 0 and falls back to 50 frames, which is
        // five seconds of logic time.
        _totalFrameCount = (int)(_config.LiveTime / ONE_FRAME_INTERVAL);
        if (0 == _totalFrameCount)
        {
            _totalFrameCount = 50;
        }

        // A positive freeze length holds one freezing count on the caster until the skill reaches
        // that frame or ends early.
        _freezingFrame = (int)(_config.freezeTime / ONE_FRAME_INTERVAL);
        if (_freezingFrame > 0)
        {
            _target.AddSkillFreezingTimes();
        }
        
        List<object> timeLine = _config.timeLine;
        if (null != timeLine)
        {
            if (null == _timeLineMap)
            {
                _timeLineMap = new Dictionary<int, object>();
            }
            // The timeline is a flat list of frame/entry pairs with numbers stored as double. A
            // repeated frame makes Dictionary.Add throw.
            for (int i = 0; i < timeLine.Count; i += 2)
            {
                _timeLineMap.Add((int)(double)timeLine[i], timeLine[i + 1]);
            }
        }

        _insideEventManager = new InsideEventManager();
        _insideEventManager.RegistEvent(InsideEventType.setSkillLifeFrame, SetSkillLifeFrame);
    }

    public uint GetUid()
    {
       return _uid;
    }

    public int GetId()
    {
        return _id;
    }

    /// <summary>
    /// Index 0 holds the skill-id rules and optional index 1 the behaviour rules. When index 1 is
    /// absent, the behaviour map keeps its previous contents, so at the after-attack swap the
    /// before-attack behaviour rules stay in force.
    /// </summary>
    void ParseBreakOrStopParams(List<object> list)
    {
        if (null == list)
        {
            return;
        }
        ParseSkillIdBreakOrStopParams(list[0] as List<object>);

        if (list.Count > 1)
        {
            ParseBehaviourBreakOrStopParams(list[1] as List<object>);
        }
    }

    void ParseSkillIdBreakOrStopParams(List<object> list)
    {
        if (null == _skillIdBreakOrStopMap)
        {
            _skillIdBreakOrStopMap = new Dictionary<int, int>();
        }else if (_skillIdBreakOrStopMap.Count != 0)
        {
            _skillIdBreakOrStopMap.Clear();
        }
        
        if (null != list) {
            
            // Flat pairs of skill id and code, where 1 means break and 2 means stop. For example,
            // [1001, 1, 1002, 2] breaks on 1001 and stops on 1002. A repeated id makes Add throw.
            for (int i = 0; i < list.Count; i += 2)
            {
                int id = (int)(double)list[i];
                int breakOrStop = (int)(double)list[i + 1];
                _skillIdBreakOrStopMap.Add(id, breakOrStop);
            }
        }
    }


    void ParseBehaviourBreakOrStopParams(List<object> list)
    {
        if (null == _behaviourBreakOrStopMap)
        {
            _behaviourBreakOrStopMap = new Dictionary<string, int>();
        }
        else if (_behaviourBreakOrStopMap.Count != 0)
        {
            _behaviourBreakOrStopMap.Clear();
        }

        if (null != list)
        {

            // Same pair layout, with behaviour names as keys.
            for (int i = 0; i < list.Count; i += 2)
            {
                string id = (string)list[i];
                int breakOrStop = (int)(double)list[i + 1];
                _behaviourBreakOrStopMap.Add(id, breakOrStop);
            }
        }
    }

    /// <summary>
    /// Returns 1 for break, 2 for stop, or 0 when the id has no rule or no rules were parsed.
    /// </summary>
    public int CheckSkillCanBreakOrStop(int skillId)
    {
        if (null == _skillIdBreakOrStopMap)
        {
            return 0;
        }
        if (_skillIdBreakOrStopMap.ContainsKey(skillId))
        {
            return _skillIdBreakOrStopMap[skillId];
        }
        return 0;
    }

    public int CheckBehaviourCanBreakOrStop(string behaviour)
    {
        if (null == _behaviourBreakOrStopMap)
        {
            return 0;
        }
        if (_behaviourBreakOrStopMap.ContainsKey(behaviour))
        {
            return _behaviourBreakOrStopMap[behaviour];
        }
        return 0;
    }

    /// <summary>
    /// Repeated calls do nothing. After a break, FrameUpdate spawns no more timeline sub-skills,
    /// but frames keep counting until the end event, so a broken skill still runs out its lifetime.
    /// </summary>
    public void Break()
    {
        if (_isBreak)
        {
            return;
        }

        _isBreak = true;
        if (null != _skillSubLogicList)
        {
            for (int i = 0; i < _skillSubLogicList.Count; ++i)
            {
                _skillSubLogicList[i].Break();
            }
        }

        // The early release happens only if FrameUpdate has not yet reached the freeze frame.
        // Zeroing the frame stops FrameUpdate and Dispose from releasing it a second time.
        if (_frameCount < _freezingFrame)
        {
            _freezingFrame = 0;
            _target.RemoveSkillFreezingTimes(); 
        }

    }

    /// <summary>
    /// Unlike Break, this leaves sub-skills untouched; the manager removes and disposes a stopped
    /// skill right after calling it.
    /// </summary>
    public void Stop()
    {
        if (_isStop)
        {
            return;
        }

        _isStop = true;

        if (_frameCount < _freezingFrame)
        {
            _freezingFrame = 0;
            _target.RemoveSkillFreezingTimes();          
        }



    }


    /// <summary>
    /// Sets the lifetime relative to the current frame: at frame 10, a value of 5 makes the skill
    /// end when the count reaches 15.
    /// </summary>
    void SetSkillLifeFrame(object obj)
    {
        int frameCount = (obj as IntPacker)._i;
        _totalFrameCount = _frameCount + frameCount;
    }
    void CreateSubSkill(int subSkillId)
    {
        if (null == _skillSubLogicList)
        {
            _skillSubLogicList = new List<SkillSubLogic>();
        }
        SkillSubLogic skillSubLogic = RecycleManager.PopObj<SkillSubLogic>(_skillSubLogicRecycleId);
        if (null == skillSubLogic)
        {
            skillSubLogic = new SkillSubLogic();
        }
        // The index passed is the position the sub-skill is about to take in the list, matching
        // the index OnHitedByServer later receives.
        skillSubLogic.Init(_insideEventManager, _target, _id, _uid, subSkillId, _skillSubLogicList.Count, _needCheckArea, _skillParam);  
        _skillSubLogicList.Add(skillSubLogic);
    }


    /// <summary>
    /// Ticks on a game-time cadence of 0.1 seconds but compensates with real time. If 0.35 s of
    /// real time passed since the last tick, the offset grows by 0.25, two extra frames are taken
    /// leaving 0.05, and three FrameUpdate calls run.
    /// </summary>
    public void Update()
    {
        _frameInterval -= Time.deltaTime;

        if (_frameInterval < 0)
        {
            _frameInterval = ONE_FRAME_INTERVAL;
            _timeOffset += (Time.realtimeSinceStartup - _lastFrameTime) - ONE_FRAME_INTERVAL;
            int multiTime = 0;
            // A negative or small offset adds no frames and is carried forward to be balanced by
            // later ticks.
            if (_timeOffset > ONE_FRAME_INTERVAL)
            {
                multiTime = (int)(_timeOffset / ONE_FRAME_INTERVAL);
            }
            _timeOffset -= multiTime * ONE_FRAME_INTERVAL;
            int frame = multiTime + 1;
            // Never runs past the total: at frame 48 of 50, a request for 3 frames is cut to 2.
            if (_frameCount + frame > _totalFrameCount)
            {
                frame = _totalFrameCount - _frameCount;
            }
            for (int i = 0; i < frame; ++i)
            {
                FrameUpdate();
            }
            _lastFrameTime = Time.realtimeSinceStartup;
        }
        // Sub-skills also get a per-render-frame Update, separate from the logic-frame cadence.
        if (null != _skillSubLogicList)
        {
            for (int i = 0; i < _skillSubLogicList.Count; ++i)
            {
                _skillSubLogicList[i].Update();
            }
        }
    }


    void FrameUpdate()
    {
        if (_frameCount == _afterAttackFrame && null != _config.afterAttackBreakParams)
        {
            List< object> tmpList = _config.afterAttackBreakParams;
            ParseBreakOrStopParams(tmpList);
        }

        // The timeline is read with the frame count before it is incremented, so an entry at frame
        // 0 spawns on the first tick.
        if (!_isBreak && null != _timeLineMap && _timeLineMap.ContainsKey(_frameCount))
        {
            object obj = _timeLineMap[_frameCount];
            List<object> tmp = obj as List<object>;
            if (null != tmp)
            {
                for (int i = 0; i < tmp.Count; ++i)
                {
                    CreateSubSkill((int)(double)tmp[i]);    
                }

            }
            else
            {

                CreateSubSkill((int)(double)obj);
            }
        }

        if (null != _skillSubLogicList)
        {
            for (int i = 0; i < _skillSubLogicList.Count; ++i)
            {
                _skillSubLogicList[i].FrameUpdate();
            }
        }


        // Incrementing before the freeze and end checks means a freeze of 3 frames is released
        // after the third FrameUpdate.
        ++_frameCount;

        //解除冻结状态
        if (_frameCount == _freezingFrame)
        {
            _target.RemoveSkillFreezingTimes();
        }

        if (_frameCount >= _totalFrameCount)
        {
            // This static list is overwritten on every send, so a handler must read the role id
            // and uid during the event rather than keep the list.
            _tmpList[0] = _target._id;
            _tmpList[1] = _uid;
            //在特定帧通知技能管理类进行移除
            EventManager.Send(EventEnum.onMainSkillLogicEnd, _tmpList);
        }
    }


    private static List<uint> _tmpList = new List<uint>() { 0,0 };

    /// <summary>
    /// subSkillIdx is a creation index. Indexes beyond the created sub-skills are ignored.
    /// </summary>
    public void OnHitedByServer(int subSkillIdx, uint hitedTargetId)
    {
        if (null == _skillSubLogicList || subSkillIdx >= _skillSubLogicList.Count)
        {
            return;
        }
        _skillSubLogicList[subSkillIdx].OnHitedByServer(hitedTargetId);
    }

    /// <summary>
    /// Releases a freeze not yet lifted, drops references, and disposes every sub-skill before
    /// returning it to the pool. This leaves the list and timeline map empty for the next Init.
    /// </summary>
    public void Dispose()
    {
        if (_frameCount < _freezingFrame)
        {
            _target.RemoveSkillFreezingTimes();
        }
        _target = null;
        _config = null;
        _insideEventManager = null;
        if (null != _timeLineMap)
        {
            _timeLineMap.Clear();
        }
        if (null != _skillSubLogicList)
        {
            for (int i = 0; i < _skillSubLogicList.Count; ++i)
            {
                SkillSubLogic skillSubLogic = _skillSubLogicList[i];
                skillSubLogic.Dispose();
                RecycleManager.PushObj(_skillSubLogicRecycleId, skillSubLogic, 600f);
            }
            _skillSubLogicList.Clear();
        }
    }
}
