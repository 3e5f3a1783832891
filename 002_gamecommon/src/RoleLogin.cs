/*
 * Wraps a character model shown on the login screen. The constructor caches the transform, the
 * Bip001 bone and the Animator, applies default dye colours and takes the effect name list from
 * the career config, and records every animation clip's length. Effects are not created here:
 * PlayEffect and HideEffect look them up by path in the login scene control's dictionary, and the
 * first PlayEffect reparents them onto the model. Animation calls return clip lengths so callers
 * can time sequences, and colouring goes through ShaderChangeUtil on materials whose names lack
 * _w.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// login界面的角色
/// </summary>
public class RoleLogin
{
    GameObject _gameObject;

    Transform _transform;

    /// <summary>
    /// Bip001 child used by SetPositionToBipPosition; Transform.Find returns null when the model
    /// has no such child.
    /// </summary>
    Transform _bipTransform;

    /// <summary>
    /// Clip lengths in seconds, keyed by "Base Layer." plus the clip name, which is the full state
    /// path that PlayAnimation passes to CrossFade.
    /// </summary>
    Dictionary<string, float> _clipLengthDic = new Dictionary<string, float>();

    Animator _animator;

    ConfigCareerconfig _careerCfg;

    int _resmodelId;

    /// <summary>
    /// Set after the first PlayEffect, so later calls only reactivate the effects and no longer
    /// reparent them.
    /// </summary>
    bool _hasPlayShowEffect = false;

    /// <summary>
    /// Effect names from the career config; each gets LoginSceneControlII.EffectPrePath prepended
    /// to form the dictionary key.
    /// </summary>
    List<string> _effectNameList = new List<string>();

    LoginModel _loginModel;

    LoginSceneControlII _loginSceneControl;

    public RoleLogin(GameObject gameObject, int careerId, int resModelId = 0)
    {
        this._gameObject = gameObject;
        _transform = _gameObject.transform;
        _bipTransform = _transform.Find("Bip001");

        _animator = _gameObject.GetComponent<Animator>();

        _hasPlayShowEffect = false;

        _loginSceneControl = ControlManager.Get<LoginSceneControlII>();
        _loginModel = ModelManager.Get<LoginModel>(); 

        _careerCfg = ConfigManager.GetConfig<ConfigCareerconfig>(careerId);

        _resmodelId = resModelId;

        if (_careerCfg != null)
        {
                // Three empty strings go before the career's first coloring entry, and the
                // combined list is what ColoringRole receives.
                List<string> blankList = new List<string>() { "", "", "" };

                blankList.AddRange(_careerCfg.coloringData[0]);

                ColoringHair(blankList);

                // The career's own list is kept by reference, not copied.
                _effectNameList = _careerCfg.effects;
        }
        else
        {
            Debug.LogError("取不到职业表：" + careerId);
        }

        // Runs whether or not the career row was found, so clip lengths are recorded in both
        // cases.
        GenerateClipTime(_animator);
    }

    private void GenerateClipTime(Animator animator)
    {
        RuntimeAnimatorController rac = animator.runtimeAnimatorController;
        if (rac != null)
        {
            foreach (AnimationClip clip in rac.animationClips)
            {
                string str = "Base Layer." + clip.name;
                float length = clip.length;
                // When two clips share a name, the first length is kept and an error is logged.
                if (_clipLengthDic.ContainsKey(str))
                {
                    Debug.LogError("动作命名重复：" + str + " animator: " + animator);
                }
                else
                {
                    _clipLengthDic.Add(str, length);
                }
            }
        }
    }

    /// <summary>
    /// For each effect present in the scene dictionary, the first call parents it by path keyword:
    /// base to the model root, prop1 and prop2 to the set Prop1 and set Prop2 children, and any
    /// other name to no parent. Position and scale are reset, and every call then activates the
    /// effect. The reparent flag is set after the loop even if no effect was found.
    /// </summary>
    public void PlayEffect()
    {
        if (_careerCfg != null)
        {
            for (int i = 0; i < _effectNameList.Count; ++i )
            {
                string effectPath = LoginSceneControlII.EffectPrePath + _effectNameList[i];
                if (_loginSceneControl.effectGoDic.ContainsKey(effectPath))
                {
                    GameObject effectGo = _loginSceneControl.effectGoDic[effectPath];

                    if (!_hasPlayShowEffect)
                    {
                        Transform parent = null;
                        Transform tr = effectGo.transform;

                        if (effectPath.Contains("base"))
                        {
                            parent = _transform;
                        }
                        else if (effectPath.Contains("prop1"))
                        {
                            parent = _transform.FindChild("set Prop1");
                        }
                        else if (effectPath.Contains("prop2"))
                        {
                            parent = _transform.FindChild("set Prop2");
                        }

                        tr.SetParent(parent);
                        tr.localPosition = Vector3.zero;
                        tr.localScale = Vector3.one;
                        tr.transform.localRotation = new Quaternion(0, 0, 0, 0);
                    }
                    
                    effectGo.SetActive(true);
                }
            }
            _hasPlayShowEffect = true;
        }
    }

    /// <summary>
    /// Only deactivates the effects; they keep whatever parent PlayEffect gave them.
    /// </summary>
    public void HideEffect()
    {
        if (_careerCfg != null)
        {
            for (int i = 0; i < _effectNameList.Count; ++i)
            {
                string effectPath = LoginSceneControlII.EffectPrePath + _effectNameList[i];
                if (_loginSceneControl.effectGoDic.ContainsKey(effectPath))
                {
                    GameObject effectGo = _loginSceneControl.effectGoDic[effectPath];
                    effectGo.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// 获取动画的时间 不由此类实际播放
    /// </summary>
    /// <param name="actionName">Action.</param>
    public float GetAnimationTime(string actionName)
    {
        // An unknown name gives 0 instead of failing.
        float clipTime = 0;
        if (_clipLengthDic.ContainsKey(actionName))
        {
            clipTime = _clipLengthDic[actionName];
        }
        return clipTime;
    }

    /// <summary>
    /// 播放动画 by string
    /// </summary>
    /// <param name="actionName">Action.</param>
    public float PlayAnimation(string actionName)
    {
        float clipTime = 0;
        if (_clipLengthDic.ContainsKey(actionName))
        {
            clipTime = _clipLengthDic[actionName];
            // A transition time of 0 switches state immediately; for an unknown name nothing plays
            // and 0 is returned.
            _animator.CrossFade(actionName, 0f);
        }
        return clipTime;
    }

    public void ResetTransformToOriginPoint()
    {
        SetPosition(Vector3.zero);
        SetEulerAngles(Vector3.zero);
    }

    public void SetPosition(Vector3 pos)
    {
        if (_transform != null)
        {
            _transform.position = pos;
        }
        else
        {
            Debug.LogError("when set rolelogin pos but the rolelogin transform is null");
        }
    }

    public void SetPositionToBipPosition()
    {
        // Copies the bone's current world position onto the root; since the bone is a child, it
        // then moves along with the root.
        _transform.position = new Vector3(_bipTransform.position.x, _bipTransform.position.y, _bipTransform.position.z);
    }

    public void SetEulerAngles(Vector3 eulerAngle)
    {
        if (_transform != null)
        {
            _transform.eulerAngles = eulerAngle;
        }
        else
        {
            Debug.LogError("when set rolelogin EulerAngles but the rolelogin transform is null");
        }
    }

    public void Rotation(Vector3 direction, float delta)
    {
        // Rotates by delta degrees about direction in local space, the default of
        // Transform.Rotate.
        _transform.Rotate(direction, delta);
    }

    public void ColoringHair(List<string> listData)
    {
        // Applies the Red dye type, then starts loading the colour texture for the resource model
        // id.
        ColoringRole("Red", listData);

        SetColorTexture();
    }

    public void ColoringRole(string dyeType, List<string> listData)
    {
        ShaderChangeUtil.ChangeRole(dyeType, listData, GetMaterial(), false);
    }

    public void SetActive(bool value)
    {
        if (_gameObject != null)
        {
            _gameObject.SetActive(value);
        }
    }

    public void SetColorTexture()
    {
        // The texture arrives in a callback. It is set as _HSVChannelTex on the first material
        // whose name contains neither _w nor chibang, and the return stops there, so only that
        // material receives it.
        ShaderChangeUtil.LoadClothesColorTex(_resmodelId, (obj, path) =>
        {
            Material[] mats = GetMaterial();
            Texture texture = obj as Texture;

            for (int i = 0; i < mats.Length; i++)
            {
                if (mats[i].name.IndexOf("_w") < 0 && //翅膀是灰度图
                    mats[i].name.IndexOf("chibang") < 0)
                {
                    mats[i].SetTexture("_HSVChannelTex", texture);
                    return;
                }
            }
        });
    }

    /// <summary>
    /// Collects materials from every skinned mesh renderer under the model, skipping names with _w.
    /// Reading Renderer.materials yields this renderer's own instances, so changes affect only this
    /// model.
    /// </summary>
    Material[] GetMaterial()
    {
        List<Material> mats = new List<Material>();
        SkinnedMeshRenderer[] smrs = _gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
        foreach (SkinnedMeshRenderer smr in smrs)
        {
            Material[] m = smr.materials;
            if (m != null)
            {
                for (int j = 0; j < m.Length; j++)
                {
                    if (m[j].name.IndexOf("_w") == -1)
                    {
                        mats.Add(m[j]);
                    }
                }
            }
        }
        return mats.ToArray();
    }
}
