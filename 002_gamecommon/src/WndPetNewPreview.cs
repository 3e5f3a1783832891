/*
 * Shows a preview list of every open pet, and for the selected pet its model, unlocked skills and
 * attribute values, with a button that asks the server to switch to that pet. Each
 * PetNewPreviewItem row broadcasts itself through EventManager when clicked, and the window's
 * handler moves the selection and refreshes the three detail areas. OnShow registers the click and
 * event handlers and OnHide removes them, so the two must stay paired. Rows and skill cells are
 * created from templates on first use and reused afterwards.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

/// <summary>
/// Wind pet new preview.
/// </summary>
public class WndPetNewPreview : WndBase
{
	/// <summary>
	/// Pet data and commands used for the current pet's section, model paths and the change
	/// request.
	/// </summary>
	private PetNewLogicMain _logicMain;
	// cache的预览_item
	private List<PetNewPreviewItem> _cacheItems = new List<PetNewPreviewItem>();
	// 当前选中的预览_item
	private PetNewPreviewItem _currentSelect;
	// 预览的grid
	private GameObject _grid;
	// 预览的模板
	private GameObject _templateGo;
	// 技能的grid
	private GameObject _skillGrid;
	// 技能的模板
	private GameObject _skillTemplateGo;
	
	// cache 技能
	private List<PetNewSkillCell> _skillCache = new List<PetNewSkillCell>();
	// cache 属性name
	private List<Text> _attributeName = new List<Text>();
	// cache 属性text
	private List<Text> _attributeTexts = new List<Text>();
	
	// item
	private TemplateItemCell _itemCell;
	/// <summary>
	/// Holds references that InitUI gathers from the window's hierarchy and that the setters fill.
	/// </summary>
	private Text _numTxt;
	// 模型
	private DyeRoleDisplay _dyePetDisplay;
	// 获取途径
	private Text _gainWayDesc;
	/// <summary>
	/// 等阶定义面板的标题
	/// </summary>
	private Text _openTip;
	
	#region 继承方法
	public override void Init()
	{
		base.Init ();
		
		// Taken once here so every handler below shares the same logic instance.
		_logicMain = ModelManager.Get<PetNewLogicMain>();
		
		
	}
	
	public override void Dispose()
	{
		base.Dispose();

		for (int i = 0; i < _cacheItems.Count; i++)
		{
			_cacheItems[i].Dispose();
		}
		_cacheItems.Clear();
		
		for(int i = 0 ; i < _skillCache.Count;i++)
		{
			_skillCache[i].OnDispose();
		}
		_skillCache.Clear();
		
		_currentSelect = null;
		
		_attributeName.Clear();
		_attributeTexts.Clear();
	}
	
	protected override void InitUI()
	{
		base.InitUI();

		_grid = GetGameObject("items/typeScroll/grid");
		_templateGo = GetGameObject("items/typeScroll/grid/item");
		
		// Exactly four name/value pairs are cached, so SetAttributeInfo can fill at most four
		// attribute rows.
		for(int i = 0; i < 4; i++)
		{
			//属性1的tips
			Text nameText = GetComponent<Text>("attribute/property" + (i + 1) + "/tip/name");
			//数值
			Text valText = GetComponent<Text>("attribute/property" + (i + 1) + "/data");
			_attributeName.Add(nameText);
			_attributeTexts.Add(valText);
		}
		
		_openTip = GetComponent<Text>("name");
		
		_skillGrid = GetGameObject("skill/typeScroll/grid");
		_skillTemplateGo = GetGameObject("skill/typeScroll/grid/CommonItemCell");

	}

	/// <summary>
	/// Handlers are attached on every show and cleared in OnHide, so showing twice without hiding
	/// would register the events twice.
	/// </summary>
	protected override void OnShow()
	{
		base.OnShow ();

		UIButton.Get(GetGameObject("sureBtn"))._onClick = UseBtnClicked;
		UIButton.Get(GetGameObject("CommonCloseBtn"))._onClick = ClosePanel;
		EventManager.Regist(EventEnum.OnPetSyncDataChange, OnPetSyncDataChange);
		EventManager.Regist(EventEnum.PetNewPreviewItemSelected, PetNewPreviewItemSelected);
		
		SetUpListInfo();
	}

	protected override void OnHide()
	{
		base.OnHide ();

		UIButton.Get(GetGameObject("sureBtn"))._onClick = null;
		UIButton.Get(GetGameObject("CommonCloseBtn"))._onClick = null;
		EventManager.UnRegist(EventEnum.OnPetSyncDataChange, OnPetSyncDataChange);
		EventManager.UnRegist(EventEnum.PetNewPreviewItemSelected, PetNewPreviewItemSelected);
	}
	
	#endregion
	
	#region 设置
	
	/// <summary>
	/// A row's section is its 1-based position in allOpenPetIdList, so the third open pet is shown
	/// as section 3.
	/// </summary>
	private void SetUpListInfo()
	{
		List<int> petIdList = PetNewDefine.allOpenPetIdList;
		for(int i = 0; i < petIdList.Count; i++)
		{
			int petId = petIdList[i];
			PetNewPreviewItem item;
			// New rows are cloned from the template only when the list is longer than the cache;
			// later calls reuse existing rows.
			if(i >= _cacheItems.Count)
			{
				GameObject go = UGUITools.AddChild(_grid, _templateGo);
				item = new PetNewPreviewItem(go);
				_cacheItems.Add(item);
			}
			else 
			{
				item = _cacheItems[i];
			}
			
			item.SetData(petId, i + 1);
		}
		
		// An existing selection is kept when sync data refreshes the list; only when nothing is
		// selected is the first row picked and the detail panels filled for it.
		if(_currentSelect == null && _cacheItems.Count > 0)
		{
			_currentSelect = _cacheItems[0];
			_currentSelect.isSelect = true;
			SetModel(_cacheItems[0].petId);
			SetSkills(_cacheItems[0].petId);
			SetAttributeInfo(_cacheItems[0].section);
			_openTip.text = _cacheItems[0].section + LanguageManager.GetWord(1001705);
		}
	}
	
	/// <summary>
	/// 展示模型
	/// </summary>
	/// <param name="showPetId"> 展示的宠物的id</param>
	private void SetModel(int showPetId)
	{
		// modelId starts as the pet id and is replaced by the config's ModelId, then possibly by
		// an override from GetModelTextureOrModelPath.
		int modelId = showPetId;
		
		// The previous display is disposed before a new one is built, so switching pets does not
		// stack models.
		if(_dyePetDisplay != null)
		{
			_dyePetDisplay.Dispose();
		}
		
		_dyePetDisplay = new DyeRoleDisplay(GetGameObject("display"));
		
		ConfigPetconfig petconfigData = ConfigManager.GetConfig<ConfigPetconfig>(showPetId);
		if (petconfigData == null)
		{
			Debug.LogError("找不到这个宠物" + showPetId);
			return;
		}
		
		modelId = petconfigData.ModelId;
		List<string> modelTextureOrModelPath = _logicMain.GetModelTextureOrModelPath(showPetId);
		// Type "2" means the second entry is a model id that replaces the configured one; type "1"
		// is handled after loading in ModelLoadFinish.
		if (modelTextureOrModelPath != null) 
		{
			string type = modelTextureOrModelPath[0];
			if (type == "2")
			{
				int.TryParse(modelTextureOrModelPath[1], out modelId);
			}
		}
		
		float scale = ConfigManager.GetConfig<ConfigPetconfig>(showPetId).UIModelScale;
		ConfigResmodel resModelConfig = ConfigManager.GetConfig<ConfigResmodel>(modelId);
		string resurl = resModelConfig.ResUrl;
		
		Vector2 uiOffset = StringUtil.Str2V2(ConfigManager.GetConfig<ConfigPetconfig>(showPetId).UIModelOffset);
		float offsetY = uiOffset.y;
		
		string uiRotation = ConfigManager.GetConfig<ConfigPetconfig>(showPetId).UIModelRotation;
		// 195 is the default Y rotation used when UIModelRotation is empty; otherwise only the Y
		// part of the parsed vector is used.
		int rotation = 195;
		if(uiRotation != string.Empty)
		{
			Vector3 rotationV3 = StringUtil.Str2V3(uiRotation);
			rotation = (int)rotationV3.y;
		}
		
		// The asset check uses the ResUrl of the chosen model; if that prefab is missing, model
		// 9040 is loaded instead.
		if(!ResourceManager.HasAssets("prefab/char/"+resurl))
		{
			modelId = 9040;
		}
		
		// 坐骑时用的 monster id
		_dyePetDisplay.ReAddMonsterModelThenDye(modelId, 15, 0, 0, ModelLoadFinish, 400, 400, new Vector3(), scale, offsetY, rotation, false, UIComModel.AnimationType.OnlyShow, petconfigData.ModelEffects);
	}
	
	private void ModelLoadFinish()
	{
		// Runs as the load callback, so it applies a texture for whichever pet is selected when
		// loading ends.
		if(_currentSelect == null)
			return;
		List<string> modelTextureOrModelPath = _logicMain.GetModelTextureOrModelPath(_currentSelect.petId);
		if(modelTextureOrModelPath == null)
			return;
		
		string type = modelTextureOrModelPath[0];
		if (type == "1")
		{
			_dyePetDisplay._uiModel.SetModelTexture(PetNewDefine.modelTextureRoot + modelTextureOrModelPath[1] + ".tex");
		}
	}
	
	/// <summary>
	/// 设置属性值
	/// </summary>
	private void SetAttributeInfo(int section)
	{
		// The star config id is built from the section, so section 3 reads config 3010.
		int id = 1000 * section + 10;
		ConfigPetstarconfig petstarconfig = ConfigManager.GetConfig<ConfigPetstarconfig>(id);
		if(petstarconfig != null)
		{
			List<List<int>> playerAttrList = petstarconfig.PlayerAttrList;
			// Each entry is an attribute id followed by its value; the list is expected to hold no
			// more than the four cached text pairs.
			for(int i = 0 ; i < playerAttrList.Count; i++)
			{
				List<int> attr = playerAttrList[i];
				ConfigAttributedefinenew attributedefinenew = ConfigManager.GetConfig<ConfigAttributedefinenew>(attr[0]);
				
				Text nameText = _attributeName[i];
				Text valueText = _attributeTexts[i];
				nameText.text = attributedefinenew.attriName + ":";
				valueText.text = attr[1].ToString();
			}
		}
	}
	
	/// <summary>
	/// 设置技能列表
	/// </summary>
	/// <param name="petId">宠物id</param>
	private void SetSkills(int petId)
	{
		ConfigPetconfig petConfig = ConfigManager.GetConfig<ConfigPetconfig>(petId);
		List<int> unlockSkill = petConfig.UnlockSkill;
		if(unlockSkill == null)
			return;
		
		for (int i = 0; i < unlockSkill.Count; i++) 
		{
			int skillId = unlockSkill[i];
			PetNewSkillCell cell;
			// Same reuse pattern as the preview rows; cells beyond the pet's skill count are
			// hidden by the loop below.
			if(i >= _skillCache.Count)
			{
				GameObject go = UGUITools.AddChild(_skillGrid, _skillTemplateGo);
				cell = new PetNewSkillCell(go);
				_skillCache.Add(cell);
			}
			else
			{
				cell = _skillCache[i];
			}
			
			cell.go.SetActive(true);
			cell.SetData(skillId);
		}
		
		for(int i = unlockSkill.Count ; i < _skillCache.Count ; i++)
		{
			_skillCache[i].go.SetActive(false);
		}
	}
	
	#endregion
	
	/// <summary>
	/// The argument is the clicked row itself, sent by PetNewPreviewItem.SelfIsClicked.
	/// </summary>
	private void PetNewPreviewItemSelected(object obj)
	{
		PetNewPreviewItem previewItem = obj as PetNewPreviewItem;
		
		if(_currentSelect != null)
			_currentSelect.isSelect = false;
			
		_currentSelect = previewItem;
		_currentSelect.isSelect = true;
		
		SetModel(previewItem.petId);
		SetSkills(previewItem.petId);
		SetAttributeInfo(previewItem.section);
		_openTip.text = previewItem.section + LanguageManager.GetWord(1001705);
	}
	
	private void OnPetSyncDataChange(object obj)
	{
		SetUpListInfo();
	}
	
	private void UseBtnClicked(GameObject go)
	{
		// The player's current pet section must be at least the selected row's section; otherwise
		// a tip is shown and nothing is sent.
		if(_logicMain.petInfo.section < _currentSelect.section)
		{
			QuickTips.ShowMsg(LanguageManager.GetWord(1001706));
			return;
		}
		
		_logicMain.MsgRequestChangePet(_currentSelect.petId, PetNewReqChangePetType.NormalWnd);
	}
	
	private void ClosePanel(GameObject go)
	{
		// Dispose empties the row and skill caches and clears _currentSelect, so the next
		// SetUpListInfo clones new rows and selects the first row again.
		IsVisible = false;
		Dispose();
	}
}

/// <summary>
/// Pet new change item.
/// </summary>
public class PetNewPreviewItem
{
	public int petId;
	public int section;
	// 宠物名
	private Text _nameTxt;
	// 循环修补阶
	private Text _sectionTxt;
	// 使用图标
	private GameObject _isUsingImg;
	// 选择图标
	private GameObject _isSelectImg;
	
	/// <summary>
	/// Write-only: it only toggles the selection image and stores no state.
	/// </summary>
	public bool isSelect
	{
		set
		{
			_isSelectImg.SetActive(value);
		}
	}
	
	private PetNewLogicMain _logicMain;

	private GameObject _go;
	public void Dispose()
	{
		UIButton.Get(_go)._onClick = null;
	}

	public PetNewPreviewItem(GameObject go)
	{
		_go = go;
		
		_logicMain = ModelManager.Get<PetNewLogicMain>();
		_nameTxt = UGUITools.GetComponent<Text>(go, "petName");
		_sectionTxt = UGUITools.GetComponent<Text>(go, "section");
		
		_isUsingImg = UGUITools.Find(go, "use");
		_isSelectImg = UGUITools.Find(go, "selectImg");
		
		_isUsingImg.SetActive(false);
		
		UIButton.Get(go)._onClick = SelfIsClicked;
	}
	
	public void SetData(int pId, int sect)
	{
		// Read on each SetData call, so the "use" marker follows the currently used pet whenever
		// the list is refreshed.
		int usingPetId = _logicMain.petInfo.petId;
		
		// Assigned before the config check, so a row with a missing config still reports this pet
		// id and section when clicked.
		petId = pId;
		section = sect;
		
		ConfigPetconfig petConfig = ConfigManager.GetConfig<ConfigPetconfig>(petId);
		
		if(petConfig == null)
		{
			Debug.LogError("不存在 id=" + petId + "的宠物");
			return;
		}
		
		_nameTxt.text = petConfig.Name;
		_sectionTxt.text = section + LanguageManager.GetWord(1001707);
		_isUsingImg.SetActive(usingPetId == petId);
	}
	
	private void SelfIsClicked(GameObject go)
	{
		EventManager.Send(EventEnum.PetNewPreviewItemSelected, this);
	}
}
