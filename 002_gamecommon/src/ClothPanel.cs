/*
 * Runs the cloth tab of the fashion window. A vertical GridScroller on the right lists the
 * fashions the player may see, and a horizontal one on the left lists the coloring variants of the
 * selected fashion. A DyeRoleDisplay previews the role wearing them, and a cost and attribute
 * section shows what unlocking or coloring needs. Selection is shared through FashionModel: the
 * click handlers write curSelectFashionItemInfo and curSelectFashionDressDataCfg, and the Update
 * methods read them back. Show rebuilds the lists, restores the worn selection and registers event
 * handlers, and Hide undoes that. Button requests go out through FashionModel and BagModel, and
 * the events they trigger refresh red points, costs and attributes.
 */
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 时装皮肤
/// </summary>
public class ClothPanel
{
    /// <summary>
    /// Root of the panel; every lookup path in this class is relative to it.
    /// </summary>
    private GameObject _gameObject;
    private GameObject _roleDisplayGo;
    private GameObject _rawImageGo;
    private Text _txtName;
    private Text _txtFightValue;
    private Text _txtCostDes;
    private Text _txtAttriPanelBtnName;
    private Image _imgRedPoint;
    
    private GameObject _clothGridGo;
    private GameObject _clothScrowRectGo;
    private GameObject _clothTemplateGo;
    private GridScroller _clothGridScroller;
    /// <summary>
    /// Highlighted variant row and its config. The row object is pooled, so the scroller can later
    /// rebind it to another config.
    /// </summary>
    private ColoringClothItemView _currentColoringClothItem;
    private ConfigFashiondressdata _currentColoringClothInfo;
    /// <summary>
    /// Keyed by pooled row Transform, so each recycled row gets one wrapper, created on its first
    /// scroll callback and reused afterwards.
    /// </summary>
    private readonly Dictionary<Transform, ColoringClothItemView>   _showColoringClothItemDic = new Dictionary<Transform, ColoringClothItemView>();
    /// <summary>
    /// Maps a variant config ID to the row that last displayed it. It is cleared before each rebind
    /// and refilled by OnClothScrollChange, so it only knows rows bound since then.
    /// FashionClickCallback and DefaultSelectView use it to find a row by ID.
    /// </summary>
    private readonly Dictionary<int, ColoringClothItemView> _showColoringClothItemMap = new Dictionary<int, ColoringClothItemView>();
	
    private GameObject _rightGridGo;
    private GameObject _rightScrowRectGo;
    private GameObject _rightItemtemplateGo;
    private GridScroller _rightGridScroller;
    private FashionItemView _currentFashionItem;
    private FashionItemInfo _currentFashionItemInfo;
    /// <summary>
    /// Same per-Transform wrapper cache as for variants, but for the fashion list rows.
    /// </summary>
    private readonly Dictionary<Transform, FashionItemView> _showFashionItemDic = new Dictionary<Transform, FashionItemView>();
    /// <summary>
    /// Fashion ID to the row that last displayed it; cleared in UpdateFashionList and refilled as
    /// rows are bound.
    /// </summary>
    private readonly Dictionary<int, FashionItemView> _showFashionItemMap = new Dictionary<int, FashionItemView>();

    // 属性
    private GameObject _attriItemTemplateGo;
    private GameObject _attriGridGo;
    /// <summary>
    /// Pool of attribute rows. UpdateAttriItemView grows it when more attributes arrive and hides
    /// the rows it does not need.
    /// </summary>
    private readonly List<UpgradeAttriPreViewItem> _upgradeAttriPreViewItemList = new List<UpgradeAttriPreViewItem>();
    /// <summary>
    /// Written by UpdateCostView and read by the cost button to choose between unlocking the
    /// fashion and unlocking a coloring.
    /// </summary>
    private CurClothOpreateType _curClothOpreateType;

    /// <summary>
    /// Pool of cost cells, reused and grown the same way as the attribute rows.
    /// </summary>
    private readonly List<CommonItemCell> _itemCellList = new List<CommonItemCell>();
	/// <summary>
	/// Filtered fashions backing the right scroller; the index passed to OnRightScrollChange points
	/// into this list.
	/// </summary>
	private readonly List<FashionItemInfo> _fashionItemInfoList = new List<FashionItemInfo>();
    private GameObject _itemCellGo;
    private GameObject _itemGridGo;
    private GameObject _costGo;
    private GameObject _shiZhuangguiRedPointGo;

    private DyeRoleDisplay _roleDisplay;
    /// <summary>
    /// Scratch list, cleared and refilled for each attribute row to look up the next-variant value.
    /// </summary>
    private readonly List<AttriInfo> nextUnlockAttriInfoList = new List<AttriInfo>();

    private WndFashion _wnd;
    private FashionModel _model;
    private BagModel _bagModel;
    private T GetComponent<T>(string path) where T : Component
    {
        return UGUITools.GetComponent<T>(_gameObject, path);
    }

    private GameObject GetGameObject(string path)
    {
        return UGUITools.Find(_gameObject, path);
    }

    /// <summary>
    /// Caches the two models and builds the view once; events are registered only in Show.
    /// </summary>
    public ClothPanel(GameObject gameObject, WndFashion wnd)
    {
        _gameObject = gameObject;
        _wnd = wnd;
        _model = ModelManager.Get<FashionModel>();
        _bagModel = ModelManager.Get<BagModel>();
        InitView();
    }
    
    /// <summary>
    /// Wires the buttons, caches widgets, hides templates and sets up both scrollers with zero
    /// items. It also builds a first preview, so curSelectFashionItemInfo must already be set when
    /// the panel is constructed.
    /// </summary>
    private void InitView()
    {
        // 属性
        UIButton.Get(GetGameObject("left/attriBtn"))._onClick = LookAttriBtnClickHandler;
        // 染色按钮
        UIButton.Get(GetGameObject("attripanel/cost/gotoDyeBtn"))._onClick = GoToColoringBtnClickHandler;
        // 更换时装
        UIButton.Get(GetGameObject("switchClothBtn"))._onClick = SwitchClothBtnClickHandler;
        _imgRedPoint = GetComponent<Image>("attripanel/cost/gotoDyeBtn/redPoint");
        // Hidden until SetColoringClothRedPoint decides from the selected fashion's state.
        _imgRedPoint.gameObject.SetActive(false);
        
        
        _rawImageGo = GetGameObject("");
        _txtName = GetComponent<Text>("left/txtName");
        _txtFightValue = GetComponent<Text>("attripanel/txtFightValue");
        _txtCostDes = GetComponent<Text>("attripanel/cost/txtCostDes");
        _txtAttriPanelBtnName = GetComponent<Text>("attripanel/cost/gotoDyeBtn/Text");
        
        // 消耗物品
        _itemCellGo = GetGameObject("attripanel/cost/itemCostgrid/CommonItemCell");
        _itemGridGo = GetGameObject("attripanel/cost/itemCostgrid");
        // The template stays hidden; visible cells are copies made by UpdateItemCellView.
        _itemCellGo.SetActive(false);
        _costGo = GetGameObject("attripanel/cost");
        
        // 属性
        _attriItemTemplateGo = GetGameObject("attripanel/lvAttri/grid/itemTemplate");
        _attriGridGo = GetGameObject("attripanel/lvAttri/grid");
        _attriItemTemplateGo.SetActive(false);

        // 时装柜
        UIButton.Get(GetGameObject("left/imgShihzunaggui"))._onClick = go =>
        {
            UIManager.Instance.ShowWnd<WndFashionBox>();
        };
        _shiZhuangguiRedPointGo = GetGameObject("left/imgShihzunaggui/imgRedPoint");
        _shiZhuangguiRedPointGo.SetActive(false);
        
        // 染色时装
        _clothGridGo = GetGameObject("left/scrollView/grid");
        _clothScrowRectGo = GetGameObject("left/scrollView");
        _clothTemplateGo = GetGameObject("left/scrollView/grid/itemTemplate");
        _clothTemplateGo.SetActive(false);
        // AddMissingComponent reuses a scroller already on the object. Starting with a count of 0
        // leaves rows unbound until UpdateClothList supplies the count.
        _clothGridScroller = _clothScrowRectGo.AddMissingComponent<GridScroller>();
        _clothGridScroller._grid = _clothGridGo.GetComponent<RectTransform>();
        _clothGridScroller._itemPrefab = _clothTemplateGo;
        _clothGridScroller.MoveType = UIPageViewScrollType.Horizontal;
        _clothGridScroller.Init(OnClothScrollChange, 0, Vector2.zero);

        // 时装
        _rightScrowRectGo = GetGameObject("right/scrollView");
        _rightGridGo = GetGameObject("right/scrollView/grid");
        _rightItemtemplateGo = GetGameObject("right/scrollView/grid/itemTemplate");
        _rightItemtemplateGo.SetActive(false);
        _rightGridScroller = _rightScrowRectGo.AddMissingComponent<GridScroller>();
        _rightGridScroller._grid = _rightGridGo.GetComponent<RectTransform>();
        _rightGridScroller._itemPrefab = _rightItemtemplateGo;
        _rightGridScroller.MoveType = UIPageViewScrollType.Vertical;
        _rightGridScroller.Init(OnRightScrollChange, 0, Vector2.zero);
        
        _roleDisplayGo = GetGameObject("left/rawImage");
        _roleDisplay = new DyeRoleDisplay(_roleDisplayGo);
        // The config's model id is mapped by RoleUtil.GetModelId together with the role's
        // model_id, giving the model that matches the player's character.
        var modelId = _model.curSelectFashionItemInfo.fashionCfg.modelPath;
        // 获取皮肤，选择职业的模型
        var selfGender = RoleControl.SelfData.SyncData.model_id;
        modelId = RoleUtil.GetModelId(modelId,selfGender);
        // No dye callback is passed here; Show builds the preview again with the same arguments.
        _roleDisplay.ReAddModelThenDye(null, modelId, RoleControl.MainRole.RoleBaseData.WingId, 15,
            null, 650, 488, Vector3.zero, 1, true, RoleControl.MainRole.RoleBaseData.weaponId);
    }
   
    /// <summary>
    /// RemoveEvent must unregister the same handler for each event. The coloring-data event goes to
    /// OnFashionDataUpdate (preview and red point), and the fashion-data event goes to
    /// OnFashionDataChange (cost and attributes).
    /// </summary>
    private void AddEvent()
    {
        // 染色数据改变
        EventManager.Regist(EventEnum.onSelfColoringDataChange, OnFashionDataUpdate);
        EventManager.Regist(EventEnum.onFashionDataUpdate, OnFashionDataChange);
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
    }

    private void RemoveEvent()
    {
        // 染色数据改变
        EventManager.UnRegist(EventEnum.onSelfColoringDataChange, OnFashionDataUpdate);
        EventManager.UnRegist(EventEnum.onFashionDataUpdate, OnFashionDataChange);
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
    }

    /// <summary>
    /// Rebuilds the filtered list. A fashion whose IsHiding is nonzero and that is not owned is
    /// listed only when the bag holds its RealItemId; every other fashion is listed. Example:
    /// hidden and not owned with 0 in the bag is skipped, with 2 it is listed, and a hidden owned
    /// fashion is always listed.
    /// </summary>
    private void UpdateFashionItemInfoList()
    {
        _fashionItemInfoList.Clear();
        // 从model中获取table表中所有时装的信息
        var allFashionItemInfoList = _model.fashionItemInfoList;
        for (int i = 0; i < allFashionItemInfoList.Count; i++)
        {
            var allInfo = allFashionItemInfoList[i];
            if (allInfo.fashionCfg.IsHiding != 0 && !allInfo.isGet)
            {
                var fashionItemId = allInfo.fashionCfg.RealItemId;
                // 计算玩家背包里时装碎片的数量
                var numOf = _bagModel.Pack.NumOf(fashionItemId, true, 0);
                if (numOf > 0)
                {
                    // 背包里时装碎片也大于0的时候才能显示时装信息
                    _fashionItemInfoList.Add(allInfo);
                }
            }
            else
            {
                _fashionItemInfoList.Add(allInfo);
            }
        }
    }

    private void UpdateRoleDisplay()
    {
        ColoringUtil.UpdateRoleSelfColoringDisplayView(_roleDisplay);
    }
    
    /// <summary>
    /// The bag contents decide whether materials suffice, so both red points are recomputed.
    /// </summary>
    private void OnBagUpdate(object obj)
    {
        SetColoringClothRedPoint();
        UpdateSZGRedPointActive();
    }

    /// <summary>
    /// For an owned fashion the red point follows CheckClothCanColoring; otherwise it follows
    /// CheckFashionCanUnlock. Both checks run whichever branch is taken.
    /// </summary>
    private void SetColoringClothRedPoint()
    {
        var isGet = _model.curSelectFashionItemInfo.isGet;
        var canFashionCanUnlock = _model.curSelectFashionItemInfo.CheckFashionCanUnlock();
        var clothCanColoring =  _model.curSelectFashionItemInfo.CheckClothCanColoring();
        if (isGet)
        {
            _imgRedPoint.gameObject.SetActive(clothCanColoring);
        }
        else
        {
            _imgRedPoint.gameObject.SetActive(canFashionCanUnlock);
        }
    }

    /// <summary>
    /// Coloring data changed: re-dyes the preview from the role's saved coloring when the root
    /// exists, then recomputes the red point.
    /// </summary>
    private void OnFashionDataUpdate(object data)
    {
        if (_gameObject != null)
        {
            UpdateRoleDisplay();
        }
        SetColoringClothRedPoint();
    }
    
    /// <summary>
    /// Fashion data changed, such as after an unlock, so the cost section and attributes are
    /// redrawn.
    /// </summary>
    private void OnFashionDataChange(object obj)
    {
        UpdateCostView();
        UpdateAttriItemView();
    }
    
    private void UpdateFashionList()
    {
        // Cleared before UpdateItemCount because the rebind calls OnRightScrollChange for the
        // bound rows, and that refills the map.
        _showFashionItemMap.Clear();
        _rightGridScroller.UpdateItemCount(_fashionItemInfoList.Count);
    }
    
    private void UpdateClothList()
    {
        _showColoringClothItemMap.Clear();
        // The variant count comes from the currently selected fashion, so this must run after
        // curSelectFashionItemInfo changes.
        _clothGridScroller.UpdateItemCount(_model.curSelectFashionItemInfo.coloringClothCfgs.Count);
    }

    /// <summary>
    /// Scroller callback that binds the variant at index to the pooled row trans. The wrapper is
    /// created only once per Transform. The ID entry is overwritten because after scrolling the
    /// same ID can sit in a different row.
    /// </summary>
    private void OnClothScrollChange(Transform trans, int index)
    {
        if (!_showColoringClothItemDic.ContainsKey(trans))
        {
            ColoringClothItemView item = new ColoringClothItemView(trans.gameObject);
            item.clickCallback = ClothItemClickHandler;
            _showColoringClothItemDic.Add(trans, item);
        }

        ColoringClothItemView itemView = _showColoringClothItemDic[trans];
        var coloringClothCfg = _model.curSelectFashionItemInfo.coloringClothCfgs[index];
        // An ID whose row was since rebound to another variant keeps its old entry until the next
        // UpdateClothList clears the map.
        if (_showColoringClothItemMap.ContainsKey(coloringClothCfg.ID))
        {
            _showColoringClothItemMap[coloringClothCfg.ID] = itemView;
        }
        else
        {
            _showColoringClothItemMap.Add(coloringClothCfg.ID, itemView);
        }
        itemView.SetInfo(coloringClothCfg);
    }

    /// <summary>
    /// Binds the fashion at index to a pooled row, then fixes the highlight, because a recycled row
    /// may still show the highlight of the fashion it showed before.
    /// </summary>
    private void OnRightScrollChange(Transform trans, int index)
    {
        if (!_showFashionItemDic.ContainsKey(trans))
        {
            var item = new FashionItemView(trans.gameObject);
            item.clickCallback = FashionClickCallback;
            _showFashionItemDic.Add(trans, item);
        }

        var itemView = _showFashionItemDic[trans];
        var fashionItemInfo = _fashionItemInfoList[index];
        if (_showFashionItemMap.ContainsKey(fashionItemInfo.fashionId))
        {
            _showFashionItemMap[fashionItemInfo.fashionId] = itemView;
        }
        else
        {
            _showFashionItemMap.Add(fashionItemInfo.fashionId, itemView);
        }

        itemView.SetInfo(fashionItemInfo);
        // Highlight handling applies only once a fashion has been clicked or default-selected.
        if (_currentFashionItemInfo != null)
  
        {
            itemView.Select(false);
            // Reference comparison: the row is highlighted only when it holds the same
            // FashionItemInfo object as the selection.
            if (_currentFashionItemInfo == itemView.info)
            {
                itemView.Select(true);
                _currentFashionItem = itemView;
            }
            else if (_currentFashionItem == itemView)
            {
                _currentFashionItem = null;
            }
        }
    }

    /// <summary>
    /// Moves the highlight to the clicked variant and stores it in the model so cost, attribute
    /// tips and the switch button use it. It then dyes the preview with the variant's DyeData and
    /// redraws the cost.
    /// </summary>
    private void ClothItemClickHandler(ColoringClothItemView itemView)
    {
        if (_currentColoringClothItem != null)
        {
            _currentColoringClothItem.Select(false);
        }

        _currentColoringClothItem = itemView;
        _currentColoringClothInfo = _currentColoringClothItem.info;
        _model.curSelectFashionDressDataCfg = _currentColoringClothInfo;
        _currentColoringClothItem.Select(true);
        
        ChangeRoleCloth(itemView.info.DyeData);
        UpdateCostView();
    }

    /// <summary>
    /// DyeData must hold at least two entries: entry 0 dyes the clothes under "Blue" and entry 1
    /// dyes under "Green". LoadColor then applies both.
    /// </summary>
    public void ChangeRoleCloth(List<List<string>> data)
    {
        _roleDisplay.ChangeRole(DyeType.Clothes, "Blue", data[0]);
        _roleDisplay.ChangeRole(DyeType.Green, "Green", data[1]);
        _roleDisplay.LoadColor(null);
    }
    
    /// <summary>
    /// Clicking the already selected fashion does nothing. Otherwise the worn fashion is captured,
    /// the selection moves, the preview is rebuilt, the variant list is rebound and a default
    /// variant is picked.
    /// </summary>
    private void FashionClickCallback(FashionItemView itemView)
    {
        if (_currentFashionItem != null)
        {
            if (_currentFashionItem == itemView)
            {
                return;
            }
        }

        UsingFashionData usingFashionData = RoleControl.MainRole.RoleBaseData.CurUsingFashionData;
        bool hasUsingFashion = usingFashionData != null;
        if (!hasUsingFashion)
        {
            // Empty placeholder so the later reads of fashion_id and ornament need no null check;
            // hasUsingFashion still records whether anything is really worn.
            usingFashionData = new UsingFashionData();
        }
        int curUsingFashionId = usingFashionData.fashion_id;
        if (_currentFashionItem != null)
        {
            _currentFashionItem.Select(false);
        }

        _currentFashionItem = itemView;
        _currentFashionItemInfo = itemView.info;
        _model.curSelectFashionItemInfo = _currentFashionItemInfo;
        // The preview is disposed and recreated rather than reused for the new model.
        if (_roleDisplay != null)
        {
            _roleDisplay.Dispose();
            _roleDisplay = null;
        }

        int modelId = _model.curSelectFashionItemInfo.fashionCfg.modelPath;
        
        
        var resmodel = ConfigManager.GetConfig<ConfigResmodel>(modelId);
        // Falls back to the career's ModelId when the fashion's prefab under prefab/char/ is not
        // present.
        if (!ResourceManager.HasAssets("prefab/char/"+resmodel.ResUrl))
        {
            var _careerconfig = ConfigManager.GetConfig<ConfigCareerconfig>(RoleControl.MainRole.RoleBaseData._templateId);
            if (_careerconfig != null)
            {
                modelId = _careerconfig.ModelId;
            }
        }
        RoleSelfData rsd = RoleControl.MainRole.RoleBaseData;
    int wingId = rsd.WingId;
    // When the role's wing asset is not present, a fixed wing id is used instead.
    if (!ResourceManager.HasAssets(rsd.WingUrl))
        {
            wingId = 61001;
        }
        _roleDisplay = new DyeRoleDisplay(_roleDisplayGo);
        // The callback runs after the model loads. It uses the values captured at click time: if
        // this fashion is the one worn, the role's saved coloring is applied; otherwise the first
        // dressID, the hair color data and the worn ornament are used.
        _roleDisplay.ReAddModelThenDye(null, modelId, wingId, 15,
            () =>
            {
                if (hasUsingFashion && _currentFashionItemInfo.fashionId == curUsingFashionId)
                {
                    ColoringUtil.UpdateRoleSelfColoringDisplayView(_roleDisplay);
                }
                else
                {
                    ColoringUtil.ColoringAllBody(_roleDisplay, _currentFashionItemInfo.fashionId,
                        _currentFashionItemInfo.fashionCfg.dressID[0], _currentFashionItemInfo.hairColorData,
                        usingFashionData.ornament);
                }
            }, 650, 488, Vector3.zero, 1, true, RoleControl.MainRole.RoleBaseData.weaponId);
        // Rebinding for the new fashion refills _showColoringClothItemMap before it is searched
        // below.
        UpdateClothList();
        
        // Default variant: the worn variant when the fashion is equipped, otherwise the first
        // config, so coloringClothCfgs must not be empty. It is highlighted only if its row was
        // bound; otherwise the previous variant selection stays in the model.
        int colorClothCfgId = 0;
        if (_model.curSelectFashionItemInfo.isEquip)
        {
            colorClothCfgId = _model.curSelectFashionItemInfo.curUsingClothId;
        }
        else
        {
            colorClothCfgId = _model.curSelectFashionItemInfo.coloringClothCfgs[0].ID;
        }
        
        if (_showColoringClothItemMap.ContainsKey(colorClothCfgId))
        {
            var clothItemView = _showColoringClothItemMap[colorClothCfgId];
            if (clothItemView != null)
            {
                if (_currentColoringClothItem != null)
                {
                    _currentColoringClothItem.Select(false);
                }

                _currentColoringClothItem = clothItemView;
                _currentColoringClothInfo = _currentColoringClothItem.info;
                _currentColoringClothItem.Select(true);
                _model.curSelectFashionDressDataCfg = _currentColoringClothInfo;
            }
        }
        
        UpdateView();
        UpdateCostView();
        UpdateAttriItemView();
    }

    private void UpdateSZGRedPointActive()
    {
        if (_shiZhuangguiRedPointGo != null)
        {
            // The fashion-box red point is shown when the model reports at least one box item.
            var hasItem = _model.FashionDissBoxItemInfoList().Count > 0;
            _shiZhuangguiRedPointGo.SetActive(hasItem);
        }
    }

    /// <summary>
    /// Needs both selections. An owned fashion with every variant unlocked hides the cost section.
    /// An owned fashion shows the coloring cost of the next locked variant, and one not yet owned
    /// shows the unlock cost of its default variant. The mode is recorded for the cost button.
    /// </summary>
    private void UpdateCostView()
    {
        if (_model.curSelectFashionDressDataCfg == null)
        {
            return;
        }

        if (_model.curSelectFashionItemInfo == null)
        {
            return;
        }

        if (_model.curSelectFashionItemInfo.isGet && _model.curSelectFashionItemInfo.IsAllUnlockCloth())
        {
            _costGo.SetActive(false);
            return;
        }
        
        _costGo.SetActive(true);
        if (_model.curSelectFashionItemInfo.isGet)
        {
            _txtCostDes.text = "染色消耗";
            _txtAttriPanelBtnName.text = "染色";
            _curClothOpreateType = CurClothOpreateType.Coloring;
            
            var unlockedClothCfg = _model.curSelectFashionItemInfo.GetNextUnlockCloth();
            UpdateItemCellView(unlockedClothCfg);
        }
        else
        {
            _txtCostDes.text = "解锁消耗";
            _txtAttriPanelBtnName.text = "解锁";
            _curClothOpreateType = CurClothOpreateType.Unlock;
            var defaultClothCfg = _model.curSelectFashionItemInfo.defaultClothCfg;
            UpdateItemCellView(defaultClothCfg);
        }
    }

    /// <summary>
    /// 更新右侧的解锁材料
    /// </summary>
    private void UpdateItemCellView(ConfigFashiondressdata unlockClothCfg)
    {
        // Each ClothCost entry is read as [item id, count]. Cells are reused by position, new ones
        // are copied from the template, and extras are hidden. Example: with 3 pooled cells, 2
        // costs reuse cells 0 and 1 and hide cell 2, while 4 costs reuse all 3 and create one. A
        // null cost list hides every cell.
        var clothCostLlist = unlockClothCfg.ClothCost;
        if (clothCostLlist == null)
        {
            for (int i = 0; i < _itemCellList.Count; i++)
            {
                _itemCellList[i].SetActive(false);
            }

            return;
        }
        
        for (int i = 0; i < clothCostLlist.Count; i++)
        {
            var costCfg = clothCostLlist[i];
            CommonItemCell itemCell;
            if (i >= _itemCellList.Count)
            {
                // 不够的话，创建
                var go = UGUITools.AddChild(_itemGridGo,_itemCellGo);
                itemCell = new CommonItemCell();
                itemCell.go = go;
                _itemCellList.Add(itemCell);
            }
            else
            {
                itemCell = _itemCellList[i];
                itemCell.SetActive(true);
            }
            itemCell.templateId = costCfg[0];
            itemCell.needItemCount = costCfg[1];
            itemCell.SetTextContent(1);
        }

        // Hides pooled cells beyond the current cost count, left over from a variant with more
        // costs.
        for (int i = clothCostLlist.Count; i < _itemCellList.Count; i++)
        {
            _itemCellList[i].SetActive(false);
        }
    }

    /// <summary>
    /// Shows the fight value and one row per attribute of all unlocked variants. When the fashion
    /// is owned and a locked variant remains, the value of the same attribute id in that variant
    /// appears beside it with an arrow. The fight value is computed before the null check.
    /// </summary>
    private void UpdateAttriItemView()
    {
        var attriInfos = _model.curSelectFashionItemInfo.GetAllUnlockClothAttriInfoList();
        var fightValue = Util.CaculateFightValueByAttriItemInfoList(attriInfos);
        _txtFightValue.text = fightValue.ToString();
        
        if (attriInfos == null)
        {
            // 隐藏所有没隐藏的物品
            for (int i = 0; i < _upgradeAttriPreViewItemList.Count; i++)
            {
                _upgradeAttriPreViewItemList[i].SetActive(false);
            }
            return;
        }
        
        for (int i = 0; i < attriInfos.Count; i++)
        {
            var attriInfo = attriInfos[i];

            UpgradeAttriPreViewItem attrItem;
            if (i >= _upgradeAttriPreViewItemList.Count)
            {
                // 不够的话，创建
                var go = UGUITools.AddChild(_attriGridGo,_attriItemTemplateGo);
                attrItem = new UpgradeAttriPreViewItem(go);
                _upgradeAttriPreViewItemList.Add(attrItem);
            }
            else
            {
                attrItem = _upgradeAttriPreViewItemList[i];
                attrItem.SetActive(true);
            }
            var attriStr = AttriUtil.GetAttriNameAndValue(attriInfo.attriId, attriInfo.attriValue, ":");

            var nextStr = "";
            // Evaluated again for each attribute row; the selected fashion does not change inside
            // the loop.
            var nexUnlockClothCfg = _model.curSelectFashionItemInfo.GetNextUnlockCloth();
            if (_model.curSelectFashionItemInfo.isGet && nexUnlockClothCfg != null)
            {
                nextUnlockAttriInfoList.Clear();
                AttriUtil.GetAttriInfoList(nexUnlockClothCfg.attribute, nextUnlockAttriInfoList);
                // Matches by attribute id, and Find returns the first match; an attribute missing
                // from the next variant leaves nextStr empty.
                var info = nextUnlockAttriInfoList.Find(attriItemInfo=> attriItemInfo.attriId == attriInfo.attriId);
                if (info != null)
                {
                    nextStr = info.attriValue.ToString();
                }
            }

            // 如果没有下一阶属性，就隐藏箭头
            if (string.IsNullOrEmpty(nextStr))
            {
                attrItem.SetArrowActive(false);
            }
            else
            {
                attrItem.SetArrowActive(true);
            }
            attrItem.SetInfo(attriStr, nextStr);
        }
        
        // 隐藏所有没隐藏的物品
        for (int i = attriInfos.Count; i < _upgradeAttriPreViewItemList.Count; i++)
        {
            _upgradeAttriPreViewItemList[i].SetActive(false);
        }
    }

    /// <summary>
    /// Shows the attribute tip for the selected variant, so curSelectFashionDressDataCfg must be
    /// set before the button is pressed.
    /// </summary>
    private void LookAttriBtnClickHandler(GameObject go)
    {
        var tipStr = _model.curSelectFashionItemInfo.GetAttriStr(_model.curSelectFashionDressDataCfg.ID);
        _wnd.ShowTips(tipStr);
    }
    
    /// <summary>
    /// In unlock mode only the first cost entry of the default variant is checked; when the owned
    /// count is enough, that item is used from the bag slot where it was found. Example: a cost of
    /// 5 with 3 owned shows a tip, and with 5 owned it uses 5. In coloring mode every ClothCost
    /// entry of the next locked variant must be covered before the unlock request is sent.
    /// </summary>
    private void GoToColoringBtnClickHandler(GameObject go)
    {
        // 解锁默认染色
        if (_curClothOpreateType == CurClothOpreateType.Unlock)
        {
            var defaultClothCfg = _model.curSelectFashionItemInfo.defaultClothCfg;
            if (defaultClothCfg != null)
            {
                var consumeItemId = defaultClothCfg.ClothCost[0][0];
                var needCount = defaultClothCfg.ClothCost[0][1];
                var innerCount = BagModel.NumOwn(consumeItemId);
                if (innerCount >= needCount)
                {
                    var itemInfo = _bagModel.Pack.GetItemByItemID((uint) consumeItemId);
                    _bagModel.ReqUseItem(itemInfo.slot, itemInfo.templateId, needCount);
                }
                else
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000604));
                }
            }
            else
            {
                Debug.LogError("could not find cloth default cfg");
            }
        }
        // 解锁染色
        else
        {
            if (_model.curSelectFashionItemInfo == null)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000599));
                return;
            }
            
            if (_model.curSelectFashionItemInfo.IsAllUnlockCloth())
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000602));
                return;
            }
            
            var nexClothCfg = _model.curSelectFashionItemInfo.GetNextUnlockCloth();
            // When no next variant is returned, nothing is sent and no tip is shown.
            if (nexClothCfg != null)
            {
                var enough = ItemUtil.ItemsEnougth(nexClothCfg.ClothCost);
                if (!enough)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000604));
                    return;
                }
                _model.MsgRequestClothesColorUnlock(_model.curSelectFashionItemInfo.fashionCfg.ID);
            }
            
           
        }
    }

    /// <summary>
    /// Asks to wear the selected fashion with the selected variant. It needs both selections, a
    /// zero holy_id and an unlocked variant, and shows a tip for the last two cases.
    /// </summary>
    private void SwitchClothBtnClickHandler(GameObject go)
    {
        if (_currentFashionItemInfo == null)
        {
            return;
        }

        if (_model.curSelectFashionDressDataCfg == null)
        {
            return;
        }

        int holyid = RoleControl.MainRole.RoleBaseData.SyncData.holy_id;
        if (holyid != 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1902));
            return;
        }

        if (!_model.CheckClothHasUnlock(_model.curSelectFashionDressDataCfg.ID))
        {
            QuickTips.ShowErrorMsg(400005);
            return;
        }
        _model.MsgRequestUseFashion(_currentFashionItemInfo.fashionCfg.ID, _model.curSelectFashionDressDataCfg.ID);
    }
    
    /// <summary>
    /// Shows the selected fashion's name and recomputes its variant red point.
    /// </summary>
    private void UpdateView()
    {
        _txtName.text = _model.curSelectFashionItemInfo.fashionCfg.Name;
        SetColoringClothRedPoint();
    }

    /// <summary>
    /// Highlights the worn fashion and worn variant. It changes nothing unless a fashion is worn
    /// and both IDs were bound to rows in the maps. It sets _currentFashionItemInfo but not the
    /// model's curSelectFashionItemInfo, while the variant config is written to the model.
    /// </summary>
    private void DefaultSelectView()
    {
        var usingFashionData = RoleControl.MainRole.RoleBaseData.CurUsingFashionData;
        if (usingFashionData == null)
        {
            return;
        }
        var curUsingFashionId = usingFashionData.fashion_id;
        var curUsingColoringClothId = usingFashionData.clothes;
        
        if (!_showFashionItemMap.ContainsKey(curUsingFashionId))
        {
            return;
        }
        
        if (!_showColoringClothItemMap.ContainsKey(curUsingColoringClothId))
        {
            return;
        }


        var fashionItemview = _showFashionItemMap[curUsingFashionId];
        var coloringItemView = _showColoringClothItemMap[curUsingColoringClothId];
        if (fashionItemview != null)
        {
            if (_currentFashionItem != null)
            {
                _currentFashionItem.Select(false);
            }
            _currentFashionItem = fashionItemview;
            _currentFashionItemInfo = _currentFashionItem.info;
            _currentFashionItem.Select(true);
        }

        if (coloringItemView != null)
        {
            if (_currentColoringClothItem != null)
            {
                _currentColoringClothItem.Select(false);
            }
            _currentColoringClothItem = coloringItemView;
            _currentColoringClothInfo = _currentColoringClothItem.info;
            _currentColoringClothItem.Select(true);
            _model.curSelectFashionDressDataCfg = _currentColoringClothInfo;
        }
      
    }

    /// <summary>
    /// Order matters. The filtered list is built before the fashion scroller counts it, and both
    /// lists are bound before DefaultSelectView searches their maps. DefaultSelectView runs before
    /// cost and attributes so they read its variant, and events are registered last.
    /// </summary>
    public void Show()
    {
        if (_gameObject != null)
        {
            _gameObject.SetActive(true);
        }

        if (_roleDisplay == null)
        {
            _roleDisplay = new DyeRoleDisplay(_roleDisplayGo);
        }
        int modelId = _model.curSelectFashionItemInfo.fashionCfg.modelPath;
        
        // 获取皮肤，选择职业的模型
        var selfGender = RoleControl.SelfData.SyncData.model_id;
        modelId = RoleUtil.GetModelId(modelId,selfGender);
        _roleDisplay.ReAddModelThenDye(null, modelId, RoleControl.MainRole.RoleBaseData.WingId, 15,
            null, 650, 488, Vector3.zero, 1, true, RoleControl.MainRole.RoleBaseData.weaponId);

        UpdateFashionItemInfoList();
        UpdateFashionList();
        UpdateClothList();
        UpdateRoleDisplay();
        UpdateView();
        DefaultSelectView();
        UpdateCostView();
        UpdateAttriItemView();
        UpdateSZGRedPointActive();
        AddEvent();
    }

    private void DisposeUIModel()
    {
        if (_roleDisplay != null)
        {
            _roleDisplay.Dispose();
            _roleDisplay = null;
        }
    }
    
    /// <summary>
    /// The preview is disposed only when the root exists. Handlers are removed and the model resets
    /// its default selection, which the next Show reads.
    /// </summary>
    public void Hide()
    {
        if (_gameObject != null)
        {
            DisposeUIModel();
            _gameObject.SetActive(false);
        }
        RemoveEvent();
        _model.ResetFashionDefaultSelectInfo();
    }

    /// <summary>
    /// Calls Dispose on every fashion row wrapper created by the right scroller.
    /// </summary>
    public void Dispose()
    {
        foreach (var item in _showFashionItemDic.Values)
        {
            item.Dispose();
        }
    }
}
