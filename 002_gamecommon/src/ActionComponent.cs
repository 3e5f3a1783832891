/*
 * Plays Animator states by cross-fade on layer 0, either one at a time or from a
 * first-in-first-out queue. The queue moves on once the current clip's length divided by its speed
 * has elapsed. Clip lengths come from a static table shared by every instance and keyed by the
 * path received on beginLoadModel, so that event must come before onMainModelLoaded. When the
 * model loads or becomes visible, the current state is played again with its normalized time
 * pushed forward by the real time since it last started, each step capped at one. Each state
 * change that goes through sends onAnimChanged.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Diagnostics;
using Debug = UnityEngine.Debug;
/// <summary>
/// 动作组件，实现动作播放，队列，速度与时间播放联动
/// </summary>
public sealed class ActionComponent : BehaviourComponent
{
    /// <summary>
    /// The outer key is the model path. The inner map links "Base Layer." plus a clip name to its
    /// length in seconds, so its keys match the state names used elsewhere.
    /// </summary>
    private static Dictionary<string, Dictionary<string, float>> _allClipsLengthMap = new Dictionary<string, Dictionary<string, float>>();
    private Dictionary<string, float> _clipsLengthMap;
    private float _speed = 1.0f;
    private float _duration;
    private float _normalizeTime;
    /// <summary>
    /// Seconds left before the next queued entry starts; Update counts it down only while it is
    /// above zero.
    /// </summary>
    private float _playedClipTime;
    private string _path;

    private Animator _animator;
    private string _stateName;

    private List<ActionQueueInfo> _actionQueueInfoList;
    public override bool NeedUpdate
    {
        get
        {
            return true;
        }
    }
    /// <summary>
    /// Real time when the current state last started, used to estimate how far it has played.
    /// </summary>
    private float _lastPlayTime;
    public override void Init(InsideEventManager manager)
    {
        base.Init(manager);
        _stateName = "Base Layer." + "idle";
        _duration = 0;
        _normalizeTime = 1f;
        _lastPlayTime = Time.realtimeSinceStartup;
        RegistInsideEvent(InsideEventType.beginLoadModel, OnBeginModel);
        RegistInsideEvent(InsideEventType.onMainModelLoaded, OnModelLoaded);
        RegistInsideEvent(InsideEventType.onVisibleStateChanged, OnVisibleStateChanged);
    }

    private void OnBeginModel(object obj)
    {
        _path = obj as string;
    }
    private void OnModelLoaded(object obj)
    {
        
        _animator = (obj as GameObject).GetComponent<Animator>();
        if(null != _animator)
        {
            //static cache
            if(!_allClipsLengthMap.ContainsKey(_path))
            {
                var runtimeControl = _animator.runtimeAnimatorController;
                // Returning before the table is added leaves no entry for this path, so the lookup
                // below is skipped and nothing is replayed.
                if (null == runtimeControl)
                {
                    return;
                }
                Dictionary<string, float> clips = new Dictionary<string, float>();
                _allClipsLengthMap.Add(_path, clips);
                var clibs = runtimeControl.animationClips;
                foreach (var item in clibs)
                {
                    // Clips with the same name overwrite each other, and the last length wins.
                    clips["Base Layer." + item.name] = item.length;
                }
            }
            if(_allClipsLengthMap.ContainsKey(_path))
            {
                _clipsLengthMap = _allClipsLengthMap[_path];
                // Example: for a 2 s clip started 0.5 s of real time ago, this adds 0.25; after 5
                // s the step is capped at 1. The replay passes force so the unchanged state name
                // is not skipped.
                _normalizeTime += Mathf.Min(1, (Time.realtimeSinceStartup - _lastPlayTime) / GetClipLength(_stateName));
                InternalCrossFade(_stateName, _speed, _duration,true, _normalizeTime);
            }
        }
    }

    private void OnVisibleStateChanged(object obj)
    {
        BoolPacker packer = obj as BoolPacker;
        bool value = packer._b;
        if (value)
        {
            var totalTime1 = GetClipLength(_stateName);
            // A zero length means the state is unknown or no table is loaded; skipping avoids
            // dividing by it.
            if (0 != totalTime1)
            {
                if (value)
                {
                    _normalizeTime += Mathf.Min(1, (Time.realtimeSinceStartup - _lastPlayTime) / GetClipLength(_stateName));
                    InternalCrossFade(_stateName, _speed, _duration, true, _normalizeTime);
                }
            }
        }
    }

    /// <summary>
    /// Needs a loaded model with a controller; before that the map is null and this call throws.
    /// </summary>
    public Dictionary<string,float>.Enumerator GetClipsLengthIter()
    {
        return _clipsLengthMap.GetEnumerator();
    }

    public bool HasAnimState(string stateName)
    {
        if (null == _clipsLengthMap)
        {
            return false;
        }
        return _clipsLengthMap.ContainsKey(stateName);
    }

    private float GetClipLength(string stateName)
    {
        if(null == _clipsLengthMap)
        {
            return 0;
        }
        if(_clipsLengthMap.ContainsKey(stateName))
        {
            return _clipsLengthMap[stateName];
        }
        return 0;
    }

    /// <summary>
    /// Speed and fade duration take effect at once, before the queue plays. The entry keeps its own
    /// normalizeTime while the live field is reset to 0.
    /// </summary>
    public void Add2Queue(string stateName, float speed = 1.0f, float duration = 0.1f,float normalizeTime = 0)
    {
        if (null == _actionQueueInfoList)
        {
            _actionQueueInfoList = new List<ActionQueueInfo>();
        }
        _duration = duration;
        _normalizeTime = 0;
        SetSpeed(speed);
        ActionQueueInfo info = new ActionQueueInfo();
        info.Init(stateName, speed, duration, normalizeTime);
        _actionQueueInfoList.Add(info);
    }

    public void PlayQueue()
    {
        if (null == _actionQueueInfoList || _actionQueueInfoList.Count == 0)
        {
            return;
        }
        CheckNextQueue();
    }

    public void ClearQueue()
    {
        if (null != _actionQueueInfoList)
        {
            _actionQueueInfoList.Clear();
        }
    }

    /// <summary>
    /// Example: a 1.5 s clip at speed 2 waits 0.75 s. A state with no known length gives 0, so
    /// Update never advances and the rest of the queue waits for another PlayQueue call. Because
    /// force is false, a queued entry equal to the current state is not replayed, but its timer
    /// still runs.
    /// </summary>
    private void CheckNextQueue()
    {
        if (null == _actionQueueInfoList || _actionQueueInfoList.Count == 0)
        {
            return;
        }
        ActionQueueInfo action = _actionQueueInfoList[0];
        _actionQueueInfoList.RemoveAt(0);

        _playedClipTime = GetClipLength(action._stateName) / action._speed;
        InternalCrossFade(action._stateName, action._speed, action._duration, false, action._normalizeTime);
    }

    public void CrossFade(string stateName, float speed = 1.0f, float duration = 0.1f, bool force = false,float normalizeTime= 0)
    {
        // Dropping the queue keeps a pending entry from replacing this state later.
        ClearQueue();
        InternalCrossFade( stateName,  speed, duration, force, normalizeTime);
    }
    private void InternalCrossFade(string stateName, float speed = 1.0f, float duration = 0.1f, bool force = false, float normalizeTime = 0)
    {
        // Speed is set even when the state is unchanged, so a repeated call can still change
        // playback speed.
        SetSpeed(speed);
        if (_stateName == stateName && !force)
        {
            return;
        }
        _lastPlayTime = Time.realtimeSinceStartup;
        _stateName = stateName;
        _normalizeTime = normalizeTime;
        _duration = duration;
        if (null != _animator)
        {
            // With no animator yet, the stored state is played when OnModelLoaded runs.
            _animator.CrossFade(stateName, _duration, 0,  _normalizeTime);
        }
        SendInsideEvent(InsideEventType.onAnimChanged, stateName);
    }

    public void SetSpeed(float speed)
    {
        if (Mathf.Approximately(_speed, speed))
        {
            return;
        }
        _speed = speed; 
        if (null != _animator)
        {
            _animator.speed = speed;
        }
    }

    public override void Update()
    {
        base.Update();
        // Counts scaled frame time, unlike the real time used when resuming.
        if(_playedClipTime > 0)
        {
            _playedClipTime-= Time.deltaTime;
            if (_playedClipTime < 0)
            {
                CheckNextQueue();
            }
        } 
    }

    public string GetCurAnimatorStateName()
    {
        return _stateName;
    }
    public override void Dispose()
    {
        // The base dispose stops further event sends, and the queue is emptied so no entry
        // survives.
        base.Dispose();
        _animator = null;
        ClearQueue();
    }

    class ActionQueueInfo
    {
        public string _stateName;
        public float _speed;
        public float _duration;
        public float _normalizeTime;

        public void Init(string stateName, float speed, float duration, float normalize)
        {
            _stateName = stateName;
            _speed = speed;
            _duration = duration;
            _normalizeTime = normalize;
        }
    }
}
