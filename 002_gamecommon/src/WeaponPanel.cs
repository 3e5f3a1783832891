/*
 * Drives the weapon-skin page of a fashion panel: a vertical list of weapon skins on the right, a
 * horizontal list of colours for the selected skin on the left, a 3D preview model, a cost area
 * and an attribute list. Show filters the model's skins, refreshes both lists, picks the default
 * selection and then fills every sub-view from the FashionModel's current skin and colour, which
 * the click handlers also write. Row views are bound lazily by the two GridScrollers through
 * OnRightScrollChange and OnClothScrollChange, and ID-keyed maps let selection code find the row
 * showing a given skin or colour. UpdateCostView decides whether the action button unlocks the
 * skin or unlocks its next colour, and GoToColoringBtnClickHandler acts on that choice. Show
 * registers the data and bag event handlers and Hide removes them and disposes the preview.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
using System.Linq;
using BRIBETEC.Base.Utils;

public class WeaponPanel
{
    // GameObject
    private GameObject _gameObject;
    private GameObject _roleDisplayGo;
    private GameObject _rawImageGo;
    private Text _txtName;
    private Text _txtFightValue;
    private Text _txtCostDes;
    private Text _txtAttriPanelBtnName;
    private Image _imgRedPoint;
    private GameObject _rightGridGo;
    private GameObject _rightScrowRectGo;
    private GameObject _rightItemtemplateGo;
    /// <summary>
    /// Scroller for the skin list; it calls OnRightScrollChange with a row Transform and the index
    /// into _fashionItemInfoList that the row should show.
    /// </summary>
    private GridScroller _rightGridScroller;
    /// <summary>
    /// Row currently highlighted in the skin list; it can be null when the selected skin's row is
    /// not bound, while _currentFashionItemInfo still names the selection.
    /// </summary>
    private WeaponFashionItem _currentFashionItem;
    private WeaponItemInfo _currentFashionItemInfo;

    private GameObject _clothGridGo;
    private GameObject _clothScrowRectGo;
    private GameObject _clothTemplateGo;
    /// <summary>
    /// Scroller for the colour list, indexed into the selected skin's coloringClothCfgs.
    /// </summary>
    private GridScroller _clothGridScroller;
    private WeaponClothItemView _currentColoringClothItem;
    private ConfigFashionweapondata _currentColoringClothInfo;

    private GameObject _attriItemTemplateGo;
    private GameObject _attriGridGo;

    private GameObject _costGo;

    private GameObject _itemCellGo;
    private GameObject _itemGridGo;

    /// <summary>
    /// Set by UpdateCostView and read by GoToColoringBtnClickHandler to choose between unlocking
    /// the skin and unlocking its next colour.
    /// </summary>
    private CurClothOpreateType _curClothOpreateType;

    // 数据成员
    private Dictionary<Transform, WeaponFashionItem> _showFashionItemDic = new Dictionary<Transform, WeaponFashionItem>();
    /// <summary>
    /// Skin config ID to the wrapper last bound to it; cleared when the list is refreshed and
    /// filled again as rows are bound.
    /// </summary>
    private Dictionary<int, WeaponFashionItem> _showFashionItemMap = new Dictionary<int, WeaponFashionItem>();
    private Dictionary<Transform, WeaponClothItemView> _showColoringClothItemDic = new Dictionary<Transform, WeaponClothItemView>();
    /// <summary>
    /// Colour config ID to the wrapper last bound to it; cleared by UpdateClothList.
    /// </summary>
    private Dictionary<int, WeaponClothItemView> _showColoringClothItemMap = new Dictionary<int, WeaponClothItemView>();

    private List<UpgradeAttriPreViewItem> _upgradeAttriPreViewItemList = new List<UpgradeAttriPreViewItem>();
    private List<CommonItemCell> _itemCellList = new List<CommonItemCell>();
    /// <summary>
    /// Filtered skins that the right scroller's indices point into; rebuilt by
    /// UpdateFashionItemInfoList.
    /// </summary>
    private List<WeaponItemInfo> _fashionItemInfoList = new List<WeaponItemInfo>();
    private UIColoringModel _uiColoringModel;

    private BagModel _bagModel;
    private FashionModel _fashionModel;

    public WeaponPanel(GameObject gameObject)
    {
        _gameObject = gameObject;

        _bagModel = ModelManager.Get<BagModel>();
        _fashionModel = ModelManager.Get<FashionModel>();

        // InitView looks up every child relative to _gameObject, so the root must be stored first.
        InitView();
    }

    private void InitView()
    {
        _rawImageGo = GetGameObject("");
        _roleDisplayGo = GetGameObject("left/rawImage");
        _uiColoringModel = new UIColoringModel(_roleDisplayGo);

        _txtName = GetComponent<Text>("left/txtName");
        _txtFightValue = GetComponent<Text>("attripanel/txtFightValue");
        _txtCostDes = GetComponent<Text>("attripanel/cost/txtCostDes");
        _txtAttriPanelBtnName = GetComponent<Text>("attripanel/cost/gotoDyeBtn/Text");

        _rightScrowRectGo = GetGameObject("right/scrollView");
        _rightGridGo = GetGameObject("right/scrollView/grid");
        _rightItemtemplateGo = GetGameObject("right/scrollView/grid/itemTemplate");
        // Templates are hidden so only the clones the scroller creates appear in the list.
        _rightItemtemplateGo.SetActive(false);

        _rightGridScroller = _rightScrowRectGo.AddMissingComponent<GridScroller>();
        _rightGridScroller._grid = _rightGridGo.GetComponent<RectTransform>();
        _rightGridScroller._itemPrefab = _rightItemtemplateGo;
        _rightGridScroller.MoveType = UIPageViewScrollType.Vertical;
        // Init registers the binding callback; no rows are bound until UpdateItemCount is given a
        // count in Show.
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
        // The cost cell template stays hidden; UpdateItemCellView clones it under the grid as
        // needed.
        _itemCellGo.SetActive(false);

        _imgRedPoint = GetComponent<Image>("attripanel/cost/gotoDyeBtn/redPoint");
        _imgRedPoint.gameObject.SetActive(false);

        GameObject gotoDyeBtnGo = GetGameObject("attripanel/cost/gotoDyeBtn");
        UIButton.Get(gotoDyeBtnGo)._onClick = GoToColoringBtnClickHandler;

        GameObject switchClothBtnGo = GetGameObject("switchClothBtn");
        UIButton.Get(switchClothBtnGo)._onClick = SwitchClothBtnClickHandler;
    }

    private void GoToColoringBtnClickHandler(GameObject go)
    {
        // Unlock mode pays for the skin itself with the first cost entry of its default colour,
        // where entry [0] is an item ID and [1] a count; for example, a count of 5 with 3 owned
        // shows the not-enough tip instead of sending the request.
        if (_curClothOpreateType == CurClothOpreateType.Unlock)
        {
            var cfg = _fashionModel.curSelectWeaponItemInfo.defaultClothCfg;
            if (cfg != null)
            {
                int itemId = cfg.ClothCost[0][0];
                int costCount = cfg.ClothCost[0][1];
                int curCount = BagModel.NumOwn(itemId);
                if (curCount >= costCount)
                {
                    ItemInfo itemInfo = _bagModel.Pack.GetItemByItemID((uint)itemId);
                    // The cost is paid by using the bag item in its slot, so the skin is unlocked
                    // through the bag's use-item request rather than a fashion request.
                    _bagModel.ReqUseItem(itemInfo.slot, itemInfo.templateId, costCount);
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
        else
        {
            // Colouring mode: the skin must be selected and still have a locked colour before the
            // next colour's full cost list is checked.
            if (_fashionModel.curSelectWeaponItemInfo == null)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000599));
                return;
            }
            if (_fashionModel.curSelectWeaponItemInfo.IsAllUnlockCloth())
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000602));
                return;
            }

            var cfg = _fashionModel.curSelectWeaponItemInfo.GetNextUnlockCloth();
            if (cfg != null)
            {
                bool needItemEnougth = ItemUtil.ItemsEnougth(cfg.ClothCost);
                if (needItemEnougth)
                {
                    // The request carries only the skin's config ID; the next colour to unlock is
                    // not passed.
                    _fashionModel.MsgRequestUnlockWeaponFashionColor(_fashionModel.curSelectWeaponItemInfo.cfg.ID);
                }
                else
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000604));
                }
            }
        }
    }

    /// <summary>
    /// 使用武器外形染色
    /// </summary>
    /// <param name="go"></param>
    private void SwitchClothBtnClickHandler(GameObject go)
    {
        // Needs both a selected skin and a selected colour, and the colour must already be
        // unlocked; the request then sends the skin ID and colour ID.
        if (_currentFashionItemInfo == null)
        {
            return;
        }

        if (_fashionModel.curSelectWeaponFashionDressDataCfg == null)
        {
            return;
        }

        bool colorHasUnlock = _fashionModel.CheckWeaponColorHasUnlock(_fashionModel.curSelectWeaponFashionDressDataCfg.ID);
        if (!colorHasUnlock)
        {
            QuickTips.ShowErrorMsg(400005);
            return;
        }

        _fashionModel.MsgRequestUseWeaponFashion(_currentFashionItemInfo.cfg.ID, _fashionModel.curSelectWeaponFashionDressDataCfg.ID);
    }

    private void OnRightScrollChange(Transform trans, int index)
    {
        // Wrappers are created once per Transform and then reused, so a Transform moved to a new
        // index is rebound rather than rebuilt.
        if (!_showFashionItemDic.ContainsKey(trans))
        {
            WeaponFashionItem itemView = new WeaponFashionItem(trans.gameObject);
            itemView.clickCallback = WeaponFashionClickCallback;
            _showFashionItemDic.Add(trans, itemView);
        }

        var item = _showFashionItemDic[trans];

        var weaponInfo = _fashionItemInfoList[index];
        // The map is overwritten so the ID points at the row that most recently showed it.
        if (_showFashionItemMap.ContainsKey(weaponInfo.cfg.ID))
        {
            _showFashionItemMap[weaponInfo.cfg.ID] = item;
        }
        else
        {
            _showFashionItemMap.Add(weaponInfo.cfg.ID, item);
        }

        item.info = weaponInfo;

        // Every rebound row is first unhighlighted and then highlighted again only if it shows the
        // selected skin, which keeps the highlight on the right data while rows are recycled
        // during scrolling.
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

    private void OnClothScrollChange(Transform trans, int index)
    {
        if (!_showColoringClothItemDic.ContainsKey(trans))
        {
            WeaponClothItemView itemView = new WeaponClothItemView(trans.gameObject);
            itemView.clickCallback = ClothItemClickHandler;
            _showColoringClothItemDic.Add(trans, itemView);
        }

        var item = _showColoringClothItemDic[trans];

        // Reads the colour list of the model's selected skin, so UpdateClothList must run after
        // curSelectWeaponItemInfo changes or the indices point into the wrong list.
        var info = _fashionModel.curSelectWeaponItemInfo.coloringClothCfgs[index];
        if (_showColoringClothItemMap.ContainsKey(info.ID))
        {
            _showColoringClothItemMap[info.ID] = item;
        }
        else
        {
            _showColoringClothItemMap.Add(info.ID, item);
        }

        item.info = info;

    }

    private void WeaponFashionClickCallback(BaseFashionItemView itemView)
    {
        WeaponFashionItem item = itemView as WeaponFashionItem;
        // A second click on the already selected row with the same data does nothing, which avoids
        // reloading the preview model.
        if (_currentFashionItem != null && _currentFashionItem == item && _currentFashionItemInfo == item.info)
        {
            return;
        }

        if (_currentFashionItem != null)
        {
            _currentFashionItem.Select(false);
        }
        _currentFashionItem = item;
        _currentFashionItemInfo = item.info;
        // The model's selection is what UpdateClothList, UpdateView, UpdateCostView and
        // UpdateAttriItemView read, so it is written before they run.
        _fashionModel.curSelectWeaponItemInfo = _currentFashionItemInfo;
         
        // Rebuilding the colour list clears its ID map first, so the colour lookup below only
        // finds rows bound again by this refresh.
        UpdateClothList();
        UpdateView();
        UpdateCostView();
        UpdateAttriItemView();
       
        int colorId = 0;
        // An equipped skin starts on the colour in use; otherwise the first colour of the skin is
        // used, so coloringClothCfgs must not be empty.
        if (_fashionModel.curSelectWeaponItemInfo.isEquip)
        {
            colorId = _fashionModel.curUsingWeaponColorId;
        }
        else
        {
            colorId = _fashionModel.curSelectWeaponItemInfo.coloringClothCfgs[0].ID;
        }

        // If the chosen colour's row is not bound, the colour is taken from the skin's colour
        // list and no row is highlighted.
        if (_showColoringClothItemMap.ContainsKey(colorId))
        {
            var clothItemView = _showColoringClothItemMap[colorId];
            if (clothItemView != null)
            {
                if (_currentColoringClothItem != null)
                {
                    _currentColoringClothItem.Select(false);
                }
                _currentColoringClothItem = clothItemView;
                _currentColoringClothInfo = _currentColoringClothItem.info;
                _currentColoringClothItem.Select(true);

                _fashionModel.curSelectWeaponFashionDressDataCfg = _currentColoringClothInfo;
            }
        }
        else
        {
            if (_currentColoringClothItem != null)
            {
                _currentColoringClothItem.Select(false);
                _currentColoringClothItem = null;
            }
            _currentColoringClothInfo = _fashionModel.curSelectWeaponItemInfo.coloringClothCfgs.FirstOrDefault(c => c.ID == colorId);
            _fashionModel.curSelectWeaponFashionDressDataCfg = _currentColoringClothInfo;
        }

        // The model is rebuilt for the new skin and coloured from the model's selection once loaded.
        ShowUIModel();
    }

    private void ClothItemClickHandler(BaseClothItemView itemView)
    {
        // Unlike a skin click, a colour click recolours the model already loaded instead of
        // rebuilding it, then refreshes only the cost area.
        WeaponClothItemView clothItemView = itemView as WeaponClothItemView;
        if (_currentColoringClothItem != null)
        {
            _currentColoringClothItem.Select(false);
        }
        _currentColoringClothItem = clothItemView;
        _currentColoringClothInfo = _currentColoringClothItem.info;

        _fashionModel.curSelectWeaponFashionDressDataCfg = _currentColoringClothInfo;

        _currentColoringClothItem.Select(true);

        ChangeWeaponColor(_fashionModel.curSelectWeaponItemInfo.cfg.ID, clothItemView.info.DyeData);

        UpdateCostView();
    }

    /// <summary>
    /// The dye data needs at least two entries: entry 0 is applied to the "Blue" channel and entry
    /// 1 to the "Green" channel before the skin's colouring texture is loaded by ID.
    /// </summary>
    private void ChangeWeaponColor(int fashionWeaponId, List<List<string>> data)
    {
        _uiColoringModel.ColoringRole(DyeType.Weapon, "Blue", data[0]);
        _uiColoringModel.ColoringRole(DyeType.Weapon, "Green", data[1]);
        _uiColoringModel.LoadWeaponSZColoringTex(fashionWeaponId);
    }

    /// <summary>
    /// Keeps a skin if it is not hidden or already owned; a hidden, unowned skin is kept only while
    /// the bag holds its real item. For example, IsHiding 1 with isGet false and 0 in the bag
    /// leaves it out, and 1 in the bag keeps it.
    /// </summary>
    private void UpdateFashionItemInfoList()
    {
        _fashionItemInfoList.Clear();
        var List = _fashionModel.weaponItemInfoList;

        for (int i = 0; i < List.Count; i++)
        {
            var weaponItem = List[i];
            if (weaponItem.cfg.IsHiding == 0 || weaponItem.isGet)
            {
                _fashionItemInfoList.Add(weaponItem);
            }
            else
            {
                int itemId = weaponItem.cfg.RealItemId;
                int count = _bagModel.Pack.NumOf(itemId);
                if (count > 0)
                {
                    _fashionItemInfoList.Add(weaponItem);
                }
            }
        }
    }

    private void UpdateFashionList()
    {
        // The ID map is cleared before the count changes so stale entries from the previous filter
        // cannot be selected.
        _showFashionItemMap.Clear();
        _rightGridScroller.UpdateItemCount(_fashionItemInfoList.Count);
    }

    private void UpdateClothList()
    {
        _showColoringClothItemMap.Clear();
        _clothGridScroller.UpdateItemCount(_fashionModel.curSelectWeaponItemInfo.coloringClothCfgs.Count);
    }

    private void UpdateView()
    {
        _txtName.text = _fashionModel.curSelectWeaponItemInfo.cfg.Name;

        SetColoringClothRedPoint();
    }

    /// <summary>
    /// An owned skin shows the red point when a colour can be applied; an unowned one shows it when
    /// the skin can be unlocked.
    /// </summary>
    private void SetColoringClothRedPoint()
    {
        bool hasUnlock = _fashionModel.curSelectWeaponItemInfo.isGet;
        bool canUnlock = _fashionModel.curSelectWeaponItemInfo.CheckFashionCanUnlock();
        bool canColoring = _fashionModel.curSelectWeaponItemInfo.CheckClothCanColoring();
        if (hasUnlock)
        {
            _imgRedPoint.gameObject.SetActive(canColoring);
        }
        else
        {
            _imgRedPoint.gameObject.SetActive(canUnlock);
        }
    }

    /// <summary>
    /// Selects the current skin and its default colour row. It returns without highlighting a row
    /// if either row is not bound yet, such as when the row is outside the visible part of the
    /// list.
    /// </summary>
    private void DefaultSelectView()
    {
        // The selection in the model and in _currentFashionItemInfo is set before the early
        // returns, so the other views use the default colour even when no row can be highlighted.
        int weaponId = _fashionModel.curSelectWeaponItemInfo.cfg.ID;
        int curUsingWeaponColorId = _fashionModel.curSelectWeaponItemInfo.defaultClothCfg.ID;
        _currentFashionItemInfo = _fashionModel.curSelectWeaponItemInfo;
        _fashionModel.curSelectWeaponFashionDressDataCfg = _fashionModel.curSelectWeaponItemInfo.defaultClothCfg;

        if (!_showFashionItemMap.ContainsKey(weaponId))
        {
            return;
        }

        if (!_showColoringClothItemMap.ContainsKey(curUsingWeaponColorId))
        {
            return;
        }

        var fashionItemView = _showFashionItemMap[weaponId];
        var clothItemView = _showColoringClothItemMap[curUsingWeaponColorId];

        if (fashionItemView != null)
        {
            if (_currentFashionItem != null)
            {
                _currentFashionItem.Select(false);
            }
            _currentFashionItem = fashionItemView;
            _currentFashionItemInfo = _currentFashionItem.info;

            _currentFashionItem.Select(true);
        }

        if (clothItemView != null)
        {
            if (_currentColoringClothItem != null)
            {
                _currentColoringClothItem.Select(false);
            }
            _currentColoringClothItem = clothItemView;
            _currentColoringClothInfo = _currentColoringClothItem.info;
            _currentColoringClothItem.Select(true);

            _fashionModel.curSelectWeaponFashionDressDataCfg = _currentColoringClothInfo;
        }
    }

    private void ShowUIModel()
    {
        // The preview is disposed and built again from scratch for each skin, and a new
        // UIColoringModel is made because disposing sets the field to null.
        DisposeUIModel();

        if (_uiColoringModel == null)
        {
            _uiColoringModel = new UIColoringModel(_roleDisplayGo);
        }

        float showRatio = 1.0f;
        float posY = -105f;

        float scale = _currentFashionItemInfo.cfg.Scale;

        int fashionWeaponUI = _currentFashionItemInfo.cfg.UImodelPath;

        string url = ResUtil.GetPlayerResUrl(fashionWeaponUI);

        // The load callback reads the offset and dye data when loading finishes, so it applies
        // whichever skin and colour are selected at that point, and
        // curSelectWeaponFashionDressDataCfg must not be null by then.
        _uiColoringModel.CreateModel(fashionWeaponUI, 0, () =>
        {
            _uiColoringModel.uiModel.SetModelOffset(_currentFashionItemInfo.cfg.Offset[0], _currentFashionItemInfo.cfg.Offset[1]);
            ChangeWeaponColor(_fashionModel.curSelectWeaponItemInfo.cfg.ID, _fashionModel.curSelectWeaponFashionDressDataCfg.DyeData);
        }, 650, 488, Vector3.zero, false, scale, 15, UIComModel.AnimationType.OnlyShow, false, true, posY, showRatio);
    }

    public void Show()
    {
        // The filtered list must be built before the skin scroller is given its count, and both
        // lists are refreshed before DefaultSelectView looks rows up in the maps they clear.
        UpdateFashionItemInfoList();
        UpdateFashionList();
        UpdateClothList();

        DefaultSelectView();

        UpdateView();
        UpdateCostView();
        UpdateAttriItemView();

        ShowUIModel();

        // Handlers stay registered until Hide calls RemoveEvent, so each Show is paired with a
        // Hide.
        AddEvent();
    }

    private void AddEvent()
    {
        EventManager.Regist(EventEnum.onWeaponFashionDataUpdate, OnWeaponFashionDataUpdate);
        EventManager.Regist(EventEnum.onUsingWeaponFashionDataUpdate, OnUsingWeaponFashionDataUpdate);
        EventManager.Regist(EventEnum.onUsingWeaponFashionColorDataUpdate, OnUsingWeaponFashionColorDataUpdate);
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
    }

    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.onWeaponFashionDataUpdate, OnWeaponFashionDataUpdate);
        EventManager.UnRegist(EventEnum.onUsingWeaponFashionDataUpdate, OnUsingWeaponFashionDataUpdate);
        EventManager.UnRegist(EventEnum.onUsingWeaponFashionColorDataUpdate, OnUsingWeaponFashionColorDataUpdate);
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
    }

    /// <summary>
    /// The three fashion data events refresh the cost area, the attributes and the red point in the
    /// same way.
    /// </summary>
    private void OnWeaponFashionDataUpdate(object obj)
    {
        UpdateCostView();
        UpdateAttriItemView();
        SetColoringClothRedPoint();
    }

    private void OnUsingWeaponFashionDataUpdate(object obj)
    {
        UpdateCostView();
        UpdateAttriItemView();
        SetColoringClothRedPoint();
    }

    private void OnUsingWeaponFashionColorDataUpdate(object obj)
    {
        UpdateCostView();
        UpdateAttriItemView();
        SetColoringClothRedPoint();
    }

    private void OnBagUpdate(object obj)
    {
        SetColoringClothRedPoint();
    }

    private void UpdateCostView()
    {
        // Returns without changing _curClothOpreateType when nothing is selected, so the button
        // keeps its previous mode.
        if (_fashionModel.curSelectWeaponFashionDressDataCfg == null)
        {
            return;
        }

        if (_fashionModel.curSelectWeaponItemInfo == null)
        {
            return;
        }
        // An owned skin with every colour unlocked has nothing to pay for, so the whole cost area
        // is hidden.
        if (_fashionModel.curSelectWeaponItemInfo.isGet && _fashionModel.curSelectWeaponItemInfo.IsAllUnlockCloth())
        {
            _costGo.SetActive(false);
            return;
        }

        _costGo.SetActive(true);

        if (_fashionModel.curSelectWeaponItemInfo.isGet)
        {
            _txtCostDes.text = "染色消耗";
            _txtAttriPanelBtnName.text = "染色";
            _curClothOpreateType = CurClothOpreateType.Coloring;

            // Owned skins show the cost of the next locked colour; unowned skins show the default
            // colour's cost, which is the price of the skin.
            UpdateItemCellView(_fashionModel.curSelectWeaponItemInfo.GetNextUnlockCloth());
        }
        else
        {
            _txtCostDes.text = "解锁消耗";
            _txtAttriPanelBtnName.text = "解锁";
            _curClothOpreateType = CurClothOpreateType.Unlock;

            UpdateItemCellView(_fashionModel.curSelectWeaponItemInfo.defaultClothCfg);
        }
    }
    
    /// <summary>
    /// Cells are pooled by index: for two cost entries and three cells, cells 0 and 1 are refilled
    /// and shown and cell 2 is hidden; with one cell, a second is cloned from the template.
    /// </summary>
    private void UpdateItemCellView(ConfigFashionweapondata unlockClothCfg)
    {
        var clothCost = unlockClothCfg.ClothCost;
        if (clothCost == null)
        {
            for (int i = 0; i < _itemCellList.Count; i++)
            {
                _itemCellList[i].SetActive(false);
            }
            return;
        }

        for (int i = 0; i < clothCost.Count; i++)
        {
            var costItem = clothCost[i];
            CommonItemCell itemCell;
            if (i >= _itemCellList.Count)
            {
                GameObject go = UGUITools.AddChild(_itemGridGo, _itemCellGo);
                itemCell = new CommonItemCell();
                itemCell.go = go;
                _itemCellList.Add(itemCell);
            }
            else
            {
                itemCell = _itemCellList[i];
                itemCell.SetActive(true);
            }

            itemCell.templateId = costItem[0];
            itemCell.needItemCount = costItem[1];
            itemCell.SetTextContent(1);
        }

        for (int i = clothCost.Count; i < _itemCellList.Count; i++)
        {
            _itemCellList[i].SetActive(false);
        }
    }

    /// <summary>
    /// Reused buffer for the next colour's attributes, cleared before each fill.
    /// </summary>
    private List<AttriInfo> nextUnlockAttriInfoList = new List<AttriInfo>();
    private void UpdateAttriItemView()
    {
        // The fight value is worked out from the attribute list before the null check below, and
        // the attribute rows use the same index pooling as the cost cells.
        var attriInfoList = _fashionModel.curSelectWeaponItemInfo.GetAllUnlockClothAttriInfoList(true);
        int fightValue = Util.CaculateFightValueByAttriItemInfoList(attriInfoList);
        _txtFightValue.text = fightValue.ToString();

        if (attriInfoList == null)
        {
            for (int i = 0; i < _upgradeAttriPreViewItemList.Count; i++)
            {
                _upgradeAttriPreViewItemList[i].SetActive(false);
            }
            return;
        }

        for (int i = 0; i < attriInfoList.Count; i++)
        {
            var attriInfo = attriInfoList[i];

            UpgradeAttriPreViewItem itemView = null;
            if (i >= _upgradeAttriPreViewItemList.Count)
            {
                var itemGo = UGUITools.AddChild(_attriGridGo, _attriItemTemplateGo);
                itemView = new UpgradeAttriPreViewItem(itemGo);
                _upgradeAttriPreViewItemList.Add(itemView);
            }
            else
            {
                itemView = _upgradeAttriPreViewItemList[i];
                itemView.SetActive(true);
            }

            string nameValueStr = AttriUtil.GetAttriNameAndValue(attriInfo.attriId, attriInfo.attriValue, ":");
            string nextAttriValue = "";
            // For an owned skin with a next colour, the value of the same attribute ID in that
            // colour's attributes is shown as the preview; if the attribute is missing or the skin
            // is not owned, the value stays empty and the arrow is hidden.
            var nextUnlockClothCfg = _fashionModel.curSelectWeaponItemInfo.GetNextUnlockColor();
            
            if (_fashionModel.curSelectWeaponItemInfo.isGet && nextUnlockClothCfg != null)
            {
                nextUnlockAttriInfoList.Clear();
                AttriUtil.GetAttriInfoList(nextUnlockClothCfg.attribute, nextUnlockAttriInfoList);
                var nextUnlockAttriInfo = nextUnlockAttriInfoList.Find((AttriInfo attriItemInfo) =>
                                                      attriItemInfo.attriId == attriInfo.attriId
                                               );
                if (nextUnlockAttriInfo != null)
                {
                    nextAttriValue = nextUnlockAttriInfo.attriValue.ToString();
                }
            }

            if (string.IsNullOrEmpty(nextAttriValue))
            {
                itemView.SetArrowActive(false);
            }
            else
            {
                itemView.SetArrowActive(true);
            }
            itemView.SetInfo(nameValueStr, nextAttriValue);
        }

        for (int i = attriInfoList.Count; i < _upgradeAttriPreViewItemList.Count; i++)
        {
            _upgradeAttriPreViewItemList[i].SetActive(false);
        }
    }

    private void DisposeUIModel()
    {
        if (_uiColoringModel != null)
        {
            _uiColoringModel.Dispose();
            _uiColoringModel = null;
        }
    }

    public void Hide()
    {
        // The preview is only disposed while the root exists, but the event handlers are removed
        // in every case.
        if (_gameObject != null)
        {
            DisposeUIModel();
        }
        RemoveEvent();
    }

    /// <summary>
    /// Looks a component up by a path relative to the panel root.
    /// </summary>
    private T GetComponent<T>(string path) where T : Component
    {
        return _gameObject.GetComponent<T>(path);
    }

    private GameObject GetGameObject(string path)
    {
        return UGUITools.Find(_gameObject, path); ;
    }
}
