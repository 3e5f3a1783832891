/*
 * Attaches wings and weapons to a character's bones and merges the player's own body and weapon
 * skinned meshes into one renderer. It also picks model and wing ids from holy-equipment, fashion
 * and career configs, and swaps character shaders between plain and HSV dye variants. RoleUtil
 * finds bones by name through GetBone and GetBoneByName and then parents the item under them;
 * CombineInstanceBone reuses two static scratch lists. ShaderChangeUtil sends each shader request
 * through one static cache keyed by shader name. It writes hue, saturation and value floats whose
 * property names are DyeParamConst prefixes plus a dye type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

/// <summary>
/// 公用角色模型
/// </summary>
public class RoleUtil
{
    /// <summary>
    /// Scratch list of the weapon's skinned renderers, filled and emptied inside
    /// CombineInstanceBone; being static, it is shared by every call.
    /// </summary>
    private  static  List<SkinnedMeshRenderer> _tmpSmrList = new List<SkinnedMeshRenderer>();
    /// <summary>
    /// Materials collected for the merged renderer in submesh order; cleared at the start of
    /// CombineInstanceBone but left filled after it returns, until the next call.
    /// </summary>
    private static List<Material> _matList = new List<Material>();

    // 设置翅膀位置
    public static void SetWingPos(GameObject _goWing, GameObject gameObject, string name, int wingId, int parentResId)
    {
        // The holder is created or reused first, even when _goWing is null, so the bone exists and
        // is scaled from config either way.
        Transform boneWing = CreateWingBone(gameObject, name, wingId, parentResId);
        if (boneWing == null) return;
        if (_goWing == null) return;
        _goWing.name = name + "的翅膀";
        // Parenting with zeroed local position and rotation and unit scale makes the holder's
        // offset and config scale the only placement applied to the wing.
        _goWing.transform.parent = boneWing;
        _goWing.transform.localPosition = Vector3.zero;
        _goWing.transform.localEulerAngles = Vector3.zero;
        _goWing.transform.localScale = Vector3.one;
        // Runs after parenting, so the layer change handed to Util.ChangeLayer starts at the
        // holder, which now contains the wing.
        Util.ChangeLayer(boneWing.gameObject, 9, true);
    }

    // 设置翅膀骨骼
    private static Transform CreateWingBone(GameObject gameObject, string name, int wingId, int parentResId)
    {
        // Looks for Bip001 Spine1; GetBoneByName falls back to the root transform, so bone is null
        // only when its gameObject check returns null.
        Transform bone = GetBone(gameObject.transform, SpecialEffectPosition.BONE_BACK, 10000);
        if (bone != null)
        {
            // FindChild searches direct children only, so a holder created by an earlier call on
            // the same character is reused instead of duplicated.
            Transform boneWing = bone.FindChild("chibangGo");
            if (boneWing == null)
            {
                GameObject tObject = new GameObject();
                boneWing = tObject.transform;
                tObject.name = "chibangGo";
                boneWing.parent = bone;
                // The default offset and the two rotations are applied only when the holder is
                // first created; a later config lookup overwrites position and scale but never the
                // rotation.
                boneWing.localPosition = new Vector3(0f, -0.3f, 0f);
                boneWing.localScale = Vector3.one;
                boneWing.localEulerAngles = Vector3.zero;
                boneWing.Rotate(Vector3.up, 90);
                boneWing.Rotate(Vector3.right, 270);
            }
            ConfigWingconfig wingCfg = ConfigManager.GetConfig<ConfigWingconfig>(wingId);
            if (wingCfg != null)
            {
                // ModelScaleEx is read as rows of parent res id and scale; the first row with at
                // least two entries whose first entry equals parentResId overrides ModelScale.
                // Example: ModelScale 1.2, rows [[1001, 0.8]], parentResId 1001 gives 0.8, while
                // parentResId 0 skips the search and keeps 1.2.
                var it = wingCfg.ModelScaleEx.GetEnumerator();
                float value = wingCfg.ModelScale;
                if (parentResId > 0)
                {
                    while (it.MoveNext())
                    {
                        if (it.Current.Count >= 2 && parentResId == it.Current[0])
                        {
                            value = it.Current[1];
                            break;
                        }
                    }
                }
                boneWing.localPosition = new Vector3(wingCfg.OffsetX, wingCfg.OffsetY, 0f);
                // A zero or negative configured scale falls back to 1, so such a scale is never
                // applied to the holder.
                if (value <= 0)
                {
                    value = 1f;
                }
                boneWing.localScale = Vector3.one * value;
            }
            return boneWing;
        }
        return null;
    }

    // 获取骨骼
    private static Transform GetBone(Transform transform, SpecialEffectPosition position, int param)
    {
        // Positions without a bone name (FEET, BODY, HEAD and any value the switch does not list)
        // keep the empty string, which makes GetBoneByName return the character root itself.
        string boneName = "";
        switch (position)
        {
            case SpecialEffectPosition.FEET:
                {
                    boneName = "";
                    break;
                }
            case SpecialEffectPosition.BODY:
                {
                    boneName = "";
                    break;
                }
            case SpecialEffectPosition.HEAD:
                {
                    boneName = "";
                    break;
                }
            case SpecialEffectPosition.BONE_HEAD:
                {
                    boneName = "Bip001 Head";
                    break;
                }
            case SpecialEffectPosition.BONE_HANDL:
                {
                    boneName = "Bip001 L Hand";
                    break;
                }
            case SpecialEffectPosition.BONE_HANDR:
                {
                    boneName = "Bip001 R Hand";
                    break;
                }
            case SpecialEffectPosition.BONE_FOOTL:
                {
                    boneName = "Bip001 L Foot";
                    break;
                }
            case SpecialEffectPosition.BONE_FOOTR:
                {
                    boneName = "Bip001 R Foot";
                    break;
                }
            case SpecialEffectPosition.BONE_PROP1:
                {
                    boneName = "set Prop1";
                    break;
                }
            case SpecialEffectPosition.BONE_PROP2:
                {
                    boneName = "set Prop2";
                    break;
                }
            case SpecialEffectPosition.BONE_BACK:
                {
                    boneName = "Bip001 Spine1";
                    break;
                }
            case SpecialEffectPosition.BONE_BODY:
                {
                    boneName = "Bip001";
                    break;
                }
            case SpecialEffectPosition.BONE_ZUI:
                {
                    boneName = "zui";
                    break;
                }
        }
        return GetBoneByName(transform, boneName, param, position);
    }

    public static Transform GetBoneByName(Transform transform, string boneName, int param, SpecialEffectPosition position)
    {
        // An empty name means the root itself is wanted.
        if (string.IsNullOrEmpty(boneName)) return transform;
        if (transform.gameObject == null) return null;

        // GetComponentsInChildren without includeInactive skips inactive objects and includes the
        // root, so the first active transform with the exact name in hierarchy order wins; if none
        // matches, the root is returned rather than null.
        Transform[] transforms = transform.gameObject.GetComponentsInChildren<Transform>();
        for (int i = 0, imax = transforms.Length; i < imax; i++)
        {
            if (transforms[i].name.Equals(boneName))
            {
                return transforms[i];
            }
        }

        return transform;
    }

    // 获取染颜色数据通过 颜色方案索引
    public static DyeData GetDyeDataByRes(int ResID, int dyeIndex = 0)
    {
        // DyeData is read as rows of at least three values: hair, clothes and peishi.
        ConfigResmodel rCfg = ConfigManager.GetConfig<ConfigResmodel>(ResID);
        if (rCfg == null || rCfg.DyeData == null || rCfg.DyeData.Count < 1) return null;
        if (rCfg.DyeData[0].Count < 3) return null; // 配置错误，少于3个值。
        // A single all-zero row marks a model with no dye scheme, so null is returned rather than
        // a zeroed DyeData.
        if (rCfg.DyeData.Count == 1 && rCfg.DyeData[0][0] == 0 && rCfg.DyeData[0][1] == 0 && rCfg.DyeData[0][2] == 0) return null;//配置了没有任何染料方案
        // An out-of-range index is logged and falls back to row 0. Example: rows [[1,2,3],[4,5,6]]
        // with dyeIndex 5 logs an error and returns hair 1, clothes 2, peishi 3.
        if (rCfg.DyeData.Count <= dyeIndex)
        {
            Log.LogError("dyeIndex索引超过ResID配置的索引 dyeIndex =" + dyeIndex + "-resId=" + ResID);
            dyeIndex = 0;
        }
        return new DyeData()
        {
            hair = rCfg.DyeData[dyeIndex][0],
            clothes = rCfg.DyeData[dyeIndex][1],
            peishi = rCfg.DyeData[dyeIndex][2],
        };
    }

    /// <summary>
    /// Adds one combine instance per submesh of the instance's mesh, so each of the renderer's
    /// materials keeps its own submesh.
    /// </summary>
    private static void AddEverySubMesh(List<CombineInstance> combineInstances, CombineInstance ci)
    {
        // The first entry keeps the default subMeshIndex 0 and is added even when the mesh is
        // null; the loop then adds one copy per remaining submesh. Example: a mesh with three
        // submeshes adds entries with indices 0, 1 and 2, matching the three materials the caller
        // appends.
        combineInstances.Add(ci);
        for (int s = 1; ci.mesh != null && s < ci.mesh.subMeshCount; s++)
        {
            CombineInstance sci = ci;
            sci.subMeshIndex = s;
            combineInstances.Add(sci);
        }
    }

    public static void CombineInstanceBone(GameObject gameObject, GameObject weaponGo, SkinnedMeshRenderer _skinnedMeshRenderer, bool isSelf, bool isShowOnUI = false)
    {
        _matList.Clear();
        if (weaponGo == null) { return; }
        List<CombineInstance> combineInstances = new List<CombineInstance>();
        // Tries the prop bone under Bip001 first, then as a direct child of the root; if both fail
        // only an error is logged and the steps below still run.
        Transform boneWeapon = gameObject.transform.Find("Bip001/set Prop1");
        if (boneWeapon == null) { 
           boneWeapon= gameObject.transform.Find("set Prop1"); //兼容Ui与场景,ui中shader中有Bip001不能不能将 _smr.rootBone置空
        }
        if (boneWeapon == null) {
            Log.LogError("Bip001/set Prop1或set Prop1武器骨赂不存在");
        }
        // Inactive renderers are included; the i-th renderer gets set Prop plus i + 1 as its root
        // bone, so a weapon with two renderers uses set Prop1 and set Prop2. Transform.Find
        // without a slash looks only at direct children, so a bone nested under Bip001 leaves
        // rootBone null.
        weaponGo.GetComponentsInChildren<SkinnedMeshRenderer>(true, _tmpSmrList);
        for (int i = 0; i < _tmpSmrList.Count; i++)
        {
            SkinnedMeshRenderer _smr = _tmpSmrList[i];
            Transform _bone1 = gameObject.transform.Find("set Prop" + (i + 1));
            _smr.rootBone = _bone1;
        }
        // Only position and rotation are reset, so the weapon keeps its own local scale under the
        // bone.
        weaponGo.transform.SetParent(boneWeapon);
        weaponGo.transform.localPosition = Vector3.zero;
        weaponGo.transform.localEulerAngles = Vector3.zero;
        // Other characters stop after attachment; the scratch list is cleared so the next call
        // starts empty.
        if (!isSelf)
        {
            _tmpSmrList.Clear();
            return;
        }

        // Each body renderer is merged unless its material name contains chibang, _w, artifact or
        // fabao, or it sits on the root itself, which later receives the merged renderer. Reading
        // material yields an instance whose name carries an (Instance) suffix, which the substring
        // tests still match.
        foreach (SkinnedMeshRenderer smr in gameObject.GetComponentsInChildren<SkinnedMeshRenderer>(true))
        {
            if (smr.material.name.IndexOf("chibang") < 0
                && smr.material.name.IndexOf("_w") < 0
                && smr.material.name.IndexOf("artifact") < 0
                && smr.material.name.IndexOf("fabao") < 0
                && smr.gameObject != gameObject)
            {
                CombineInstance ci = new CombineInstance();
                ci.mesh = smr.sharedMesh;
                if (ci.mesh == null)
                {
                    Log.LogError("合并的mesh为空....");
                }
                AddEverySubMesh(combineInstances, ci);
                // materials returns per-renderer copies, appended in the same order as the submesh
                // entries just added, so material i lines up with submesh i of the combined mesh.
                _matList.AddRange(smr.materials);
                // Hidden so the original renderer and the merged mesh are not both drawn.
                smr.gameObject.SetActive(false);
            }
        }

            if (weaponGo != null)
            {
                // Weapon renderers are merged after the body, so their submeshes and materials
                // come last.
                for (int i = 0; i < _tmpSmrList.Count; i++)
                {
                    SkinnedMeshRenderer _smr = _tmpSmrList[i];
                    CombineInstance ci = new CombineInstance();
                    ci.mesh = _smr.sharedMesh;
                    if (ci.mesh == null)
                    {
                        Log.LogError("合并的mesh为空....");
                    }
                    AddEverySubMesh(combineInstances, ci);
                    _matList.AddRange(_smr.materials);
                    _smr.gameObject.SetActive(false);
                }
            }

        // Any existing renderer on the root is removed with DestroyImmediate because plain Destroy
        // waits until frame end and the component would still be present when AddMissingComponent
        // runs.
        _skinnedMeshRenderer = gameObject.GetComponent<SkinnedMeshRenderer>();
        if (null != _skinnedMeshRenderer)
        {
            UnityEngine.Object.DestroyImmediate(_skinnedMeshRenderer);
            _skinnedMeshRenderer = null;
        }
        _skinnedMeshRenderer = UGUITools.AddMissingComponent<SkinnedMeshRenderer>(gameObject);

        // A reused shared mesh is emptied before combining; otherwise a new mesh named after the
        // character is created.
        if (null != _skinnedMeshRenderer.sharedMesh)
        {
            _skinnedMeshRenderer.sharedMesh.Clear();
        }
        else
        {
            Mesh mesh = new UnityEngine.Mesh();
            mesh.name = gameObject.name;
            _skinnedMeshRenderer.sharedMesh = mesh;
        }

        // mergeSubMeshes false keeps one submesh per combine entry, and useMatrices false ignores
        // the entries' unset transforms, so vertices keep each source mesh's own coordinates.
        _skinnedMeshRenderer.sharedMesh.CombineMeshes(combineInstances.ToArray(), false, false);

        // The renderer's current material instances are destroyed before the collected list
        // replaces them.
        if (_skinnedMeshRenderer.materials != null)
        {
            for (int i = 0; i < _skinnedMeshRenderer.materials.Length; i++)
            {
                Material mat = _skinnedMeshRenderer.materials[i];
                if (null != mat)
                {
                    UnityEngine.Object.Destroy(mat);
                }
            }
        }

        Material[] mats = _matList.ToArray();
        _skinnedMeshRenderer.materials = mats;
        // Every collected material gets a character shader from ResourceManager and a white tint;
        // on this path isSelf is true, so the Self variant is chosen.
        for (int i = 0; i < mats.Length; i++)
        {
            Material mat = mats[i];
            if (isSelf)
                mat.shader = ResourceManager.GetShader("X1/TransparentDetailCharacterSelf");
            else
                mat.shader = ResourceManager.GetShader("X1/TransparentDetailCharacter");
            mat.color = Color.white;
        }
        _tmpSmrList.Clear();
    }

    public static void SetWeaponPos(GameObject _goWeapon, GameObject gameObject, string name, int weaponId, int parentResId, bool isShowOnUI = false, int layr = 9)
    {
        // Passing isSelf false runs only the attach and root-bone steps of CombineInstanceBone; no
        // meshes are merged here.
        CombineInstanceBone(gameObject, _goWeapon, null, false, isShowOnUI);
        // GetBone resolves set Prop1 among active descendants, falling back to the root, and that
        // transform's layer is changed to layr, 9 by default.
        Transform bone = GetBone(gameObject.transform, SpecialEffectPosition.BONE_PROP1, 10000);
        Util.ChangeLayer(bone.gameObject, layr, true);
    }

    /// <summary>
    /// 设置法宝骨骼
    /// </summary>
    /// <param name="gameObject"></param>
    /// <param name="name"></param>
    /// <param name="trumpId"></param>
    /// <param name="parentResId"></param>
    private static Transform CreateTrumpBone(GameObject gameObject, string name, int trumpId, int parentResId)
    {
        return null;
    }


    /// <summary>
    /// Same steps as SetWingPos: the holder comes from CreateTrumpBone, and the item is parented
    /// with zeroed local position and rotation and unit scale before the holder's layer is set to
    /// 9.
    /// </summary>
    public static void SetTrumpPos(GameObject goTrump, GameObject gameObject, string name, int trampId, int parentResId)
    {
        Transform boneTrump = CreateTrumpBone(gameObject, name, trampId, parentResId);
        if (boneTrump == null) return;
        if (goTrump == null) return;
        goTrump.name = name + "的法宝";
        goTrump.transform.parent = boneTrump;
        goTrump.transform.localPosition = Vector3.zero;
        goTrump.transform.localEulerAngles = Vector3.zero;
        goTrump.transform.localScale = Vector3.one;

        Util.ChangeLayer(boneTrump.gameObject, 9, true);
    }

    /// <summary>
    /// 获取人物模型id
    /// </summary>
    /// <param name="modelId"></param>
    /// <param name="careerId"></param>
    /// <returns></returns>
    public static int GetModelId(int modelId, int careerId)
    {
        // Falls back to the career's ModelId in two cases: no ConfigResmodel for modelId, or a
        // config whose prefab under prefab/char/ is not in the resources. Example: modelId 2001
        // with a missing prefab and a career ModelId of 1001 returns 1001; the fallback id itself
        // is not checked.
        ConfigCareerconfig careerConfig = ConfigManager.GetConfig<ConfigCareerconfig>(careerId);
        ConfigResmodel resModelCfg = ConfigManager.GetConfig<ConfigResmodel>(modelId);
        if (resModelCfg == null)
        {
            if (careerConfig != null)
            {
                modelId = careerConfig.ModelId;
            }
            else
            {
                Debug.LogError("can not find career cfg: " + careerId);
            }
            return modelId;
        }
        string resName = resModelCfg.ResUrl;
        string path = "prefab/char/" + resName;
        //判断资源是否存在
        if (!ResourceManager.HasAssets(path) && careerConfig != null)
        {
            modelId = careerConfig.ModelId;
        }
        return modelId;
    }

    /// <summary>
    /// Holy equipment takes priority over fashion, and fashion over the defaults; the result always
    /// passes through GetModelId for the career fallback.
    /// </summary>
    public static void GetOutModelIdWindId(int holyId, int fashionId, int careerId,int defaultModelId,int defaultWingId, out int modelId, out int wingId )
    {
        modelId = defaultModelId;
        wingId = defaultWingId;
        if (holyId != 0)
        {
            int holyEquipModelId = HolyEquipModel.GetResModelId(holyId, careerId);
            ConfigResmodel resModelCfg = ConfigManager.GetConfig<ConfigResmodel>(holyEquipModelId);
            if (resModelCfg != null)
            {
                string path = "prefab/char/" + resModelCfg.ResUrl;
                if (ResourceManager.HasAssets(path))
                {
                    modelId = holyEquipModelId;
                }
                // The wing comes from HolyEquipModel whenever the holy model config exists, even
                // if its prefab is missing and the model id stays the default.
                wingId = HolyEquipModel.GetWingId(holyId);
            }
        }
        else if (fashionId != 0)
        {
            // Fashion only changes the model; wingId keeps defaultWingId. Example: fashionId 5
            // whose modelPath 3002 has a prefab yields modelId 3002 before GetModelId checks it
            // again.
            ConfigFashiondress dfashionCfg = ConfigManager.GetConfig<ConfigFashiondress>(fashionId);
            ConfigResmodel resModelCfg = dfashionCfg == null ? null : ConfigManager.GetConfig<ConfigResmodel>(dfashionCfg.modelPath);
            if (resModelCfg != null)
            {
                string path = "prefab/char/" + resModelCfg.ResUrl;
                if (ResourceManager.HasAssets(path))
                {
                    modelId = dfashionCfg.modelPath;
                }
            }
        }
        modelId = GetModelId(modelId, careerId);
    }
}

/// <summary>
/// Switches character materials between plain and HSV dye shaders and loads dye color textures;
/// every shader lookup goes through the shared shaderDic cache keyed by the resolved name.
/// </summary>
public class ShaderChangeUtil
{
    //shaderName,shader的字典
    static Dictionary<string, Shader> shaderDic = new Dictionary<string, Shader>();
    //记录color.txt 是否被引用
    static Dictionary<string, bool> colorTxtLoadedDic = new Dictionary<string, bool>();


    //染色复原
    public static void ResetRoleDye(Material[] mats, bool isSelf)
    {
        // Each material's current shader name is looked up in the reset tables; names not found
        // there are fetched again by the same name through the cache.
        for (int j = 0; j < mats.Length; ++j)
        {
            Material mat = mats[j];
            mat.shader = GetShaderByName(mat.shader.name, true, isSelf);
        }
    }

    public static void ResetRoleWeaponDye(Material[] mats, bool isSelf)
    {
        for (int j = 0; j < mats.Length; ++j)
        {
            Material mat = mats[j];
            // Only materials whose name contains _w are reset; the rest keep their current shader.
            if (mat.name.IndexOf("_w") >= 0)
            {
                mat.shader = GetShaderByName(mat.shader.name, true, isSelf);
            }
        }
    }

    // 染色
    public static void ChangeRole(string dyeType, List<string> listData, Material[] mats, bool isSelf, bool isCheckWeapon = false )
    {
        if (mats == null)
            return;

        // listData must hold at least six entries: indices 3, 4 and 5 are parsed as hue,
        // saturation and value, so a shorter non-empty list throws.
        if (listData == null || listData.Count == 0)
            return;

        bool isReset = false;
        for (int j = 0; j < mats.Length; ++j)
        {
            Material mat = mats[j];
            // With isCheckWeapon set, only materials whose name contains weapon_sz are touched;
            // otherwise every material is.
            if (!isCheckWeapon || mat.name.IndexOf("weapon_sz") >= 0)
            {
                mat.shader = GetShaderByName(mat.shader.name, isReset, isSelf);
                bool isChange = mat.shader.name == "Custom/CharacterSimpleHSV" || mat.shader.name == "Custom/CharacterSelfSimpleHSV";
                // Floats are written only when the mapped shader is one of the five HSV shaders; a
                // material whose shader had no HSV mapping gets no values. Property names are a
                // DyeParamConst prefix plus dyeType, so dyeType Red sets _HueRed, _SaturationRed
                // and _ValueRed.
                if (mat.shader.name == "X1/TransparentDetailCharacterHSV"
        || mat.shader.name == "X1/TransparentDetailCharacterSelfHSV"
        || mat.shader.name == "X1/TransparentDetailCharacterWithAlphaTestHSV" || isChange)
                {
                    mat.SetFloat(DyeParamConst.DyeShaderType_Param1 + dyeType, StringUtil.Str2Float(listData[3]));
                    mat.SetFloat(DyeParamConst.DyeShaderType_Param2 + dyeType, StringUtil.Str2Float(listData[4]));
                    mat.SetFloat(DyeParamConst.DyeShaderType_Param3 + dyeType, StringUtil.Str2Float(listData[5]));
                }
            }
        }
    }

    public static void ChangeColoringWingShader(string dyeType, List<string> listData, Material[] mats)
    {
        if (mats == null)
            return;

        if (listData == null || listData.Count == 0)
            return;

        for (int j = 0; j < mats.Length; ++j)
        {
            Material mat = mats[j];

            // Unlike ChangeRole, every material is forced to Custom/CharacterSimpleHSV regardless
            // of its current shader, and listData again needs at least six entries.
            mat.shader = GetColoringShader("Custom/CharacterSimpleHSV");

            mat.SetFloat(DyeParamConst.DyeShaderType_Param1 + dyeType, StringUtil.Str2Float(listData[3]));
            mat.SetFloat(DyeParamConst.DyeShaderType_Param2 + dyeType, StringUtil.Str2Float(listData[4]));
            mat.SetFloat(DyeParamConst.DyeShaderType_Param3 + dyeType, StringUtil.Str2Float(listData[5]));
        }
    }

    public static void LoadClothesColorTex(int modelId, Action<UnityEngine.Object, string> callBack)
    {
        // Resolves modelId to a fashion id and then to that dress's colorPic; a missing config at
        // either step calls back at once with null and an empty string.
        ConfigModelidtofashionid idToIdCfg = ConfigManager.GetConfig<ConfigModelidtofashionid>(modelId);
        if (idToIdCfg == null)
        {
            callBack(null, "");
            return;
        }
        ConfigFashiondress configFashiondressCfg = ConfigManager.GetConfig<ConfigFashiondress>(idToIdCfg.fasionId);
        if (configFashiondressCfg == null)
        {
            callBack(null, "");
            return;
        }
        string colorPicString = "complete/charhsvalpha/" + configFashiondressCfg.colorPic + ".tex";
        // AddRef is taken only the first time a path is seen, tracked by colorTxtLoadedDic, so
        // repeated loads of one texture add no further references.
        if (!colorTxtLoadedDic.ContainsKey(colorPicString))
        {
            ResourceManager.AddRef(colorPicString, false);
            colorTxtLoadedDic.Add(colorPicString, true);
        }
        ResourceManager.LoadAsset(colorPicString, callBack, "");
    }

    /// <summary>
    /// 加载染颜色表
    /// </summary>
    /// <param name="fashionWeaponId"></param>
    public static void LoadFashionWeaponColorTex(int fashionWeaponId, Action<UnityEngine.Object, string> callBack)
    {
        ConfigFashionweapon wCfg = ConfigManager.GetConfig<ConfigFashionweapon>(fashionWeaponId);
        // Unlike LoadClothesColorTex, a missing config only logs and the callback is not invoked.
        if (wCfg != null)
        {
            string colorPicString = "complete/charhsvalpha/" + wCfg.colorPic + ".tex";
            if (!colorTxtLoadedDic.ContainsKey(colorPicString))
            {
                ResourceManager.AddRef(colorPicString, false);
                colorTxtLoadedDic.Add(colorPicString, true);
            }
            ResourceManager.LoadAsset(colorPicString, callBack, "");
        }
        else
        {
            Log.LogNormal("<color=yellow>fashionWeaponId weaponId = " + fashionWeaponId + "不存在</color>");
        }
    }

    public static void LoadFashionWingColorTex(int fashionWingId, Action<UnityEngine.Object, string> callBack)
    {
        ConfigFashionwing wCfg = ConfigManager.GetConfig<ConfigFashionwing>(fashionWingId);
        // As with weapons, a missing wing config only logs and the callback is not invoked.
        if (wCfg != null)
        {
            string colorPicString = "complete/charhsvalpha/" + wCfg.colorPic + ".tex";
            if (!colorTxtLoadedDic.ContainsKey(colorPicString))
            {
                ResourceManager.AddRef(colorPicString, false);
                colorTxtLoadedDic.Add(colorPicString, true);
            }
            ResourceManager.LoadAsset(colorPicString, callBack, "");
        }
        else
        {
            Log.LogNormal("<color=yellow>fashionWingId weaponId = " + fashionWingId + "不存在</color>");
        }
    }
    

    /// <summary>
    /// Fixed two-way mapping between three plain X1 character shaders and their HSV variants,
    /// independent of scene or player; any other name is used unchanged.
    /// </summary>
    private static Shader GetShaderByNameOld(string key, bool isReset)
    {
        string keyStr = key;
        //寻 Shader 进行一次缓存
        if (!isReset)
        {
            if (key == "X1/TransparentDetailCharacter")
            {
                keyStr = "X1/TransparentDetailCharacterHSV";
            }
            else if (key == "X1/TransparentDetailCharacterSelf")
            {
                keyStr = "X1/TransparentDetailCharacterSelfHSV";
            }
            else if (key == "X1/TransparentDetailCharacterWithAlphaTest")
            {
                keyStr = "X1/TransparentDetailCharacterWithAlphaTestHSV";
            }
        }
        else
        {
            if (key == "X1/TransparentDetailCharacterHSV")
            {
                keyStr = "X1/TransparentDetailCharacter";
            }
            else if (key == "X1/TransparentDetailCharacterSelfHSV")
            {
                keyStr = "X1/TransparentDetailCharacterSelf";
            }
            else if (key == "X1/TransparentDetailCharacterWithAlphaTestHSV")
            {
                keyStr = "X1/TransparentDetailCharacterWithAlphaTest";
            }
        }

        Shader shader = null;

        if (!shaderDic.TryGetValue(keyStr, out shader))
        {
            shader = ResourceManager.GetShader(keyStr);
            shaderDic.Add(keyStr, shader);
        }
        return shader;
    }

    private static Shader GetShaderByName(string key, bool isReset, bool isSelf)
    {
        string keyStr = key;
        // Battle scenes and the player's own character use the Battle tables; other characters
        // outside battle use the Main tables. Example: another player in the main scene with
        // isReset false maps through shaderCharaterDic2MainHSV.
        bool isInBattle = SceneControl.IsInBattleScene;
        //根据主角/其他玩家，战斗/主场景，分成4种情况
        if (isInBattle || isSelf)
        {
            if (isReset)
            {
                if (ShaderData.shaderCharaterDic2BattleReset.ContainsKey(key))
                {
                    keyStr = ShaderData.shaderCharaterDic2BattleReset[key];
                }
            }
            else
            {
                if (ShaderData.shaderCharaterDic2BattleHSV.ContainsKey(key))
                {
                    keyStr = ShaderData.shaderCharaterDic2BattleHSV[key];
                }
            }
        }
        else
        {
            if (isReset)
            {
                if (ShaderData.shaderCharaterDic2MainReset.ContainsKey(key))
                {
                    keyStr = ShaderData.shaderCharaterDic2MainReset[key];
                }
            }
            else
            {
                if (ShaderData.shaderCharaterDic2MainHSV.ContainsKey(key))
                {
                    keyStr = ShaderData.shaderCharaterDic2MainHSV[key];
                }
            }
        }

        // A name absent from the chosen table is fetched unchanged. Whatever
        // ResourceManager.GetShader returns is cached without a check, so later requests for that
        // name skip ResourceManager.
        Shader shader = null;
        if (!shaderDic.TryGetValue(keyStr, out shader))
        {
            shader = ResourceManager.GetShader(keyStr);
            shaderDic.Add(keyStr, shader);
        }
        return shader;
    }

    public static Shader GetColoringShader(string coloringShaderName)
    {
        // Shares shaderDic with GetShaderByName, so a shader loaded through either path is reused
        // by the other.
        if (shaderDic.ContainsKey(coloringShaderName))
        {
            return shaderDic[coloringShaderName];
        }
        var newShader = ResourceManager.GetShader(coloringShaderName);
        shaderDic.Add(coloringShaderName, newShader);
        return newShader;
    }
}


/// <summary>
/// Shader float property prefixes; ShaderChangeUtil appends a dye type to each, as in _Hue followed
/// by Red.
/// </summary>
public class DyeParamConst
{
    //HSV 域
    public const string DyeShaderType_Param1 = "_Hue";
    public const string DyeShaderType_Param2 = "_Saturation";
    public const string DyeShaderType_Param3 = "_Value";

    public const string DEY_HSV = "HSV";
}

/// <summary>
/// Weapon and Weapon1 hold the same strings as Blue and Green.
/// </summary>
public class DyeBoneConst
{
    //染骨干
    public const string Red = "Red";
    public const string Green = "Green";
    public const string Blue = "Blue";
    //染部位
    public const string Weapon = "Blue";
    public const string Weapon1 = "Green";
}

public class SkillConst
{

}

/// <summary>
/// Holds the same bone names GetBone maps for its bone positions, plus eight wing bone names and
/// mirrored copies formed by appending (mirrored).
/// </summary>
public class Effect_BONE_Name
{
    public static string BONE_HEAD = "Bip001 Head";
    public static string BONE_HANDL = "Bip001 L Hand";
    public static string BONE_HANDR = "Bip001 R Hand";
    public static string BONE_FOOTL = "Bip001 L Foot";
    public static string BONE_FOOTR = "Bip001 R Foot";
    public static string BONE_PROP1 = "set Prop1";
    public static string BONE_PROP2 = "set Prop2";
    public static string BONE_BACK = "Bip001 Spine1";
    public static string BONE_BODY = "Bip001";
    public static string BONE_ZUI = "zui";
    public static string BONE_WING1 = "chibang_Bone01";
    public static string BONE_WING2 = "chibang_Bone02";
    public static string BONE_WING3 = "chibang_Bone03";
    public static string BONE_WING4 = "chibang_Bone04";
    public static string BONE_WING5 = "chibang_Bone05";
    public static string BONE_WING6 = "chibang_Bone06";
    public static string BONE_WING7 = "chibang_Bone07";
    public static string BONE_WING8 = "chibang_Bone08";

    public static string BONE_WING1_mirrored = "chibang_Bone01(mirrored)";
    public static string BONE_WING2_mirrored = "chibang_Bone02(mirrored)";
    public static string BONE_WING3_mirrored = "chibang_Bone03(mirrored)";
    public static string BONE_WING4_mirrored = "chibang_Bone04(mirrored)";
    public static string BONE_WING5_mirrored = "chibang_Bone05(mirrored)";
    public static string BONE_WING6_mirrored = "chibang_Bone06(mirrored)";
    public static string BONE_WING7_mirrored = "chibang_Bone07(mirrored)";
    public static string BONE_WING8_mirrored = "chibang_Bone08(mirrored)";
}
