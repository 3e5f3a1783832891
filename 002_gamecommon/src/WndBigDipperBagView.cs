/*
 * Shows the equipment bag for the entry that BigDipperModel holds as CurSelectBigDipper. The
 * window has five equipment slots, a scrolling bag grid and two filter panels, one for quality and
 * one for level. InitUI builds every widget once. OnShow subscribes to the model events and
 * refreshes both the slots and the bag, and OnHide unsubscribes and resets the selection and the
 * part filter. UpdateItemList rebuilds the bag contents in _itemList from the model, using the
 * part, quality and level filter fields, and then makes the grid rebind its visible cells.
 * Double-clicking a bag item asks the model to equip it, and the registered events then update the
 * slots and their effects.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System;
using System.Collections.Generic;
using BRIBETEC.UI;
using BRIBETEC.Base;
using BRIBETEC.Base.Utils;

public class WndBigDipperBagView : WndBase
{
    /// <summary>
    /// Display names for the five part slots, indexed by slot key 0 to 4. UpdateEquipments appends
    /// one of them to an empty slot's hint text.
    /// </summary>
    public static string[] PartName = new[]
    {
       LanguageManager.GetWord(1000344),
       LanguageManager.GetWord(1000345),
       LanguageManager.GetWord(1000346),
       LanguageManager.GetWord(1000347),
       LanguageManager.GetWord(1000348)
    };

    /// <summary>
    /// 装备格子
    /// </summary>
    private Dictionary<int, BigDipperItemCell> _equipSlotsDic;

    /// <summary>
    /// 装备缓存字典
    /// </summary>
    private Dictionary<int, IconHelper> _equipItemDic;

    /// <summary>
    /// 背包Item缓存
    /// </summary>
    private Dictionary<Transform, BigDipperBagItem>  _showItemDic;

    /// <summary>
    /// 全部获得
    /// </summary>
    private ButtonHelper _btnGetEquip;

    /// <summary>
    /// 当前天罡
    /// </summary>
    private IconHelper _curBigDipper;

    /// <summary>
    /// 背包滚动列表
    /// </summary>
    private GridScroller _bagScroller;

    /// <summary>
    /// 背包提示文字
    /// </summary>
    private Text _tipText;

    /// <summary>
    /// 品质文字
    /// </summary>
    private Text _qualityFilter;

    /// <summary>
    /// 星级文字  
    /// </summary>
    private Text _starFilter;

    /// <summary>
    /// 品质按钮
    /// </summary>
    private ButtonHelper _btnQuiltyFilter;

    /// <summary>
    /// 星级按钮
    /// </summary>
    private ButtonHelper _btnStarFilter;

    /// <summary>
    /// The current filtered bag contents, where entry i feeds grid cell i. UpdateItemList replaces
    /// this list object rather than only refilling it.
    /// </summary>
    private List<BigDipperItemVo> _itemList;

    /// <summary>
    /// 品阶选择面板
    /// </summary>
    private GameObject _selectLevelPanel;

    /// <summary>
    /// 品质选择面板
    /// </summary>
    private GameObject _selectQualityPanel;

    /// <summary>
    /// 当前选中的背包Item缓存
    /// </summary>
    private BigDipperBagItem  _curBigDipperItem;

    private UIEffectHelper _bgEffect;

    /// <summary>
    /// Plays the wake-up effect when OnBigDipperWakeUp fires, and OnHide removes it.
    /// </summary>
    private UIEffectHelper _wakeUpEffet;

    /// <summary>
    /// Holds one effect helper per slot in slot order, and OnHide removes each one using that
    /// slot's item path.
    /// </summary>
    private List<UIEffectHelper> _slotEffects;

    /// <summary>
    /// mask
    /// </summary>
    private GameObject _mask;

    /// <summary>
    /// Sets the window type to NeedBg for WndBase.
    /// </summary>
    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        _showItemDic = new Dictionary<Transform, BigDipperBagItem>();

        _go.RaycastEnabled("CommonWnd", "mask");
        GameObject goCloseBtn = _go.SearchIncludeChildren("CommonCloseBtn");
        goCloseBtn.RaycastEnabled();
        UIUtil.SetClickFunc(goCloseBtn, btnGo => { IsVisible = false; });

        _mask = _go.Search("mask");
        _mask.RaycastEnabled();
        // Clicking the mask closes whichever filter panel is open. The null checks are needed
        // because both panels are assigned later in InitUI.
        UIUtil.SetClickFunc(_mask, (maskGo) =>
        {
            if (_selectLevelPanel != null)
            {
                _selectLevelPanel.SetActive(false);
            }
            if (_selectQualityPanel != null)
            {
                _selectQualityPanel.SetActive(false);
            }
        });

        _itemList = new List<BigDipperItemVo>();
        _bgEffect = new UIEffectHelper();
        _wakeUpEffet = new UIEffectHelper();
            
        _curBigDipper = new IconHelper(_go.Search<Image>("equipslot/curDipper/img"), setNativeSize: true);
        _tipText = _go.Search<Text>("tip/text");
        _qualityFilter = _go.Search<Text>("filter1/text");
        _starFilter = _go.Search<Text>("filter2/text");

        _btnGetEquip = new ButtonHelper(_go.Search("btnGetEquip"));
        _btnQuiltyFilter = new ButtonHelper(_go.Search("filter1"));
        _btnStarFilter = new ButtonHelper(_go.Search("filter2"));

        _btnGetEquip.SetClickEvent(OnGetEquipButtonClickHandler);
        _btnQuiltyFilter.SetClickEvent(OnQualityFilterButtonClickHandler);
        _btnStarFilter.SetClickEvent(OnStarFilterButtonClickHandler);

        _equipItemDic = new Dictionary<int, IconHelper>(5);
        _equipSlotsDic = new Dictionary<int, BigDipperItemCell>(5);
        _slotEffects = new List<UIEffectHelper>();
        // Builds the five slots. Key i holds the clickable cell item{i+1} and the icon
        // itemCell{i+1}, so keys are 0-based while the paths and part types are 1-based.
        for (int i = 0; i < 5; i++)
        {
            BigDipperItemCell itemCell = new BigDipperItemCell(_go.Search(string.Format("equipslot/items/item{0}", i + 1)));
            IconHelper slotIcon = new IconHelper(_go.Search(string.Format("equipslot/slots/itemCell{0}", i + 1)), true);
            itemCell.OnClick = OnSlotButtonClickHandler;
            _slotEffects.Add(new UIEffectHelper());

            _equipSlotsDic.Add(i, itemCell);
            _equipItemDic.Add(i, slotIcon);
        }

        // The config value is passed to the bag scroller as its cell count, so the grid can have
        // more cells than _itemList has items. OnScrollChange binds null data to the extra cells.
        int txiQiaoThreshold = (int)ConfigManager.GetConfig<ConfigConstconfig>(1604).ConstValue;
        GameObject go = _go.Search("scrollView");
        go.RaycastEnabled();
        _bagScroller = go.AddComponent<GridScroller>(); 
        _bagScroller.MoveType = UIPageViewScrollType.Vertical;
        _bagScroller._itemPrefab = go.SearchIncludeChildren("itemCell");
        _bagScroller._grid = go.Search<RectTransform>("grid");
        _bagScroller.Init(OnScrollChange, txiQiaoThreshold, Vector2.zero);

        // These run last because the filter panels and the slot display use the widgets created
        // above.
        InitSelectRankPanel();
        InitSelectQualityPanel();
        UpdateEquipments();
    }

    /// <summary>
    /// Finds the slot key whose cell is the clicked one, comparing by reference, and switches the
    /// bag to that slot's part type, which is the key plus one. For example, item3 has key 2 and
    /// gives part type 3. The quality and level filters are kept, and a cell that isn't found
    /// changes nothing.
    /// </summary>
    private void OnSlotButtonClickHandler(BaseItemView itemView)
    {
        int index = -1;
        BigDipperItemCell cell = itemView as BigDipperItemCell;
        for (int i = 0; i < _equipSlotsDic.Count; i++)
        {
            BigDipperItemCell item;
            if (_equipSlotsDic.TryGetValue(i, out item) && item == cell)
            {
                index = i;
                break;
            }
        }

        if (index != -1)
        {
            _openByParttype = index + 1;
            UpdateItemList();
        }
    }

    /// <summary>
    /// The first parameter, when present, must be a boxed int part type, because the unboxing cast
    /// throws otherwise. With no parameters, -1 selects the whole bag.
    /// </summary>
    protected override void SetParam(params object[] paramlist)
    {
        if (paramlist == null || paramlist.Length == 0)
        {
            _openByParttype = -1;
            return;
        }
        _openByParttype = (int)paramlist[0];
    }

    protected override void RegistEvents()
    {
        base.RegistEvents();
    }

    /// <summary>
    /// Ignores dress results for any entry other than the selected one. Pos is 1-based, so Pos 1
    /// lights slot key 0, and a position outside 1 to 5 does nothing because TryGetValue fails.
    /// </summary>
    private void OnDressSucessHander(object obj)
    {
        BigDipperDressInfo info = obj as BigDipperDressInfo;
        if (info == null)
        {
            return;
        }
            
        BigDipperModel model = ModelManager.Get<BigDipperModel>();
        if (model == null || model.CurSelectBigDipper == null)
        {
            return;
        }

        if (model.CurSelectBigDipper.Info.ID != info.Cid)
        {
            return;
        }

        BigDipperItemCell cell;
        if (_equipSlotsDic.TryGetValue(info.Pos - 1, out cell))
        {
            cell.ShowEffect(true);
        }
    }

    /// <summary>
    /// Works like the dress handler, with the same entry and position checks, but turns the slot
    /// effect off.
    /// </summary>
    private void OnUnDressSucessHander(object obj)
    {
        BigDipperDressInfo info = obj as BigDipperDressInfo;
        if (info == null)
        {
            return;
        }

        BigDipperModel model = ModelManager.Get<BigDipperModel>();
        if (model == null || model.CurSelectBigDipper == null)
        {
            return;
        }

        if (model.CurSelectBigDipper.Info.ID!= info.Cid)
        {
            return;
        }

        BigDipperItemCell cell;
        if (_equipSlotsDic.TryGetValue(info.Pos - 1, out cell))
        {
            cell.ShowEffect(false);
        }
    }
        
    /// <summary>
    /// A change to the selected entry can alter both the slots and the bag list, so both are
    /// rebuilt.
    /// </summary>
    private void OnUpdateEquipment(object obj)
    {
        UpdateEquipments();
        UpdateItemList();
    }

    /// <summary>
    /// The bag add, remove and update events all only rebuild the list, and the event argument is
    /// ignored.
    /// </summary>
    private void OnBagItemUpdate(object key)
    {
        UpdateItemList();
    }

    /// <summary>
    /// Builds the level filter list from a config string parsed into rows of strings. Column 0 of a
    /// row is the value stored in _curItemLevel and column 1 is the label shown. The cell wrappers
    /// are cached per Transform in a dictionary local to this method, which the bind callback
    /// captures, so a recycled cell reuses its wrapper.
    /// </summary>
    private void InitSelectRankPanel()
    {
        _selectLevelPanel = _go.Search("levelSelectPanel");
        List<List<string>> rankList = StringUtil.FormatStr22DList(ConfigManager.GetConfig<ConfigConstconfig>(1602).ConstList, null, ',');
        Dictionary<Transform, FilterItem> showItemDic = new Dictionary<Transform, FilterItem>();
            
        GameObject goScrollView = _selectLevelPanel.Search("ScrollView");
        GridScroller iScriptS = goScrollView.AddComponent<GridScroller>();
        iScriptS.MoveType = UIPageViewScrollType.Vertical;
        iScriptS._itemPrefab = goScrollView.SearchIncludeChildren("item");
        iScriptS._grid = goScrollView.Search<RectTransform>("grid");
        iScriptS.Init( (trans, index) =>
        {
            if (!showItemDic.ContainsKey(trans))
            {
                FilterItem item = new FilterItem(trans.gameObject);
                showItemDic.Add(trans, item);
            }
            List<string> vo = rankList[index];
            FilterItem bagItem = showItemDic[trans];
            bagItem.SetData(vo[1]);
            // OnClick is reassigned on every bind, so a recycled cell always applies the row it
            // currently shows.
            bagItem.OnClick = cell =>
            {
                _curItemLevel = Convert.ToInt32(vo[0]);
                _starFilter.text = vo[1];
                _selectLevelPanel.SetActive(false);
                UpdateItemList();
            };
        },rankList.Count);
    }

    /// <summary>
    /// Works the same way as the level panel, but writes _curItemQuality and the quality label.
    /// </summary>
    private void InitSelectQualityPanel()
    {
        _selectQualityPanel = _go.Search("qualitySelectPanel");
        List<List<string>> qualityList = StringUtil.FormatStr22DList(ConfigManager.GetConfig<ConfigConstconfig>(1601).ConstList, null, ',');
        Dictionary<Transform, FilterItem> showItemDic = new Dictionary<Transform, FilterItem>();

        GameObject goScrollView = _selectQualityPanel.Search("ScrollView");
        GridScroller iScrittS = goScrollView.AddComponent<GridScroller>();
        iScrittS.MoveType = UIPageViewScrollType.Vertical;
        iScrittS._itemPrefab = goScrollView.SearchIncludeChildren("item");
        iScrittS._grid = goScrollView.Search<RectTransform>("grid");
        iScrittS.Init((trans, index) =>
        {
            if (!showItemDic.ContainsKey(trans))
            {
                FilterItem item = new FilterItem(trans.gameObject);
                showItemDic.Add(trans, item);
            }
            List<string> vo = qualityList[index];
            FilterItem bagItem = showItemDic[trans];
            bagItem.SetData(vo[1]);
            bagItem.OnClick = cell =>
            {
                _curItemQuality = Convert.ToInt32(vo[0]);
                _qualityFilter.text = vo[1];
                _selectQualityPanel.SetActive(false);
                UpdateItemList();
            };
        },qualityList.Count);
    }

    private void OnGetEquipButtonClickHandler()
    {
        UIManager.Instance.ShowWnd<WndInterServiceBoss>();
        UIManager.Instance.HideWnd<WndBigDipperBagView>();
        UIManager.Instance.HideWnd<WndBigDipperView>();
    }

    /// <summary>
    /// Toggles the quality panel. The mask click set up in InitUI also closes it.
    /// </summary>
    private void OnQualityFilterButtonClickHandler()
    {
        _selectQualityPanel.SetActive(!_selectQualityPanel.activeSelf);
    }

    private void OnStarFilterButtonClickHandler()
    {
        _selectLevelPanel.SetActive(!_selectLevelPanel.activeSelf);

    }

    private void OnSlotButtonClickHandler()
    {
    }

    /// <summary>
    /// Binding callback for the bag grid. It creates a wrapper the first time a Transform is seen,
    /// then binds the item at the given index, or null once the index passes the list. The click
    /// handlers are set again on every bind.
    /// </summary>
    private void OnScrollChange(Transform trans,int index)
    {
        BigDipperBagItem bagItem;
        if (!_showItemDic.ContainsKey(trans))
        {
            bagItem = new BigDipperBagItem(trans.gameObject);
            _showItemDic.Add(trans, bagItem);
        }

        BigDipperItemVo vo = index >= _itemList.Count ? null : _itemList[index];
        BigDipperBagItem item = _showItemDic[trans];
        item.SetData(vo, index);
        item.OnClick = OnBagItemClicked;
        item.OnDoubleClick = OnBagItemDoubleClicked;
    }

    /// <summary>
    /// Shows the item tip, then moves the selection highlight from the previous item to this one.
    /// Out-of-range or empty cells return first, so clicking a blank cell keeps the old selection.
    /// </summary>
    private void OnBagItemClicked(BaseItemView itemView)
    {
        BigDipperBagItem bagItemView = itemView as BigDipperBagItem;
        if (bagItemView == null)
        {
            return;
        }
        int index = bagItemView.Index;
        if (index >= _itemList.Count)
        {
            return;
        }

        BigDipperItemVo vo = _itemList[index];
        if (vo == null)
        {
            return;
        }

        ViewManager.Get<WndItemTip>().Show(vo.ItemInfom, null, -430f, 186f, TipCloseOptions.Out, ItemMenuType.All);

        if (_curBigDipperItem != null)
        {
            _curBigDipperItem.Selected(false);
        }
            
        _curBigDipperItem = bagItemView;
        _curBigDipperItem.Selected(true);
    }

    /// <summary>
    /// Asks the model to equip the item into the PartType from its equip config, and only for items
    /// that have both an ItemEquipInfo and an equip config. No view state changes here; the window
    /// reacts through the events registered in OnShow.
    /// </summary>
    private void OnBagItemDoubleClicked(BaseItemView itemView)
    {
        BigDipperBagItem bagItemView = itemView as BigDipperBagItem;
        if (bagItemView == null)
        {
            return;
        }

        int index = bagItemView.Index;
        if (index >= _itemList.Count)
        {
            return;
        }

        BigDipperItemVo vo = _itemList[index];
        if (vo == null)
        {
            return;
        }

        ItemEquipInfo equipInfo = vo.ItemInfom as ItemEquipInfo;
        ConfigItemstarsequip bigDipperConfig = vo.EquipConfig;
        if (equipInfo != null && bigDipperConfig != null)
        {
            BigDipperModel model = ModelManager.Get<BigDipperModel>();
            model.RequestDressEquip(equipInfo.uid, bigDipperConfig.PartType);
        }
    }

    /// <summary>
    /// With a part type set, it fetches the sorted list for that part, and otherwise the whole bag;
    /// both use the current quality and level filters. RefreshCurrent rebinds the visible cells
    /// through OnScrollChange, and afterwards a selected wrapper whose Data is null loses its
    /// highlight.
    /// </summary>
    private void UpdateItemList()
    {
        BigDipperModel model = ModelManager.Get<BigDipperModel>();
        if (model == null)
        {
            return;
        }
        _itemList.Clear();
        if (_openByParttype != -1)
        {
            _itemList = model.ItemHelper.GetSortedItemListByPartType(_openByParttype, _curItemQuality, _curItemLevel);
        }
        else
        {
            _itemList = model.ItemHelper.GetBagsItemList(_curItemQuality, _curItemLevel);
        }
        _bagScroller.RefreshCurrent();
        if (_curBigDipperItem != null && _curBigDipperItem.Data == null)
        {
            _curBigDipperItem.Selected(false);
        }
    }

    /// <summary>
    /// For each slot key i, it reads the equip at part i+1 of the selected entry. A filled slot
    /// shows its icon, quality, star count, strength label and click-to-tip. An empty slot hides
    /// its icon and writes a coloured hint built from NeedEquipQuality[i] and PartName[i]. Last, it
    /// sets the entry's portrait, grayed unless InBattle.
    /// </summary>
    public void UpdateEquipments() 
    {
        BigDipperModel model = ModelManager.Get<BigDipperModel>();
        if (model == null)
        {
            return;
        }

        BigDipperVo bigDipperVo = model.Helper.Get(model.CurSelectBigDipper.Info.ID);
        if (bigDipperVo == null)
        {
            return;
        }

        for (int i = 0; i < 5; i++)
        {
            BigDipperItemVo equip;
            if (bigDipperVo.Equips.TryGetValue(i + 1, out equip))
            {
                _equipItemDic[i].SetVisible(true);
                _equipSlotsDic[i].ShowEffect(true);
                _equipItemDic[i].SetQuality(equip.ItemConfig.Quality);
                _equipItemDic[i].SetIconBorderVisible(!(equip == null));
                _equipItemDic[i].SetStartNum(equip.EquipConfig.ExtendAttrNum);
                _equipItemDic[i].SetIcon(equip.EquipConfig.Folder, equip.EquipConfig.Icon);
                // The "+N" strength label shows whenever the level is above zero, whatever the
                // exp. For example, level 3 with exp 0 shows "+3".
                if (equip.StrengthLV > 0)
                {
                    _equipItemDic[i].SetNum(string.Format("+{0}", equip.StrengthLV),20, "ffffff", "854b25");
                    _equipItemDic[i].SetNumVisible(true);
                }
                else
                {
                    _equipItemDic[i].SetNumVisible(false);
                }

                // equip is declared inside the loop body, so each slot's lambda captures its own
                // item. The handler is replaced on every update.
                _equipItemDic[i].SetClickEvent(go =>
                {
                    if (equip != null)
                    {
                        ViewManager.Get<WndItemTip>().Show(equip.ItemInfom, null, -430f, 186f, TipCloseOptions.Out, ItemMenuType.All);
                    }
                });

            }
            else
            {
                _equipItemDic[i].SetVisible(false);
                // NeedEquipQuality is indexed by slot key, so it needs one entry for each of the
                // five slots.
                int qualityType = bigDipperVo.Info.NeedEquipQuality[i];
                Color qualityColor = Quality.GetQualityColor(qualityType);
                string qualityName = Quality.GetQualityName(qualityType);
                _equipSlotsDic[i].SetText(qualityColor, qualityName + LanguageManager.GetWord(1000349) + PartName[i]);
                _equipSlotsDic[i].ShowEffect(false);
            }
        }

        _curBigDipper.SetIcon("ui/singlesprite_" + bigDipperVo.Info.Icon);

        if (bigDipperVo.InBattle)
        {
            _curBigDipper.SetGray(false);
        }
        else
        {
            _curBigDipper.SetGray(true);
        }
    }

    private void OnWakeUpHandler(object obj)
    {
        _wakeUpEffet.AddEffect<WndBigDipperBagView>("ui_tiangang_juexing");
    }

    /// <summary>
    /// Subscribes before refreshing. Every Regist here has a matching UnRegist in OnHide.
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();
        EventManager.Regist(EventEnum.OnDipperBagItemAdd, OnBagItemUpdate);
        EventManager.Regist(EventEnum.OnDipperBagItemRemove, OnBagItemUpdate);
        EventManager.Regist(EventEnum.OnDipperBagItemUpdate, OnBagItemUpdate);
        EventManager.Regist(EventEnum.OnBigDipperChanged, OnUpdateEquipment);
        EventManager.Regist(EventEnum.OnBigDipperDressSucces, OnDressSucessHander);
        EventManager.Regist(EventEnum.OnBigDipperUnDressSucces, OnUnDressSucessHander);
        EventManager.Regist(EventEnum.OnBigDipperWakeUp, OnWakeUpHandler);
        UpdateItemList();
        UpdateEquipments();
    }

    /// <summary>
    /// Clears the selection and resets the part type to -1, so the bag shows every part type on the
    /// next open unless SetParam supplies one. The quality and level filters keep their values
    /// across opens.
    /// </summary>
    protected override void OnHide()
    {
        base.OnHide();
        if (_curBigDipperItem!=null)
        {
            _curBigDipperItem.Selected(false);
        }

        _curBigDipperItem = null;
        _wakeUpEffet.RemoveEffect();
        for (int i = 0; i < _slotEffects.Count; i++)
        {
            _slotEffects[i].RemoveEffect(string.Format("equipslot/items/item{0}", i + 1));
        }
        _openByParttype = -1;
        EventManager.UnRegist(EventEnum.OnDipperBagItemAdd, OnBagItemUpdate);
        EventManager.UnRegist(EventEnum.OnDipperBagItemRemove, OnBagItemUpdate);
        EventManager.UnRegist(EventEnum.OnDipperBagItemUpdate, OnBagItemUpdate);
        EventManager.UnRegist(EventEnum.OnBigDipperChanged, OnUpdateEquipment);
        EventManager.UnRegist(EventEnum.OnBigDipperDressSucces, OnDressSucessHander);
        EventManager.UnRegist(EventEnum.OnBigDipperUnDressSucces, OnUnDressSucessHander);
        EventManager.UnRegist(EventEnum.OnBigDipperWakeUp, OnWakeUpHandler);
    }

    /// <summary>
    /// A value of -1 for _openByParttype selects the whole bag. The quality and level values come
    /// from column 0 of the chosen filter row and are passed unchanged to the item helper.
    /// </summary>
    private int _curItemLevel = -1;
    private int _curItemQuality = -1;
    private int _openByParttype = -1;

    /// <summary>
    /// Disposes the cell wrappers, icon helpers, buttons and effect helpers created in InitUI.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();

        _showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();

        _equipSlotsDic.Values.ForeachDispose();
        _equipSlotsDic.Clear();

        _equipItemDic.Values.ForeachDispose();
        _equipItemDic.Clear();

        _wakeUpEffet.Dispose();
        _bgEffect.Dispose();
        _btnGetEquip.Dispose();
        _curBigDipper.Dispose();
        _btnQuiltyFilter.Dispose();
        _btnStarFilter.Dispose();
        _slotEffects.ForeachDispose();
    }
}
