/*
 * Manages visual effects addressed by integer ids. CreateEffect builds an Effect, which takes a
 * pooled GameObject from RecycleManager or loads the prefab through ResourceManager. The public
 * setters forward position, offset, rotation, scale and placement mode to that effect. An effect
 * stands at a world position, follows an IMoveComponent through its position events, or is
 * parented to a bone. Settings made before the GameObject exists are stored and replayed when it
 * arrives. A ten-second timer purges destroyed objects from the shared cache that records each
 * instance's effect level.
 */
using System.Collections.Generic;
using UnityEngine;

public class EffectManager : ControlBase
{
    /// <summary>
    /// Set by Init; null until the controller has been initialised.
    /// </summary>
    static EffectManager _instance;
    public static EffectManager Instance
    {
        get
        {
            return _instance;
        }
    }

    /// <summary>
    /// Static, so ids keep rising for the life of the process; the first id issued is 1.
    /// </summary>
    static int _increasedId = 0;

    public override void Init()
    {
        base.Init();
        _instance = this;

        TimerManager.Regist(10f, CheckUnusedEffectInSimpleEffectMap, true, int.MaxValue);
    }

    /// <summary>
    /// Scratch list reused by each sweep and cleared afterwards.
    /// </summary>
    List<int> _tmpIntList = new List<int>();
    /// <summary>
    /// Collects keys whose GameObject compares equal to null, as destroyed Unity objects do, then
    /// removes them from both shared maps. Keys are gathered first because a Dictionary cannot be
    /// changed while it is being enumerated.
    /// </summary>
    private void CheckUnusedEffectInSimpleEffectMap(int timerId)
    {
        var it = Effect._simpleEffectMap.GetEnumerator();
        while(it.MoveNext())
        {
            KeyValuePair<int, GameObject> item = it.Current;
            if (null == item.Value)
            {
                _tmpIntList.Add(it.Current.Key);
            }
        }
        if (0 != _tmpIntList.Count)
        {
            for (int i = 0; i < _tmpIntList.Count; i++)
            {
                int hashCode = _tmpIntList[i];
                Effect._simpleEffectMap.Remove(hashCode);
                Effect._effectLevelMap.Remove(hashCode);
            }
            _tmpIntList.Clear();
        }
    }

    int GetId()
    {
        return ++_increasedId;
    }

    /// <summary>
    /// State of one effect. Values set before its GameObject exists are held in fields and applied
    /// by InitGoEffect.
    /// </summary>
    class Effect
    {
        Vector3 _posOffset = Vector3.zero;
        Vector3 _eulerAngles = Vector3.zero;
        public IMoveComponent _iMoveComponent;
        public EffectType _type;

        /// <summary>
        /// Shared by all effects and keyed by GameObject hash code. _effectLevelMap records the
        /// level each instance was last configured for, so a reused instance is only re-tagged when
        /// the setting has changed.
        /// </summary>
        public static Dictionary<int, GameObject> _simpleEffectMap = new Dictionary<int, GameObject>();
        public static Dictionary<int, byte> _effectLevelMap = new Dictionary<int, byte>();
        static List<Transform> _tmpTransformList = new List<Transform>();

        int _id;
        string _path;
        GameObject _go;
        Transform _t;
        Transform _tAttachedBone;
        Vector3 _pos;
        bool _isDisposed;
        float _scale;
        public void Init(int id)
        {
            _id = id;
            _posOffset.Set(0f, 0f, 0f);
            _eulerAngles.Set(0f, 0f, 0f);
            _type = EffectType.stand;
            SetScale(1f);
        }

        public float GetScale()
        {
            return _scale;
        }

        public void SetScale(float scale)
        {
            _scale = scale;
            if (null != _t)
            {
                _t.localScale = new Vector3(_scale, _scale, _scale);
            }
        }

        /// <summary>
        /// Reuses a pooled instance for the same path when one is available. Otherwise it takes a
        /// resource reference and loads asynchronously, and OnEffectLoaded finishes setup. The
        /// reference is added even when HasAssets is false, and Dispose releases it in that case
        /// too.
        /// </summary>
        public void LoadEffect(string path)
        {
            _path = path;
            GameObject goEffect = RecycleManager.PopGo(RecycleManager.GetRecycleId(path));
            if (null != goEffect)
            {
                //去 active
                goEffect.SetActive(false);
                // Off then on, so the reused object goes through a disable and enable cycle before
                // use.
                goEffect.SetActive(true);

                InitGoEffect(goEffect);
            }
            else
            {
                ResourceManager.AddRef(_path);
                if (ResourceManager.HasAssets(_path))
                {
                    ResourceManager.LoadAsset(_path, OnEffectLoaded);
                }
            }
        }

        public void Detach()
        {
            if (null == _t)
            {
                return;
            }
            // With worldPositionStays false, the object keeps its local values as its new world
            // values.
            _t.SetParent(null, false);
        }

        /// <summary>
        /// Moves the position event subscriptions from the old component to the new one and snaps
        /// to its current position and rotation. Passing null only unsubscribes.
        /// </summary>
        public void SetIMoveComponent(IMoveComponent iMoveComponent)
        {
            if (null != _iMoveComponent)
            {
                _iMoveComponent.UnRegistInsideEvent(InsideEventType.updatePosXZ, OnUpdatePosXZ);
                _iMoveComponent.UnRegistInsideEvent(InsideEventType.updatePosY, OnUpdatePosY);
            }

            _iMoveComponent = iMoveComponent;

            if (null != _iMoveComponent)
            {
                _iMoveComponent.RegistInsideEvent(InsideEventType.updatePosXZ, OnUpdatePosXZ);
                _iMoveComponent.RegistInsideEvent(InsideEventType.updatePosY, OnUpdatePosY);
                SetPos(_iMoveComponent.GetPos());
                SetEulerAngles(_iMoveComponent.GetEulerAngles());
            }
        }

        /// <summary>
        /// Ignored outside followPos, because SetStand keeps the subscription and events can still
        /// arrive.
        /// </summary>
        void OnUpdatePosXZ(object obj)
        {
            if (_type != EffectType.followPos)
            {
                return;
            }
            Vector3Packer v = obj as Vector3Packer;
            SetPos(v._v3);
        }

        void OnUpdatePosY(object obj)
        {
            if (_type != EffectType.followPos)
            {
                return;
            }
            Vector3Packer v = obj as Vector3Packer;
            SetPos(v._v3);
        }

        /// <summary>
        /// Remembers the bone so InitGoEffect can attach again once the object loads; the stored
        /// offset and angles are then applied relative to the bone.
        /// </summary>
        public void Attach(Transform tBone)
        {
            _tAttachedBone = tBone;
            if (null == _t)
            {
                return;
            }
            _t.SetParent(tBone, false);
            SetPosOffset(_posOffset);
            SetEulerAngles(_eulerAngles);
        }

        /// <summary>
        /// Dropped after Dispose, since the load can complete after the effect was removed.
        /// </summary>
        void OnEffectLoaded(UnityEngine.Object obj, string path)
        {
            if(_isDisposed)
            {
                return;
            }

            if (null == obj)
            {
                Log.LogError("特效资源为空", path);
                return;
            }

            GameObject goEffect = GameObject.Instantiate(obj) as GameObject;
            InitGoEffect(goEffect);
        }

        /// <summary>
        /// Takes ownership of a new or pooled instance, applies scale, sets up the effect level,
        /// then replays the stored placement for the current mode.
        /// </summary>
        void InitGoEffect(GameObject go)
        {
            go.SetActive(true);
            _go = go;
            _t = _go.transform;
            SetScale(_scale);

            int hashCode = go.GetHashCode();
            //初始化计算特效等级
            if (!_effectLevelMap.ContainsKey(hashCode))
            {
                // New instances start at level 2, so their children are re-tagged unless the
                // current setting is also 2.
                _effectLevelMap.Add(hashCode, 2);
                _simpleEffectMap.Add(hashCode, go);
            }
            byte level = (byte)SettingModel.EffectLevel;
            if (_effectLevelMap[hashCode] != level)
            {
                _effectLevelMap[hashCode] = level;
                //更换特效等级
                go.GetComponentsInChildren<Transform>(true, _tmpTransformList);
                if (0 != _tmpTransformList.Count)
                {
                    for (int i = 0; i < _tmpTransformList.Count; i++)
                    {
                        byte curLevel = 0;//无规则的等级为0，不受开关影响
                        Transform tChild = _tmpTransformList[i];
                        if (tChild.tag.Equals("Effect"))
                        {
                            curLevel = 2;
                        }
                        else if (tChild.tag.Equals("hightEffect"))
                        {
                            curLevel = 3;
                        }
                        if (curLevel <= level)
                        {
                            tChild.gameObject.layer = 0;
                        }
                        else
                        {
                            tChild.gameObject.layer = 11;
                        }
                    }
                    _tmpTransformList.Clear();
                }
            }

            if (_type != EffectType.attach)
            {
                SetPos(_pos);
            }
            else
            {
                Attach(_tAttachedBone);
                SetPosOffset(_posOffset);
            }
            SetEulerAngles(_eulerAngles);
        }

        //偏移，不受IMoveComponent脚下点或骨骼的影响
        public void SetPosOffset(Vector3 posOffset)
        {
            _posOffset = posOffset;
            if (null != _t)
            {
                // When attached, the offset is a local position relative to the bone; otherwise it
                // is added to the stored world position.
                if (_type == EffectType.attach)
                {
                    _t.localPosition = posOffset;
                }
                else
                {
                    _t.position = _pos + posOffset;
                }
            }
        }

        public Vector3 GetPosOffset()
        {
            return _posOffset;
        }

        /// <summary>
        /// Ignored while attached, so only the bone drives position. Otherwise the position is
        /// stored and combined with the offset, so pos (1,0,2) with offset (0,1,0) places the
        /// object at (1,1,2).
        /// </summary>
        public void SetPos(Vector3 pos)
        {
            if (_type == EffectType.attach)
            {
                return;
            }
            _pos = pos;
            if (null != _t)
            {
                _t.position = pos + _posOffset;
            }
        }

        public Vector3 GetPos()
        {
            return _pos;
        }

        public void SetEulerAngles(Vector3 eulerAngles)
        {
            _eulerAngles = eulerAngles;
            if (null != _t)
            {
                _t.localEulerAngles = eulerAngles;
            }
        }

        /// <summary>
        /// A positive recycleTime hands the instance to RecycleManager for that long without
        /// releasing the resource reference here. Zero or less destroys the instance and releases
        /// the reference, as does disposing before the asset arrived.
        /// </summary>
        public void Dispose(float recycleTime)
        {
            // Set first so that a load finishing later is dropped by OnEffectLoaded.
            _isDisposed = true;
            if (_path != null)
            {
                if (null != _go)
                {
                    if (recycleTime > 0)
                    {
                        int recycleId = RecycleManager.GetRecycleId(_path);
                        _go.SetActive(false);
                        RecycleManager.PushUnityObj(recycleId, _go, _path, recycleTime);
                    }
                    else
                    {
                        GameObject.DestroyImmediate(_go);
                        ResourceManager.RemoveRef(_path, true);
                    }

                    _go = null;
                    _t = null;
                }
                else
                {
                    ResourceManager.RemoveRef(_path, true);
                }
                _path = null;
            }

            if (null != _iMoveComponent)
            {
                _iMoveComponent.UnRegistInsideEvent(InsideEventType.updatePosXZ, OnUpdatePosXZ);
                _iMoveComponent.UnRegistInsideEvent(InsideEventType.updatePosY, OnUpdatePosY);
                _iMoveComponent = null;
            }
        }
    }

    public enum EffectType
    {
        none,
        stand,
        followPos,
        attach
    }

    static Vector3 _v3Zero = new Vector3(0, 0, 0);
    /// <summary>
    /// Live effects by id, added by CreateEffect and removed by RemoveEffect.
    /// </summary>
    Dictionary<int, Effect> _effectMap = new Dictionary<int, Effect>();
    HashSet<int> _followMap = new HashSet<int>();

    /// <summary>
    /// The new effect is in stand mode at the origin until SetPos or a mode setter is called.
    /// Returns the id every other method expects.
    /// </summary>
    public int CreateEffect(string path)
    {
        int id = GetId();
        Effect e = new Effect();
        e.Init(id);
        e._type = EffectType.stand;
        _effectMap.Add(id, e);

        e.LoadEffect(path);

        return id;
    }

    public bool SetAttach(int id, Transform tBone)
    {
        if (!_effectMap.ContainsKey(id))
        {
            return false;
        }
        Effect e = _effectMap[id];
        if (_followMap.Contains(id))
        {
            _followMap.Remove(id);
        }
        e._type = EffectType.attach;
        e.Attach(tBone);
        return true;
    }

    /// <summary>
    /// Detaches from any bone first, then subscribes to the move component, which also snaps the
    /// effect to its current position.
    /// </summary>
    public bool SetFollow(int id, IMoveComponent iMoveComponent)
    {
        if (!_effectMap.ContainsKey(id))
        {
            return false;
        }

        Effect e = _effectMap[id];
        if (e._type == EffectType.attach)
        {
            e.Detach();
        }
        e._type = EffectType.followPos;
        e.SetIMoveComponent(iMoveComponent);
        return true;
    }

    /// <summary>
    /// Leaves the effect where it is. Any move component subscription remains, but its events are
    /// ignored outside followPos.
    /// </summary>
    public bool SetStand(int id)
    {
        if (!_effectMap.ContainsKey(id))
        {
            return false;
        }

        Effect e = _effectMap[id];
        if (e._type == EffectType.attach)
        {
            e.Detach();
        }
        else if (e._type == EffectType.followPos)
        {
            _followMap.Remove(id);
        }
        e._type = EffectType.stand;
        return true;
    }

    public void SetScale(int id, float scale)
    {
        if (!_effectMap.ContainsKey(id))
        {
            return;
        }

        Effect e = _effectMap[id];
        e.SetScale(scale);
    }

    /// <summary>
    /// Returns 0 for an unknown id.
    /// </summary>
    public float GetScale(int id)
    {
        if (!_effectMap.ContainsKey(id))
        {
            return 0;
        }

        Effect e = _effectMap[id];
        return e.GetScale();
    }

    public bool SetPos(int id, Vector3 pos)
    {
        if (!_effectMap.ContainsKey(id))
        {
            return false;
        }

        Effect e = _effectMap[id];
        e.SetPos(pos);
        return true;
    }

    public bool SetPosOffset(int id, Vector3 posOffset)
    {
        if (!_effectMap.ContainsKey(id))
        {
            return false;
        }

        Effect e = _effectMap[id];
        e.SetPosOffset(posOffset);
        return true;
    }

    public bool SetEulerAngles(int id, Vector3 eulerAngles)
    {
        if (!_effectMap.ContainsKey(id))
        {
            return false;
        }

        Effect e = _effectMap[id];
        e.SetEulerAngles(eulerAngles);
        return true;
    }

    public EffectType GetEffectType(int id)
    {
        if (!_effectMap.ContainsKey(id))
        {
            return EffectType.none;
        }
        return _effectMap[id]._type;
    }

    /// <summary>
    /// Unknown ids are ignored. A recycleTime of 0 destroys the object immediately; a positive
    /// value pools it, as described at Effect.Dispose.
    /// </summary>
    public void RemoveEffect(int id, float recycleTime = 0)
    {
        if (!_effectMap.ContainsKey(id))
        {
            return;
        }

        Effect e = _effectMap[id];
        if (e._type == EffectType.followPos)
        {
            _followMap.Remove(id);
        }

        e.Dispose(recycleTime);
        _effectMap.Remove(id);
    }
}
