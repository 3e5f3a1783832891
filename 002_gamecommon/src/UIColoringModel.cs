/*
 * Builds and recolours a player character preview for UI: it gets a UIComModel component on the
 * given GameObject and loads a body model, and that model's load callback starts loading the
 * weapon and then the wing. Each part is chosen from PlayerFashionData and the config tables in
 * priority order (fashion, holy or god item, then default), and any missing asset falls back to a
 * default path. Fashion parts are dyed by switching their material to an HSV shader, loading a
 * channel texture and writing blue and green hue, saturation and value floats taken from the dye
 * config. CreateModel is a simpler path: it loads one model and sorts its materials into body,
 * weapon and wing lists by name, and ColoringRole, ColoringShader and the Load…ColoringTex methods
 * then edit those lists. Bone effects are recorded in ModelEffectDic so ClearEffect can release
 * them, and Dispose tears down materials, effects and the component.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Random = UnityEngine.Random;
using Object = UnityEngine.Object;

public class UIColoringModel
{
    /// <summary>
    /// Host object for the UIComModel component; set only in the constructor and never replaced.
    /// </summary>
    private GameObject _go;
    /// <summary>
    /// Null until ShowCompleteBody or CreateModel runs, and null again after Dispose; pending
    /// weapon and wing load callbacks check it and stop when it is null.
    /// </summary>
    public UIComModel uiModel
    {
        get
        {
            return _uiModel;
        }
    }
    private UIComModel _uiModel;
    /// <summary>
    /// Material instances taken from the loaded model's renderers by SetMaterials, split into body,
    /// weapon and wing lists; ClearMaterials destroys and empties all three.
    /// </summary>
    protected List<Material> _mainModelMaterialList = new List<Material>();
    protected List<Material> _weaponSZMaterialList = new List<Material>();
    protected List<Material> _wingMaterialList = new List<Material>();

    /// <summary>
    /// Reset to one at the start of every wing load, then overwritten from the fashion or wing
    /// config when one applies.
    /// </summary>
    private Vector3 _wingScale = Vector3.one;
    /// <summary>
    /// Never reset between loads: it starts at (0, -0.3, 0) and changes only when a config supplies
    /// offsets, so a wing without offsets keeps the position left by the previous load.
    /// </summary>
    private Vector3 _wingPos = new Vector3(0, -0.3f, 0);
    /// <summary>
    /// Maps each effect id returned by EffectUtil.ShowUIModelEffect to its sfx path, so ClearEffect
    /// can both hide the effect and release the path's reference.
    /// </summary>
    private Dictionary<int, string> ModelEffectDic = new Dictionary<int, string>();

    // 临时存储光效列表参数
    private List<List<string>> modelEffectListParam;

    public UIColoringModel(GameObject gameObject)
    {
        _go = gameObject;
    }


    /// <summary>
    /// 主角处理(染色、武器，翅膀)
    /// </summary>
    /// <param name="width"></param>
    /// <param name="height"></param>
    /// <param name="target"></param>
    /// <param name="isDrag"></param>
    /// <param name="scale"></param>
    /// <param name="shouldOffset"></param>
    /// <param name="rotaY"></param>
	/// <param name="offsetY"></param>
    public void ShowCompleteBody(PlayerFashionData playerFashionData, int width = 600, int height = 450, Vector3 target = default(Vector3), bool isDrag = true, float scale = 1, bool shouldOffset = true, float rotaY = 180, float offsetY = 0, Action mainBodyLoadedCallback = null, Action weponLoadedCallback = null, Action wingLoadCallback = null)
    {
        // A second call while a model exists does nothing; Dispose must run first so a new body
        // can be shown on this object.
        if (_uiModel != null) return;

        _uiModel = _go.AddMissingComponent<UIComModel>();
		_uiModel.SetParam(width, height, target);

        Renderer _mainModelRenderer = null;
        // Starts as the base body resource and may be replaced below by a fashion or holy model
        // id.
        int resId = playerFashionData.resId;

        //判断是否是时装 
        bool mainBodyNeedColoring = false;
        ConfigFashiondress fashionCfg = null; //时装配置表
        ConfigFashiondressdata colorCfg = null; //染色配置表
        // A fashion applies only without holy equipment; for example fashionId 5 with holyId 0
        // loads the fashion's modelPath and marks the body for dyeing, while any non-zero holyId
        // skips this block.
        if (playerFashionData.fashionId != 0 && playerFashionData.holyId == 0) //有时装  木有圣装状态下
        {
            mainBodyNeedColoring = true;
            fashionCfg = ConfigManager.GetConfig<ConfigFashiondress>(playerFashionData.fashionId);
            colorCfg = ConfigManager.GetConfig<ConfigFashiondressdata>(playerFashionData.fashionColorId);
            resId = fashionCfg.modelPath;

        } 
        // Holy equipment overrides the body model and turns dyeing off, whatever the fashion
        // fields hold.
        if (playerFashionData.holyId != 0)//判断是否是圣装状态
        { 
            mainBodyNeedColoring = false;
            resId = HolyEquipModel.GetResModelId(playerFashionData.holyId, playerFashionData.careerId);
        }

        string path = ResUtil.GetPlayerResUrl(resId);

        //如果这个模型不存在，则读取对应职业的默认模型
        if (!ResourceManager.HasAssets(path))
        {
            ConfigCareerconfig careerCfg = ConfigManager.GetConfig<ConfigCareerconfig>(playerFashionData.careerId);
            ConfigResmodel resCfg = ConfigManager.GetConfig<ConfigResmodel>(careerCfg.ModelId);
            path = "prefab/char/" + resCfg.ResUrl;
            mainBodyNeedColoring = false;

        }

        // The lambda runs once the body has loaded; weapon and wing loads start only from there,
        // because they attach to the model that UIComModel now holds.
        _uiModel.CreateModel(path, 15, true, scale, isDrag,
            () =>
            {
				if(mainBodyNeedColoring) //处理主角身体的染色
				{
                    // Includes inactive children but takes only the first renderer found, so only
                    // that renderer's material is dyed.
                    _mainModelRenderer = _uiModel.modelGo.GetComponentInChildren<Renderer>(true);
                    ColoringMainBody(_mainModelRenderer.material, fashionCfg, colorCfg);

				}

                //加载武器  
                LoadWeapon(resId, playerFashionData.fashionWeaponId, playerFashionData.fashionWeaponColorId, playerFashionData.weaponId, playerFashionData.godWeaponId, rotaY, scale, offsetY, weponLoadedCallback);

				//加载翅膀
                LoadWing(playerFashionData.holyId, playerFashionData.fashionWingId, playerFashionData.fashionWingColorId, playerFashionData.wingId, rotaY, scale, offsetY, wingLoadCallback);

                // Called after the weapon and wing loads are requested; the weapon and wing
                // callbacks report separately when each part is attached.
                if (mainBodyLoadedCallback != null)
                    mainBodyLoadedCallback();

            }, rotaY, offsetY, UIComModel.AnimationType.OnlyShow,
            shouldOffset);

    }

	/// <summary>
	/// 创建UIModel 与 ShowModel可以任选一个
	/// </summary>
	/// <param name="resId">模型ResId</param>
	/// <param name="idleLayer">idle动作层数</param>
	/// <param name="width">模型渲染框宽</param>
	/// <param name="height">模型渲染框高</param>
	/// <param name="target">模型偏移量</param>
	/// <param name="isDrag">模型拖拽</param>
	/// <param name="scale">模型缩放</param>
	/// <param name="anim">动画播放类型</param>
	/// <param name="playMotion">是否播放动作</param>
	/// <param name="shouldOffset">表明是否需要根据IdleMotion的数据对模型进行偏移</param>
	/// <param name="rotaY">旋转Y</param>
	/// <param name="offsY">位置Y</param>
	/// <param name="modelEffects">模型身上的光效种类</param>
	public void CreateModel(int resId, int defaultResId, Action callBack = null, int width = 600, int height = 450, Vector3 target = default(Vector3),
			bool isDrag = true, float scale = 1, int layer = 15, UIComModel.AnimationType anim = UIComModel.AnimationType.OnlyShow, bool playMotion = true,
			bool shouldOffset = true, float rotaY = 180, float offsY = 0, List<List<string>> modelEffects = null)
    {
        // Destroys the previous model's material instances first, so the lists don't mix old and
        // new entries when SetMaterials refills them.
        this.ClearMaterials();
    	_uiModel = _go.AddMissingComponent<UIComModel>();
    	_uiModel.SetParam(width, height, target);
    	string path = ResUtil.GetPlayerResUrl(resId);
    	// LoadModelCallback runs before the caller's callBack, so the material lists are already
    	// filled when the caller starts colouring.
    	_uiModel.CreateModel(path, layer, playMotion, scale, isDrag, () =>
    	{
    		LoadModelCallback();
    		if (callBack != null) callBack();
    	}, rotaY, offsY, anim, shouldOffset, modelEffects);
    }


    /// <summary>
    /// 根据类型处理染色
    /// </summary> 
    public void ColoringRole(DyeType type, string dyeType, List<string> listData)
    {
        // Copies the selected list into an array for ShaderChangeUtil; before any model has loaded
        // the array is empty.
        Material[] materials = this.GetColoringMatList(type).ToArray();
        ShaderChangeUtil.ChangeRole(dyeType, listData, materials, false);
    }

    /// <summary>
    /// 根据类型处理染色
    /// </summary> 
    public void ColoringShader(DyeType type, string dyeType, List<string> listData)
    {
        // Selects materials the same way as ColoringRole but hands them to the wing shader helper
        // instead.
        Material[] materials = this.GetColoringMatList(type).ToArray();
        ShaderChangeUtil.ChangeColoringWingShader(dyeType, listData, materials);
    }


    /// <summary>
    /// Reads the weapon list inside the load callback, so the texture goes to whatever weapon
    /// materials exist when it arrives; if the loaded object is not a Texture, tex is null and that
    /// null is set.
    /// </summary>
    public void LoadWeaponSZColoringTex(int weaponFahsionId, Action callback = null)
    {

        ShaderChangeUtil.LoadFashionWeaponColorTex(weaponFahsionId, (obj, path)=>
        {
            List<Material> materials = GetColoringMatList(DyeType.Weapon);
            Texture tex = obj as Texture;
            for (int i = 0; i < materials.Count; i++)
            {
                var mat = materials[i];
                mat.SetTexture("_HSVChannelTex", tex);
            }

            if (callback != null)
                callback();
        });

    }


    /// <summary>
    /// Works the same way as the weapon version, but uses the wing colour texture and the wing
    /// material list.
    /// </summary>
    public void LoadWingSZColoringTex(int wingFashionId, Action callback = null)
    {
        ShaderChangeUtil.LoadFashionWingColorTex(wingFashionId, (obj, path) =>
            {
                List<Material> materials = GetColoringMatList(DyeType.Wing);
                Texture tex = obj as Texture;
                for (int i = 0; i < materials.Count; i++)
                {
                    var mat = materials[i];
                    mat.SetTexture("_HSVChannelTex", tex);
                }

                if (callback != null)
                    callback();
            });
    }

    /// <summary>
    /// Any DyeType other than Weapon or Wing falls through to the main body list.
    /// </summary>
    protected List<Material> GetColoringMatList(DyeType type)
    {
        if (type == DyeType.Weapon)
        {
            return _weaponSZMaterialList;
        }
        else if (type == DyeType.Wing)
        {
            return _wingMaterialList;
        }
        else
        {
            return _mainModelMaterialList;
        }
    }

    /// <summary>
    /// 清除染色相关材质资源
    /// </summary>
    public void ClearMaterials()
    {
        // The shown code never sets the lists to null, since they are created at declaration; each
        // list is destroyed and then cleared so later calls find it empty.
        if (_mainModelMaterialList != null)
        {
            for (int k = 0; k < _mainModelMaterialList.Count; k++)
            {
                // Object.Destroy frees the per-renderer material copies that Renderer.materials
                // handed out in SetMaterials.
                Object.Destroy(_mainModelMaterialList[k]);
            }

            _mainModelMaterialList.Clear();
        }

        if (_weaponSZMaterialList != null)
        {
            for (int k = 0; k < _weaponSZMaterialList.Count; k++)
            {
                Object.Destroy(_weaponSZMaterialList[k]);
            }

            _weaponSZMaterialList.Clear();
        }

        if (_wingMaterialList != null)
        {
            for (int k = 0; k < _wingMaterialList.Count; k++)
            {
                Object.Destroy(_wingMaterialList[k]);
            }

            _wingMaterialList.Clear();
        }
    }


    /// <summary>
    /// 把modelGo上的所有材质添加到_materialList中
    /// </summary>
    protected void SetMaterials()
    {
        // Without the includeInactive flag only active renderers are found, so materials on
        // inactive children are not collected.
        Renderer[] modelRenderers = _uiModel.modelGo.GetComponentsInChildren<Renderer>();

        foreach (Renderer rd in modelRenderers)
        {
            // Renderer.materials returns material instances owned by this renderer, which is why
            // ClearMaterials destroys them later.
            Material[] materials = rd.materials;
            foreach (Material mt in materials)
            {
                // Sorts by name substring, with the weapon test first: a material named
                // "x_weapon_sz (Instance)" goes to the weapon list, and a name containing both
                // "weapon_sz" and "wing_sz" also goes there.
                if (mt.name.IndexOf("weapon_sz") >= 0 || mt.name.IndexOf("artifact_sz") >= 0)
                {
                    _weaponSZMaterialList.Add(mt);
                }
                else if(mt.name.IndexOf("wing_sz") >= 0)
                {
                    _wingMaterialList.Add(mt);
                }
                else
                {
                    _mainModelMaterialList.Add(mt);
                }
                
            }
        }
    }

    /// <summary>
    /// Called only from CreateModel's load callback, after modelGo exists.
    /// </summary>
    protected void LoadModelCallback()
    {
        SetMaterials();
    }

    /// <summary>
    /// Skips properties the shader lacks, so the colouring helpers can be used on materials whose
    /// shader has none of these slots.
    /// </summary>
    private void SetShaderFloat(Material material, string propName, float value)
    {
        if (material.HasProperty(propName))
        {
            material.SetFloat(propName, value);
        }
    }

    /// <summary>
    /// Writes the blue channel's hue, saturation and value; SetColoringGreen below does the same
    /// for the green channel.
    /// </summary>
    private void SetColoringBlue(Material mat, float h, float s, float v)
    {
        SetShaderFloat(mat, "_HueBlue", h);
        SetShaderFloat(mat, "_SaturationBlue", s);
        SetShaderFloat(mat, "_ValueBlue", v);
    }

    private void SetColoringGreen(Material mat, float h, float s, float v)
    {
        SetShaderFloat(mat, "_HueGreen", h);
        SetShaderFloat(mat, "_SaturationGreen", s);
        SetShaderFloat(mat, "_ValueGreen", v);
    }

    /// <summary>
    /// 处理身体部分的染色
    /// </summary>
    private void ColoringMainBody(Material mainBodyMat, ConfigFashiondress fashionCfg, ConfigFashiondressdata colorCfg)
    {
        // Swaps the shader on the material passed in from the body renderer before any texture is
        // bound.
        mainBodyMat.shader = ResourceManager.GetShader("Custom/CharacterSimpleHSV");
        string shaderPath = "complete/charhsvalpha/" + fashionCfg.colorPic + ".tex";
        // The texture path is built from fashionCfg.colorPic, and a reference is added before the
        // load is requested.
        ResourceManager.AddRef(shaderPath);

        // DyeData must hold at least two rows of at least six entries: columns 3, 4 and 5 are h, s
        // and v, so a first row ending in "0.5","1","0.8" gives blue hue 0.5, saturation 1 and
        // value 0.8, while row 1 feeds green.
        ResourceManager.LoadAsset(shaderPath, (tObj, p) =>
        {
            Texture hsvTexture = tObj as Texture;
            mainBodyMat.SetTexture("_HSVChannelTex", hsvTexture);

            //临时用，Blue用到第1个染色数据,Green用到第2个染色数据
            List<List<string>> dyeData = colorCfg.DyeData;

            float hBlue = StringUtil.Str2Float(dyeData[0][3]);
            float sBlue = StringUtil.Str2Float(dyeData[0][4]);
            float vBlue = StringUtil.Str2Float(dyeData[0][5]);
            float hGreen = StringUtil.Str2Float(dyeData[1][3]);
            float sGreen = StringUtil.Str2Float(dyeData[1][4]);
            float vGreen = StringUtil.Str2Float(dyeData[1][5]);
            SetColoringBlue(mainBodyMat, hBlue, sBlue, vBlue);
            SetColoringGreen(mainBodyMat, hGreen, sGreen, vGreen);
        });
    }


    private void LoadWeapon(int mainBodyResId, int fashionWeaponId, int fashionWeaponColorId, int weaponId, int godWeaponId, float rotaY, float scale,  float offsetY, Action weaponLoadedCallback = null)
    {
        // Each branch below assigns the path; the empty string is only the starting value.
        string path = "";
        bool weaponNeedColoring = false;
        ConfigFashionweapon fashionWeaponCfg = null;
        ConfigFashionweapondata fahsionWeaponColorCfg = null;

        WeaponDisplayType weaponDisplayType = WeaponDisplayType.normalWeapon;
        // Priority is fashion weapon, then god weapon, then the default weapon listed in the
        // body's ConfigResmodel; only the fashion weapon is dyed.
        if (fashionWeaponId != 0)//时装有      
        {
            weaponNeedColoring = true;
            //这个武器 显示的是时装武器模型 
            fashionWeaponCfg = ConfigManager.GetConfig<ConfigFashionweapon>(fashionWeaponId);
            fahsionWeaponColorCfg = ConfigManager.GetConfig<ConfigFashionweapondata>(fashionWeaponColorId);

            path = ResUtil.GetPlayerResUrl(fashionWeaponCfg.modelPath);
            weaponDisplayType = WeaponDisplayType.fashionWeapon;

        }
        else  //时装木有武器的情况下
        {
            weaponNeedColoring = false;

            if (godWeaponId != 0)//只有神武的情况下
            {
                //这个武器 显示的是神武的模型 
                ConfigEquipmodelconfig weaponCfg = ConfigManager.GetConfig<ConfigEquipmodelconfig>(godWeaponId);  //武器模型资源
                path = ResUtil.GetPlayerResUrl(weaponCfg.ModelId);
                weaponDisplayType = WeaponDisplayType.godWeapon;
                
            }
            else 
            {
                //这个武器 显示的是默认的模型
                ConfigResmodel resCfg = ConfigManager.GetConfig<ConfigResmodel>(mainBodyResId);
                path = ResUtil.GetPlayerResUrl(resCfg.DefaultWeaponId);
                weaponDisplayType = WeaponDisplayType.normalWeapon;
            }

        }

        // A missing asset falls back to the default weapon and resets both the dye flag and the
        // display type, so no god-weapon effect or dye is applied to it.
        if (!ResourceManager.HasAssets(path))
        {
            weaponNeedColoring = false;
            weaponDisplayType = WeaponDisplayType.normalWeapon;
            ConfigResmodel resCfg = ConfigManager.GetConfig<ConfigResmodel>(mainBodyResId);
            path = ResUtil.GetPlayerResUrl(resCfg.DefaultWeaponId);
        }
       
        // Adds a reference to the weapon path before requesting the load.
        ResourceManager.AddRef(path);
        ResourceManager.LoadAsset(path, (obj, p) =>
        {
            // Stops when loading returned nothing or when Dispose ran before the load finished.
            if (obj == null || _uiModel == null)
            {
                return;
            }
            // The loaded asset is instantiated, and its transform is kept so the fashion nodes can
            // be found after UIComModel.AddWeapon has taken the object.
            GameObject weaponObject = UnityEngine.Object.Instantiate(obj) as GameObject;
            Transform weaponTransform = weaponObject.transform;

            // Uses the same z offset of -0.5, layer 15 and uniform scale as AddWing in LoadWing.
            _uiModel.AddWeapon(weaponObject, new Vector3(0, 0, -0.5f), new Vector3(0, rotaY, 0),
                new Vector3(scale, scale, scale), true, 15, true, offsetY);

            // Only the god weapon gets effects, looked up from godWeaponId through
            // SetWeaponEffect.
            if (weaponDisplayType == WeaponDisplayType.godWeapon)
            {
                SetWeaponEffect(godWeaponId);
            }

            // Fires before any dye texture loads, so the weapon can be shown undyed for a while.
            if (weaponLoadedCallback != null)
                weaponLoadedCallback();

            if (weaponNeedColoring)
            {
                // Only nodes listed in the fashion weapon config are dyed; a missing child or one
                // without a Renderer is skipped silently.
                for (int i = 0; i < fashionWeaponCfg.weaponNode.Count; i++)
                {
                    string node = fashionWeaponCfg.weaponNode[i];
                    // Looks up a child of the weapon root by the configured name.
                    var weaponNode = weaponTransform.FindChild(node);
                    if (weaponNode != null)
                    {
                        Renderer render = weaponNode.GetComponent<Renderer>();
                        if (null != render)
                        {
                            // Renderer.material gives this renderer its own material instance, so
                            // the shader swap and dye affect only this node.
                            render.material.shader = ResourceManager.GetShader("Custom/CharacterSimpleHSV");
                            string texPath = "complete/charhsvalpha/" + fashionWeaponCfg.colorPic + ".tex";
                            ResourceManager.AddRef(texPath);
                            ResourceManager.LoadAsset(texPath, (texObj, texPath_) =>
                            {
                                Texture tex = texObj as Texture;
                                // The renderer can be destroyed before the texture arrives, and
                                // Unity's null comparison is true for destroyed objects; the
                                // method then logs the node name and returns.
                                if (render == null || render.material == null)
                                {
                                    Debug.LogError("render is null: " + node);
                                    return;
                                }

                                render.material.SetTexture("_HSVChannelTex", tex);

                                //临时用，Blue用到第1个染色数据,Green用到第2个染色数据
                                List<List<string>> dyeData = fahsionWeaponColorCfg.DyeData;

                                // Uses the same layout as the body dye: row 0 for blue and row 1
                                // for green, with h, s and v in columns 3 to 5.
                                float hBlue = StringUtil.Str2Float(dyeData[0][3]);
                                float sBlue = StringUtil.Str2Float(dyeData[0][4]);
                                float vBlue = StringUtil.Str2Float(dyeData[0][5]);
                                float hGreen = StringUtil.Str2Float(dyeData[1][3]);
                                float sGreen = StringUtil.Str2Float(dyeData[1][4]);
                                float vGreen = StringUtil.Str2Float(dyeData[1][5]);
                                SetColoringBlue(render.material, hBlue, sBlue, vBlue);
                                SetColoringGreen(render.material, hGreen, sGreen, vGreen);
                            });
                        }
                    }
                }
            }

        });
    }

    //显示的是时装翅膀
    private void LoadWing(int holyId, int fashionWingId, int fashionWingColoringId, int wingId, float rotaY, float scale, float offsetY, Action wingLoadedCallback = null)
    {
        // Each branch sets the path and display type; a fashion wing is dyed, while a holy or
        // normal wing gets effects instead.
        string path = "";
        bool wingNeedColoring = false;
        ConfigFashionwing fashionWingCfg = null;
        ConfigFashionwingdata fashionWingColorCfg = null;
        WingDisplayType wingDisplayType = WingDisplayType.normalWing;

        // A fashion wing applies only without holy equipment, as in ShowCompleteBody.
        if (fashionWingId != 0 && holyId == 0)//时装有      
        {
            wingNeedColoring = true;
            //这个翅膀 显示的是时装翅膀模型 
            fashionWingCfg = ConfigManager.GetConfig<ConfigFashionwing>(fashionWingId);
            fashionWingColorCfg = ConfigManager.GetConfig<ConfigFashionwingdata>(fashionWingColoringId);

            path = ResUtil.GetPlayerResUrl(fashionWingCfg.modelPath);
            wingDisplayType = WingDisplayType.fashionWing;

        }
        else //时装木有翅膀的情况下
        {
            wingNeedColoring = false;

            if (holyId != 0)//圣装有翅膀
            {
                // Replaces the wingId parameter, so the later SetWingEffect call uses the holy
                // equipment's wing.
                wingId = HolyEquipModel.GetWingId(holyId);
                wingDisplayType = WingDisplayType.holyEquipWing;
            }
            else//没有圣装的情况
            {
                wingDisplayType = WingDisplayType.normalWing;
            }

            // Holy and normal wings both build their path from wingId through GetPlayerWingesUrl.
            path = ResUtil.GetPlayerWingesUrl(wingId);
        }

        //如果这个模型不存在，则读取默认翅膀模型
        if (!ResourceManager.HasAssets(path))
        {
            // A missing asset switches to the path built from id 1, drops dyeing and treats the
            // result as a normal wing.
            wingNeedColoring = false;
            wingDisplayType = WingDisplayType.normalWing;
            path = ResUtil.GetPlayerWingesUrl(1);
        }

        // Adds a reference to the wing path before requesting the load.
        ResourceManager.AddRef(path);
        ResourceManager.LoadAsset(path, (obj, p) =>
        {
            if (obj == null || _uiModel == null)
                return;
            
            GameObject wingObject = UnityEngine.Object.Instantiate(obj) as GameObject;
            Transform wingTransform = wingObject.transform;
            // The scale is reset here on every wing load, but _wingPos is not.
            _wingScale = Vector3.one;



            // A fashion wing uses one SceneScale for all axes and takes x and y from SceneOffset
            // only when the list has at least two entries.
            if (wingDisplayType == WingDisplayType.fashionWing)
            {
                _wingScale.x = fashionWingCfg.SceneScale;
                _wingScale.y = fashionWingCfg.SceneScale;
                _wingScale.z = fashionWingCfg.SceneScale;

                if (fashionWingCfg.SceneOffset != null && fashionWingCfg.SceneOffset.Count >= 2)
                {
                    _wingPos.x = fashionWingCfg.SceneOffset[0];
                    _wingPos.y = fashionWingCfg.SceneOffset[1];
                    _wingPos.z = 0;
                }

            }
            else if (wingDisplayType == WingDisplayType.normalWing)
            {
                //主角在场景中挂上翅膀
                ConfigWingconfig wingCfg = ConfigManager.GetConfig<ConfigWingconfig>(wingId);
                if (wingCfg != null)
                {
                    _wingScale.x = wingCfg.ModelScale;
                    _wingScale.y = wingCfg.ModelScale;
                    _wingScale.z = wingCfg.ModelScale;
                    _wingPos.x = wingCfg.OffsetX;
                    _wingPos.y = wingCfg.OffsetY;
                    _wingPos.z = 0;

                }
            }

            _uiModel.AddWing(wingObject, new Vector3(0, 0, -0.5f), new Vector3(0, rotaY, 0),
                new Vector3(scale, scale, scale), true, 15, true, offsetY);

            // Scale and position go to the wing's parent transform, not to the wing object itself,
            // and only when that parent exists.
            if (_uiModel.modelWingGo != null && _uiModel.modelWingGo.transform != null && _uiModel.modelWingGo.transform.parent != null)
            {
                _uiModel.modelWingGo.transform.parent.localScale = _wingScale;

            }

            if (_uiModel.modelWingGo != null && _uiModel.modelWingGo.transform != null && _uiModel.modelWingGo.transform.parent != null)
            {
                _uiModel.modelWingGo.transform.parent.localPosition = _wingPos;

            }


            //显示普通翅膀的时候，添加光效
            if ((wingDisplayType == WingDisplayType.normalWing) || (wingDisplayType == WingDisplayType.holyEquipWing))
            {
                SetWingEffect(wingId);
            }

            // Called before the dye textures load, as in LoadWeapon.
            if (wingLoadedCallback != null)
                wingLoadedCallback();

            if (wingNeedColoring)
            {
                // Follows the same per-node dyeing steps as LoadWeapon, using WingNode, colorPic
                // and the wing dye data.
                for (int i = 0; i < fashionWingCfg.WingNode.Count; i++)
                {
                    string node = fashionWingCfg.WingNode[i];
                    var bindpointNode = wingTransform.FindChild(node);
                    if (bindpointNode != null)
                    {
                        Renderer swingRender = bindpointNode.GetComponent<Renderer>();
                        if (null != swingRender)
                        {
                            swingRender.material.shader = ResourceManager.GetShader("Custom/CharacterSimpleHSV");
                            string texPath = "complete/charhsvalpha/" + fashionWingCfg.colorPic + ".tex";
                            ResourceManager.AddRef(texPath);
                            ResourceManager.LoadAsset(texPath, (texObj, texPath_) =>
                            {
                                Texture texture = texObj as Texture;
                                if (swingRender == null || swingRender.material == null)
                                {
                                    Debug.LogError("render is null: " + node);
                                    return;
                                }
                                // The texture is set on this node's own material instance, after
                                // the null and destroyed check above.
                                swingRender.material.SetTexture("_HSVChannelTex", texture);

                                //临时用，Blue用到第1个染色数据,Green用到第2个染色数据
                                List<List<string>> dyeData = fashionWingColorCfg.DyeData;

                                float hBlue = StringUtil.Str2Float(dyeData[0][3]);
                                float sBlue = StringUtil.Str2Float(dyeData[0][4]);
                                float vBlue = StringUtil.Str2Float(dyeData[0][5]);
                                float hGreen = StringUtil.Str2Float(dyeData[1][3]);
                                float sGreen = StringUtil.Str2Float(dyeData[1][4]);
                                float vGreen = StringUtil.Str2Float(dyeData[1][5]);
                                SetColoringBlue(swingRender.material, hBlue, sBlue, vBlue);
                                SetColoringGreen(swingRender.material, hGreen, sGreen, vGreen);

                            });
                        }
                    }
                }
            }

        });
    }

    /// <summary>
    /// Each entry is [sfxName, boneName]: an entry {"a","b"} loads "sfx/prefabs/a" and parents it
    /// to bone "b" on modelGo, so every entry needs at least two items.
    /// </summary>
    private void AddEffectInRole(List<List<string>> EffectList)
    {
        // 当时特效数据为空时，可返回
        if (EffectList == null) return;

        foreach (var effect in EffectList)
        {
            //sfxName和boneName对换，坑呀
            //每组光效数据的第二个参数是挂点名字
            //每组光效数据的第一个参数是光效名字
            string boneName = effect[1];
            string sfxName = effect[0];
            string sfxPath = string.Format("{0}{1}", "sfx/prefabs/", sfxName);
            // Resolves the bone under modelGo, so the body must already be loaded when effects are
            // added.
            Transform parent = RoleUtil.GetBoneByName(_uiModel.modelGo.transform, boneName, 0, SpecialEffectPosition.BODY);
            int sfxId = EffectUtil.ShowUIModelEffect(sfxPath, parent, Vector3.zero);

            // Dictionary.Add throws on a repeated key, so each effect id recorded here must differ
            // from those already stored.
            ModelEffectDic.Add(sfxId, sfxPath);
            // The reference added here is released by ClearEffect.
            ResourceManager.AddRef(sfxPath);

        }
    }

    //武器光效
    private void SetWeaponEffect(int weaponId)
    {
        // The id is a ConfigEquipmodelconfig key; its ModelId leads to a ConfigResmodel whose Sfx
        // string is parsed into effect entries, and a missing config at either step adds nothing.
        ConfigEquipmodelconfig equipmodelconfig = ConfigManager.GetConfig<ConfigEquipmodelconfig>(weaponId);
        if (equipmodelconfig != null)

        {
            ConfigResmodel resmodelCfg = ConfigManager.GetConfig<ConfigResmodel>(equipmodelconfig.ModelId);
            if (resmodelCfg != null)
            {
                //解析光效列表数据
                if (!string.IsNullOrEmpty(resmodelCfg.Sfx))
                {
                    List<List<string>> EffectList = StringUtil.FormatStr22DList(resmodelCfg.Sfx);

                    AddEffectInRole(EffectList);

                }

            }

        }
    }


    //翅膀光效
    public void SetWingEffect(int wingId)
    {

        // Public, so callers can add wing effects; those effects go into the same dictionary and
        // are released by ClearEffect.
        ConfigWingconfig wingCfg = ConfigManager.GetConfig<ConfigWingconfig>(wingId);
        if (wingCfg != null)
        {


            //解析光效列表数据
            AddEffectInRole(wingCfg.WingEffect);

        }

    }

    private void ClearEffect()
    {
        // For each recorded effect, the path's reference is released and the effect is hidden;
        // clearing afterwards makes a repeat call a no-op.
        using (var etr = ModelEffectDic.GetEnumerator())
        {
            while (etr.MoveNext())
            {
                ResourceManager.RemoveRef(etr.Current.Value);
                EffectUtil.HideUIModelEffect(etr.Current.Key);
            }

        }
        ModelEffectDic.Clear();
    }

    /// <summary>
    /// Destroys materials, releases effects and then disposes the component; setting _uiModel to
    /// null makes pending weapon and wing loads return early and lets ShowCompleteBody build again.
    /// </summary>
    public void Dispose()
    {
        ClearMaterials();
        ClearEffect();
        if (_uiModel != null)
        {
            _uiModel.Dispose();
            _uiModel = null;
        }
    }
}
