/*
 * Shows a character or monster model inside a UI GameObject through a UIComModel and recolors its
 * materials. No load method builds a second model while _uiModel exists; each load's callback
 * attaches the wing and the weapon. Their load callbacks add bone effects that are tracked in
 * ModelEffectDic. Dye calls such as ChangeRole, ResetRoleDye and the color-texture loaders act on
 * materials that GetMaterial collects from the model and caches in body, weapon, wing and trump
 * lists. Clear or Dispose must run before a new model can be built, because they release effects,
 * destroy cached materials and drop _uiModel.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using game_common.net_msg;

public class DyeRoleDisplay
{
    public GameObject go;
    public UIComModel _uiModel;
    /// <summary>
    /// Maps each effect handle returned by EffectUtil.ShowUIModelEffect to its asset url, so
    /// ClearEffect can hide the effect and release the reference added for it.
    /// </summary>
    Dictionary<int, string> ModelEffectDic = new Dictionary<int, string>();
    DyeData info;
    int ResId;
    /// <summary>
    /// wingId is the wing asked for. curWingId is the wing last handled by ShowPlayerWing, which
    /// skips a load when the two match.
    /// </summary>
    int wingId;
    int curWingId;
    Action callBack;
    int curweaponResId;
    bool isNeedChangeShader = true;
    int weaponId;
    int trumpId;
    int curTrumpId;
    public DyeRoleDisplay(GameObject _go)
    {
        go = _go;
    }

    List<List<string>> modelEffectListParam;

    /// <summary>
    /// 重新添加模型
    /// </summary>
    public void ReAddModel(Action callBack = null, int wid = 600, int height = 450, Vector3 target = default(Vector3), bool isDrag = true, float scale = 1f, Action callWeaponBack = null, int isweaponId = 0)
    {
        // Returns at once if a model is already built, without reading any new ids. Unlike the
        // other loaders, it takes resource, wing and model ids from RoleControl.SelfData, so it
        // shows the local player.
        if (_uiModel != null)
            return;
        // Destroys materials cached from an earlier model, so GetMaterial collects fresh ones from
        // the new model.
        ClearMaterials();
        _uiModel = UGUITools.AddMissingComponent<UIComModel>(go);
        _uiModel.SetParam(wid, height, target);
        ResId = RoleControl.SelfData.ResId;
        wingId = RoleControl.SelfData.WingId;
        int holyId = RoleControl.SelfData.SyncData.holy_id;
        // A nonzero holy_id replaces the player's wing with the wing that HolyEquipModel maps it
        // to.
        if (holyId != 0)
        {
            wingId = HolyEquipModel.GetWingId(holyId);
        }

        weaponId = isweaponId;

        curweaponResId = 0;
        // Resetting curWingId to 0 makes ShowPlayerWing load the wing even when the same id was
        // shown before.
        curWingId = 0;
        string resUrl = ConfigManager.GetConfig<ConfigResmodel>(ResId).ResUrl;
        string url = "prefab/char/" + resUrl;
        // If that prefab is not among the assets, the path is rebuilt from the career config for
        // the player's model_id and its ModelId. The url stays unchanged when either config is
        // missing.
        if (!ResourceManager.HasAssets(url))
        {
            int modelId = RoleControl.SelfData.SyncData.model_id;
            ConfigCareerconfig configCareerconfig = ConfigManager.GetConfig<ConfigCareerconfig>(modelId);
            if (configCareerconfig != null)
            {
                ConfigResmodel configResModel = ConfigManager.GetConfig<ConfigResmodel>(configCareerconfig.ModelId);
                if (configResModel != null)
                {
                    url = "prefab/char/" + configResModel.ResUrl;
                }
            }
        }
        // Wing and weapon are attached only inside the load callback, after the caller's callBack
        // runs, because they need the created model.
        _uiModel.CreateModel(url, 15, true, scale, isDrag, () =>
        {
            if (callBack != null)
                callBack();

            ShowPlayerWing();
            ShowWeapon(callWeaponBack);
        },
        180, 0, UIComModel.AnimationType.OnlyShow);
    }

    public void ResetRoleDye()
    {
        // Resets dye on the body list, then on the weapon list. The first GetMaterial call builds
        // both caches if they are missing.
        var mat = GetMaterial(false);
        ShaderChangeUtil.ResetRoleDye(mat, false);
        mat = GetMaterial(true);
        ShaderChangeUtil.ResetRoleDye(mat, false);
    }

    void ShowPlayerWing()
    {
        // Only a positive wingId that differs from curWingId is loaded. curWingId is updated even
        // when _uiModel is gone, so a logged failure is not retried with the same id.
        if (wingId > 0 && curWingId != wingId)
        {
            if (_uiModel != null)
            {
                _uiModel.LoadWing(wingId, callBack, ResId, SetWingEffect);
            }
            else
            {
                Log.LogError("_uiModel已经销毁了但是回调没有清除");
            }
        }
        curWingId = wingId;
    }

    void ShowWeapon(System.Action callWeaponBack = null)
    {
        int modelId;
        // A weaponId of 0 means the resource model's DefaultWeaponId; any other value is an
        // equip-model config id, and that config's ModelId is used.
        if (weaponId == 0)
        {
            ConfigResmodel modelConfig = ConfigManager.GetConfig<ConfigResmodel>(ResId);
            modelId = modelConfig.DefaultWeaponId;
        }
        else
        {
            ConfigEquipmodelconfig configEquipmodelconfig = ConfigManager.GetConfig<ConfigEquipmodelconfig>(weaponId);
            modelId = configEquipmodelconfig.ModelId;
        }
        // A resulting model id of 0 loads no weapon and leaves curweaponResId unchanged.
        if (modelId == 0)
        {
            return;
        }
        if (_uiModel != null)
        {
            _uiModel.LoadWeapon(modelId, callWeaponBack, ResId, SetWeaponEffect);
        }
        else
        {
            Log.LogError("_uiModel已经销毁了但是回调没有清除");
        }
        curweaponResId = modelId;
    }

    /// <summary>
    /// 展示时装武器
    /// </summary>
    public void ShowFashionWeapon(int weaponResId, Action fashionWeaponCallback = null)
    {
        // weaponResId goes straight to LoadWeapon as a model id, with no config lookup and no zero
        // check. The SetWeaponEffect callback still reads the weaponId field, not this id.
        if (_uiModel != null)
        {
            _uiModel.LoadWeapon(weaponResId, fashionWeaponCallback, ResId, SetWeaponEffect);
        }
        else
        {
            Log.LogError("_uiModel已经销毁了但是回调没有清除");
        }
    }

    void ShowPlayerTrump()
    {
        // Uses the same skip rule as ShowPlayerWing, keyed on trumpId and curTrumpId.
        if (trumpId > 0 && curTrumpId != trumpId)
        {
            if (_uiModel != null)
            {
                _uiModel.LoadTrump(trumpId, callBack, ResId, SetTrumpEffect);
            }
            else
            {
                Log.LogError("_uiModel已经销毁了但是回调没有清除");
            }
        }
        curTrumpId = trumpId;
    }

    /// <summary>
    /// 重新添加模型并染色
    /// </summary>
    public void ReAddModelThenDye(DyeData dyeInfo, int resId, int wingId, int layer, Action callBack = null, int wid = 600, int height = 450, Vector3 target = default(Vector3), float scaleValue = 1f, bool _isNeedChangeShader = true, int isweaponId = 0)

    {
        // The config is checked before any field changes, so an unknown resId leaves the display
        // as it was.
        ConfigResmodel configResModel = ConfigManager.GetConfig<ConfigResmodel>(resId);
        if (configResModel == null)
        {
            Log.LogError("模型不存在:id = " + resId);
            return;
        }
        ResId = resId;
        info = dyeInfo;
        this.wingId = wingId;
        this.callBack = callBack;
        isNeedChangeShader = _isNeedChangeShader;
        weaponId = isweaponId;
        // The ids and callback above are stored even when a model already exists and nothing is
        // rebuilt. Later calls such as ShowWeapon or SetWingEffect read the new values.
        if (_uiModel != null)
            return;
        ClearMaterials();
        _uiModel = UGUITools.AddMissingComponent<UIComModel>(go);
        _uiModel.SetParam(wid, height, target);
        _uiModel.CreateModel("prefab/char/" + configResModel.ResUrl, layer, false, scaleValue, true, () =>
        {
            // The stored callBack runs after the wing and weapon loads have been started.
            ShowPlayerWing();
            ShowWeapon();
            if (this.callBack != null)
                this.callBack();
        },
        180, 0, UIComModel.AnimationType.OnlyShow);
    }

    /// <summary>
    /// 展示染色模型
    /// </summary>
    public void ShowBodyWithColoringData(int resId, int wingId, int layer, System.Action callBack = null, int wid = 600, int height = 450, Vector3 target = default(Vector3), float scaleValue = 1f, bool _isNeedChangeShader = true, int weaponResId = 0)
    {
        ConfigResmodel configResModel = ConfigManager.GetConfig<ConfigResmodel>(resId);
        if (configResModel == null)
        {
            Log.LogError("模型不存在:id = " + resId);
            return;
        }
        ResId = resId;
        this.wingId = wingId;
        this.callBack = callBack;
        isNeedChangeShader = _isNeedChangeShader;

        if (_uiModel != null)
            return;
        ClearMaterials();
        _uiModel = UGUITools.AddMissingComponent<UIComModel>(go);
        _uiModel.SetParam(wid, height, target);
        _uiModel.CreateModel("prefab/char/" + configResModel.ResUrl, layer, false, scaleValue, true, () =>
        {
            ShowPlayerWing();
            // Unlike ReAddModelThenDye, no dye data is stored and the weaponId field is not
            // changed; the weapon is weaponResId, loaded through ShowFashionWeapon.
            ShowFashionWeapon(weaponResId);
            if (this.callBack != null)
                this.callBack();
        },
        180, 0, UIComModel.AnimationType.OnlyShow);
    }

    /// <summary>
    /// 切换武器 因为还不能在当前模型实例（武器特效）上进行换肤 所以必须重新加载一套模型
    /// </summary>
    public void SwitchWeapon(int weaponResId, Action switchWeaponCallback = null)
    {
        if (this._uiModel == null)
        {
            Debug.LogError("_uiModel == null");
            return;
        }

        // The old weapon is deleted and listOther is dropped before loading. The next
        // GetMaterial(true) then rescans the model, and that rescan rebuilds all four lists, not
        // only the weapon list.
        this._uiModel.DeleteWeapon();
        this.ClearWeaponFashionMat();
        ShowFashionWeapon(weaponResId, switchWeaponCallback);

    }

    public void ReAddModelThenDyeWithData(PlayerAppearanceData pa, int layer, System.Action callBack = null, int wid = 600, int height = 450, Vector3 target = default(Vector3), float scaleValue = 1f, bool isPlayAction = false)
    {

        // A null appearance does nothing.
        if (pa == null)
        {
            return;
        }
        DyeData dyeInfo = pa.cur_dye;
        var wingId = pa.wing_id;
        var modelId = pa.model_id;
        // model_id is looked up as a career config; its ModelId is the resource model, and that
        // model's ResUrl gives the prefab path.
        ConfigCareerconfig configCareerConfig = ConfigManager.GetConfig<ConfigCareerconfig>(modelId);
        if (configCareerConfig == null)
        {
            Log.LogError("ConfigCareerconfig不存在:id = " + modelId);
            return;
        }
        var resId = configCareerConfig.ModelId;
        ConfigResmodel configResModel = ConfigManager.GetConfig<ConfigResmodel>(resId);
        if (configResModel == null)
        {
            Log.LogError("模型不存在:id = " + resId);
            return;
        }
        ResId = resId;
        info = dyeInfo;
        weaponId = pa.weapon_model_id;
        this.wingId = wingId;
        this.callBack = callBack;
        // With a model already built, only the weapon is refreshed from the new weapon_model_id;
        // body and wing stay as loaded.
        if (_uiModel != null)
        {
            ShowWeapon();
            return;
        }
        ClearMaterials();
        _uiModel = UGUITools.AddMissingComponent<UIComModel>(go);
        _uiModel.SetParam(wid, height, target);
        // This load callback starts only the wing and weapon. The stored callBack reaches
        // UIComModel only through LoadWing.
        _uiModel.CreateModel("prefab/char/" + configResModel.ResUrl, layer, isPlayAction, scaleValue, true, () =>
        {
            ShowPlayerWing();
            ShowWeapon();
        },
        180, 0, UIComModel.AnimationType.OnlyShow);
    }

    public void ChangeShowWeapon(int weapon_model_id)
    {
        // The id is stored even without a model, but loaders that set their own weapon id
        // overwrite it.
        weaponId = weapon_model_id;
        if (_uiModel != null)
        {
            ShowWeapon();
        }
    }

    public void ReAddMonsterModelThenDye(int resId, int layer, int wingId = 0, int dyeIndex = 0, System.Action callBack = null, int wid = 600, int height = 450, Vector3 target = default(Vector3), float scaleValue = 1f, float offsetY = 0f, int rotate = 180, bool playMo = false, UIComModel.AnimationType anim = UIComModel.AnimationType.OnlyShow, List<List<string>> _ModelEffects = null)

    {
        ConfigResmodel configResModel = ConfigManager.GetConfig<ConfigResmodel>(resId);
        if (configResModel == null)
        {
            Log.LogError("ConfigResmodel不存在：id=" + resId);
            return;
        }

        DyeData dyeInfo = new DyeData();
        List<List<int>> dyeListData = null;
        // The config's DyeData is used only when its first row has exactly 3 entries. Otherwise a
        // single row of three zeros is used, so index 0 can always be read.
        if (configResModel.DyeData != null && configResModel.DyeData.Count > 0 && configResModel.DyeData[0].Count == 3)
        {
            dyeListData = configResModel.DyeData;
        }
        else
        {
            dyeListData = new List<List<int>>();
            dyeListData.Add(new List<int>());
            dyeListData[0].Add(0);
            dyeListData[0].Add(0);
            dyeListData[0].Add(0);
        }
        // An index past the last row is logged and reset to 0.
        if (dyeIndex >= dyeListData.Count)
        {
            Log.LogError("ReAddMonsterModelThenDye怪物染色索引有误"+ dyeIndex);
            dyeIndex = 0;
        }
        // The row at dyeIndex gives hair, clothes and peishi in that order. For example, DyeData
        // [[1,2,3],[4,5,6]] with dyeIndex 1 yields 4, 5 and 6.
        dyeInfo.hair = dyeListData[dyeIndex][0];
        dyeInfo.clothes = dyeListData[dyeIndex][1];
        dyeInfo.peishi = dyeListData[dyeIndex][2];
        ResId = resId;
        info = dyeInfo;
        this.wingId = wingId;
        this.callBack = callBack;
        if (_uiModel != null)
            return;
        ClearMaterials();
        _uiModel = UGUITools.AddMissingComponent<UIComModel>(go);
        _uiModel.SetParam(wid, height, target);
        // Rotation, vertical offset, animation type and model effect lists come from the caller,
        // instead of the fixed 180, 0 and OnlyShow that the other loaders pass.
        _uiModel.CreateModel("prefab/char/" + configResModel.ResUrl, layer, playMo, scaleValue, true, () =>
        {
            ShowPlayerWing();
            ShowWeapon();
            if (callBack != null)
                callBack();
        },
        rotate, offsetY, anim, true, _ModelEffects);
    }

    public void SetWingEffect()
    {
        // Passed to LoadWing as its finishing callback. It adds the wing config's WingEffect
        // entries to the model.
        ConfigWingconfig configWing = ConfigManager.GetConfig<ConfigWingconfig>(wingId);
        if (configWing != null)
        {
            AddEffectInRole(configWing.WingEffect);
        }
    }

    public void SetTrumpEffect()
    {
        ConfigTrump configTrump = ConfigManager.GetConfig<ConfigTrump>(trumpId);
        if (configTrump != null)
        {
            AddEffectInRole(configTrump.TrumpEffect);
        }
    }

    public void SetWeaponEffect()
    {
        // Nothing is added when weaponId has no equip config, or when that model's Sfx string is
        // missing or empty.
        ConfigEquipmodelconfig configEquipment = ConfigManager.GetConfig<ConfigEquipmodelconfig>(weaponId);
        if (configEquipment == null)
        {
            return;
        }
        ConfigResmodel configModel = ConfigManager.GetConfig<ConfigResmodel>(configEquipment.ModelId);
        if (configModel != null && !string.IsNullOrEmpty(configModel.Sfx))
        {
            // The Sfx string is split by StringUtil.FormatStr22DList into rows that
            // AddEffectInRole reads.
            List<List<string>> EffectList = StringUtil.FormatStr22DList(configModel.Sfx);
            AddEffectInRole(EffectList);
        }
    }

    void AddEffectInRole(List<List<string>> EffectList)
    {
        // _uiModel.modelGo must exist, since each row's bone is searched under it.
        if (EffectList == null)
            return;
        // Each row is read as [effect name, bone name]. For example, a row ["a", "b"] loads
        // "sfx/prefabs/a" on bone "b".
        foreach (List<string> effecConfig in EffectList)
        {
            string Bone = effecConfig[1];
            string effName = effecConfig[0];
            string url = string.Format("{0}{1}", "sfx/prefabs/", effName);
            Transform boneBody = RoleUtil.GetBoneByName(_uiModel.modelGo.transform, Bone, 0, SpecialEffectPosition.BODY);
            int st = EffectUtil.ShowUIModelEffect(url, boneBody, Vector3.zero, null);
            // The handle and url are recorded and the asset reference is raised; ClearEffect
            // undoes both. Dictionary.Add throws if the same handle is already recorded.
            ModelEffectDic.Add(st, url);
            ResourceManager.AddRef(url);
        }
    }

    void ClearEffect()
    {
        // Releases each reference and hides each effect, then empties the map, so a second call
        // does nothing.
        foreach (var item in ModelEffectDic)
        {
            ResourceManager.RemoveRef(item.Value);
            EffectUtil.HideUIModelEffect(item.Key);
        }
        ModelEffectDic.Clear();
    }

    public void LoadSelfModel(System.Action callBack = null, int wid = 600, int height = 450, Vector3 target = default(Vector3), bool isDrag = true)
    {
        // Takes the current dye and weapon from RoleControl.SelfData, then builds through
        // ReAddModel, which does nothing if a model already exists.
        info = RoleControl.SelfData.CurShowDye;
        ReAddModel(callBack, wid, height, target, isDrag, 1f, null, RoleControl.SelfData.weaponId);
    }

    public void LoadColor(System.Action callBack)
    {
        // Zeroes the counter that CheckLoadCallBack uses. callBack fires when the count reaches 2,
        // which needs this clothes texture and one weapon texture from LoadWeaponFashionColor. A
        // weapon texture counted before this reset is lost.
        loadedAll = 0;
        loadColorCallBack = callBack;

        // A ResId of 0 or less falls back to the player's own ResId.
        if (ResId <= 0)
        {
            ShaderChangeUtil.LoadClothesColorTex(RoleControl.SelfData.ResId, LoadClothesColorTexed);
        }
        else
        {
            ShaderChangeUtil.LoadClothesColorTex(ResId, LoadClothesColorTexed);
        }
    }

    public void LoadWeaponFashionColor(int weaponFasionCfgId, System.Action callback)
    {
        // Completion is counted through CheckLoadCallBack toward the callback set by LoadColor.
        ShaderChangeUtil.LoadFashionWeaponColorTex(weaponFasionCfgId, this.LoadWeaponColorTexed);
    }

    public void ClearWeaponFashionMat()
    {
        // Drops the weapon list without destroying its materials, so the next GetMaterial call for
        // weapons rescans the model.
        if (listOther != null)
        {
            listOther.Clear();
            listOther = null;
        }
    }

    public void ChangeRole(DyeType type, string dyeType, List<string> listData)
    {
        // Weapon and Weapon1 dye the weapon materials; every other DyeType dyes the body list.
        if (type == DyeType.Weapon || type == DyeType.Weapon1)
        {
            ShaderChangeUtil.ChangeRole(dyeType, listData, GetMaterial(true), false);
        }
        else
        {
            ShaderChangeUtil.ChangeRole(dyeType, listData, GetMaterial(false), false);
        }
    }

    /// <summary>
    /// 隐藏显示模型
    /// </summary>
    public void Visible(bool isVisible)
    {
        // Does nothing before a model is built.
        if (_uiModel != null)
        {
            _uiModel.Visible(isVisible);
        }
    }

    /// <summary>
    /// Material caches filled together by GetMaterial: list holds body materials, listOther holds
    /// the weapon materials, and listWing and listTrump hold the two other name groups. A null list
    /// means it has not been collected yet.
    /// </summary>
    List<Material> list;
    List<Material> listOther;
    List<Material> listWing;
    List<Material> listTrump;

    protected Material[] GetMaterial(bool isWeopn)
    {
        // Returns the requested cached list if it exists. Otherwise it rescans and rebuilds all
        // four lists, even if only one was missing.
        if (isWeopn)
        {
            if (listOther != null)
                return listOther.ToArray();
        }
        else
        {

            if (list != null)
                return list.ToArray();
        }
        list = new List<Material>();
        listOther = new List<Material>();
        listWing = new List<Material>();
        listTrump = new List<Material>();
        // With no model it logs and returns an empty array. The empty lists stay cached, so later
        // calls return empty arrays without rescanning until ClearMaterials runs.
        if (_uiModel == null || _uiModel.modelGo == null)
        {
            Log.LogError("dyeRoleDisplay uimodel  为空");
            return list.ToArray();
        }

        var roleDyeSkinMeshRenderer = _uiModel.modelGo.GetComponentsInChildren<SkinnedMeshRenderer>();
        if (roleDyeSkinMeshRenderer == null)
        {
            Log.LogError("_uiModel.modelGo.SkinnedMeshRenderer   为空");
            return list.ToArray();
        }
        for (int i = 0; i < roleDyeSkinMeshRenderer.Length; i++)
        {
            var roleSkinMeshRenderer = roleDyeSkinMeshRenderer[i];

            // Renderer.materials returns instances for this renderer, and ClearMaterials later
            // destroys them.
            var materials = roleSkinMeshRenderer.materials;
            if (materials != null)
            {
                for (int j = 0; j < materials.Length; j++)
                {
                    // The name tests run in order, so a name that matches several substrings goes
                    // to the first matching group. For example, a name containing both "chibang"
                    // and "_w" is a wing material.
                    if (materials[j].name.IndexOf("chibang") >= 0)
                    {//翅膀
                        listWing.Add(materials[j]);
                    }
                    else if (materials[j].name.IndexOf("fabao") >= 0)
                    {//法宝
                        listTrump.Add(materials[j]);
                    }
                    else if (materials[j].name.IndexOf("_w") >= 0 || materials[j].name.IndexOf("artifact") >= 0)
                    {
                        listOther.Add(materials[j]);
                    }
                    else
                    {
                        list.Add(materials[j]);
                    }
                }
            }
        }
        if (isWeopn)
        {
            return listOther.ToArray();
        }
        return list.ToArray();
    }

    private void LoadClothesColorTexed(UnityEngine.Object obj, string p)
    {
        Material[] listColor = GetMaterial(false);
        Texture tex = obj as Texture;
        for (var i = 0; i < listColor.Length; i++)
        {
            // Because of the break, only the first body material whose name lacks both "_w" and
            // "chibang" gets the texture.
            if (listColor[i].name.IndexOf("_w") < 0 && listColor[i].name.IndexOf("chibang") < 0)
            {
                listColor[i].SetTexture("_HSVChannelTex", tex);
                break;
            }
        }
        CheckLoadCallBack();
    }

    private void LoadWeaponColorTexed(UnityEngine.Object obj, string p)
    {
        Material[] listColor = GetMaterial(true);
        Texture tex = obj as Texture;
        for (var i = 0; i < listColor.Length; i++)
        {
            // Every weapon material gets the texture; this name test repeats the rule that put
            // them in listOther.
            if (listColor[i].name.IndexOf("_w") >= 0 || listColor[i].name.IndexOf("artifact") >= 0)
            {
                listColor[i].SetTexture("_HSVChannelTex", tex);
            }
        }
        CheckLoadCallBack();
    }

    void CheckLoadCallBack()
    {
        // The callback fires once, on the second completion, and is then cleared; any later
        // completion only raises the count.
        ++loadedAll;
        if (loadColorCallBack != null && loadedAll == 2)
        {
            loadColorCallBack();
            loadColorCallBack = null;
        }
    }

    int loadedAll = 0;
    System.Action loadColorCallBack;

    public void Clear()
    {
        // Effects and materials are released before the model. callBack is dropped even when no
        // model exists, curWingId is reset only when a model existed, and curTrumpId is kept.
        ClearEffect();
        ClearMaterials();
        if (callBack != null)
        {
            callBack = null;
        }
        if (_uiModel == null)
            return;

        _uiModel.Dispose();
        _uiModel = null;
        curWingId = 0;
    }

    void ClearMaterials()
    {
        // Destroys every cached material instance and nulls each list, so the next GetMaterial
        // rescans the model.
        if (list != null)
        {
            foreach (var mat in list)
            {
                UnityEngine.Object.Destroy(mat);
            }
            list.Clear();
            list = null;
        }
        if (listOther != null)
        {
            foreach (var mat in listOther)
            {
                UnityEngine.Object.Destroy(mat);
            }
            listOther.Clear();
            listOther = null;
        }
        if (listWing != null)
        {
            foreach (var mat in listWing)
            {
                UnityEngine.Object.Destroy(mat);
            }
            listWing.Clear();
            listWing = null;
        }
        if (listTrump != null)
        {
            foreach (var mat in listTrump)
            {
                UnityEngine.Object.Destroy(mat);
            }
            listTrump.Clear();
            listTrump = null;
        }
    }

    public void Dispose()
    {
        // Releases the same effects and materials as Clear. Here callBack, curWingId and
        // curTrumpId are reset only when a model existed.
        ClearEffect();
        ClearMaterials();
        if (_uiModel == null)
            return;

        _uiModel.Dispose();
        _uiModel = null;
        if (callBack != null)
        {
            callBack = null;
        }
        curWingId = 0;
        curTrumpId = 0;
    }
}
