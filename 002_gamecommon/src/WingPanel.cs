/*
 * Runs the wing fashion screen. It has a vertical wing list on the right, a horizontal list of the
 * selected wing's colour variants on the left, an attribute preview with a fight value, a cost
 * strip whose one button either unlocks or dyes, and a recoloured preview model. Both lists are
 * driven by GridScroller callbacks that pass a row Transform and a data index; each row view is
 * made once per Transform and rebound later, and an ID-to-view map records which config ID each
 * row was last bound to. The current wing and colour are held both in this panel's fields and in
 * FashionModel's curSelectWingItemInfo and curSelectWingFashionDressDataCfg, which the update
 * methods read. Show must run first: it filters the wing list, sizes both lists, applies the
 * default selection, refreshes every view, builds the model and registers the event handlers that
 * Hide removes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// 翅膀界面
/// </summary>
public class WingPanel
{
    private GameObject _gameObject;
    private GameObject _roleDisplayGo;
    private GameObject _rawImageGo;
    private Text _txtName;
    private Text _txtFightValue;
    private Text _txtCostDes;
    private Text _txtAttriPanelBtnName;
    private Image _imgRedPoint;
    //右侧区域
    private GameObject _rightGridGo;
    private GameObject _rightScrowRectGo;
    private GameObject _rightItemtemplateGo;
    private GridScroller _rightGridScroller;
    private WingFashionItem _currentFashionItem;
    private WingItemInfo _currentFashionItemInfo;
    /// <summary>
    /// Wing row view per scroller Transform, so one row object keeps a single WingFashionItem
    /// however often it is rebound to other data.
    /// </summary>
    private Dictionary<Transform, WingFashionItem> _showFashionItemDic = new Dictionary<Transform, WingFashionItem>();
    /// <summary>
    /// Wing config ID to the row view it was last bound to; used to highlight the selected wing
    /// only when a row has shown it.
    /// </summary>
    private Dictionary<int, WingFashionItem> _showFashionItemMap = new Dictionary<int, WingFashionItem>();
    //左下方区域
    private GameObject _clothGridGo;
    private GameObject _clothScrowRectGo;
    private GameObject _clothTemplateGo;
    private GridScroller _clothGridScroller;
    private WingClothItemView _currentColoringClothItem;
    private ConfigFashionwingdata _currentColoringClothInfo;
    /// <summary>
    /// Colour row view per scroller Transform, created on first binding and reused afterwards.
    /// </summary>
    private Dictionary<Transform, WingClothItemView> _showColoringClothItemDic = new Dictionary<Transform, WingClothItemView>();
    /// <summary>
    /// Colour config ID to its last bound row view; cleared by UpdateClothList when the selected
    /// wing changes.
    /// </summary>
    private Dictionary<int, WingClothItemView> _showColoringClothItemMap = new Dictionary<int, WingClothItemView>();
    //左边属性
    private GameObject _attriItemTemplateGo;
    private GameObject _attriGridGo;
    private List<UpgradeAttriPreViewItem> _upgradeAttriPreViewItemList = new List<UpgradeAttriPreViewItem>();
    private List<CommonItemCell> _itemCellList = new List<CommonItemCell>();
    /// <summary>
    /// Scratch list that is cleared and refilled with the next colour's attributes for each
    /// attribute row.
    /// </summary>
    private List<AttriInfo> nextUnlockAttriInfoList = new List<AttriInfo>();
    //消耗
    private GameObject _costGo;
    private GameObject _itemCellGo;
    private GameObject _itemGridGo;
    /// <summary>
    /// Set only by UpdateCostView; tells the cost button whether a press unlocks the unowned wing
    /// or dyes its next colour.
    /// </summary>
    private CurClothOpreateType _curClothOpreateType;
    /// <summary>
    /// Preview model wrapper; DisposeUIModel sets it to null and ShowUIModel recreates it, so it is
    /// null after Hide.
    /// </summary>
    private UIColoringModel _uiColoringModel;

    //ctrl
    private BagModel _bagModel;
    private FashionModel _fashionModel;
    /// <summary>
    /// Wings actually listed, filtered from FashionModel.wingItemInfoList by
    /// UpdateFashionItemInfoList; wing scroller indexes point into this list.
    /// </summary>
    private List<WingItemInfo> _fashionItemInfoList = new List<WingItemInfo>();

    public WingPanel(GameObject gameObject)
    {
        _gameObject = gameObject;
        _bagModel = ModelManager.Get<BagModel>();
        _fashionModel = ModelManager.Get<FashionModel>();
        InitView();
    }

    private void InitView()
    {
        _roleDisplayGo = GetGameObject("left/rawImage");
        _uiColoringModel = new UIColoringModel(_roleDisplayGo);
        _txtName = GetComponent<Text>("left/txtName");
        _txtFightValue = GetComponent<Text>("attripanel/txtFightValue");
        _txtCostDes = GetComponent<Text>("attripanel/cost/txtCostDes");
        _txtAttriPanelBtnName = GetComponent<Text>("attripanel/cost/gotoDyeBtn/Text");
        _rightScrowRectGo = GetGameObject("right/scrollView");
        _rightGridGo = GetGameObject("right/scrollView/grid");
        _rightItemtemplateGo = GetGameObject("right/scrollView/grid/itemTemplate");
        // The template stays hidden; the scroller only uses it as the prefab for visible rows.
        _rightItemtemplateGo.SetActive(false);
        // Reuses a GridScroller already on the object; grid, prefab and direction are set before
        // Init, which receives the row-binding callback.
        _rightGridScroller = _rightScrowRectGo.AddMissingComponent<GridScroller>();
        _rightGridScroller._grid = _rightGridGo.GetComponent<RectTransform>();
        _rightGridScroller._itemPrefab = _rightItemtemplateGo;
        _rightGridScroller.MoveType = UIPageViewScrollType.Vertical;
        _rightGridScroller.Init(OnRightScrollChange);

        _clothGridGo = GetGameObject("left/scrollView/grid");
        _clothScrowRectGo = GetGameObject("left/scrollView");
        _clothTemplateGo = GetGameObject("left/scrollView/grid/itemTemplate");
        _clothTemplateGo.SetActive(false);
        _clothGridScroller = _clothScrowRectGo.AddMissingComponent<GridScroller>();
        _clothGridScroller._grid = _clothGridGo.GetComponent<RectTransform>();
        _clothGridScroller._itemPrefab = _clothTemplateGo;
        _clothGridScroller.MoveType = UIPageViewScrollType.Horizontal;
        _clothGridScroller.Init(OnClothScrollChange);

        _attriItemTemplateGo = GetGameObject("attripanel/lvAttri/grid/itemTemplate");
        _attriGridGo = GetGameObject("attripanel/lvAttri/grid");
        _attriItemTemplateGo.SetActive(false);
        _costGo = GetGameObject("attripanel/cost");
        _itemCellGo = GetGameObject("attripanel/cost/itemCostgrid/CommonItemCell");
        _itemGridGo = GetGameObject("attripanel/cost/itemCostgrid");
        // Cost cells are clones of this hidden template made by UpdateItemCellView.
        _itemCellGo.SetActive(false);
        _imgRedPoint = GetComponent<Image>("attripanel/cost/gotoDyeBtn/redPoint");
        // Stays hidden until SetColoringClothRedPoint decides from the selected wing.
        _imgRedPoint.gameObject.SetActive(false);

        GameObject gotoDyeBtnGo = GetGameObject("attripanel/cost/gotoDyeBtn");
        UIButton.Get(gotoDyeBtnGo)._onClick = GoToColoringBtnClickHandler;

        GameObject switchClothBtnGo = GetGameObject("switchClothBtn");
        UIButton.Get(switchClothBtnGo)._onClick = SwitchClothBtnClickHandler;
    }

    /// <summary>
    /// Cost button handler. In Unlock mode it sends the unlock request for the selected wing if it
    /// has a default colour. In Coloring mode it needs a selected wing that still has a locked
    /// colour and bag items covering the next colour's ClothCost, showing a tip and stopping
    /// otherwise.
    /// </summary>
    private void GoToColoringBtnClickHandler(GameObject go)
    {
        if (_curClothOpreateType == CurClothOpreateType.Unlock)
        {
            var defaultClothCfg = _fashionModel.curSelectWingItemInfo.defaultClothCfg;
            if (defaultClothCfg != null)
            {
                _fashionModel.MsgRequestUnlockWingFashionColor(_fashionModel.curSelectWingItemInfo.cfg.ID);
            }
            else
            {
                Debug.LogError("could not find cloth default cfg");
            }
        }
        else
        {
            if (_fashionModel.curSelectWingItemInfo == null)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000599));
                return;
            }

            if (_fashionModel.curSelectWingItemInfo.IsAllUnlockCloth())
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000602));
                return;
            }

            ConfigFashionwingdata unlockClothCfg = _fashionModel.curSelectWingItemInfo.GetNextUnlockCloth();
            if (unlockClothCfg != null)
            {
                var enough = ItemUtil.ItemsEnougth(unlockClothCfg.ClothCost);
                if (!enough)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000604));
                    return;
                }

                // Both modes send the same request keyed by the wing ID, not by a colour ID.
                _fashionModel.MsgRequestUnlockWingFashionColor(_fashionModel.curSelectWingItemInfo.cfg.ID);
            }
        }
    }

    /// <summary>
    /// Equips the selected wing with the selected colour. It needs both selections, stops with a
    /// tip while holy_id is non-zero, and refuses a colour that is not yet unlocked.
    /// </summary>
    private void SwitchClothBtnClickHandler(GameObject go)
    {
        if (_currentFashionItemInfo == null)
            return;

        if (_fashionModel.curSelectWingFashionDressDataCfg == null)
            return;

        int holyId = RoleControl.MainRole.RoleBaseData.SyncData.holy_id;

        if (holyId != 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1902));
            return;
        }

        if (!_fashionModel.CheckWingColorHasUnlock(_fashionModel.curSelectWingFashionDressDataCfg.ID))
        {
            QuickTips.ShowErrorMsg(400005);
            return;
        }

        _fashionModel.MsgRequestUseWingFashion(_currentFashionItemInfo.cfg.ID, _fashionModel.curSelectWingFashionDressDataCfg.ID);
    }

    /// <summary>
    /// Binds a data index to a row: the row view is created once per Transform, the wing ID is
    /// remapped to this row, and the highlight is recomputed. Example: if row T showed index 3, the
    /// current wing, and is rebound to index 7, it is deselected; when it shows index 3 again it is
    /// reselected and becomes _currentFashionItem.
    /// </summary>
    private void OnRightScrollChange(Transform trans, int index)
    {
        if (!_showFashionItemDic.ContainsKey(trans))
        {
            WingFashionItem itemView = new WingFashionItem(trans.gameObject);
            itemView.clickCallback = WingFashionClickCallback;
            _showFashionItemDic.Add(trans, itemView);
        }

        WingFashionItem item = _showFashionItemDic[trans];
        WingItemInfo itemInfo = _fashionItemInfoList[index];
        if (_showFashionItemMap.ContainsKey(itemInfo.cfg.ID))
        {
            _showFashionItemMap[itemInfo.cfg.ID] = item;
        }
        else
        {
            _showFashionItemMap.Add(itemInfo.cfg.ID, item);
        }

        item.info = itemInfo;
        if (_currentFashionItemInfo != null)
        {
            item.Select(false);
            if (_currentFashionItemInfo == item.info)
            {
                item.Select(true);
                _currentFashionItem = item;
            }
        }
    }

    /// <summary>
    /// Wing click: ignored if this row already holds the current wing; otherwise it moves the
    /// highlight, stores the wing in FashionModel, rebuilds the colour list and the views, then
    /// picks a colour and rebuilds the model.
    /// </summary>
    private void WingFashionClickCallback(BaseFashionItemView itemView)
    {
        WingFashionItem item = itemView as WingFashionItem;
        if (_currentFashionItem != null && _currentFashionItem == item && _currentFashionItemInfo == item.info)
            return;

        if (_currentFashionItem != null)
            _currentFashionItem.Select(false);

        _currentFashionItem = item;
        _currentFashionItemInfo = item.info;
        _fashionModel.curSelectWingItemInfo = _currentFashionItemInfo;

        // Clears the colour map and resizes the colour list for the new wing before that map is
        // searched below.
        UpdateClothList();
        UpdateView();
        UpdateCostView();
        UpdateAttriItemView();

        // The colour shown is the one in use if this wing is equipped, otherwise its first colour
        // variant, so an unequipped wing needs a non-empty coloringClothCfgs.
        int curColorId = 0;
        if (_fashionModel.curSelectWingItemInfo.isEquip)
        {
            curColorId = _fashionModel.curUsingWingColorId;
        }
        else
        {
            curColorId = _fashionModel.curSelectWingItemInfo.coloringClothCfgs[0].ID;
        }

        // If the wanted colour is scrolled out of view, no colour item is highlighted but its
        // config is still taken from the wing's colour list.
        if (_showColoringClothItemMap.ContainsKey(curColorId))
        {
            WingClothItemView selectClothItem = _showColoringClothItemMap[curColorId];
            if (selectClothItem != null)
            {
                if (_currentColoringClothItem != null)
                    _currentColoringClothItem.Select(false);

                _currentColoringClothItem = selectClothItem;
                _currentColoringClothInfo = _currentColoringClothItem.info;
                _currentColoringClothItem.Select(true);
                _fashionModel.curSelectWingFashionDressDataCfg = _currentColoringClothInfo;
            }
        }
        else
        {
            if (_currentColoringClothItem != null)
                _currentColoringClothItem.Select(false);

            _currentColoringClothItem = null;
            _currentColoringClothInfo = _fashionModel.curSelectWingItemInfo.coloringClothCfgs.Find(c => c.ID == curColorId);
            _fashionModel.curSelectWingFashionDressDataCfg = _currentColoringClothInfo;
        }

        // Comes after the colour is chosen, because the model's load callback reads
        // curSelectWingFashionDressDataCfg to dye it.
        ShowUIModel();
    }

    /// <summary>
    /// Uses the same binding scheme as the wing list, but its data come from the selected wing's
    /// coloringClothCfgs, so curSelectWingItemInfo must be set; highlighting is left to the click
    /// and selection methods.
    /// </summary>
    private void OnClothScrollChange(Transform trans, int index)
    {
        if (!_showColoringClothItemDic.ContainsKey(trans))
        {
            WingClothItemView itemView = new WingClothItemView(trans.gameObject);
            itemView.clickCallback = ClothItemClickHandler;
            _showColoringClothItemDic.Add(trans, itemView);
        }

        WingClothItemView item = _showColoringClothItemDic[trans];
        ConfigFashionwingdata cfg = _fashionModel.curSelectWingItemInfo.coloringClothCfgs[index];
        if (_showColoringClothItemMap.ContainsKey(cfg.ID))
        {
            _showColoringClothItemMap[cfg.ID] = item;
        }
        else
        {
            _showColoringClothItemMap.Add(cfg.ID, item);
        }

        item.info = cfg;
    }

    /// <summary>
    /// Colour click: reselects even the same item, stores the colour in FashionModel, recolours the
    /// existing model without rebuilding it, then refreshes the cost strip.
    /// </summary>
    private void ClothItemClickHandler(BaseClothItemView itemView)
    {
        WingClothItemView item = itemView as WingClothItemView;
        if (_currentColoringClothItem != null)
            _currentColoringClothItem.Select(false);

        _currentColoringClothItem = item;
        _currentColoringClothInfo = _currentColoringClothItem.info;
        _fashionModel.curSelectWingFashionDressDataCfg = _currentColoringClothInfo;
        _currentColoringClothItem.Select(true);

        ChangeWingColor(_fashionModel.curSelectWingItemInfo.cfg.ID, item.info.DyeData);
        UpdateCostView();
    }

    /// <summary>
    /// Applies two dye channels, data[0] to the "Blue" slot and data[1] to "Green", so DyeData
    /// needs at least two entries; the wing ID is used only to load its colouring texture.
    /// </summary>
    private void ChangeWingColor(int fashionWingId, List<List<string>> data)
    {
        _uiColoringModel.ColoringShader(DyeType.Wing, "Blue", data[0]);
        _uiColoringModel.ColoringShader(DyeType.Wing, "Green", data[1]);
        _uiColoringModel.LoadWingSZColoringTex(fashionWingId);
    }

    private void UpdateView()
    {
        _txtName.text = _fashionModel.curSelectWingItemInfo.cfg.Name;
        SetColoringClothRedPoint();
    }

    /// <summary>
    /// Picks the cost strip mode. An owned wing with all colours unlocked hides it. An owned wing
    /// with colours left uses Coloring mode and shows the next locked colour's cost. An unowned
    /// wing uses Unlock mode and shows the default colour's cost. With no wing or colour selected
    /// it returns and keeps the previous mode.
    /// </summary>
    private void UpdateCostView()
    {
        if (_fashionModel.curSelectWingFashionDressDataCfg == null)
            return;

        if (_fashionModel.curSelectWingItemInfo == null)
            return;

        if (_fashionModel.curSelectWingItemInfo.isGet && _fashionModel.curSelectWingItemInfo.IsAllUnlockCloth())
        {
            _costGo.SetActive(false);
        }
        else
        {
            _costGo.SetActive(true);
            if (_fashionModel.curSelectWingItemInfo.isGet)
            {
                _txtCostDes.text = "染色消耗";
                _txtAttriPanelBtnName.text = "染色";
                _curClothOpreateType = CurClothOpreateType.Coloring;
                UpdateItemCellView(_fashionModel.curSelectWingItemInfo.GetNextUnlockCloth());
            }
            else
            {
                _txtCostDes.text = "解锁消耗";
                _txtAttriPanelBtnName.text = "解锁";
                _curClothOpreateType = CurClothOpreateType.Unlock;
                UpdateItemCellView(_fashionModel.curSelectWingItemInfo.defaultClothCfg);
            }
        }
    }

    /// <summary>
    /// Pools cost cells: each ClothCost entry reuses or creates one cell, and pooled cells past the
    /// entry count are hidden. Example: 3 pooled cells and 2 entries leave cell 2 hidden; 4 entries
    /// add cell 3. A null ClothCost hides all of them, and the config itself must not be null.
    /// </summary>
    private void UpdateItemCellView(ConfigFashionwingdata unlockClothCfg)
    {
        List<List<int>> ClothCost = unlockClothCfg.ClothCost;
        if (ClothCost == null)
        {
            for (int i = 0; i < _itemCellList.Count; i++)
            {
                _itemCellList[i].SetActive(false);
            }
        }
        else
        {
            for (int i = 0; i < ClothCost.Count; i++)
            {
                List<int> itemCostInfo = ClothCost[i];
                CommonItemCell itemCell;
                if (i >= _itemCellList.Count)
                {
                    GameObject itemCellGo = UGUITools.AddChild(_itemGridGo, _itemCellGo);
                    itemCell = new CommonItemCell();
                    itemCell.go = itemCellGo;
                    _itemCellList.Add(itemCell);
                }
                else
                {
                    itemCell = _itemCellList[i];
                    itemCell.SetActive(true);
                }

                // Each entry is read as [templateId, needed count], so it needs at least two
                // values.
                itemCell.templateId = (itemCostInfo[0]);
                itemCell.needItemCount = (itemCostInfo[1]);
                itemCell.SetTextContent(1);
            }

            for (int i = ClothCost.Count; i < _itemCellList.Count; i++)
            {
                _itemCellList[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Lists the combined attributes of all unlocked colours and sets the fight value from them. It
    /// pools rows the same way as the cost cells, and a null list hides every row.
    /// </summary>
    private void UpdateAttriItemView()
    {
        List<AttriInfo> attriInfoList = _fashionModel.curSelectWingItemInfo.GetAllUnlockClothAttriInfoList(true);

        int fightValue = Util.CaculateFightValueByAttriItemInfoList(attriInfoList);
        _txtFightValue.text = fightValue.ToString();
        if (attriInfoList == null)
        {
            for (int i = 0; i < _upgradeAttriPreViewItemList.Count; i++)
            {
                _upgradeAttriPreViewItemList[i].SetActive(false);
            }
        }
        else
        {
            for (int i = 0; i < attriInfoList.Count; i++)
            {
                AttriInfo attriInfo = attriInfoList[i];
                UpgradeAttriPreViewItem item;
                if (i >= _upgradeAttriPreViewItemList.Count)
                {
                    GameObject go = UGUITools.AddChild(_attriGridGo, _attriItemTemplateGo);
                    item = new UpgradeAttriPreViewItem(go, true);
                    _upgradeAttriPreViewItemList.Add(item);
                }
                else
                {
                    item = _upgradeAttriPreViewItemList[i];
                    item.SetActive(true);
                }

                string attriNameAndValue = AttriUtil.GetAttriNameAndValue(attriInfo.attriId, attriInfo.attriValue, ":");
                string nextValue = "";
                // The next colour's attributes are parsed again for each row. Example: for a row
                // with attriId 2, if that colour has attribute 2 with value 50, nextValue is "50"
                // and the arrow shows; without a match, or for an unowned wing, it stays empty and
                // the arrow is hidden.
                ConfigFashionwingdata upgradeClothCfg = _fashionModel.curSelectWingItemInfo.GetNextUnlockColor();
                if (_fashionModel.curSelectWingItemInfo.isGet && upgradeClothCfg != null)
                {
                    nextUnlockAttriInfoList.Clear();
                    AttriUtil.GetAttriInfoList(upgradeClothCfg.attribute, nextUnlockAttriInfoList);
                    AttriInfo nextUnlockAttriInfo =
                        nextUnlockAttriInfoList.Find((AttriInfo attriItemInfo) =>
                        {
                            return attriItemInfo.attriId == attriInfo.attriId;
                        });
                    if (nextUnlockAttriInfo != null)
                    {
                        nextValue = nextUnlockAttriInfo.attriValue.ToString();
                    }
                }

                if (string.IsNullOrEmpty(nextValue))
                {
                    item.SetArrowActive(false);
                }
                else
                {
                    item.SetArrowActive(true);
                }

                item.SetInfo(attriNameAndValue, nextValue);
            }

            for (int i = attriInfoList.Count; i < _upgradeAttriPreViewItemList.Count; i++)
            {
                _upgradeAttriPreViewItemList[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// A wing is listed if IsHiding is 0, it is owned, or its item is in the bag. Example: IsHiding
    /// 1, not owned and a bag count of 0 leaves it out; a count of 1 lists it.
    /// </summary>
    private void UpdateFashionItemInfoList()
    {
        _fashionItemInfoList.Clear();
        List<WingItemInfo> infoList = _fashionModel.wingItemInfoList;
        int infoListCount = infoList.Count;
        for (int i = 0; i < infoListCount; i++)
        {
            WingItemInfo itemInfo = infoList[i];
            if (itemInfo.cfg.IsHiding == 0 || itemInfo.isGet == true)
            {
                _fashionItemInfoList.Add(itemInfo);
            }
            else
            {
                int itemId = itemInfo.cfg.itemId;
                int itemCount = _bagModel.Pack.NumOf(itemId);
                if (itemCount > 0)
                {
                    _fashionItemInfoList.Add(itemInfo);
                }
            }
        }
    }

    private void UpdateFashionList()
    {
        // The map is cleared so it holds only bindings made for the resized list.
        _showFashionItemMap.Clear();
        _rightGridScroller.UpdateItemCount(_fashionItemInfoList.Count);
    }

    private void UpdateClothList()
    {
        _showColoringClothItemMap.Clear();
        // Needs curSelectWingItemInfo, since the colour count comes from it.
        _clothGridScroller.UpdateItemCount(_fashionModel.curSelectWingItemInfo.coloringClothCfgs.Count);
    }

    /// <summary>
    /// Picks the model's current wing and its default colour; their rows are highlighted only if
    /// both are currently visible.
    /// </summary>
    private void DefaultSelectView()
    {
        int fashionId = _fashionModel.curSelectWingItemInfo.cfg.ID;
        int clothId = _fashionModel.curSelectWingItemInfo.defaultClothCfg.ID;
        // The selection is stored before the visibility checks, so the cost, attribute and model
        // updates still have a wing and colour when no row is highlighted.
        _currentFashionItemInfo = _fashionModel.curSelectWingItemInfo;
        // The wing needs a defaultClothCfg here; its ID is read above.
        _fashionModel.curSelectWingFashionDressDataCfg = _fashionModel.curSelectWingItemInfo.defaultClothCfg;
        if (!_showFashionItemMap.ContainsKey(fashionId))
            return;

        if (!_showColoringClothItemMap.ContainsKey(clothId))
            return;

        WingFashionItem fashionItem = _showFashionItemMap[fashionId];
        WingClothItemView clothItem = _showColoringClothItemMap[clothId];
        if (fashionItem != null)
        {
            if (_currentFashionItem != null)
                _currentFashionItem.Select(false);

            _currentFashionItem = fashionItem;
            _currentFashionItemInfo = _currentFashionItem.info;
            _currentFashionItem.Select(true);
            _fashionModel.curSelectWingItemInfo = _currentFashionItemInfo;
        }

        if (clothItem != null)
        {
            if (_currentColoringClothItem != null)
                _currentColoringClothItem.Select(false);

            _currentColoringClothItem = clothItem;
            _currentColoringClothInfo = _currentColoringClothItem.info;
            _currentColoringClothItem.Select(true);
            _fashionModel.curSelectWingFashionDressDataCfg = _currentColoringClothInfo;
        }
    }

    /// <summary>
    /// Destroys and recreates the preview model from the wing's UImodelPath and Scale. When loading
    /// finishes, the callback applies the config Offset (two values) and the colour selected at
    /// that moment, so a colour clicked during loading is the one shown.
    /// </summary>
    private void ShowUIModel()
    {
        DisposeUIModel();
        if (_uiColoringModel == null)
        {
            _uiColoringModel = new UIColoringModel(_roleDisplayGo);
        }

        float angle = 1.0f;
        float modelRotateAngle = 180;

        float ScaleAwe = _currentFashionItemInfo.cfg.Scale;
        int uIModelPath = _currentFashionItemInfo.cfg.UImodelPath;
        string url = ResUtil.GetPlayerResUrl(uIModelPath);
        Action callback = () =>
        {
            _uiColoringModel.uiModel.SetModelOffset(_currentFashionItemInfo.cfg.Offset[0],
                _currentFashionItemInfo.cfg.Offset[1]);
            ChangeWingColor(_fashionModel.curSelectWingItemInfo.cfg.ID,
                _fashionModel.curSelectWingFashionDressDataCfg.DyeData);
        };
        _uiColoringModel.CreateModel(uIModelPath, 0, callback, 650, 488, Vector3.zero, false, ScaleAwe, 15,
            UIComModel.AnimationType.OnlyShow, false, true, modelRotateAngle, angle);
    }

    /// <summary>
    /// For an owned wing the red point shows whether a colour can be dyed; for an unowned one,
    /// whether the wing can be unlocked.
    /// </summary>
    private void SetColoringClothRedPoint()
    {
        bool curIsGet = _fashionModel.curSelectWingItemInfo.isGet;
        bool showUnlockRedPoint =
            _fashionModel.curSelectWingItemInfo.CheckFashionCanUnlock();
        bool showColoringRedPoint =
            _fashionModel.curSelectWingItemInfo.CheckClothCanColoring();
        if (curIsGet)
        {
            _imgRedPoint.gameObject.SetActive(showColoringRedPoint);
        }
        else
        {
            _imgRedPoint.gameObject.SetActive(showUnlockRedPoint);
        }
    }

    /// <summary>
    /// Expects FashionModel.curSelectWingItemInfo to be set already. The steps run in order: the
    /// filtered list sizes the wing scroller, the colour list and default selection read the
    /// current wing, and the cost, attribute and model steps read the selection stored by
    /// DefaultSelectView.
    /// </summary>
    public void Show()
    {
        if (_gameObject != null)
            _gameObject.SetActive(true);

        UpdateFashionItemInfoList();
        UpdateFashionList();
        UpdateClothList();
        DefaultSelectView();
        UpdateView();
        UpdateCostView();
        UpdateAttriItemView();
        ShowUIModel();
        AddEvent();
    }

    /// <summary>
    /// The three fashion data events refresh cost, attributes and red point, but not the lists or
    /// the model.
    /// </summary>
    private void OnWingFashionDataUpdate(object obj)
    {
        UpdateCostView();
        UpdateAttriItemView();
        SetColoringClothRedPoint();
    }

    private void OnUsingWingFashionDataUpdate(object obj)
    {
        UpdateCostView();
        UpdateAttriItemView();
        SetColoringClothRedPoint();
    }

    private void OnUsingWingFashionColorDataUpdate(object obj)
    {
        UpdateCostView();
        UpdateAttriItemView();
        SetColoringClothRedPoint();
    }

    /// <summary>
    /// A bag change can only alter whether unlocking or dyeing is affordable, so only the red point
    /// is refreshed.
    /// </summary>
    private void OnBagUpdate(object obj)
    {
        SetColoringClothRedPoint();
    }

    private void AddEvent()
    {
        EventManager.Regist(EventEnum.onWingFashionDataUpdate, OnWingFashionDataUpdate);
        EventManager.Regist(EventEnum.onUsingWingFashionDataUpdate, OnUsingWingFashionDataUpdate);
        EventManager.Regist(EventEnum.onUsingWingFashionColorDataUpdate, OnUsingWingFashionColorDataUpdate);
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
    }

    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.onWingFashionDataUpdate, OnWingFashionDataUpdate);
        EventManager.UnRegist(EventEnum.onUsingWingFashionDataUpdate, OnUsingWingFashionDataUpdate);
        EventManager.UnRegist(EventEnum.onUsingWingFashionColorDataUpdate, OnUsingWingFashionColorDataUpdate);
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
    }

    public void Hide()
    {
        if (_gameObject != null)
        {
            DisposeUIModel();
            _gameObject.SetActive(false);
        }

        // These run even without a root object: the model's wing selection is reset and all four
        // handlers are removed.
        _fashionModel.ResetFashionWingDefaultSelectInfo();
        RemoveEvent();
    }

    /// <summary>
    /// Nulling the field makes repeat calls do nothing and tells ShowUIModel to build a new model.
    /// </summary>
    private void DisposeUIModel()
    {
        if (_uiColoringModel != null)
        {
            _uiColoringModel.Dispose();
            _uiColoringModel = null;
        }
    }

    /// <summary>
    /// Both lookups resolve paths relative to the panel root object.
    /// </summary>
    private T GetComponent<T>(string path) where T : Component
    {
        return UGUITools.GetComponent<T>(_gameObject, path);
    }

    private GameObject GetGameObject(string path)
    {
        return UGUITools.Find(_gameObject, path);
    }

    public void Dispose()
    {
    }
}
