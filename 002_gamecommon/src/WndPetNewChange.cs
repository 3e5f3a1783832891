/*
 * Runs the pet transformation window: a scrolling list of pet rows and, for the selected pet, its
 * model, stars, attribute rows, cost progress, and the unlock/upgrade and use buttons. OnShow
 * wires the buttons and EventManager handlers and then calls RefreshView. RefreshView builds the
 * list first so _selectPetCell exists, then fills every other part from that pet. A row click
 * arrives as PetNewChangePetItemSelected and switches the selection; server pet sync refreshes
 * everything, and bag updates refresh the cost display and the tab dots. Transformation configs
 * are keyed petId * 1000 + level, with the next step at +1. Requests go through PetNewLogicMain,
 * and OnHide undoes every registration OnShow made.
 */
using System.Collections.Generic;
using game_common;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using BRIBETEC;
using BRIBETEC.UI;
using game_common.net_msg;
using BRIBETEC.Base.Utils;

public class WndPetNewChange : WndBase {
    /// <summary>
    /// Holds the first column of each AttrList entry of the first transformation config, collected
    /// in Init.
    /// </summary>
    private List<int> showAttributeIds = new List<int>();
    private const int _starWidth = 30;
    private ItemRoom _itemRoom;
    private PetNewLogicMain _logicMain;
    private List<PetNewChangePetCell> _cachePetList = new List<PetNewChangePetCell>();
    private Text _fightPoint;
    /// <summary>
    /// Set by OnBagUpdate and read by LevelUpOrUnLockClick as the last check before an upgrade
    /// request.
    /// </summary>
    private bool _isCanUseItem;
    private TemplateItemCell _useItem;
    private Text _itemCount;
    private GameObject _petGrid;
    private GameObject _petItemTemplate;
    private DyeRoleDisplay _dyePetDisplay;
    /// <summary>
    /// Set to the first row on the first list build; Dispose sets it back to null.
    /// </summary>
    private PetNewChangePetCell _selectPetCell;
    private RectTransform _starImage;
    private Text _nameText;
    private GameObject _useBtnGo;
    private Text _sureBtnTxt;
    private GameObject _progressPanel;
    private Image _progressBar;
    private Text _progressText;
    private List<ButtonHelper> _tabBtns = new List<ButtonHelper>();
    private List<GameObject> _tabRedDots = new List<GameObject>();

    /// <summary>
    /// Compared in the tab click handler. While it stays -1, every tab click reaches
    /// HandleTabChange.
    /// </summary>
    private int _tabIndex = -1;
    /// <summary>
    /// Loaded lazily on the first switch to tab 1.
    /// </summary>
    private ConfigConstconfig _mountOpenConfig;

    private List<ShapePetAttributeItem> _attributeItems = new List<ShapePetAttributeItem>();
    private List<int> _curAttrList = new List<int>();

    public override void Init () {
        base.Init ();
        _itemRoom = ModelManager.Get<BagModel> ().GetRoom (1);
        _logicMain = ModelManager.Get<PetNewLogicMain> ();
        wndType = WndType.NeedBg;

        List<ConfigBase> list = ConfigManager.GetConfigs<ConfigPettransconfig> ();
        int count = list.Count;
        // The first transformation config serves as the template for which attribute ids exist.
        ConfigPettransconfig transConfig = list[0] as ConfigPettransconfig;
        List<List<int>> attList = transConfig.AttrList;
        for (int i = 0; i < attList.Count; i++) {
            showAttributeIds.Add (attList[i][0]);
        }
    }

    public override void Dispose () {
        base.Dispose ();

        // Each cell registered for bagUpdate in its constructor, so each one needs OnDispose here.
        for (int i = 0; i < _cachePetList.Count; i++) {
            _cachePetList[i].OnDispose ();
        }
        _cachePetList.Clear ();

        for (int i = 0; i < _attributeItems.Count; i++) {
            _attributeItems[i].Dispose ();
        }
        _attributeItems.Clear ();

        // The display's model is disposed and detached before the display itself is disposed.
        if (_dyePetDisplay != null && _dyePetDisplay._uiModel != null) {
            _dyePetDisplay._uiModel.Dispose ();
            _dyePetDisplay._uiModel = null;
        }
        _dyePetDisplay.Dispose ();
        _selectPetCell = null;

        for (int i = 0; i < _tabBtns.Count; i++) {
            _tabBtns[i].Dispose();
        }
        _tabBtns.Clear();
        _tabRedDots.Clear();
    }

    protected override void InitUI () {
        base.InitUI ();
        _useItem = new TemplateItemCell ();
        _useItem.go = GetGameObject ("rightPanel/operaPanel/item/item1");
        _itemCount = GetComponent<Text> ("itemCount");
        _progressPanel = GetGameObject("rightPanel/operaPanel/item");
        _progressBar = UGUITools.GetComponent<Image>(_progressPanel, "proBar");
        _progressText = UGUITools.GetComponent<Text>(_progressPanel, "proNum");

        _fightPoint = GetComponent<Text> ("rightPanel/operaPanel/fightPanel/power");

        _petGrid = GetGameObject ("items/typeScroll/grid");
        _petItemTemplate = GetGameObject ("items/typeScroll/grid/item");
        // The template stays hidden; SetUpShowPetList clones it for each new row.
        _petItemTemplate.SetActive (false);
        _useBtnGo = GetGameObject ("rightPanel/operaPanel/use");
        _sureBtnTxt = GetComponent<Text>("rightPanel/operaPanel/sureBtn/Text");
        _starImage = UGUITools.GetComponent<RectTransform>(_go, "rightPanel/star");
        _nameText = UGUITools.GetComponent<Text>(_go, "rightPanel/namePanel/nameText");
        // Builds two tabs from Toggle1 and Toggle2, each with a red dot at "tip" that starts
        // hidden.
        for (int i = 0; i < 2; i++) {
            ButtonHelper temp = new ButtonHelper(GetGameObject("toggles/Toggle" + (i + 1)));
            _tabBtns.Add(temp);
            
            GameObject redObj = GetGameObject("toggles/Toggle" + (i + 1) + "/tip");
            redObj.SetActiveExt(false);
            _tabRedDots.Add(redObj);
            
            // Copies the loop variable so each click lambda captures its own tab index instead of
            // the final value of i.
            int index = i;
            temp.SetClickEvent(() => {
               if(_tabIndex != index)
               {
                   HandleTabChange(index);

               }
            });
        }
        // Six attribute rows; SetUpAttribute never fills more than these.
        for (int i = 0; i < 6; i++) {
            GameObject attGo = UGUITools.Find(_go, string.Format("rightPanel/attributePanel/item{0}", i + 1));
            ShapePetAttributeItem item = new ShapePetAttributeItem(attGo);
            _attributeItems.Add(item);
        }
    }

    /// <summary>
    /// Tab 0's dot shows whether a new transformation pet can be unlocked; tab 1's dot comes from
    /// the Lua side. Runs on every bag update and once in OnShow.
    /// </summary>
    private void OnRedTip(object obj)
    {
        _tabRedDots[0].SetActive(_logicMain.IsCanUnLockNewTransPet());
        _tabRedDots[1].SetActive(LuaManager.Instance.GetMountIsCanShowRedDot(1));
    }

    protected override void OnShow () {
        base.OnShow ();
        _tabBtns.Selected(0);
        // Icon references are added before RefreshView loads icons; RemoveAllRef in OnHide
        // balances them.
        AddAllRef ();
        UIButton.Get (GetGameObject ("rightPanel/operaPanel/sureBtn"))._onClick = LevelUpOrUnLockClick;
        UIButton.Get (GetGameObject ("rightPanel/operaPanel/use"))._onClick = UseThisTransPetClick;
        UIButton.Get (GetGameObject ("CommonCloseBtn"))._onClick = ClosePanel;

        EventManager.Regist (EventEnum.OnPetSyncDataChange, OnPetSyncDataChange);
        EventManager.Regist (EventEnum.PetNewChangePetItemSelected, PetNewChangePetItemSelected);
        EventManager.Regist (EventEnum.bagUpdate, OnBagUpdate);
        EventManager.Regist(EventEnum.bagUpdate, OnRedTip);
        RefreshView ();
        OnRedTip(null);
    }

    protected override void OnHide () {
        RemoveAllRef ();
        UIButton.Get (GetGameObject ("rightPanel/operaPanel/sureBtn"))._onClick = null;
        UIButton.Get (GetGameObject ("rightPanel/operaPanel/use"))._onClick = null;
        UIButton.Get (GetGameObject ("CommonCloseBtn"))._onClick = null;

        EventManager.UnRegist (EventEnum.OnPetSyncDataChange, OnPetSyncDataChange);
        EventManager.UnRegist (EventEnum.PetNewChangePetItemSelected, PetNewChangePetItemSelected);
        EventManager.UnRegist (EventEnum.bagUpdate, OnBagUpdate);
        EventManager.UnRegist(EventEnum.bagUpdate, OnRedTip);
        base.OnHide ();
    }
    
    private void HandleTabChange(int index)
    {
        // Tab 0 is this window, so there is nothing to switch.
        if (index == 0)
            return;
        else if (index == 1)
        {
            if (_mountOpenConfig == null)
            {
                _mountOpenConfig = ConfigManager.GetConfig<ConfigConstconfig>(1802);
            }

            int level = 0;
            if (RoleControl.SelfData != null)
            {
                level = RoleControl.SelfData._level;
            }
            // The gate is the ConstValue of const config 1802. Below it, only a tip with that
            // level is shown.
            if(level < _mountOpenConfig.ConstValue)
            {
                QuickTips.ShowMsg(string.Format("人物{0}级开启", _mountOpenConfig.ConstValue));
                return;
            }
            // Opens the Lua mount window and hides this one; ClosePanel also hides that Lua
            // window.
            LuaManager.Instance.ShowByParam("WndMountChange", "");
            IsVisible = false;
        }
    }

    private void OnBagUpdate (object obj) {
        // Uses the current step's config: its first cost entry is [itemId, count].
        int transConfigId = GetTransConfigId ();
        ConfigPettransconfig transConfig = ConfigManager.GetConfig<ConfigPettransconfig> (transConfigId);
        List<List<int>> costs = transConfig.Costs;
        List<int> singleCost = costs[0];
        _useItem.templateId = singleCost[0];
        int currentItemCount = _itemRoom.NumOf(_useItem.templateId, true);

        ConfigPettransconfig nextTransConfig = ConfigManager.GetConfig<ConfigPettransconfig> (transConfigId + 1);
        // Shows "own/need" while a next step exists; at the last step it shows "0/0".
        _itemCount.text = nextTransConfig != null ? currentItemCount + "/" + singleCost[1] : "0/0";
        // Computed even at the last step; the click handler checks the last step before reading
        // this flag.
        _isCanUseItem = currentItemCount >= singleCost[1];

        if (nextTransConfig != null)
        {
            int neetId = singleCost[0];
            int needCount = singleCost[1];
            int own = BagModel.NumOwn(neetId);
            _progressText.text = string.Format("{0}/{1}", own, needCount);
            // For example, own 3 and need 10 give 0.3, so the bar is 105.3 of 351 pixels wide.
            // Clamp01 stops an overfull count from exceeding 351.
            float value = 1f * own / needCount;
            value = Mathf.Clamp01(value);
            _progressBar.rectTransform.sizeDelta = new Vector2(351 * value, 30);
        }
        else
        {
            _progressText.text = string.Format("{0}/{1}", 0, 0);
            // At the last step, the bar is drawn full.
            _progressBar.rectTransform.sizeDelta = new Vector2(351, 30);
        }
    }

    private void SetUpShowPetList () {
        
        List<int> transIdList = PetNewDefine.transPetIdList;
        for (int i = 0; i < transIdList.Count; i++) {
            PetNewChangePetCell cell;
            GameObject itemGo;
            // The pool only grows; existing cells are reused and given new data.
            if (i >= _cachePetList.Count) {
                itemGo = UGUITools.AddChild (_petGrid, _petItemTemplate);
                cell = new PetNewChangePetCell (itemGo);
                _cachePetList.Add (cell);
            } else {
                cell = _cachePetList[i];
            }
            int transId = transIdList[i];

            cell.SetData (transId);
        }

        // Only the first build selects row 0; later refreshes keep the current selection.
        if (_selectPetCell == null) {
            _selectPetCell = _cachePetList[0];
            _selectPetCell.isSelect = true;
        }
    }

    private void RefreshView () {
        PetClientStruct petClientInfo = _logicMain.petInfo;
        Dictionary<int, PetTrans> transInfoDict = _logicMain.transInfoDict;
        _fightPoint.text = petClientInfo.fightPoint.ToString ();

        // Must run first, because every later step reads _selectPetCell.
        SetUpShowPetList ();
        SetUpAttribute ();
        SetModel (_selectPetCell.petId);
        UpdateStar (_selectPetCell);
        // Also refreshes _isCanUseItem for the currently selected pet.
        OnBagUpdate (null);
        bool isActive = transInfoDict.ContainsKey (_selectPetCell.petId);
        // The label depends on whether the selected pet is already unlocked.
        _sureBtnTxt.text = isActive ? LanguageManager.GetWord (1001698) : LanguageManager.GetWord (1000112);
        // The use button shows only for an unlocked pet that is not already the current pet.
        _useBtnGo.SetActive (isActive && !(petClientInfo.petId == _selectPetCell.petId));
    }

    private void SetModel (int showPetId) {
        int modelId = showPetId;
        // The display is rebuilt on every call; the previous one is disposed first.
        if (_dyePetDisplay != null) {
            _dyePetDisplay.Dispose ();
            _dyePetDisplay = null;
        }
        _dyePetDisplay = new DyeRoleDisplay (GetGameObject ("rightPanel/display"));

        ConfigPetconfig petConfig = ConfigManager.GetConfig<ConfigPetconfig> (showPetId);
        if (petConfig == null) {
            Debug.LogError ("找不到这个宠物" + showPetId);
            return;
        }
        _nameText.text = petConfig.Name;
        modelId = petConfig.ModelId;
        // An override entry is read as [type, value]. Type "2" replaces the model id here, and if
        // the value doesn't parse, TryParse leaves modelId at 0. Type "1" is applied as a texture
        // in ModelLoadFinish.
        List<string> textureOrModelPath = _logicMain.GetModelTextureOrModelPath(showPetId);
        if (textureOrModelPath != null) {
            string type = textureOrModelPath[0];
            if (type == "2") {
                int.TryParse(textureOrModelPath[1], out modelId);
            }
        }

        float scale = ConfigManager.GetConfig<ConfigPetconfig>(showPetId).UIModelScale;
        ConfigResmodel configModel = ConfigManager.GetConfig<ConfigResmodel>(modelId);
        string path = "prefab/char/" + configModel.ResUrl;
        // If the prefab asset is not present, model id 9040 is used instead.
        if (!ResourceManager.HasAssets(path)) {
            modelId = 9040;
        }

        float modelOffset = StringUtil.Str2V2(ConfigManager.GetConfig<ConfigPetconfig>(showPetId).UIModelOffset).y;
        string modelRot = ConfigManager.GetConfig<ConfigPetconfig>(showPetId).UIModelRotation;
        // The Y rotation defaults to 195 unless the config gives a rotation string; only its Y
        // component is used.
        int modelRotY = 195;
        if (modelRot != string.Empty) {
            modelRotY = (int) StringUtil.Str2V3(modelRot).y;
        }
        _dyePetDisplay.ReAddMonsterModelThenDye(modelId, 15,0,0, ModelLoadFinish, 400, 400, default(Vector3), scale, modelOffset, modelRotY, false, UIComModel.AnimationType.OnlyShow, petConfig.ModelEffects);
    }

    /// <summary>
    /// Called after the model loads, because the texture can only be set on a loaded model. The
    /// texture path is modelTextureRoot + value + ".tex".
    /// </summary>
    private void ModelLoadFinish()
    {
        List<string> textureOrModelPath = _logicMain.GetModelTextureOrModelPath(_selectPetCell.petId);
        if (textureOrModelPath == null)
            return;
        string type = textureOrModelPath[0];
        if (type == "1")
        {
            _dyePetDisplay._uiModel.SetModelTexture(PetNewDefine.modelTextureRoot + textureOrModelPath[1] + ".tex");
        }
    }

    /// <summary>
    /// Searches the current step's SkillList linearly for the id.
    /// </summary>
    private bool SkillIsOpen (int skillId) {
        int transConfigId = GetTransConfigId ();
        ConfigPettransconfig transConfig = ConfigManager.GetConfig<ConfigPettransconfig> (transConfigId);

        List<int> openSkillList = transConfig.SkillList;
        for (int i = 0; i < openSkillList.Count; i++) {
            int temp = openSkillList[i];
            if (skillId == temp) {
                return true;
            }
        }
        return false;
    }

    private void SetUpAttribute () {
        Dictionary<int, PetTrans> transInfoDict = _logicMain.transInfoDict;
        int petId = _selectPetCell.petId;
        int level = transInfoDict.ContainsKey (petId) ? transInfoDict[petId].lv : 0;
        // Current and next step ids; for example, pet 12 at lv 3 gives 12003 and 12004.
        int transConfigId = 1000 * _selectPetCell.petId + level;
        int tConfigId = 1000 * _selectPetCell.petId + level + 1;

        List<List<int>> attrAddList = _logicMain.GetTransPetAttriListAddToPlayerList (transConfigId);
        List<List<int>> nextlevelAttrAddList = _logicMain.GetTransPetAttriListAddToPlayerList (tConfigId);

        // Fills at most six rows, and each row also receives the next step's list for comparison.
        for (int i = 0; i < attrAddList.Count; i++) {
            if (i > 5) {
                break;
            }
            List<int> attrInfo = attrAddList[i];
            _attributeItems[i].SetData (attrInfo, nextlevelAttrAddList);
            _attributeItems[i].SetVisible (true);
        }

        // Hides the rows past the attribute count; for example, 4 attributes hide rows 4 and 5.
        for (int i = attrAddList.Count; i < _attributeItems.Count; i++) {
            _attributeItems[i].SetVisible (false);
        }
    }

    private void PetNewChangePetItemSelected (object obj) {

        PetNewChangePetCell cell = obj as PetNewChangePetCell;
        // Choosing the already selected pet does nothing; the row has already shown its own
        // highlight.
        if (_selectPetCell.petId == cell.petId) {
            return;
        }

        if (_selectPetCell != null) {
            // Clears the old row's highlight, because a row only ever turns its own highlight on.
            _selectPetCell.isSelect = false;
        }
        _selectPetCell = cell;
        RefreshView ();
    }

    private int GetTransConfigId () {
        Dictionary<int, PetTrans> transInfoDict = _logicMain.transInfoDict;
        int petId = _selectPetCell.petId;
        // Pets with no data use level 0, so their unlock step is petId * 1000.
        int level = transInfoDict.ContainsKey (petId) ? transInfoDict[petId].lv : 0;
        int transConfigId = 1000 * _selectPetCell.petId + level;
        return transConfigId;
    }

    private void UpdateStar (PetNewChangePetCell cell) {
        Dictionary<int, PetTrans> transInfoDict = _logicMain.transInfoDict;
        int level = 0;
        if (transInfoDict.ContainsKey (cell.petId)) {
            level = transInfoDict[cell.petId].lv - 1;
        }
        // Width is (lv - 1) * 30; for example, lv 3 gives 60 pixels. A pet without data gets 0.
        _starImage.sizeDelta = new Vector2 (level * _starWidth, _starImage.sizeDelta.y);
    }
    private void LevelUpOrUnLockClick (GameObject go) {
        // Targets the next step's config; its absence means the pet is at its last step.
        int transConfigId = GetTransConfigId () + 1;
        ConfigPettransconfig nextTransConfig = ConfigManager.GetConfig<ConfigPettransconfig> (transConfigId);

        int petNeetLevel = _selectPetCell.GetPetOpenLevel ();
        int playerLevel = RoleControl.SelfData.SyncData.player.level;
        // The checks run in order (player level, last step, enough items), and only the first
        // failure is reported.
        if (playerLevel < petNeetLevel) {
            QuickTips.ShowMsg (petNeetLevel + LanguageManager.GetWord (1001699));
            return;
        }

        if (nextTransConfig == null) {
            QuickTips.ShowMsg (LanguageManager.GetWord (1001700));
            return;
        }
        if (!_isCanUseItem) {
            QuickTips.ShowMsg (LanguageManager.GetWord (1000604));
            return;
        }
        // Sends the request to the server; the view refreshes when OnPetSyncDataChange fires.
        _logicMain.MsgRequestTrans (_selectPetCell.petId);
    }

    private void UseThisTransPetClick (GameObject go) {
        // Asks the server to switch the current pet to the selected one, tagged as coming from
        // this window.
        _logicMain.MsgRequestChangePet (_selectPetCell.petId, PetNewReqChangePetType.ChangeWnd);
    }

    private void OnPetSyncDataChange (object obj) {
        RefreshView ();
    }

    /// <summary>
    /// Hides the Lua mount window and this window, then disposes this one.
    /// </summary>
    private void ClosePanel (GameObject go) {
        LuaManager.Instance.Hide("WndMountChange");
        IsVisible = false;
        Dispose();
    }

    private void AddAllRef () {
        // Adds one reference per pet icon so the icons the rows load stay referenced while the
        // window is shown.
        List<ConfigBase> list = ConfigManager.GetConfigs<ConfigPetconfig> ();
        for (int i = 0; i < list.Count; i++) {
            ConfigPetconfig petConfig = list[i] as ConfigPetconfig;
            ResourceManager.AddRef ("ui/itemicon_" + petConfig.Icon);
        }
    }

    private void RemoveAllRef () {
        List<ConfigBase> list = ConfigManager.GetConfigs<ConfigPetconfig> ();
        for (int i = 0; i < list.Count; i++) {
            ConfigPetconfig petConfig = list[i] as ConfigPetconfig;
            ResourceManager.RemoveRef ("ui/itemicon_" + petConfig.Icon);
        }
    }

}
