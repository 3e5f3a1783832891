/*
 * Drives the pet model page. It shows one pet from the list for the player's current section and
 * star, with its 3D model, name, page index, fight point, skills and star bar. The player can page
 * left and right through the pets and ask to use the browsed one. OnShow binds the buttons, the
 * scene-dispose event and the section field callback, then calls UpdateView; OnHide unbinds the
 * same handlers, so the two must stay paired. _curPetId is the browsed pet, while _syncData.petId
 * is the pet in use. Most config lookups key on section * 1000 + star.
 */
using UnityEngine.UI;
using Pathfinding.Util;
using UnityEngine;
using System.Collections.Generic;
using System;
using game_common.net_msg;
using System.Linq;



public class  PetNewModelInfo
{
    /// <summary>
    /// Width in pixels per star; SetStar multiplies it by the star count, so 3 stars make the star
    /// rect 78 wide.
    /// </summary>
    private const int _starWidth = 26;

    private RectTransform _starImage;
    private PetNewLogicMain _pModel;
    private PetClientStruct _syncData;
    private GameObject _gameObject;
    private DyeRoleDisplay _dyePetDisplay;
    private Text               _name;
    private Text               _battleText;
    private Text _sectionTxt;
    private GameObject _skillItemGrid;
    private GameObject _skillItemTemplate;
    private GameObject _changeModelBtnGo;
    /// <summary>
    /// One cell per skill slot, built lazily by SetSkill and reused on later refreshes; OnDispose
    /// releases their click handlers.
    /// </summary>
    private List<PetNewSkillCell> _cacheSkillItems = new List<PetNewSkillCell>();
    /// <summary>
    /// Pet currently browsed, which may differ from _syncData.petId; OnShow sets it to -1 so the
    /// next UpdateView chooses the last pet of the current star config.
    /// </summary>
    private int _curPetId;
    private bool _isShow;
    private GameObject _isShowStateGo;
    /// <summary>
    /// Zero-based page of the browsed pet, shown one-based in the section text and moved by the
    /// arrow buttons.
    /// </summary>
    private int _curShowIndex;

    public PetNewModelInfo(GameObject go)
    {
        _pModel = ModelManager.Get<PetNewLogicMain>();
        _gameObject = go;
        InitView();
    }

    public void OnDispose()
    {
        for (var i = 0; i < _cacheSkillItems.Count; i++)
        {
            _cacheSkillItems[i].OnDispose();
        }

        _cacheSkillItems.Clear();
    }

    /// <summary>
    /// Copies the pet data from the logic model and redraws the panel; passing false for setUpModel
    /// keeps the current 3D display and only refreshes text, skills, stars and the use button.
    /// </summary>
    public void UpdateView(bool setUpModel)
    {
        PetClientStruct p = _pModel.petInfo;
        _syncData = p;
        // The -1 comes from OnShow, so the first refresh after showing lands on the last pet for
        // the current section and star.
        if (_curPetId == -1)
        {
            _curPetId = GetCurrentShowPetId();
        }

        if (setUpModel)
            SetModel(_curPetId);
        _isShow = p.isShow;
        // The marker object is active when the pet is not shown, the inverse of isShow.
        _isShowStateGo.SetActive(!_isShow);
        SetInfo(p);
        SetFightPoint(p);
        SetSkill(p);
        SetStar(p.star);
        SetUseModelBtnState();
    }

    public void OnShow()
    {
        // Starts on the last page, matching GetCurrentShowPetId, which picks the last pet, before
        // UpdateView runs.
        _curShowIndex = GetMaxPage();
        _gameObject.SetActive(true);
        _curPetId = -1;
        EventManager.Regist(EventEnum.onSceneDispose,OnChangeScene);
        UIButton.Get(UGUITools.Find(_gameObject, "leftBtn"))._onClick = LeftBtnClicked;
        UIButton.Get(UGUITools.Find(_gameObject, "rightBtn"))._onClick = RightBtnClicked;
        UIButton.Get(UGUITools.Find(_gameObject, "change"))._onClick = UseThisModelClicked;
        UIButton.Get(UGUITools.Find(_gameObject, "openTrans"))._onClick = OpenPetChangePanel;
        UIButton.Get(UGUITools.Find(_gameObject, "openPreview"))._onClick = OpenPreviewPanel;
        UIEventListener.Get(UGUITools.Find(_gameObject, "isHide"))._onClick = SetUpModelState;
        // Reacts to changes of the synced section field; OnHide removes the same callback, which
        // needs the same method reference.
        RoleControl.SelfData.SyncData.player.pet_sync_data.RegisterFieldUpdateCallBack("section",OnPetSectionChange);
        UpdateView(true);
    }

    public void OnHide()
    {
        // Releases the 3D display before the panel hides; SetModel builds a fresh one on the next
        // show.
        if (_dyePetDisplay != null)
        {
            _dyePetDisplay.Dispose();
            
        }

        _gameObject.SetActive(false);
        EventManager.UnRegist(EventEnum.onSceneDispose, OnChangeScene);
        UIButton.Get(UGUITools.Find(_gameObject, "leftBtn"))._onClick = null;
        UIButton.Get(UGUITools.Find(_gameObject, "rightBtn"))._onClick = null;
        UIButton.Get(UGUITools.Find(_gameObject, "change"))._onClick = null;
        UIButton.Get(UGUITools.Find(_gameObject, "openTrans"))._onClick = null;
        UIButton.Get(UGUITools.Find(_gameObject, "openPreview"))._onClick = null;
        UIEventListener.Get(UGUITools.Find(_gameObject, "isHide"))._onClick = null;
        RoleControl.SelfData.SyncData.player.pet_sync_data.RemoveFieldUpdateCallBack("section",OnPetSectionChange);

    }

    private void InitView()
    {
        _sectionTxt = UGUITools.GetComponent<Text>(_gameObject, "section");
        _name =  UGUITools.GetComponent<Text>(_gameObject, "name");
        _battleText = UGUITools.GetComponent<Text>(_gameObject, "quality/data");
        _starImage = UGUITools.GetComponent<RectTransform>(_gameObject,"star");
        _skillItemGrid = UGUITools.Find(_gameObject,"skill/typeScroll/grid");
        _skillItemTemplate = UGUITools.Find(_gameObject,"skill/typeScroll/grid/CommonItemCell");
        _changeModelBtnGo = UGUITools.Find(_gameObject,"change");
        _isShowStateGo = UGUITools.Find(_gameObject, "isHide/sure");

    }

    /// <summary>
    /// After a scene is disposed, the display is rebuilt through a 0.5 second timer; it reloads the
    /// pet in use, _syncData.petId, rather than the browsed one.
    /// </summary>
    private void OnChangeScene(object data)
    {
       TimerManager.Regist(0.5f,(id)=>
       {
           SetModel(_syncData.petId);
       },1);
    }

    /// <summary>
    /// Rebuilds the 3D display for showPetId. The model id comes from the pet config unless the
    /// logic model returns an entry whose first element is "2"; in that case the second element is
    /// parsed as the model id. Scale, vertical offset and rotation come from the pet config, and
    /// rotation defaults to 195 degrees on Y when the rotation string is empty.
    /// </summary>
    private void SetModel(int showPetId)
    {
        int petId = showPetId;
        if (_gameObject != null)
        {
            // The old display is disposed before a new one is created, so only one model is held
            // at a time.
            if (_dyePetDisplay != null)
            {
                _dyePetDisplay.Dispose();
                _dyePetDisplay = null;
            }

            _dyePetDisplay = new DyeRoleDisplay(UGUITools.Find(_gameObject, "display"));
            var configPet = ConfigManager.GetConfig<ConfigPetconfig>(petId);
            if (configPet == null)
            {
                Debug.LogError("找不到这个宠物"+petId);
                // The freshly created display stays empty; no model is loaded for an unknown pet.
                return;
            }

            int modelId = configPet.ModelId;
            var modeTextureOrModel = _pModel.GetModelTextureOrModelPath(petId);
            if (modeTextureOrModel!=null)
            {
                var str = modeTextureOrModel[0];
                if (str=="2")
                {       
                    int.TryParse(modeTextureOrModel[1], out modelId);    
                }
            }   

            float modelScale = ConfigManager.GetConfig<ConfigPetconfig>(petId).UIModelScale;
            var checkModel= ConfigManager.GetConfig<ConfigResmodel>(modelId);
            string modelPath = "prefab/char/" + checkModel.ResUrl;
            // A fixed fallback model id replaces any model whose prefab under prefab/char is not
            // present.
            if (!ResourceManager.HasAssets(modelPath))
            {
                modelId = 9040;
            }
            // Only the Y of the offset string is used here, and only the Y of the rotation string
            // below.
            float modelPosY= StringUtil.Str2V2(ConfigManager.GetConfig<ConfigPetconfig>(petId).UIModelOffset).y;
            string roSrt = ConfigManager.GetConfig<ConfigPetconfig>(petId).UIModelRotation;
            int modelRotationY = 195;
            if (roSrt!=string.Empty)
            {
                modelRotationY = (int)StringUtil.Str2V3(roSrt).y;
            }
            // ModelLoadFinish is the load callback that may swap the texture once the model
            // exists.
            _dyePetDisplay.ReAddMonsterModelThenDye(modelId, 15, 
                0, 0, ModelLoadFinish, 
                400, 400, new Vector3(0, 0, 0), 
                modelScale, modelPosY, 
                modelRotationY, false, UIComModel.AnimationType.OnlyShow,
                configPet.ModelEffects);
        }
    }

    /// <summary>
    /// Runs after the model loads. When the logic model's entry for the browsed pet starts with
    /// "1", its second element names a texture under PetNewDefine.modelTextureRoot with ".tex"
    /// appended, so an entry of "1" and "abc" gives root + "abc.tex". Entries starting with "2"
    /// were already handled in SetModel.
    /// </summary>
    private void ModelLoadFinish()
    {
        var modeTextureOrModel = _pModel.GetModelTextureOrModelPath(_curPetId);
        if (modeTextureOrModel==null)
        {
            return;
        }
        
        var str = modeTextureOrModel[0];
        if (str=="1")
        {
            _dyePetDisplay._uiModel.SetModelTexture(PetNewDefine.modelTextureRoot+modeTextureOrModel[1]+".tex");
        }
    }


    /// <summary>
    /// The name comes from the browsed pet's config, not from data. The section text shows
    /// _curShowIndex + 1, so page index 2 displays as "[3" followed by the localized word.
    /// </summary>
    private void SetInfo(PetClientStruct data)
    {
        int petId = _curPetId;
        ConfigPetconfig petConfig =  ConfigManager.GetConfig<ConfigPetconfig>(petId);
        if (petConfig == null)
        {
            Debug.LogError("找不到这个宠物" + petId);
            return;
        }
        _name.text = petConfig.Name;
     
        _sectionTxt.text = "[" + (_curShowIndex + 1) + LanguageManager.GetWord(1001735);
    }

    /// <summary>
    /// Fills one cell per entry of PetNewDefine.petOpenSkillList. The shown skill id is the star
    /// config's SkillList entry at the same index when it exists, else the open-list id. Lock state
    /// and the required section always use the open-list id. With a SkillList of two ids, slots 0
    /// and 1 show those ids and slot 2 falls back to its open-list id.
    /// </summary>
    private void SetSkill(PetClientStruct data)
    {
        int starId = _syncData.section * 1000 + _syncData.star;
        ConfigPetstarconfig starConfig = ConfigManager.GetConfig<ConfigPetstarconfig>(starId);
        List<int> openSkillList = PetNewDefine.petOpenSkillList;
        List<int> petSkillList = starConfig.SkillList;
        for (var i = 0; i < openSkillList.Count; i++)
        {
            int initOpenSkill = openSkillList[i];
            PetNewSkillCell skillItem;
            GameObject curGo;
            // Cells are created from the template only when the cache is shorter than the slot
            // count, so later calls reuse them.
            if (i>= _cacheSkillItems.Count)
            {
                curGo = UGUITools.AddChild(_skillItemGrid,_skillItemTemplate);
                skillItem = new PetNewSkillCell(curGo);
                _cacheSkillItems.Add(skillItem);
            }
            else
            {
                skillItem = _cacheSkillItems[i];
            }
            int curSkill = initOpenSkill;
            if (i < petSkillList.Count)
            {
                curSkill = petSkillList[i];
            }

            // SetData clears the extra description, so AddDesc must follow it.
            skillItem.SetData(curSkill);
            bool isOpen = _pModel.SkillIsOpen(initOpenSkill);
            // Skills missing from skillOpenSectionInfo report section 0 in the lock text.
            int openSection = PetNewDefine.skillOpenSectionInfo.ContainsKey(initOpenSkill)
                ? PetNewDefine.skillOpenSectionInfo[initOpenSkill]
                : 0;
            // Open skills get an empty description; locked ones get the localized text around the
            // unlock section and are grayed.
            skillItem.AddDesc(isOpen ? "" :LanguageManager.GetWord(1001736) + openSection +LanguageManager.GetWord(1001737));
            UGUITools.SetGray(skillItem.go, !isOpen,null);
        }
    }

    private void SetStar(int star)
    {
        _starImage.sizeDelta = new Vector2(star * _starWidth, _starImage.sizeDelta.y);
    }

    private void SetFightPoint(PetClientStruct data)
    {
        _battleText.text = data.fightPoint.ToString();
    }

    private void OnPetStarInfoUpdate(object obj)//数据更新
    {
        PetClientStruct data = _pModel.petInfo;
        _syncData = data;
        SetInfo(data);   
        SetFightPoint(data);   
        SetSkill(data);   
        SetStar(data.star);  
    }


    /// <summary>
    /// The use button is disabled and grayed when the browsed pet is already the pet in use.
    /// </summary>
    private void SetUseModelBtnState()
    {
        bool ischoose = _curPetId == _syncData.petId;
        UIButton.Get(_changeModelBtnGo).enable = !ischoose;
        UGUITools.SetGray(_changeModelBtnGo,ischoose,null);
    }


    /// <summary>
    /// GetNextOrPrePetId returns -1 when there is no previous pet; that case shows a tip and leaves
    /// everything unchanged. The page index stops at 0.
    /// </summary>
    private void LeftBtnClicked(GameObject go)
    {
        int lastPetId = _pModel.GetNextOrPrePetId(-1, _curPetId);
        if (lastPetId == -1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001738));
            return;
        }
        if (_curShowIndex > 0)
        {
            _curShowIndex -= 1;
        }
        _curPetId = lastPetId;
        SetUseModelBtnState();
        SetModel(lastPetId);
        SetInfo(_syncData);
    }
    /// <summary>
    /// Mirrors LeftBtnClicked in the other direction; the page index grows only while it is below
    /// the pet count of the current star config.
    /// </summary>
    private void RightBtnClicked(GameObject go)
    {
        int nextPetId = _pModel.GetNextOrPrePetId(1, _curPetId);
        if (nextPetId == -1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001738));
            return;
        }

        int starId = _pModel.petInfo.section * 1000 + _pModel.petInfo.star;
        ConfigPetstarconfig starConfig = ConfigManager.GetConfig<ConfigPetstarconfig>(starId);
        List<int> allPets = starConfig.Pets;

        if (_curShowIndex < allPets.Count)
        {
            _curShowIndex += 1;
        }

        _curPetId = nextPetId;
        SetUseModelBtnState();
        SetModel(nextPetId);
        SetInfo(_syncData);
    }

    /// <summary>
    /// Asks the logic model to make the browsed pet the one in use, through the normal window
    /// request type.
    /// </summary>
    private void UseThisModelClicked(GameObject go)
    {
        _pModel.MsgRequestChangePet(_curPetId, PetNewReqChangePetType.NormalWnd);
    }

    /// <summary>
    /// Opens the change window, then hides the main pet window.
    /// </summary>
    private void OpenPetChangePanel(GameObject go)
    {
        UIManager.Instance.ShowWnd<WndPetNewChange>();
        UIManager.Instance.HideWnd<WndPetNew>();
    }
    private void OpenPreviewPanel(GameObject go)
    {
        UIManager.Instance.ShowWnd<WndPetNewPreview>();
    }

    private void SetIsShowBtnClicked(GameObject go)
    {
        _pModel.MsgRequestHandleShow(!_isShow);
    }

    /// <summary>
    /// Requests the opposite of the current show flag; _isShow itself changes only when UpdateView
    /// reads new pet data.
    /// </summary>
    private void SetUpModelState(GameObject go)
    {
        _pModel.MsgRequestHandleShow(!_isShow);
        _isShowStateGo.SetActive(!_isShow);
    }

    /// <summary>
    /// Copies the new section and star into the local data, jumps to the last pet and last page of
    /// that star config, and rebuilds the model.
    /// </summary>
    private void OnPetSectionChange()
    {
        PetSyncRecord data = RoleControl.SelfData.SyncData.player.pet_sync_data;
        _syncData.section = data.section;
        _syncData.star = data.star;
        _curPetId = GetCurrentShowPetId();
        _curShowIndex = GetMaxPage();
        SetModel(_curPetId);
    }

    /// <summary>
    /// Looks up the star config for the local section and star and returns its last pet id; section
    /// 2, star 4 reads config 2004.
    /// </summary>
    private int GetCurrentShowPetId()
    {
        int starId = _syncData.section * 1000 + _syncData.star;
        ConfigPetstarconfig starConfig = ConfigManager.GetConfig<ConfigPetstarconfig>(starId);
        List<int> allPets = starConfig.Pets;
        return allPets[allPets.Count > 0 ? (allPets.Count - 1) : 0];
    }

    /// <summary>
    /// Reads the logic model's pet info rather than the local copy and returns the last index of
    /// that config's pet list, so 5 pets give page 4.
    /// </summary>
    private int GetMaxPage()
    {
        int starId = _pModel.petInfo.section * 1000 + _pModel.petInfo.star;
        ConfigPetstarconfig starConfig = ConfigManager.GetConfig<ConfigPetstarconfig>(starId);
        List<int> allPets = starConfig.Pets;
        return allPets.Count - 1;
    }
}
