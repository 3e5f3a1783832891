/*
 * Shows an entity's model in the scene: a main model loaded from a resource path, optional sub
 * models attached to bones of it, and an optional pooled container object that carries the
 * transform. Position and angle arrive as inside events and scale through SetScale. Each is stored
 * and queued as a delegate in a set that LateUpdate runs and then empties, so several changes in
 * one frame cost one transform write. Models are taken from RecycleManager pools when available,
 * otherwise loaded through ResourceManager with an added reference; when replaced or disposed they
 * go back to the pool or drop that reference. Shader and material settings made before a model
 * exists are cached and replayed once its GameObject is assigned.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public sealed class DisplayComponent : BehaviourComponent
{
    /// <summary>
    /// Returns true unconditionally; LateUpdate below is where queued position, angle and scale
    /// writes are applied.
    /// </summary>
    public override bool NeedLateUpdate
    {
        get
        {
            return true;
        }
    }

    const float RECYCLE_TIME = 180f;

    /// <summary>
    /// Pool id shared by all instances for the empty container GameObjects made in InitContainner
    /// and handed back in Dispose.
    /// </summary>
    static int GO_CONTAINNER_RECYCLE_ID = RecycleManager.GetRecycleId("DisplayGoContainner");

    public GameObject GetGoControl()
    {
        return _goControl;
    }

    /// <summary>
    /// Parents t to the named child of the main model, or to the model root when no such child
    /// exists. Because worldPositionStays is false, t keeps its local pose relative to the new
    /// parent. Does nothing while the main model is not loaded, and nothing is queued for later.
    /// </summary>
    public void AttachBone(string boneName, Transform t)
    {
        if (null == _t)
        {
            return;
        }
        Transform attachT = _t.FindChild(boneName);
        if (null == attachT)
        {
            attachT = _t;
        }
        t.SetParent(attachT, false);
    }

    public Transform GetTControl()
    {
        return _tControl;
    }

    public GameObject GetMainGo()
    {
        return _go;
    }

    public Transform GetMainT()
    {
        return _t;
    }

    public GameObject GetGoContainner()
    {
        return _goContainner;
    }

    public Transform GetTContainner()
    {
        return _tContainner;
    }

    /// <summary>
    /// Desired pose, kept even while no model exists so that InitMainModel can reapply it; after
    /// Init only the y component of the Euler angles is changed, by SetAngle.
    /// </summary>
    Vector3 _scale = Vector3.one;
    Vector3 _pos = Vector3.zero;
    Vector3 _eulerAngles = Vector3.zero;
    /// <summary>
    /// Bone name that GetBoneByName maps to the container transform instead of a child of the main
    /// model.
    /// </summary>
    const string _containnerBoneName = "..";

    /// <summary>
    /// Transform that receives position and angle: the container when InitContainner has run,
    /// otherwise the main model itself once it is loaded.
    /// </summary>
    GameObject _goControl;
    Transform _tControl;

    /// <summary>
    /// Pooled parent object made by InitContainner; null when the main model is driven directly.
    /// </summary>
    GameObject _goContainner;
    Transform _tContainner;

    /// <summary>
    /// Main model instance and its transform; both null while nothing is loaded or a load is
    /// pending.
    /// </summary>
    GameObject _go;
    Transform _t;

    /// <summary>
    /// _path is the requested main model resource; _loadedPath marks a pending load and is set to
    /// the path once the load callback has instantiated the model, which makes a repeated callback
    /// for the same path return early.
    /// </summary>
    string _path;
    string _loadedPath;

    /// <summary>
    /// Pending transform writes for the next LateUpdate; a set, so each delegate appears at most
    /// once per frame.
    /// </summary>
    HashSet<Action> _actionMap = new HashSet<Action>();
    /// <summary>
    /// Created once in Init and reused, so every AddAction call passes the same delegate instance
    /// instead of allocating a new one.
    /// </summary>
    Action _updatePos;
    Action _updateAngle;
    Action _updateScale;
    bool _isVisible = true;

    //附着
    string _attachBoneName;
    Transform _attachT;

    /// <summary>
    /// Sub models keyed by their unique name; adding a name again replaces the earlier entry.
    /// </summary>
    Dictionary<string, SubModelInfo> _subModelInfoMap;
    /// <summary>
    /// One sub model: its resource path, the bone it hangs on, its local pose and its instance once
    /// loaded. While _t is null, shader changes are stored in the caches below and applied when Go
    /// is assigned. Instances are pooled and reset through Init.
    /// </summary>
    class SubModelInfo
    {
        public string _uName;
        public string _path;
        public string _boneName;
        public Vector3 _pos = Vector3.zero;
        public Vector3 _eulerAngles = Vector3.zero;
        public Vector3 _scale = Vector3.one;

        GameObject _go;
        public Transform _t;
        /// <summary>
        /// Set by Dispose so that a load callback arriving after removal is ignored.
        /// </summary>
        public bool _isDisposed;

        #region cachedShader
        /// <summary>
        /// Shader names and property values requested before the instance exists, keyed first by
        /// child path and then, for property values, by property name.
        /// </summary>
        Dictionary<string, string> _cachedShaderNameMap;
        Dictionary<string, Dictionary<string, Color>> _cachedColorMap;
        Dictionary<string, Dictionary<string, int>> _cachedIntMap;
        Dictionary<string, Dictionary<string, Texture>> _cachedTexMap;
        Dictionary<string, Dictionary<string, float>> _cachedFloatMap;
        #endregion

        public GameObject Go
        {
            get
            {
                return _go;
            }
            // Assigning a new instance replays every cached change against it, in the order
            // shader, color, float, int, texture, so that properties are set against the final
            // shader; the caches are then dropped. Assigning the current value returns at once,
            // which is why assigning null to an empty info does nothing.
            set
            {
                if (_go == value)
                {
                    return;
                }

                _go = value;
                _t = _go.transform;

                if (null != _cachedShaderNameMap)
                {
                    var enumerator = _cachedShaderNameMap.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        SetModelShader(enumerator.Current.Key, enumerator.Current.Value);
                    }
                }

                if (null != _cachedColorMap)
                {
                    var enumerator = _cachedColorMap.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        var path = enumerator.Current.Key;
                        var e = enumerator.Current.Value.GetEnumerator();
                        while (e.MoveNext())
                        {
                            SetModelShaderColor(path, e.Current.Key, e.Current.Value);
                        }
                    }
                }

                if (null != _cachedFloatMap)
                {
                    var enumerator = _cachedFloatMap.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        var path = enumerator.Current.Key;
                        var e = enumerator.Current.Value.GetEnumerator();
                        while (e.MoveNext())
                        {
                            SetModelShaderFloat(path, e.Current.Key, e.Current.Value);
                        }
                    }
                }

                if (null != _cachedIntMap)
                {
                    var enumerator = _cachedIntMap.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        var path = enumerator.Current.Key;
                        var e = enumerator.Current.Value.GetEnumerator();
                        while (e.MoveNext())
                        {
                            SetModelShaderInt(path, e.Current.Key, e.Current.Value);
                        }
                    }
                }

                if (null != _cachedTexMap)
                {
                    var enumerator = _cachedTexMap.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        var path = enumerator.Current.Key;
                        var tE = enumerator.Current.Value.GetEnumerator();
                        while (tE.MoveNext())
                        {
                            SetModelShaderTex(path, tE.Current.Key, tE.Current.Value);
                        }
                    }
                }
                // From here on _t is set, so further shader calls go straight to the renderer
                // instead of the caches.
                ClearAllCached();
            }
        }

        /// <summary>
        /// Clears the disposed flag of a pooled or new instance before reuse; the other fields are
        /// overwritten by AddSubModel.
        /// </summary>
        public void Init()
        {
            _isDisposed = false;
        }

        /// <summary>
        /// No-op until the instance exists; AddSubModel and its load callback reapply the owner's
        /// visibility after assigning Go.
        /// </summary>
        public void SetVisible(bool visible)
        {
            if (null != _go)
            {
                _go.SetActive(visible);
            }
        }

        /// <summary>
        /// With an instance, reads the shader of the Renderer on the child found at path under the
        /// sub model root. Before loading, returns the cached name. Returns null when the child,
        /// the renderer or the cached entry is missing.
        /// </summary>
        public string GetModelShaderName(string path)
        {
            string shaderName = null;
            if (null != _t)
            {
                var tt = _t.FindChild(path);
                if (null != tt)
                {
                    var smr = tt.GetComponent<Renderer>();
                    if (null != smr)
                    {
                        // In Unity, reading Renderer.material gives a per-renderer material
                        // instance, so this read also creates that instance.
                        shaderName = smr.material.shader.name;
                    }
                }
            }
            else
            {
                if (null != _cachedShaderNameMap
                    && _cachedShaderNameMap.ContainsKey(path))
                {
                    shaderName = _cachedShaderNameMap[path];
                }
            }
            return shaderName;
        }

        /// <summary>
        /// Applies the shader to the child's renderer once loaded, otherwise records it; a later
        /// call for the same path overwrites the cached name.
        /// </summary>
        public void SetModelShader(string path, string shaderName)
        {
            if (null != _t)
            {
                var tt = _t.FindChild(path);
                if (null != tt)
                {
                    var smr = tt.GetComponent<Renderer>();
                    if (null != smr)
                    {
                        smr.material.shader = ResourceManager.GetShader(shaderName);
                    }
                }
            }
            else
            {
                if (null == _cachedShaderNameMap)
                {
                    _cachedShaderNameMap = new Dictionary<string, string>();
                }

                _cachedShaderNameMap[path] = shaderName;
            }
        }

        /// <summary>
        /// Same apply-or-cache pattern as SetModelShader, with a two-level cache: two properties
        /// set on one path before loading share a single inner dictionary, and setting the same
        /// property twice keeps the last color.
        /// </summary>
        public void SetModelShaderColor(string path, string propName, Color color)
        {
            if (null != _t)
            {
                var tt = _t.FindChild(path);
                if (null != tt)
                {
                    var smr = tt.GetComponent<Renderer>();
                    if (null != smr)
                    {
                        smr.material.SetColor(propName, color);
                    }
                }
            }
            else
            {
                if (null == _cachedColorMap)
                {
                    _cachedColorMap = new Dictionary<string, Dictionary<string, Color>>();
                }

                Dictionary<string, Color> values = null;
                if (_cachedColorMap.ContainsKey(path))
                {
                    values = _cachedColorMap[path];
                }
                else
                {
                    values = new Dictionary<string, Color>();
                    _cachedColorMap.Add(path, values);
                }
                values[propName] = color;
            }
        }

        /// <summary>
        /// Integer variant of the apply-or-cache pattern; the cached value is replayed by the Go
        /// setter.
        /// </summary>
        public void SetModelShaderInt(string path, string propName, int i)
        {
            if (null != _t)
            {
                var tt = _t.FindChild(path);
                if (null != tt)
                {
                    var smr = tt.GetComponent<Renderer>();
                    if (null != smr)
                    {
                        smr.material.SetInt(propName, i);
                    }
                }
            }
            else
            {
                if (null == _cachedIntMap)
                {
                    _cachedIntMap = new Dictionary<string, Dictionary<string, int>>();
                }
                Dictionary<string, int> values = null;
                if (_cachedIntMap.ContainsKey(path))
                {
                    values = _cachedIntMap[path];
                }
                else
                {
                    values = new Dictionary<string, int>();
                    _cachedIntMap.Add(path, values);
                }
                values[propName] = i;
            }
        }

        /// <summary>
        /// Texture variant; cached textures are held by reference until the instance is assigned or
        /// the info is disposed.
        /// </summary>
        public void SetModelShaderTex(string path, string propName, Texture tex)
        {
            if (null != _t)
            {
                var tt = _t.FindChild(path);
                if (null != tt)
                {
                    var smr = tt.GetComponent<Renderer>();
                    if (null != smr)
                    {
                        smr.material.SetTexture(propName, tex);
                    }
                }
            }
            else
            {
                if (null == _cachedTexMap)
                {
                    _cachedTexMap = new Dictionary<string, Dictionary<string, Texture>>();
                }
                Dictionary<string, Texture> values = null;
                if (_cachedTexMap.ContainsKey(path))
                {
                    values = _cachedTexMap[path];
                }
                else
                {
                    values = new Dictionary<string, Texture>();
                    _cachedTexMap.Add(path, values);
                }
                values[propName] = tex;
            }
        }

        /// <summary>
        /// Float variant; unlike the main model setters, no HasProperty check is made before
        /// writing to the material.
        /// </summary>
        public void SetModelShaderFloat(string path, string propName, float f)
        {
            if (null != _t)
            {
                var tt = _t.FindChild(path);
                if (null != tt)
                {
                    var smr = tt.GetComponent<Renderer>();
                    if (null != smr)
                    {
                        smr.material.SetFloat(propName, f);
                    }
                }
            }
            else
            {
                if (null == _cachedFloatMap)
                {
                    _cachedFloatMap = new Dictionary<string, Dictionary<string, float>>();
                }
                Dictionary<string, float> values = null;
                if (_cachedFloatMap.ContainsKey(path))
                {
                    values = _cachedFloatMap[path];
                }
                else
                {
                    values = new Dictionary<string, float>();
                    _cachedFloatMap.Add(path, values);
                }
                values[propName] = f;
            }
        }

        /// <summary>
        /// Drops all five caches at once; used after replay in the Go setter and in Dispose.
        /// </summary>
        void ClearAllCached()
        {
            _cachedShaderNameMap = null;

            _cachedColorMap = null;

            _cachedFloatMap = null;

            _cachedIntMap = null;

            _cachedTexMap = null;
        }

        /// <summary>
        /// Marks the info disposed, drops caches and releases the model. A loaded instance goes
        /// back to the pool under the id of its path; otherwise the reference added when loading
        /// began is removed. _path stays set, and the load callback compares against it.
        /// </summary>
        public void Dispose()
        {
            _isDisposed = true;
            ClearAllCached();

            if (null != _path)
            {
                int recycleId = RecycleManager.GetRecycleId(_path);
                if (null != _go)
                {
                    RecycleManager.PushUnityObj(recycleId, _go, _path, 20f);
                    _go = null;
                    _t = null;
                }
                else
                {
                    ResourceManager.RemoveRef(_path, true);
                }
            }
        }
    }

    /// <summary>
    /// Pool id for SubModelInfo objects, looked up from the nested type's full name, the same key
    /// for every component.
    /// </summary>
    int _subModelRecycleId = RecycleManager.GetRecycleId(typeof(SubModelInfo).FullName);

    /// <summary>
    /// One packer shared by all instances for onVisibleStateChanged; listeners that keep it will
    /// see values written by later calls.
    /// </summary>
    static BoolPacker _boolPacker = new BoolPacker();

    /// <summary>
    /// Resets pose and visibility for a pooled or new component and subscribes to position and
    /// angle events; the delegates are made only on the first Init. Paths and models are left as
    /// Dispose cleared them.
    /// </summary>
    public override void Init(InsideEventManager manager)
    {
        base.Init(manager);
        if (null == _updatePos)
        {
            _updatePos = UpdatePos;
            _updateScale = UpdateScale;
            _updateAngle = UpdateAngle;
        }

        _loadedPath = null;
        _pos = Vector3.zero;
        _scale = Vector3.one;
        _eulerAngles = Vector3.zero;
        _isVisible = true;

        //回调
        RegistInsideEvent(InsideEventType.updatePosXZ, OnUpdatePosXZ);
        RegistInsideEvent(InsideEventType.updatePosY, OnUpdatePosY);
        RegistInsideEvent(InsideEventType.updateAngle, OnUpdateAngle);
    }

    /// <summary>
    /// Takes a container from the pool, or makes a new one, and makes it the control transform, so
    /// position and angle move the container while the main model sits under it at identity.
    /// InitMainModel reparents only when a container already exists, so this has to run before the
    /// model is installed.
    /// </summary>
    public void InitContainner()
    {
        _goContainner = RecycleManager.PopGo(GO_CONTAINNER_RECYCLE_ID);
        if (null == _goContainner)
        {
            _goContainner = new GameObject();
        }
        _tContainner = _goContainner.transform;

        _goControl = _goContainner;
        _tControl = _tContainner;
    }

    /// <summary>
    /// Payload is a Vector3Packer; only x and z are taken, and y comes through the updatePosY
    /// event.
    /// </summary>
    void OnUpdatePosXZ(object obj)
    {
        var p = obj as Vector3Packer;
        SetPosXZ(p._v3.x, p._v3.z);
    }

    /// <summary>
    /// Stores the coordinates and queues UpdatePos; the transform itself changes only in
    /// LateUpdate.
    /// </summary>
    void SetPosXZ(float x, float z)
    {
        _pos.x = x;
        _pos.z = z;
        AddAction(_updatePos);
    }

    void OnUpdatePosY(object obj)
    {
        var p = obj as Vector3Packer;
        SetPosY(p._v3.y);
    }

    void SetPosY(float y)
    {
        _pos.y = y;
        AddAction(_updatePos);
    }

    /// <summary>
    /// Payload is a FloatPacker holding the yaw in degrees.
    /// </summary>
    void OnUpdateAngle(object obj)
    {
        var p = obj as FloatPacker;
        SetAngle(p._f);
    }

    /// <summary>
    /// Only yaw is kept; x and z of _eulerAngles stay at their reset value of zero.
    /// </summary>
    void SetAngle(float angle)
    {
        _eulerAngles.y = angle;
        AddAction(_updateAngle);
    }

    /// <summary>
    /// Writes the world position to the control transform; skipped while there is neither a
    /// container nor a loaded model, leaving _pos for InitMainModel to reapply.
    /// </summary>
    void UpdatePos()
    {
        if (null != _tControl)
        {
            _tControl.position = _pos;
        }
    }

    void UpdateAngle()
    {
        if (null != _tControl)
        {
            _tControl.eulerAngles = _eulerAngles;
        }
    }

    /// <summary>
    /// Queues an action for LateUpdate; a repeat within the same frame is dropped. For example,
    /// SetPosXZ followed by SetPosY leaves one UpdatePos, which writes both values.
    /// </summary>
    void AddAction(Action action)
    {
        if (_actionMap.Contains(action))
        {
            return;
        }
        _actionMap.Add(action);
    }

    /// <summary>
    /// Runs each queued action once, then empties the set; each action writes a different transform
    /// property from stored fields, so their order does not matter.
    /// </summary>
    public override void LateUpdate()
    {
        if (null != _actionMap
            && _actionMap.Count > 0)
        {
            var enumerator = _actionMap.GetEnumerator();
            while (enumerator.MoveNext())
            {
                enumerator.Current();
            }
            _actionMap.Clear();
        }
    }

    /// <summary>
    /// Uniform scale. With no duration, the value is queued for LateUpdate, which sets the main
    /// model's localScale. With a duration, the control object is tweened instead, and only if the
    /// main model exists. Without a model the value is only stored, and InitMainModel reapplies it
    /// without a tween.
    /// </summary>
    public void SetScale(float scale, float tweenDuration = 0f)
    {
        _scale.x = scale;
        _scale.y = scale;
        _scale.z = scale;

        if (tweenDuration == 0f)
        {
            AddAction(_updateScale);
            return;
        }
        else
        {
            if (null != _go)
            {
                TweenScale.Begin(_goControl, tweenDuration, _scale, null);
            }
        }
    }

    /// <summary>
    /// Applies visibility to the main model and to every sub model, then announces the change. An
    /// unchanged value returns early unless force is set; InitMainModel forces it so that a freshly
    /// loaded or pooled instance gets the current state.
    /// </summary>
    public void SetVisible(bool isVisible, bool force = false)
    {
        if (!force &&
            isVisible == _isVisible)
        {
            return;
        }

        _isVisible = isVisible;
        if (null != _go)
        {
            _go.SetActive(_isVisible);
        }

        if (null != _subModelInfoMap)
        {
            var enumerator = _subModelInfoMap.GetEnumerator();
            while (enumerator.MoveNext())
            {
                enumerator.Current.Value.SetVisible(_isVisible);
            }
        }

        _boolPacker._b = isVisible;
        SendInsideEvent(InsideEventType.onVisibleStateChanged, _boolPacker);
    }

    public bool GetVisible()
    {
        return _isVisible;
    }

    /// <summary>
    /// Resource path of the named sub model, or null when there is no such sub model.
    /// </summary>
    public string GetSubModelResPath(string uName)
    {
        var hasSubModelInfo = (null != _subModelInfoMap && _subModelInfoMap.ContainsKey(uName));
        if (!hasSubModelInfo)
        {
            return null;
        }
        return _subModelInfoMap[uName]._path;
    }

    /// <summary>
    /// Adds or replaces a named sub model. Requires a main model path, loaded or still loading, and
    /// a component that is not disposed. The sub model is taken from the pool by its path or loaded
    /// asynchronously. It is attached only once the main model transform exists; if that comes
    /// later, InitMainModel attaches it.
    /// </summary>
    public void AddSubModel(string uName, string path, string boneName = "", Vector3 pos = default(Vector3), Vector3 eulerAngles = default(Vector3), float scale = 1f)
    {
        if (null == _path || _isDisposed)
        {
            return;
        }
        // Releasing an existing entry first keeps the Add at the end from throwing on a duplicate
        // name.
        RemoveSubModel(uName);

        if (null == _subModelInfoMap)
        {
            _subModelInfoMap = new Dictionary<string, SubModelInfo>();
        }

        SubModelInfo subModelInfo = RecycleManager.PopObj<SubModelInfo>(_subModelRecycleId);
        if (null == subModelInfo)
        {
            subModelInfo = new SubModelInfo();
        }
        subModelInfo.Init();

        subModelInfo._uName = uName;
        subModelInfo._path = path;
        subModelInfo._boneName = boneName;
        subModelInfo._pos = pos;
        subModelInfo._eulerAngles = eulerAngles;
        subModelInfo._scale = new Vector3(scale, scale, scale);

        // Load callback. By the time it runs, the info may have been removed, or pooled and reused
        // for another path, so both the disposed flag and the path are checked.
        Action<UnityEngine.Object, string> onLoaded = (obj, subModelPath) =>
        {
            if(subModelInfo._isDisposed || subModelInfo._path != subModelPath){
                return;
            }

            if (null == obj)
            {
                return;
            }

            // Assigning Go replays any shader changes requested while the asset was loading.
            GameObject go = GameObject.Instantiate(obj as GameObject);
            subModelInfo.Go = go;
            InitSubModel(subModelInfo);
            subModelInfo.SetVisible(_isVisible);
        };

        int recycleId = RecycleManager.GetRecycleId(path);
        // The Go setter ignores null on an empty info, so an empty pool leaves the info without an
        // instance and the else branch starts a load.
        subModelInfo.Go = RecycleManager.PopGo(recycleId);
        if (subModelInfo.Go != null)
        {
            InitSubModel(subModelInfo);
            subModelInfo.SetVisible(_isVisible);
        }
        else
        {
            //先加载
            ResourceManager.AddRef(path);
            // Without the asset no load starts and the entry stays without an instance; Dispose
            // later drops the reference added above.
            if (ResourceManager.HasAssets(path))
            {
                ResourceManager.LoadAsset(path, onLoaded);
            }
        }
        _subModelInfoMap.Add(uName, subModelInfo);
    }

    /// <summary>
    /// Releases a named sub model and returns its info to the pool; unknown names and a missing map
    /// are ignored.
    /// </summary>
    public void RemoveSubModel(string uName)
    {
        if (null == _subModelInfoMap)
        {
            return;
        }

        if (!_subModelInfoMap.ContainsKey(uName))
        {
            return;
        }

        var subModelInfo = _subModelInfoMap[uName];
        // For the weapon, the rootBone links set by InitSubModel are cleared, so the pooled
        // instance stops referring to this model's bones.
        if ("weapon" == uName //是武器
            && null != subModelInfo.Go)
        {
            subModelInfo.Go.GetComponentsInChildren<SkinnedMeshRenderer>(true, _tmpSmrList);
            for (int i = 0; i < _tmpSmrList.Count; i++)
            {
                _tmpSmrList[i].rootBone = null;
            }
            _tmpSmrList.Clear();
        }
        subModelInfo.Dispose();

        RecycleManager.PushObj(_subModelRecycleId, subModelInfo, 20f);

        _subModelInfoMap.Remove(uName);
    }

    /// <summary>
    /// '..' resolves to the container when one exists. Other names are searched under the main
    /// model, returning null before it loads or when no child matches.
    /// </summary>
    public Transform GetBoneByName(string boneName)
    {
        if (_containnerBoneName == boneName
            && null != _tContainner)
        {
            return _tContainner;
        }

        if (null == _t)
        {
            return null;
        }
        return _t.FindChild(boneName);
    }

    /// <summary>
    /// Shared two-slot argument list for onSubModelLoaded: slot 0 holds the sub model name and slot
    /// 1 its GameObject. Both slots are cleared after sending, so the static list does not keep the
    /// instance.
    /// </summary>
    static List<object> _tmpSubModelParamList = new List<object>() { null, null };
    /// <summary>
    /// Attaches a loaded sub model to its bone, or to the main model root when the bone is missing,
    /// sets its local pose and announces it. Returns early until both the main model and the sub
    /// model exist; whichever of the two arrives second triggers the attach.
    /// </summary>
    void InitSubModel(SubModelInfo subModelInfo)
    {
        if (null == _t || null == subModelInfo._t)
        {
            return;
        }

        Transform attachT = GetBoneByName(subModelInfo._boneName);
        if (null == attachT)
        {
            attachT = _t;
        }
        Transform t = subModelInfo._t;
        t.SetParent(attachT, false);
        t.localPosition = subModelInfo._pos;
        t.localEulerAngles = subModelInfo._eulerAngles;
        t.localScale = subModelInfo._scale;

        // Weapon skinned renderers are sorted by name and bound in that order to bones named "set
        // Prop1", "set Prop2" and so on. Renderers named B and A are sorted to A then B, so A gets
        // "set Prop1" and B gets "set Prop2". A missing bone leaves rootBone null.
        if ("weapon" == subModelInfo._uName)
        {
            //特殊处理武器
            subModelInfo.Go.GetComponentsInChildren<SkinnedMeshRenderer>(true, _tmpSmrList);
            _tmpSmrList.Sort((SkinnedMeshRenderer a, SkinnedMeshRenderer b) =>
            {
                return a.name.CompareTo(b.name);
            });
            for (int i = 0; i < _tmpSmrList.Count; i++)
            {
                var smr = _tmpSmrList[i];
                smr.rootBone = GetBoneByName("set Prop" + (i + 1));
            }
            _tmpSmrList.Clear();
        }

        _tmpSubModelParamList[0] = subModelInfo._uName;
        _tmpSubModelParamList[1] = subModelInfo.Go;
        SendInsideEvent(InsideEventType.onSubModelLoaded, _tmpSubModelParamList);
        _tmpSubModelParamList[0] = null;
        _tmpSubModelParamList[1] = null;
    }

    /// <summary>
    /// Scale is uniform, so x stands for all three axes.
    /// </summary>
    public float GetScale()
    {
        return _scale.x;
    }

    /// <summary>
    /// Targets the main model, not the control transform, and does nothing before the model exists.
    /// </summary>
    void UpdateScale()
    {
        if (null != _t)
        {
            _t.localScale = _scale;
        }
    }

    /// <summary>
    /// Switches the main model to path. Ignored when disposed, or when the path is unchanged even
    /// if it is still loading. All sub models are removed and the previous model is pooled or its
    /// pending reference dropped; the new one is then taken from the pool or loaded.
    /// </summary>
    public void LoadMainModel(string path)
    {
        if (_isDisposed)
        {
            return;
        }

        if (_path == path)
        {
            return;
        }

        _mainModelRenderer = null;

        // Keys are copied first because RemoveSubModel removes entries from the dictionary being
        // walked.
        if (null != _subModelInfoMap)
        {
            var enumerator = _subModelInfoMap.GetEnumerator();
            while (enumerator.MoveNext())
            {
                _tmpStringList.Add(enumerator.Current.Key);
            }
            for (int i = 0; i < _tmpStringList.Count; i++)
            {
                RemoveSubModel(_tmpStringList[i]);
            }
            _tmpStringList.Clear();
        }


        int recycleId = 0;
        if (null != _path)
        {
            // A loaded model goes back to the pool under its own path. If it was still loading,
            // the reference added for that load is removed instead, and OnMainModelLoaded rejects
            // the stale callback because _path no longer matches.
            if (null != _go)
            {
                recycleId = RecycleManager.GetRecycleId(_path);
                RecycleManager.PushUnityObj(recycleId, _go, _path, 60f);
            }
            else
            {
                ResourceManager.RemoveRef(_path, true);
            }
            _go = null;
            _t = null;
            // With a container, the control transform stays on it; otherwise it pointed at the
            // released model and is cleared.
            if (null == _goContainner)
            {
                _goControl = null;
                _tControl = null;
            }
        }

        _path = path;

        // Sent before the model exists; onMainModelLoaded follows from InitMainModel,
        // synchronously for a pooled instance.
        SendInsideEvent(InsideEventType.beginLoadModel, _path);

        recycleId = RecycleManager.GetRecycleId(path);
        GameObject go = RecycleManager.PopGo(recycleId);
        if (go != null)
        {
            InitMainModel(go);
            return;
        }
        // Marks the pending load; OnMainModelLoaded sets it to the path on success.
        _loadedPath = string.Empty;
        ResourceManager.AddRef(_path);
        ResourceManager.LoadAsset(_path, OnMainModelLoaded);
    }

    /// <summary>
    /// Accepts only the callback for the current path, only once, and only while the component is
    /// alive; a null asset is logged and leaves the model unloaded.
    /// </summary>
    void OnMainModelLoaded(UnityEngine.Object obj, string path)
    {
        if (_isDisposed || _path != path || _loadedPath == path)
        {
            return;
        }

        if (null == obj)
        {
            Log.LogError(new object[] { "主模型为空", path });
            return;
        }

        _loadedPath = path;

        GameObject go = GameObject.Instantiate(obj) as GameObject;
        InitMainModel(go);
    }

    /// <summary>
    /// Installs an instance, pooled or new, as the main model. It is put under the container at
    /// identity or made the control transform. Stored pose, scale, visibility and shader state are
    /// reapplied, then any sub models that arrived first are attached.
    /// </summary>
    void InitMainModel(GameObject go)
    {
        _go = go;
        _t = go.transform;

        if (null == _goContainner)
        {
            _goControl = _go;
            _tControl = _t;
        }
        else
        {
            _t.SetParent(_tContainner, false);
            _t.localPosition = Vector3.zero;
            _t.localEulerAngles = Vector3.zero;
            _t.localScale = Vector3.one;
        }

        // These setters queue actions, so the pose lands on the transform in the next LateUpdate.
        SetPosXZ(_pos.x, _pos.z);
        SetPosY(_pos.y);
        SetScale(_scale.x);
        SetAngle(_eulerAngles.y);
        SetVisible(_isVisible, true);

        SendInsideEvent(InsideEventType.onMainModelLoaded, _go);

        // Only the first Renderer found, inactive children included, receives main model shader
        // changes.
        _mainModelRenderer = _go.GetComponentInChildren<Renderer>(true);

        // The shader is applied before the cached properties because their HasProperty checks run
        // against the current shader.
        if (null != _shaderName)
        {
            SetMainModelShader(_shaderName, true);
        }

        if (null != _cachedShaderColorMap
            && _cachedShaderColorMap.Count > 0)
        {
            var enumerator = _cachedShaderColorMap.GetEnumerator();
            while (enumerator.MoveNext())
            {
                SetMainModelShaderColor(enumerator.Current.Key, enumerator.Current.Value);
            }
            _cachedShaderColorMap.Clear();
        }

        if (null != _cachedShaderIntMap
            && _cachedShaderIntMap.Count > 0)
        {
            var enumerator = _cachedShaderIntMap.GetEnumerator();
            while (enumerator.MoveNext())
            {
                SetMainModelShaderInt(enumerator.Current.Key, enumerator.Current.Value);
            }
            _cachedShaderIntMap.Clear();
        }
        if (null != _cachedShaderFloatMap
            && _cachedShaderFloatMap.Count > 0)
        {
            var enumerator = _cachedShaderFloatMap.GetEnumerator();
            while (enumerator.MoveNext())
            {
                SetMainModelShaderFloat(enumerator.Current.Key, enumerator.Current.Value);
            }
            _cachedShaderFloatMap.Clear();
        }
        if (null != _cachedShaderTexMap
            && _cachedShaderTexMap.Count > 0)
        {
            var enumerator = _cachedShaderTexMap.GetEnumerator();
            while (enumerator.MoveNext())
            {
                SetMainModelShaderTex(enumerator.Current.Key, enumerator.Current.Value);
            }
            _cachedShaderTexMap.Clear();
        }

        //初始化所有的模型到_t下边
        if (null != _subModelInfoMap)
        {
            // Sub models added while the main model was loading were skipped by InitSubModel; each
            // is attached now.
            var enumerator = _subModelInfoMap.GetEnumerator();
            while (enumerator.MoveNext())
            {
                _tmpSubModelInfoList.Add(enumerator.Current.Value);
            }
            for (int i = 0; i < _tmpSubModelInfoList.Count; i++)
            {
                InitSubModel(_tmpSubModelInfoList[i]);
            }
            _tmpSubModelInfoList.Clear();
        }
    }

    /// <summary>
    /// First renderer of the main model, null until InitMainModel runs; whether it is set decides
    /// if shader calls apply now or are cached.
    /// </summary>
    Renderer _mainModelRenderer;
    /// <summary>
    /// Requested main model shader name, kept across model loads and reapplied with force in
    /// InitMainModel.
    /// </summary>
    string _shaderName;
    #region cachedShader
    /// <summary>
    /// Property values requested before the main model's renderer exists; replayed and cleared in
    /// InitMainModel.
    /// </summary>
    Dictionary<string, Color> _cachedShaderColorMap;
    Dictionary<string, int> _cachedShaderIntMap;
    Dictionary<string, float> _cachedShaderFloatMap;
    Dictionary<string, Texture> _cachedShaderTexMap;
    #endregion

    /// <summary>
    /// Records the shader name and applies it to the renderer's material. Before a renderer exists,
    /// it only records the name and discards all cached property values, so properties have to be
    /// set after the shader: setting the shader then a color keeps the color, while setting a color
    /// then the shader loses it.
    /// </summary>
    public void SetMainModelShader(string shaderName, bool isForce = false)
    {
        if (!isForce && _shaderName == shaderName)
        {
            return;
        }
        _shaderName = shaderName;
        if (null == _mainModelRenderer)
        {
            if (null != _cachedShaderColorMap)
            {
                _cachedShaderColorMap.Clear();
            }

            if (null != _cachedShaderFloatMap)
            {
                _cachedShaderFloatMap.Clear();
            }

            if (null != _cachedShaderIntMap)
            {
                _cachedShaderIntMap.Clear();
            }

            if (null != _cachedShaderTexMap)
            {
                _cachedShaderTexMap.Clear();
            }

            return;
        }
        _mainModelRenderer.material.shader = ResourceManager.GetShader(_shaderName);
    }

    /// <summary>
    /// Forwards to the sub model. Returns false only when no sub model has that name, and true even
    /// if the child path or its renderer is missing.
    /// </summary>
    public bool SetSubModelShader(string uName, string path, string shaderName, bool isForce = false)
    {
        var hasSubModelInfo = (null != _subModelInfoMap && _subModelInfoMap.ContainsKey(uName));
        if (!hasSubModelInfo)
        {
            return false;
        }

        var subModelInfo = _subModelInfoMap[uName];
        subModelInfo.SetModelShader(path, shaderName);
        return true;
    }

    /// <summary>
    /// Prefers the requested name, so it can report a shader not yet applied; otherwise falls back
    /// to the renderer's current shader, or null before loading.
    /// </summary>
    public string GetMainModelShaderName()
    {
        if (null != _shaderName)
        {
            return _shaderName;
        }
        else
        {
            if (null == _mainModelRenderer)
            {
                return null;
            }
            else
            {
                return _mainModelRenderer.material.shader.name;
            }
        }
    }

    public string GetSubModelShaderName(string uName, string path)
    {
        var hasSubModelInfo = (null != _subModelInfoMap && _subModelInfoMap.ContainsKey(uName));
        if (!hasSubModelInfo)
        {
            return null;
        }

        var subModelInfo = _subModelInfoMap[uName];
        return subModelInfo.GetModelShaderName(path);
    }

    /// <summary>
    /// Before the renderer exists, the value is cached, and a later call for the same property
    /// replaces it. Afterwards, it is written only if the material's shader has the property.
    /// </summary>
    public void SetMainModelShaderColor(string propName, Color color)
    {
        if (null == _mainModelRenderer)
        {
            if (null == _cachedShaderColorMap)
            {
                _cachedShaderColorMap = new Dictionary<string, Color>();
            }
            _cachedShaderColorMap[propName] = color;
            return;
        }

        var mat = _mainModelRenderer.material;
        if (mat.HasProperty(propName))
        {
            mat.SetColor(propName, color);
        }
    }

    /// <summary>
    /// Returns false for an unknown name; otherwise the color goes to the sub model's renderer or
    /// into its cache.
    /// </summary>
    public bool SetSubModelShaderColor(string uName, string path, string propName, Color color)
    {
        var hasSubModelInfo = (null != _subModelInfoMap && _subModelInfoMap.ContainsKey(uName));
        if (!hasSubModelInfo)
        {
            return false;
        }

        var subModelInfo = _subModelInfoMap[uName];
        subModelInfo.SetModelShaderColor(path, propName, color);
        return true;
    }

    /// <summary>
    /// Integer variant of SetMainModelShaderColor, with the same cache-or-apply rule.
    /// </summary>
    public void SetMainModelShaderInt(string propName, int i)
    {
        if (null == _mainModelRenderer)
        {
            if (null == _cachedShaderIntMap)
            {
                _cachedShaderIntMap = new Dictionary<string, int>();
            }
            _cachedShaderIntMap[propName] = i;
            return;
        }

        var mat = _mainModelRenderer.material;
        if (mat.HasProperty(propName))
        {
            mat.SetInt(propName, i);
        }
    }

    /// <summary>
    /// Integer variant of SetSubModelShaderColor; returns false only for an unknown name.
    /// </summary>
    public bool SetSubModelShaderInt(string uName, string path, string propName, int i)
    {
        var hasSubModelInfo = (null != _subModelInfoMap && _subModelInfoMap.ContainsKey(uName));
        if (!hasSubModelInfo)
        {
            return false;
        }

        var subModelInfo = _subModelInfoMap[uName];
        subModelInfo.SetModelShaderInt(path, propName, i);
        return true;
    }

    /// <summary>
    /// Float variant of SetMainModelShaderColor, with the same cache-or-apply rule.
    /// </summary>
    public void SetMainModelShaderFloat(string propName, float f)
    {
        if (null == _mainModelRenderer)
        {
            if (null == _cachedShaderFloatMap)
            {
                _cachedShaderFloatMap = new Dictionary<string, float>();
            }
            _cachedShaderFloatMap[propName] = f;
            return;
        }

        var mat = _mainModelRenderer.material;
        if (mat.HasProperty(propName))
        {
            mat.SetFloat(propName, f);
        }
    }

    /// <summary>
    /// Float variant of SetSubModelShaderColor; returns false only for an unknown name.
    /// </summary>
    public bool SetSubModelShaderFloat(string uName, string path, string propName, float f)
    {
        var hasSubModelInfo = (null != _subModelInfoMap && _subModelInfoMap.ContainsKey(uName));
        if (!hasSubModelInfo)
        {
            return false;
        }

        var subModelInfo = _subModelInfoMap[uName];
        subModelInfo.SetModelShaderFloat(path, propName, f);
        return true;
    }

    /// <summary>
    /// Texture variant of SetMainModelShaderColor; cached textures are held by reference until
    /// replayed or cleared.
    /// </summary>
    public void SetMainModelShaderTex(string propName, Texture tex)
    {
        if (null == _mainModelRenderer)
        {
            if (null == _cachedShaderTexMap)
            {
                _cachedShaderTexMap = new Dictionary<string, Texture>();
            }
            _cachedShaderTexMap[propName] = tex;
            return;
        }

        var mat = _mainModelRenderer.material;
        if (mat.HasProperty(propName))
        {
            mat.SetTexture(propName, tex);
        }
    }

    /// <summary>
    /// Texture variant of SetSubModelShaderColor; returns false only for an unknown name.
    /// </summary>
    public bool SetSubModelShaderTex(string uName, string path, string propName, Texture tex)
    {
        var hasSubModelInfo = (null != _subModelInfoMap && _subModelInfoMap.ContainsKey(uName));
        if (!hasSubModelInfo)
        {
            return false;
        }

        var subModelInfo = _subModelInfoMap[uName];
        subModelInfo.SetModelShaderTex(path, propName, tex);
        return true;
    }

    /// <summary>
    /// Releases everything for reuse: queued actions, shader state, all sub models, the main model
    /// and the container. The main model is pooled, or its pending reference is removed. _path is
    /// set to null, so a load callback that is still pending is rejected.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        _actionMap.Clear();

        _shaderName = null;

        if (null != _cachedShaderColorMap)
        {
            _cachedShaderColorMap.Clear();
        }

        if (null != _cachedShaderIntMap)
        {
            _cachedShaderIntMap.Clear();
        }

        if (null != _cachedShaderFloatMap)
        {
            _cachedShaderFloatMap.Clear();
        }

        if (null != _cachedShaderTexMap)
        {
            _cachedShaderTexMap.Clear();
        }

        _mainModelRenderer = null;

        if (null != _subModelInfoMap)
        {
            var enumerator = _subModelInfoMap.GetEnumerator();
            while (enumerator.MoveNext())
            {
                _tmpStringList.Add(enumerator.Current.Key);
            }
            for (int i = 0; i < _tmpStringList.Count; i++)
            {
                RemoveSubModel(_tmpStringList[i]);
            }
            _tmpStringList.Clear();
        }

        int recycleId;
        if (null != _path)
        {
            if (null != _go)
            {
                recycleId = RecycleManager.GetRecycleId(_path);
                RecycleManager.PushUnityObj(recycleId, _go, _path, 20f);
                _go = null;
                _t = null;
            }
            else
            {
                ResourceManager.RemoveRef(_path, true);
            }
            _path = null;
        }

        // The control transform pointed at either the container or the main model, and both are
        // released here.
        if (null != _goControl)
        {
            _goControl = null;
            _tControl = null;
        }

        if (null != _goContainner)
        {
            // The container goes back to the shared pool with no resource path, because it was
            // created empty rather than loaded.
            RecycleManager.PushUnityObj(GO_CONTAINNER_RECYCLE_ID, _goContainner, null, 20f);
            _goContainner = null;
            _tContainner = null;
        }
    }

    /// <summary>
    /// Static scratch lists shared by all instances to avoid allocation; each use fills and clears
    /// them within one call.
    /// </summary>
    static List<SkinnedMeshRenderer> _tmpSmrList = new List<SkinnedMeshRenderer>();
    static List<SubModelInfo> _tmpSubModelInfoList = new List<SubModelInfo>();
    static List<string> _tmpStringList = new List<string>();
}
