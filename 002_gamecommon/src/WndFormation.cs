/*
 * Window for browsing, opening, using and levelling formations. It lists formation types for the
 * player's career, shows five team slots that can be dragged to swap positions, and shows five
 * effect entries plus a two-page description for a chosen level. Level preview buttons step that
 * level. ShowWndByInfo records the requested formation ID and an open mode, then switches to this
 * window. OnShow runs UpdateWnd, which must build the type items first, because almost every later
 * step reads _typeSelectItem. OnHide clears the selection state, unregisters events and disposes
 * the caches.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class WndFormation : WndBase
{
    /// <summary>
    /// Decides what UpdateWnd does once the window is built: openNewFormation shows the open menu
    /// when the selected type is not open, and UpLevelFormation opens the level-up view.
    /// </summary>
    public enum OpenType
    {
        none=0,
        openNewFormation=1,
        UpLevelFormation=2,
    }

    private List<FormationTypeItem> _cacheTypeItems = new List<FormationTypeItem>();
    private List<FormationRoleItem> _cacheRoleItems = new List<FormationRoleItem>();
    /// <summary>
    /// Keyed by role slot GameObject names "0" to "4". It holds each slot's starting local
    /// position, so dragged slots can be put back.
    /// </summary>
    private Dictionary<string,Vector3> _itemStartPosDict = new Dictionary<string, Vector3>();
    private List<FormationBottomInfo> _cacheBottomItems = new List<FormationBottomInfo>();

    private Button _closeBtn;
    private GameObject _gridGo;
    private GameObject _typeItemTemplete;

    private FormationRoleItem _roleSelectItem;

    private Button _useFormationBtn;
    private Text _useFormationText;

    private GameObject _useBtnRedPointGo;

    private Button _upLevelBtn;
    private GameObject _levelRedPointGo;

    private TeamModel _tModel;
    private FormationModel _fModel;

    private List<NormalToggleView> _toggleList = new List<NormalToggleView>();

    private NormalToggleView _currentItem;

    private Text _desc;

    private List<MenuBtnInfo> _btnInfoList =new List<MenuBtnInfo>(); 

    private Button _preLevBtn1;
    private Button _preLevBtn2;

    private Text _preTxt;
    /// <summary>
    /// Level shown by the preview buttons, kept between 1 and 5. It is reset to the synced level,
    /// and a missing level or level 0 counts as 1.
    /// </summary>
    private int _preLevel;

    /// <summary>
    /// -1 means no formation was requested, so CreateTypeItem selects the team's current formation
    /// instead.
    /// </summary>
    private int _selectOpenFormationId=-1;

    private FormationTypeItem _typeSelectItem;

    private OpenType _type = OpenType.none;

    public FormationTypeItem typeSelectItem
    {
        get { return _typeSelectItem; }
    }

    public override void Init()
    {
        wndType = WndType.NeedBg;
        _tModel = ModelManager.Get<TeamModel>();
        _fModel = ModelManager.Get<FormationModel>();

        base.Init();
    }

    /// <summary>
    /// A requested formation that exists in the synced list with isopen equal to 1 opens in
    /// level-up mode. Any other formation opens in open-new mode. For ID 11011 in level-up mode the
    /// request is cleared, so the selection falls back to the team's current formation.
    /// </summary>
    public void ShowWndByInfo(int formationId)
    {
        _selectOpenFormationId = formationId;
        FormationData formationDataValue =  RoleControl.SelfData.SyncData.player.formation_data;
        SyncMap structMapData = null;
        
        if (formationDataValue != null)
            structMapData = formationDataValue.formationlist;
        // structMapData stays null when formation_data is null, and then no struct is read.
        FormaitonStruct dataStruct = structMapData == null ? null : structMapData.GetValue(_selectOpenFormationId) as FormaitonStruct;
        if (dataStruct != null && dataStruct.isopen == 1)
        {
            _type = OpenType.UpLevelFormation;
            if (_selectOpenFormationId == 11011)
                _selectOpenFormationId = -1;
        }
        else
        {
            _type = OpenType.openNewFormation;
        }

        WndBase.SwitchWnd(WndBase.GetOpenWnd(UIConfig.UILayer.popup,WndType.NeedBg), ViewManager.Get<WndFormation>());
    }

    /// <summary>
    /// Bottom items get ItemDispose before their list is cleared. The other caches are only
    /// emptied.
    /// </summary>
    public override void Dispose()
    {
        _toggleList.Clear();
        _cacheTypeItems.Clear();
        _cacheRoleItems.Clear();
        _itemStartPosDict.Clear();
        for (int i = 0; i < _cacheBottomItems.Count; i++)
        {
            _cacheBottomItems[i].ItemDispose();
        }
        _cacheBottomItems.Clear();
        base.Dispose();
    }


    protected override void InitUI()
    {
        base.InitUI();

        _closeBtn = GetComponent<Button>("closeBtn");
        _useFormationBtn = GetComponent<Button>("useBtn");
        _useFormationText = GetComponent<Text>("useBtn/Text");

        _useBtnRedPointGo = GetGameObject("useBtn/redPoint");

        _gridGo = GetGameObject("typeScroll/grid");
        _typeItemTemplete = GetGameObject("typeScroll/grid/item");

        _closeBtn.onClick.AddListener(ClosePanel);
        _useFormationBtn.onClick.AddListener(OpenFormationMenuBtns);

        _upLevelBtn = GetComponent<Button>("levelUpBtn");
        _upLevelBtn.onClick.AddListener(OpenFormationUpLevView);
        _levelRedPointGo = GetGameObject("levelUpBtn/redPoint");

        _desc = GetComponent<Text>("toggles/desc");

        _preLevBtn1 = GetComponent<Button>("levPreview/btn_1");
        _preLevBtn2 = GetComponent<Button>("levPreview/btn_2");
        _preTxt = GetComponent<Text>("levPreview/Text");
        _preLevBtn1.onClick.AddListener(PreviewLeftBtnClick);
        _preLevBtn2.onClick.AddListener(PreviewRightBtnClick);

        // Two description toggles, from "toggles/btn0" and "toggles/btn1". A toggle's index in
        // _toggleList picks the page in UpdateDesc.
        for (int i = 0; i < 2; i++)
        {
            NormalToggleView view = new NormalToggleView(OnToggleChangeHandler, GetGameObject("toggles/btn" + i));
            view.SetColor(ColorUtil.Colors32[9], ColorUtil.Colors32[11]);
            _toggleList.Add(view);
        }

        InitRoleItems();
        InitBottomInfoItems();

    }

    protected override void OnShow()
    {
        base.OnShow();
        // Runs before the events are registered, so the first build is not repeated by an event
        // handler.
        UpdateWnd();

        EventManager.Regist(EventEnum.OnSelfTeamInfoUpdate, SelfInfoUpdate);
        EventManager.Regist(EventEnum.OnFormationIdChange, UpdateTypeItems);
        EventManager.Regist(EventEnum.OnFormationDataChange, UpdateItemBottomInfo);
    }

    protected override void OnHide()
    {
        base.OnHide();
        // Clearing the selection lets the next show pick its item again from
        // _selectOpenFormationId or the team formation.
        _typeSelectItem = null;
        _roleSelectItem = null;
        _currentItem = null;
        _type = OpenType.none;
        _selectOpenFormationId = -1;
        EventManager.UnRegist(EventEnum.OnSelfTeamInfoUpdate, SelfInfoUpdate);
        EventManager.UnRegist(EventEnum.OnFormationIdChange, UpdateTypeItems);
        EventManager.UnRegist(EventEnum.OnFormationDataChange, UpdateItemBottomInfo);
        Dispose();
    }

    private void SelfInfoUpdate(object obj)
    {
        UpdateRoleItems();
    }

    /// <summary>
    /// Clicking the current toggle again does nothing. Otherwise the old toggle is switched off,
    /// and the description is rebuilt for the new toggle's index, 0 or 1.
    /// </summary>
    private void OnToggleChangeHandler(NormalToggleView item)
    {
        if (_currentItem == item)
        { 
            return; 
        }

        if (_currentItem != null)
        {
            _currentItem.IsOn = false;
        }

        _currentItem = item;
        _currentItem.IsOn = true;
        
        UpdateDesc(_toggleList.IndexOf(_currentItem));
    }

    /// <summary>
    /// Page text comes from language entry 40002 for index 0 and from 40003 for any other index.
    /// The level is lev when given, otherwise the synced level (missing or 0 becomes 1). The config
    /// key is ID*1000+level: for example, ID 3 at level 2 gives 3002. If that config is missing, an
    /// error is logged and _desc keeps its old text.
    /// </summary>
    private void UpdateDesc(int index,int lev=-1)
    {
        string desc = (ConfigManager.GetConfig<ConfigLanguage>(index == 0 ? 40002 : 40003)).Descript;

        desc += '\n';

        string descConfig;
        int showLevel = lev != -1 ? lev : _typeSelectItem.structData.syncData == null || _typeSelectItem.structData.syncData.level == 0 ? 1 : _typeSelectItem.structData.syncData.level;

        int key = _typeSelectItem.structData.configData.ID * 1000 + showLevel;
        
        ConfigFormationattridescconfig attriConfig = ConfigManager.GetConfig<ConfigFormationattridescconfig>(key);
        if (attriConfig == null)
        {
            Log.LogError("ConfigFormationattridescconfig未配置数据 : " + key);
            return;
        }
        // Only page 0 lists effects. EffectString6 is split on commas, each entry is colored and
        // put on its own indented line, and the joined block fills the format from language entry
        // 40001.
        if (index == 0 && _typeSelectItem != null)
        {
            
            descConfig = (ConfigManager.GetConfig<ConfigLanguage>(40001)).Descript;

            List<string> valueList = StringUtil.FormatStr2List(attriConfig.EffectString6, ',');
            string contentValue = string.Empty;
            for (int i = 0; i < valueList.Count; i++)
            {
                contentValue += '\n' + "   " + SetContentInfo(valueList[i]);
            }
            desc += string.Format(descConfig, contentValue);
        }        
        _desc.text = desc;
    }

    /// <summary>
    /// A '+' is searched for first and takes the first color. When there is no '+', a '-' takes the
    /// second color. The tag opens at that sign and closes at the end of the string, so "atk+10"
    /// becomes "atk&lt;color=#0d7a0b&gt;+10&lt;/color&gt;". A string with neither sign is returned
    /// unchanged.
    /// </summary>
    private string SetContentInfo(string content)
    {
        string newContent = string.Empty;
        string color = string.Empty;
        int index;
        if ((index = content.IndexOf('+')) == -1)
        {
            index = content.IndexOf('-');
            color = "#dd0303";
        }
        else
        {
            color = "#0d7a0b";
        }

        if (index != -1)
        {
            newContent = content.Insert(index, "<color=" + color + ">");
            newContent = newContent.Insert(newContent.Length, "</color>");
        }

        if(newContent != string.Empty)
            return newContent;

        return content;
    }

    /// <summary>
    /// Type items go first because they set _typeSelectItem. The role slots, bottom info, toggle 0
    /// and _preLevel all depend on it.
    /// </summary>
    private void UpdateWnd()
    {
        UpdateTypeItems();
        UpdateRoleItems();
        UpdateBottomInfoItems(-1);
        OnToggleChangeHandler(_toggleList[0]);

        FormaitonStruct syncData = _typeSelectItem.structData.syncData;
        _preLevel = syncData == null || syncData.level == 0 ? 1 : syncData.level;

        // In open-new mode the menu opens automatically only when the selected type is not open
        // yet.
        if (_type == OpenType.openNewFormation)
        {
            if (_typeSelectItem == null || !_typeSelectItem.isOpen)
            {
                OpenFormationMenuBtns();
                return;
            }
        }
        else if(_type==OpenType.UpLevelFormation)
        {
            OpenFormationUpLevView();
            return;
        }
    }

    /// <summary>
    /// When formation data changes, the type items are rebuilt and the bottom info is redrawn at
    /// the synced level.
    /// </summary>
    private void UpdateItemBottomInfo(object obj)
    {
        UpdateTypeItems();
        UpdateBottomInfoItems(-1);
    }

    /// <summary>
    /// Types that are not open, and IDs 11 and 0, show a tip instead of opening the level-up
    /// window.
    /// </summary>
    private void OpenFormationUpLevView()
    {
        if (!_typeSelectItem.isOpen || _typeSelectItem.structData.configData.ID == 11 ||_typeSelectItem.structData.configData.ID==0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000852));
            return;
        }

        ViewManager.Get<WndFormationLevUp>().Show(_typeSelectItem.structData.configData.ID);
    }

    /// <summary>
    /// Steps the preview level down, but not below 1, and ID 11 never changes level. The label
    /// shows word 1000853 when the preview equals the current level. Otherwise it shows the level
    /// number followed by word 1000854: for example, current level 3 stepped down gives "2" plus
    /// that word. The bottom info and the description are then redrawn for the preview level.
    /// </summary>
    private void PreviewLeftBtnClick()
    {
        FormaitonStruct syncData = _typeSelectItem.structData.syncData;
        int curLevel = syncData == null || syncData.level == 0 ? 1 : syncData.level;
        _preLevel = _preLevel <= 1 || _typeSelectItem.structData.configData.ID == 11 ? _preLevel : _preLevel - 1;
        _preTxt.text = _preLevel == curLevel ? LanguageManager.GetWord(1000853) : _preLevel + LanguageManager.GetWord(1000854);
        UpdateBottomInfoItems(_preLevel);
        UpdateDesc(_toggleList.IndexOf(_currentItem),_preLevel);
    }

    private void PreviewRightBtnClick()
    {
        FormaitonStruct syncData = _typeSelectItem.structData.syncData;
        int curLevel = syncData == null || syncData.level == 0 ? 1 : syncData.level;
        // Same as the left button, but steps up with a cap of 5.
        _preLevel = _preLevel >= 5 || _typeSelectItem.structData.configData.ID == 11 ? _preLevel : _preLevel + 1;
        _preTxt.text = _preLevel == curLevel ? LanguageManager.GetWord(1000853) : _preLevel + LanguageManager.GetWord(1000854);
        UpdateBottomInfoItems(_preLevel);
        UpdateDesc(_toggleList.IndexOf(_currentItem),_preLevel);
    }

    /// <summary>
    /// Only resets the level and the label. Callers redraw the bottom info and the description
    /// themselves.
    /// </summary>
    private void PreviewReset()
    {
        FormaitonStruct syncData = _typeSelectItem.structData.syncData;
        _preLevel = syncData == null || syncData.level == 0 ? 1 : syncData.level;
        _preTxt.text = LanguageManager.GetWord(1000853);
    }

    /// <summary>
    /// An open selected formation is sent as a request to become the team formation. Otherwise a
    /// two-button menu for opening it is built and shown at a fixed offset.
    /// </summary>
    private void OpenFormationMenuBtns()
    {
        if (_typeSelectItem != null && _typeSelectItem.isOpen)
        {
            _fModel.ReqMsgTeamSetFormationRequest(_typeSelectItem.structData.configData.ID);
        }
        else
        { 
            InitFormationMenuBtns();
            UIManager.Instance.GetWndIntance<WndButtonsMenu>().Show(null, _btnInfoList, 96.83f, -156.3f);
        }
    }

    /// <summary>
    /// useType 0 or 1 picks a row of the parsed NeedItem list, falling back to row 0 when there are
    /// fewer rows. In a row, [0] is the item config ID and [1] is the count: with rows [[a, 5], [b,
    /// 2]], useType 1 needs 2 of item b.
    /// </summary>
    private void FormationUseFunc(int useType)
    {
        // The tip depends on captain status: 40006 for a non-captain and 40007 for the captain.
        // Execution continues after it.
        if (_typeSelectItem.isOpen)
        { 
            if(!_tModel.IsCaptain)
                QuickTips.ShowMsg(40006);
            else
                QuickTips.ShowMsg(40007);
        }

        int playerLev = RoleControl.SelfData.SyncData.player.level;
        
        // The player's level is checked against OpenLevel before any item check.
        if (playerLev < _typeSelectItem.structData.configData.OpenLevel)
        {
            QuickTips.ShowMsg(40010);
            return;
        }

        if (_typeSelectItem != null)
        {
            string needItem = _typeSelectItem.structData.configData.NeedItem;
            List<List<int>> list = StringUtil.FormatStr2Int2D(needItem);
            var ItemUseList = list.Count > useType ? list[useType] : list[0];
            var itemConfig = ConfigManager.GetConfig<ConfigItemconsume>(ItemUseList[0]);
            var itemName = itemConfig.ItemName;
            var descStr = string.Format(LanguageManager.GetWord(1000855), ItemUseList[1], itemName);
            // The bag count is read when the dialog is confirmed, not when it is built. The
            // formation ID also comes from _typeSelectItem at that moment.
            UIManager.Instance.ShowWnd<WndCommonConfirm>().SetInfo(LanguageManager.GetWord(1000042), descStr, () =>
            {
                var itemNum = ModelManager.Get<BagModel>().GetRoom(ModelConst.Room_Type_Bag).NumOf(ItemUseList[0]);
                if (itemNum < ItemUseList[1])
                {
                    QuickTips.ShowMsg(itemName + LanguageManager.GetWord(1000604));
                    return;
                }
                _fModel.ReqFormaitonOpen(_typeSelectItem.structData.configData.ID, itemConfig.ID);

            });
        }
    }

    //开启阵法
    private void InitFormationMenuBtns()
    {
        // The list is cleared first, so repeated opens do not pile up buttons.
        _btnInfoList.Clear();

        string needItem = _typeSelectItem.structData.configData.NeedItem;
        List<List<int>> list = StringUtil.FormatStr2Int2D(needItem);
        // With a single NeedItem row, the second button shows the first row's count.
        // FormationUseFunc(1) then uses the first row as well.
        List<int> useOtherInfo = list.Count > 1 ? list[1] : list[0]; 
        MenuBtnInfo selfItem = new MenuBtnInfo() { text = LanguageManager.GetWord(1000856), clickCallBack = OpenFormationUseSelfItem, notClose = false };
        MenuBtnInfo otherItem = new MenuBtnInfo() { text = string.Format(LanguageManager.GetWord(1000857), useOtherInfo[1]), clickCallBack = OpenFormationUseOtherItem, notClose = false };
        _btnInfoList.Add(selfItem);
        _btnInfoList.Add(otherItem);
    }

    private void OpenFormationUseSelfItem(object obj)
    {
        FormationUseFunc(0);
    }


    private void OpenFormationUseOtherItem(object obj)
    {
        FormationUseFunc(1);
    }

    /// <summary>
    /// Skipped when the red point is already canOpen, and also when the synced list has one entry
    /// or none. Otherwise the bag is scanned for item IDs 11001 through 11011, and the first one
    /// found sets canUpLev.
    /// </summary>
    private void SetCanUpLevRedPoint()
    {
        if (_fModel.formationRedPoint.type == FormationRedPoint.RedPointType.canOpen)
            return;
        FormationData formationDataValue = RoleControl.SelfData.SyncData.player.formation_data;
        SyncMap structMapData = null;

        if (formationDataValue != null)
            structMapData = formationDataValue.formationlist;

        if (structMapData == null || structMapData.count <= 1) return;
        BagModel bagModel = ModelManager.Get<BagModel>();
        ItemRoom room = bagModel.GetRoom(ModelConst.Room_Type_Bag);

        uint startId = 11001;
        for (uint i = 0; i < 11; i++)
        {
            uint itemId = startId + i;
            ItemInfo info = room.GetItemByItemID(itemId);
            if (info != null)
            {
                _fModel.formationRedPoint.type = FormationRedPoint.RedPointType.canUpLev;
                return;
            }
        }
    }

    private void ClosePanel()
    {
        UIManager.Instance.HideWnd<WndFormation>();
    }

    /// <summary>
    /// The red point is reset to none first, then recomputed at the end. Only configs whose Career
    /// is 0 or matches the player's career get an item. indexValue counts those items, so cached
    /// items are reused by position.
    /// </summary>
    private void UpdateTypeItems(object obj=null)
    {
        _fModel.formationRedPoint.type = FormationRedPoint.RedPointType.none;
        List<ConfigBase> configDataList = ConfigManager.GetConfigs<ConfigFormationconfig>();
        FormationData formationDataValue = RoleControl.SelfData.SyncData.player.formation_data;
        SyncMap structMapData = null;
        if (formationDataValue != null)
            structMapData = formationDataValue.formationlist;
        int indexValue = 0;
        FormationTypeItem typeItem = null;
        for (int i = 0; i <configDataList.Count; i++)
        {
            ConfigFormationconfig data = configDataList[i] as ConfigFormationconfig;
            int career = RoleControl.SelfData.SyncData.career;
            if (data.Career == 0 || data.Career == career)
            {
                if (structMapData == null)
                {
                    typeItem = CreateTypeItem(indexValue, data);
                }
                else
                {
                    typeItem = CreateTypeItem(indexValue, data, structMapData.GetValue(data.ID) as FormaitonStruct);
                }
                indexValue++;
            }
            // A type matching the requested ID overrides the default selection made inside
            // CreateTypeItem.
            if (typeItem != null && _selectOpenFormationId == typeItem.structData.configData.ID)
            {
                _typeSelectItem = typeItem;
                _typeSelectItem.Selected(true);
            }
        }
        // Fallback to the first item, which needs at least one matching config.
        if (_typeSelectItem == null)
        {
            _typeSelectItem = _cacheTypeItems[0];
            _typeSelectItem.Selected(true);
        }

        UpdateDesc(_toggleList.IndexOf(_currentItem));

        _useFormationText.text = _typeSelectItem.isOpen ? LanguageManager.GetWord(1000858) : LanguageManager.GetWord(1000859);

        SetCanUpLevRedPoint();
    }

    /// <summary>
    /// Reuses the cached item at idx, or clones the template under the grid when the cache is
    /// shorter. The attribute config uses the ID*1000+level key and may be null, since it is not
    /// checked here.
    /// </summary>
    private FormationTypeItem CreateTypeItem(int idx, ConfigFormationconfig data = null, FormaitonStruct syncData = null)
    {
        FormationTypeItem item;
        if (idx >= _cacheTypeItems.Count)
        {
            GameObject go = UGUITools.AddChild(_gridGo, _typeItemTemplete);
            item = new FormationTypeItem(go);
            item.OnClick = ItemTypeClickFunc;
            _cacheTypeItems.Add(item);
        }
        else
        {
            item = _cacheTypeItems[idx];
        }

        // The team's current formation is selected only when nothing is selected yet and no
        // formation was requested.
        if (_typeSelectItem == null && data.ID == _tModel.formationId && _selectOpenFormationId==-1)
        {
            _typeSelectItem = item;
            _typeSelectItem.Selected(true);
        }

        int curLevel = syncData == null || syncData.level == 0 ? 1 : syncData.level;

        int key = data.ID * 1000 + curLevel;

        ConfigFormationattridescconfig attriConfig = ConfigManager.GetConfig<ConfigFormationattridescconfig>(key);

        FormationTypeItem.FormationTypeData itemData = new FormationTypeItem.FormationTypeData()
        {
            configData = data,
            syncData = syncData,
            attriConfigData = attriConfig
        };
        item.structData = itemData;
        return item;
    }

    /// <summary>
    /// The selection moves to the clicked item. The bottom info and description are redrawn at the
    /// synced level, the preview is reset to match, and the red point is rechecked.
    /// </summary>
    private void ItemTypeClickFunc(BaseItemView select)
    {
        FormationTypeItem item = select as FormationTypeItem;
        if (_typeSelectItem != null)
        {
            _typeSelectItem.Selected(false);
        }
        _typeSelectItem = item;
        _typeSelectItem.Selected(true);

        UpdateBottomInfoItems(-1);
        UpdateDesc(_toggleList.IndexOf(_currentItem));
        PreviewReset();
        SetCanUpLevRedPoint();

    }

    /// <summary>
    /// Builds five slots from item1 to item5. Each GameObject is renamed to its zero-based index,
    /// which the drag handlers parse as a team position and use as the key into _itemStartPosDict.
    /// </summary>
    private void InitRoleItems()
    {
        for (int i = 0; i < 5; i++)
        {
            FormationRoleItem item = new FormationRoleItem(GetGameObject("myTeamView/teamGrid/item" + (i + 1)));
            item.OnPointDown = RoleItemClickFunc;
            item.go.name = i.ToString();
            UIDragEventListener.Get(item.gameObject)._onBeginDrag = RoleItemDragBeginFunc;
            UIDragEventListener.Get(item.gameObject)._onDrag = RoleItemDragFunc;
            UIDragEventListener.Get(item.gameObject)._onDragOut = RoleItemDragOutFunc;

            _cacheRoleItems.Add(item);
            _itemStartPosDict.Add(item.gameObject.name, item.gameObject.transform.localPosition);
        }
    }
    /// <summary>
    /// Pairs the i-th stored position with the i-th cached slot. All five slots are then emptied
    /// and refilled by each player's index, which must be 0 to 4.
    /// </summary>
    private void UpdateRoleItems()
    {
        int indexValue = 0;
        foreach(Vector3 value in _itemStartPosDict.Values)
        {
            _cacheRoleItems[indexValue].go.transform.localPosition = value;
            indexValue++;
        }
        for (int i = 0; i < 5; i++)
        {
            SetRoleItem(i, null);
        }

        List<TeamPlayer> playerList = _tModel.selfTeamPlayerList;
        for (int i = 0; i < playerList.Count; i++)
        {
            SetRoleItem(playerList[i].index, playerList[i]);
        }
    }

    private void SetRoleItem(int idx, TeamPlayer data = null)
    {
        FormationRoleItem item = _cacheRoleItems[idx];
        
        if (item != null)
            item.teamData = data;
    }

    private void RoleItemClickFunc(BaseItemView select)
    {
        FormationRoleItem item = select as FormationRoleItem;
        _roleSelectItem = item;
    }

    /// <summary>
    /// In a team, only the captain may drag. Slot 0 never moves. SetAsLastSibling draws the dragged
    /// slot above the others.
    /// </summary>
    private void RoleItemDragBeginFunc(GameObject go)
    {
        if (_tModel.IsInTeam() && !_tModel.IsCaptain)
        { 
            QuickTips.ShowMsg(LanguageManager.GetWord(1000860));
            return ;
        }

        if (go.name == _cacheRoleItems[0].go.name)
        {
            return ;
        }
        RectTransform trans = go.GetComponent<RectTransform>();
        trans.SetAsLastSibling();
    }

    private void RoleItemDragFunc(GameObject go, Vector2 delt)
    {
        if (_tModel.IsInTeam() && !_tModel.IsCaptain)
        { 
            return; 
        }


        if (go.name == _cacheRoleItems[0].go.name)
        {
            return;
        }
        Vector3 pos = go.transform.localPosition;
        // Only x follows the drag, so slots slide along one row.
        go.transform.localPosition = new Vector3(pos.x + delt.x, pos.y, pos.z);
    }

    /// <summary>
    /// Drop targets are searched from slot 1 onward, so slot 0 cannot receive a drop. A hit sends a
    /// position swap in a team, or else sets the clicked partner's position. The slot is not moved
    /// back here: UpdateRoleItems does that when OnSelfTeamInfoUpdate fires.
    /// </summary>
    private void RoleItemDragOutFunc(GameObject go)
    {
        if (_tModel.IsInTeam() && !_tModel.IsCaptain)
        { 
            return ;
        }

        if (go.name == _cacheRoleItems[0].go.name)
        {
            return;
        }

        int idx1 = int.Parse(go.name);

        //交换队伍位置
        for (int i = 1; i < _cacheRoleItems.Count; i++)
        {
            FormationRoleItem item = _cacheRoleItems[i];
            if (item.Contain(go))
            {
                int idx2 = int.Parse(item.go.name);

                if (_tModel.IsInTeam())
                {
                    _fModel.ReqMsgTeamMovePosRequest(idx1, idx2);
                }
                else
                {
                    PartnerModel model = ModelManager.Get<PartnerModel>();

                    // _roleSelectItem is set by the pointer-down handler. An empty slot sends
                    // nothing.
                    if (_roleSelectItem.teamData != null)
                        model.ReqSetAttendantFormationPos(_roleSelectItem.teamData.playerid, idx2);
                }

                return;
            }
        }
        // No slot contained the drop, so the dragged slot returns to its start position.
        go.transform.localPosition = _itemStartPosDict[go.name];
    }


    private void InitBottomInfoItems()
    {
        for (int i = 0; i < 5; i++)
        {
            FormationBottomInfo item = new FormationBottomInfo(GetGameObject("myTeamView/buttonInfo/item" + (i + 1)));
            _cacheBottomItems.Add(item);

        }
    }

    /// <summary>
    /// Sets the use button text, then skips ID 0. EffectString1 to EffectString5 fill the five
    /// bottom entries at the same ID*1000+level key that UpdateDesc uses for EffectString6.
    /// </summary>
    private void UpdateBottomInfoItems(int lev=-1)
    {
        _useFormationText.text = _typeSelectItem.isOpen ? LanguageManager.GetWord(1000858) : LanguageManager.GetWord(1000859);
        if (_typeSelectItem.structData.configData.ID == 0)
        {
            return;
        }
        int showLevel = lev != -1 ? lev : _typeSelectItem.structData.syncData == null || _typeSelectItem.structData.syncData.level == 0 ? 1 : _typeSelectItem.structData.syncData.level;

        int key = _typeSelectItem.structData.configData.ID * 1000 + showLevel;

        ConfigFormationattridescconfig attriConfig = ConfigManager.GetConfig<ConfigFormationattridescconfig>(key);
        if (attriConfig == null)
        {
            Log.LogError("ConfigFormationattridescconfig未配置数据 : " + key);
            return;
        }

        _cacheBottomItems[0].configData = attriConfig.EffectString1;
        _cacheBottomItems[1].configData = attriConfig.EffectString2;
        _cacheBottomItems[2].configData = attriConfig.EffectString3;
        _cacheBottomItems[3].configData = attriConfig.EffectString4;
        _cacheBottomItems[4].configData = attriConfig.EffectString5;
    }
}
