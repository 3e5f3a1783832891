/*
 * Drives a guild-storage panel in one of two modes chosen by Show: picking bag equipment to
 * donate, or picking stored items to destroy. Show sets _type, OnShow resets the selection and
 * calls UpdatePanel, and UpdatePanel switches the mode-specific UI and calls UpdateItemList.
 * UpdateItemList rebuilds the backing list and hands its count to the GridScroller, which calls
 * OnScrollChange to bind each recycled row to a StorageItem whose click toggles the static
 * selection sets. In destroy mode, three dropdown filters fill the selection with matching items,
 * while the Force sets keep manual ticks and unticks. The action button sends one contribute
 * request per selected slot, or one destroy request for the whole set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using BRIBETEC.UI;
using ProtoBuf;

public class GuildStorageDonateOrDestroyPanel : PanelBase
{
    /// <summary>
    /// Both models are fetched in Init. The guild model supplies the storage list and sends the
    /// contribute and destroy requests; the bag model supplies the bag room for donate mode.
    /// </summary>
    private GuildModel _guildModel;
    private BagModel _bagModel;
    

    private GameObject _destroyPanel;
    private GameObject _selectRankPanel;
    private GameObject _selectLevelPanel;
    private GameObject _selectQualityPanel;
    /// <summary>
    /// A click-catcher that is shown while a filter dropdown is open. Clicking it closes all three
    /// dropdowns and hides itself.
    /// </summary>
    private GameObject _mask;

    private ButtonHelper _btnRank;
    /// <summary>
    /// -1 means no rank filter. The value is passed unchanged to GetOriginalItemList.
    /// UpdateItemList rebuilds the selection from filter matches only while at least one of the
    /// three filter values is not -1.
    /// </summary>
    private int _curItemRank = -1;

    private ButtonHelper _btnLevel;
    private int _curItemLevel = -1;

    private ButtonHelper _btnQuality;
    private int _curItemQuality = -1;


    /// <summary>
    /// One scroller serves both modes. UpdateItemList sets its row count and OnScrollChange binds
    /// each visible row.
    /// </summary>
    private GridScroller _gridScroller;
    /// <summary>
    /// Rows are keyed by their Transform, so each recycled row builds its StorageItem once and is
    /// rebound after that.
    /// </summary>
    private Dictionary<Transform, StorageItem> _showItemDic;
    /// <summary>
    /// In destroy mode this holds every stored item without filtering. The filters only decide
    /// which of these items are ticked.
    /// </summary>
    private List<GuildStorageItemVo> _destroyItemList;
    private List<ItemEquipInfo> _donateItemList;
    /// <summary>
    /// These three sets are static, so they are shared by every instance of this panel and survive
    /// hiding it. OnShow clears all three. The two Force sets are also cleared when a filter
    /// option is picked.
    /// </summary>
    private static readonly HashSet<int> SelectedItemIdList = new HashSet<int>();
    private static readonly HashSet<int> ForceSelectedItemIdList = new HashSet<int>();//不受筛选条件影响的选中的
    /// <summary>
    /// Ids the player unticked by hand. UpdateItemList removes them last, so a manual untick
    /// survives a refresh even when the item matches the filters.
    /// </summary>
    private static readonly HashSet<int> ForceUnSelectedItemIdList = new HashSet<int>();

    /// <summary>
    /// Holds exactly two objects, title0 and title1. UpdatePanel shows the one whose index equals
    /// _type.
    /// </summary>
    private List<GameObject> _titleList;
    private Text _txtTip;
    private ButtonHelper _btnDonateOrDestroy;

    private int _type;//0捐赠1删除

    public GuildStorageDonateOrDestroyPanel(GameObject basePanel) : base(basePanel)
    {
    }



    /// <summary>
    /// Finds the UI parts by name and wires the close button, the item scroller and the action
    /// button. It ends with InitDestoryPanel, which creates the three filter buttons that OnDispose
    /// disposes later.
    /// </summary>
    protected override void Init()
    {
        base.Init();
        _guildModel = ModelManager.Get<GuildModel>();
        _bagModel = ModelManager.Get<BagModel>();

        _basePanel.RaycastEnabled(new string[] { "bg", "mask" });

        var CommonCloseBtn = _basePanel.SearchIncludeChildren("CommonCloseBtn");
        CommonCloseBtn.RaycastEnabled();
        UIUtil.SetClickFunc(CommonCloseBtn, go =>
        {
            SetVisible(false);
            
        }, null);

        _donateItemList = new List<ItemEquipInfo>();
        _destroyItemList = new List<GuildStorageItemVo>();
        _showItemDic = new Dictionary<Transform, StorageItem>();
        var scrollViewObj = _basePanel.Search("ScrollView");
        scrollViewObj.RaycastEnabled();
        _gridScroller = scrollViewObj.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = scrollViewObj.SearchIncludeChildren("item");
        _gridScroller._grid = scrollViewObj.Search<RectTransform>("grid");
        // OnScrollChange receives the row Transform and the data index for every row the scroller
        // shows.
        _gridScroller.Init(OnScrollChange);

        _titleList = new List<GameObject>(2);
        for (int i = 0; i < 2; i++)
        {
            _titleList.Add(_basePanel.Search("title" + i));
        }

        _txtTip = _basePanel.Search<Text>("tip");

        _btnDonateOrDestroy = new ButtonHelper(_basePanel.Search("btnDestroy"));
        _btnDonateOrDestroy.SetClickEvent(() =>
        {
            // Any _type other than 0 takes the destroy branch below.
            if (_type == 0)
            {//捐赠
                if (SelectedItemIdList.Count > 0)
                {
                    // Sends one contribute request per selected bag slot. The set is cleared after
                    // the if/else, so it is emptied even when the tip is shown.
                    SelectedItemIdList.Foreach((v) =>
                    {
                        _guildModel.ReqGuildStorageContribute(v);
                    });
                }
                else
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(6257));
                }
                SelectedItemIdList.Clear();
            }
            else
            {
                if (SelectedItemIdList.Count > 0)
                {
                    // The unfiltered list is used so that every selected CellId can be looked up,
                    // whatever filter is active.
                    var originalItemList = _guildModel.StorageHelper.GetOriginalItemList(-1, -1, -1);
                    // Asks for confirmation if any selected item has quality 5 or more, or is
                    // equipment with quality 4 or more and at least 3 extend attributes. For
                    // example, a quality-4 equip with 3 attributes triggers the alert, while one
                    // with 2 does not. Ids with no match never trigger it.
                    if (SelectedItemIdList.Any(
                       (v) =>
                        {
                            var itemVo = originalItemList.FirstOrDefault((vv) =>
                            {
                                return vv.CellId == v;
                            });
                            if (itemVo != null && itemVo.ItemConfig.Quality >= 5)
                            {
                                return true;
                            }
                            if (itemVo != null && itemVo.EquipConfig != null && itemVo.ItemConfig.Quality >= 4 && itemVo.EquipConfig.ExtendAttrNum >= 3)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }))
                    {

                        // The destroy request and the clear run only inside this callback, so the
                        // selection stays as it is until the callback fires.
                        ViewManager.Get<WndAlert>().Show(LanguageManager.GetWord(6259), LanguageManager.GetWord(1000040), LanguageManager.GetWord(1000041), null, delegate (object o)
                        {
                            // ToList takes a copy of the ids before the next line clears the set.
                            _guildModel.ReqDestroyGuildStorageItem(SelectedItemIdList.ToList());
                            SelectedItemIdList.Clear();
                        }, false, null, false, 0, false, true, "");
                    }
                    else
                    {
                        _guildModel.ReqDestroyGuildStorageItem(SelectedItemIdList.ToList());
                        SelectedItemIdList.Clear();
                    }
                }
                else
                {
                    // Shown when destroy mode has nothing selected.
                    QuickTips.ShowMsg(LanguageManager.GetError(8053));
                }
            }
        });

        InitDestoryPanel();
    }

    /// <summary>
    /// Builds the filter area. Each filter button toggles its own dropdown and closes the other
    /// two, so at most one dropdown is open at a time. The mask follows whether that dropdown ended
    /// up open.
    /// </summary>
    private void InitDestoryPanel()
    {
        _destroyPanel = _basePanel.Search("destroyPanel");

        _mask = _destroyPanel.Search("mask");
        _mask.RaycastEnabled();
        UIUtil.SetClickFunc(_mask, go =>
        {
            _selectRankPanel.SetActive(false);
            _selectLevelPanel.SetActive(false);
            _selectQualityPanel.SetActive(false);
            _mask.SetActive(false);
        }, null);

        // These must run before the button click handlers can fire, because the handlers read the
        // three dropdown panel fields.
        InitSelectRankPanel();
        InitSelectLevelPanel();
        InitSelectQualityPanel();

        _btnRank = new ButtonHelper(_destroyPanel.Search("btnRank"));
        _btnLevel = new ButtonHelper(_destroyPanel.Search("btnLevel"));
        _btnQuality = new ButtonHelper(_destroyPanel.Search("btnQuality"));
        _btnRank.SetClickEvent(() =>
        {
            _selectRankPanel.SetActive(!_selectRankPanel.activeSelf);
            _selectQualityPanel.SetActive(false);
            _selectLevelPanel.SetActive(false);
            _mask.SetActive(_selectRankPanel.activeSelf);
        });

        _btnLevel.SetClickEvent(() =>
        {
            _selectLevelPanel.SetActive(!_selectLevelPanel.activeSelf);
            _selectRankPanel.SetActive(false);
            _selectQualityPanel.SetActive(false);
            _mask.SetActive(_selectLevelPanel.activeSelf);
        });

        _btnQuality.SetClickEvent(() =>
        {
            _selectQualityPanel.SetActive(!_selectQualityPanel.activeSelf);
            _selectRankPanel.SetActive(false);
            _selectLevelPanel.SetActive(false);
            _mask.SetActive(_selectQualityPanel.activeSelf);
        });
    }

    /// <summary>
    /// Fills the rank dropdown from a config ConstList parsed into rows of strings. Element 0 of
    /// each row is parsed with Convert.ToInt32 as the filter value, and element 1 is the label. The
    /// dropdown has its own GridScroller and a local row cache that the bind closure captures.
    /// </summary>
    private void InitSelectRankPanel()
    {
        _selectRankPanel = _destroyPanel.Search("rankSelectPanel");
        var rankList = ConfigManager.GetConfig<ConfigConstconfig>(1223).ConstList.FormatStr22DList();
        var showItemDic = new Dictionary<Transform, FilterItem>();
        GameObject scrollViewObj = _selectRankPanel.Search("ScrollView");
        var gridScroller = scrollViewObj.AddComponent<GridScroller>();
        gridScroller.MoveType = UIPageViewScrollType.Vertical;
        gridScroller._itemPrefab = scrollViewObj.SearchIncludeChildren("item");
        gridScroller._grid = scrollViewObj.Search<RectTransform>("grid");
        gridScroller.Init(
            (trans, index) =>
            {
                if (!showItemDic.ContainsKey(trans))
                {
                    var item = new FilterItem(trans.gameObject);
                    showItemDic.Add(trans, item);
                }
                var vo = rankList[index];
                var showItem = showItemDic[trans];
                showItem.SetData(vo[1]);
                // OnClick is reassigned on every bind, so a recycled row always acts on the entry
                // it currently shows.
                showItem.OnClick = (v) =>
                {
                    int rank = Convert.ToInt32(vo[0]);
                    // Picking a different rank clears the selection. The Force sets are cleared in
                    // every case, so manual ticks and unticks made before the pick are dropped.
                    // UpdateItemList then rebuilds the selection from the filter matches whenever
                    // any filter is not -1.
                    if (_curItemRank != rank)
                    {
                        SelectedItemIdList.Clear();
                    }
                    ForceSelectedItemIdList.Clear();
                    ForceUnSelectedItemIdList.Clear();
                    _curItemRank = rank;
                    _btnRank.SetName(vo[1]);
                    _selectRankPanel.SetActive(false);
                    _mask.SetActive(false);
                    UpdateItemList();
                };
            },
            rankList.Count);
    }

    /// <summary>
    /// Works like InitSelectRankPanel, but reads a different config entry and sets _curItemLevel
    /// and the level button label.
    /// </summary>
    private void InitSelectLevelPanel()
    {
        _selectLevelPanel = _destroyPanel.Search("levelSelectPanel");
        var levelList = ConfigManager.GetConfig<ConfigConstconfig>(1221).ConstList.FormatStr22DList();
        Dictionary<Transform, FilterItem> showItemDic = new Dictionary<Transform, FilterItem>();
        GameObject scrollViewObj = _selectLevelPanel.Search("ScrollView");
        var gridScroller = scrollViewObj.AddComponent<GridScroller>();
        gridScroller.MoveType = UIPageViewScrollType.Vertical;
        gridScroller._itemPrefab = scrollViewObj.SearchIncludeChildren("item");
        gridScroller._grid = scrollViewObj.Search<RectTransform>("grid");
        gridScroller.Init(
            (trans, index) =>
            {
                if (!showItemDic.ContainsKey(trans))
                {
                    var item = new FilterItem(trans.gameObject);
                    showItemDic.Add(trans, item);
                }
                var vo = levelList[index];
                var showItem = showItemDic[trans];
                showItem.SetData(vo[1]);
                showItem.OnClick = (v) =>
                {
                    int level = Convert.ToInt32(vo[0]);
                    if (_curItemLevel != level)
                    {
                        SelectedItemIdList.Clear();
                    }
                    ForceSelectedItemIdList.Clear();
                    ForceUnSelectedItemIdList.Clear();
                    _curItemLevel = level;
                    _btnLevel.SetName(vo[1]);
                    _selectLevelPanel.SetActive(false);
                    _mask.SetActive(false);
                    UpdateItemList();
                };
            },
            levelList.Count);
    }

    /// <summary>
    /// Works like InitSelectRankPanel, but reads a different config entry and sets _curItemQuality
    /// and the quality button label.
    /// </summary>
    private void InitSelectQualityPanel()
    {
        _selectQualityPanel = _destroyPanel.Search("qualitySelectPanel");
        var qualityList = ConfigManager.GetConfig<ConfigConstconfig>(1222).ConstList.FormatStr22DList();
        Dictionary<Transform, FilterItem> showItemDic = new Dictionary<Transform, FilterItem>();
        GameObject scrollViewObj = _selectQualityPanel.Search("ScrollView");
        var gridScroller = scrollViewObj.AddComponent<GridScroller>();
        gridScroller.MoveType = UIPageViewScrollType.Vertical;
        gridScroller._itemPrefab = scrollViewObj.SearchIncludeChildren("item");
        gridScroller._grid = scrollViewObj.Search<RectTransform>("grid");
        gridScroller.Init(
            (trans, index) =>
            {
                if (!showItemDic.ContainsKey(trans))
                {
                    var item = new FilterItem(trans.gameObject);
                    showItemDic.Add(trans, item);
                }
                var vo = qualityList[index];
                var showItem = showItemDic[trans];
                showItem.SetData(vo[1]);
                showItem.OnClick = (v) =>
                {
                    int quality = Convert.ToInt32(vo[0]);
                    if (_curItemQuality != quality)
                    {
                        SelectedItemIdList.Clear();
                    }
                    ForceSelectedItemIdList.Clear();
                    ForceUnSelectedItemIdList.Clear();
                    _curItemQuality = quality;
                    _btnQuality.SetName(vo[1]);
                    _selectQualityPanel.SetActive(false);
                    _mask.SetActive(false);
                    UpdateItemList();
                };
            },
            qualityList.Count);
    }




    /// <summary>
    /// Binds one row according to _type. Donate rows read _donateItemList and key the selection by
    /// bag slot. Destroy rows read _destroyItemList and key it by CellId. Both kinds of key share
    /// the same static sets.
    /// </summary>
    private void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            var item = new StorageItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }
        var showItem = _showItemDic[trans];
        if (_type == 0)
        {
            var vo = _donateItemList[index];
            showItem.SetData(vo);
            // Ticking adds the id to Selected and ForceSelected and drops it from ForceUnSelected;
            // unticking does the reverse. For example, unticking an auto-selected item puts it in
            // ForceUnSelected, so the next UpdateItemList re-adds the filter matches and then
            // removes it again.
            showItem.OnClick = (v) =>
            {
                bool isSelected = SelectedItemIdList.Contains(vo.slot);
                showItem.SetSelected(!isSelected);
                if (isSelected)
                {
                    SelectedItemIdList.Remove(vo.slot);
                    ForceSelectedItemIdList.Remove(vo.slot);
                    ForceUnSelectedItemIdList.Add(vo.slot);
                }
                else
                {
                    SelectedItemIdList.Add(vo.slot);
                    ForceSelectedItemIdList.Add(vo.slot);
                    ForceUnSelectedItemIdList.Remove(vo.slot);
                }
            };
            // The highlight is set from the set on every bind because rows are recycled across
            // items.
            showItem.SetSelected(SelectedItemIdList.Contains(vo.slot));
        }
        else
        {
            var vo = _destroyItemList[index];
            showItem.SetData(vo);
            // In destroy mode a click also opens the item tip, then toggles the selection.
            showItem.OnClick = (v) =>
            {
                {//显示[目标]-Tips

                    Action doAction = () =>
                    {
                        // The equipment detail is used when it exists. roomType is set on the
                        // object the tip receives.
                        var info = vo.ItemEquipInfo ?? vo.ItemInfo;
                        info.roomType = ModelConst.Room_Type_ManorStorage;
                        ViewManager.Get<WndItemTip>()
                                .Show(info, null, 255.0f, 153.0f);
                    };
                    // If the equipment detail has not loaded yet, it is requested and the tip
                    // opens in the callback. The selection toggle below does not wait for the
                    // reply.
                    if (vo.ItemEquipInfo == null)
                    {
                        ModelManager.Get<GuildModel>().ReqStorageItemEquip(vo.CellId, i =>
                        {
                            doAction();
                        });
                    }
                    else
                    {
                        doAction();
                    }
                    
                }

                bool isSelected = SelectedItemIdList.Contains(vo.CellId);
                showItem.SetSelected(!isSelected);
                if (isSelected)
                {
                    SelectedItemIdList.Remove(vo.CellId);
                    ForceSelectedItemIdList.Remove(vo.CellId);
                    ForceUnSelectedItemIdList.Add(vo.CellId);
                }
                else
                {
                    SelectedItemIdList.Add(vo.CellId);
                    ForceSelectedItemIdList.Add(vo.CellId);
                    ForceUnSelectedItemIdList.Remove(vo.CellId);
                }
            };
            showItem.SetSelected(SelectedItemIdList.Contains(vo.CellId));

        }
    }

    /// <summary>
    /// Rebuilds the list for the current mode and pushes its count to the scroller. In destroy mode
    /// with a filter active, it also recomputes the selection.
    /// </summary>
    private void UpdateItemList()
    {
        if (_type == 0)
        {//捐赠
            // roomType is set back to the bag room on the previous donate entries before the list
            // is replaced. OnHide does the same reset.
            if (_donateItemList.Count > 0)
            {
                _donateItemList.Foreach((v) =>
                {
                    v.roomType = ModelConst.Room_Type_Bag;
                });
            }
            // Donate candidates are bag items whose template type is equip, cast to ItemEquipInfo.
            // They are kept only if their HousePrice is above 0, they have at least one extend
            // attribute, and they are not bound.
            _donateItemList = _bagModel
                            .GetRoom(ModelConst.Room_Type_Bag)
                            .AllItems
                            .Where((v) =>
                            {
                                return v.template.Type == (uint) ItemType.ItemType_Equip;
                            })
                            .Cast<ItemEquipInfo>()
                            .Where((v) =>
                            {
                                var config = v.template as ConfigItemequip;
                                return config.HousePrice > 0 && v.extendAttrMap.Count >= 1 && !v.isBind;
                            })
                            .ToList();
            _gridScroller.UpdateItemCount(_donateItemList.Count);
        }
        else
        {//删除
            // The displayed list is always unfiltered. The filtered list on the next line is used
            // only for selection.
            _destroyItemList = _guildModel.StorageHelper.GetOriginalItemList(-1, -1, -1);
            var showDestroyItemList = _guildModel.StorageHelper.GetOriginalItemList(_curItemRank, _curItemLevel, _curItemQuality);
            // The selection becomes the filter matches plus ForceSelected, minus ForceUnSelected,
            // applied in that order. For example, matches {3,5}, forced {8} and unforced {5} give
            // {3,8}.
            if (_curItemRank != -1 || _curItemQuality != -1 || _curItemLevel != -1)
            {
                SelectedItemIdList.Clear();
                showDestroyItemList.Select(v => v.CellId).Foreach(v =>
                {
                    SelectedItemIdList.Add(v);
                });
                ForceSelectedItemIdList.Foreach(v =>
                {
                    SelectedItemIdList.Add(v);
                });
                ForceUnSelectedItemIdList.Foreach(v =>
                {
                    SelectedItemIdList.Remove(v);
                });
            }
            _gridScroller.UpdateItemCount(_destroyItemList.Count);
        }
    }

    /// <summary>
    /// Shows the title at index _type, and shows the tip only in donate mode. It labels the action
    /// button by mode, shows the filter area only in destroy mode, and then rebuilds the list.
    /// </summary>
    private void UpdatePanel()
    {
        for (int i = 0; i < _titleList.Count; i++)
        {
            _titleList[i].SetActive(i == _type);
        }
        _txtTip.SetActive(_type == 0);
        _txtTip.text = LanguageManager.GetWord(6252);

        _btnDonateOrDestroy.SetName(_type == 1 ? LanguageManager.GetWord(1000981) : LanguageManager.GetWord(1000241));

        _destroyPanel.SetActive(_type == 1);

        UpdateItemList();
    }

    #region 监听
    /// <summary>
    /// Handles both the bag and the guild-storage events. It rebuilds the list for whichever mode
    /// is current.
    /// </summary>
    private void ListenBagUpdate(object obj)
    {
        UpdateItemList();
    }
    #endregion  

    #region 消息注册
    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.bagUpdate, ListenBagUpdate);
        RegistEvent(EventEnum.OnGuildStorageInfoUpdate, ListenBagUpdate);
    }
    #endregion

    #region 外部接口
    /// <summary>
    /// The mode is stored before the panel becomes visible. OnShow and UpdatePanel both read _type.
    /// </summary>
    public void Show(int type)
    {
        _type = type;
        IsVisible = true;
    }
    #endregion

    /// <summary>
    /// Level starts at 0 in donate mode and 1 in destroy mode, while rank and quality keep their
    /// last values. Because 1 is not -1, destroy mode auto-selects the items that match the level-1
    /// filter as soon as it opens.
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();
        SelectedItemIdList.Clear();
        ForceSelectedItemIdList.Clear();
        ForceUnSelectedItemIdList.Clear();
        _curItemLevel = 0;
        if (_type == 1)
        {
            _curItemLevel = 1;
        }
        UpdatePanel();
    }
    /// <summary>
    /// Sets roomType back to the bag room on the current donate entries.
    /// </summary>
    protected override void OnHide()
    {
        base.OnHide();
        if (_donateItemList.Count > 0)
        {
            _donateItemList.Foreach((v) =>
            {
                v.roomType = ModelConst.Room_Type_Bag;
            });
        }
    }

    public override void OnViewShow()
    {
        base.OnViewShow();
        
    }

    public override void OnViewHide()
    {
        base.OnViewHide();
        
    }

    /// <summary>
    /// Disposes the cached item row views and the four buttons created in Init and
    /// InitDestoryPanel.
    /// </summary>
    protected override void OnDispose()
    {
        base.OnDispose();
        _showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();
        _btnDonateOrDestroy.Dispose();
        _btnQuality.Dispose();
        _btnRank.Dispose();
        _btnLevel.Dispose();
    }

    /// <summary>
    /// A row view around an IconHelper. It is bound either to a storage entry in destroy mode or to
    /// a bag ItemInfo in donate mode, and each SetData clears the other field.
    /// </summary>
    class StorageItem : BaseItemView
    {
        private GuildStorageItemVo _vo;
        private ItemInfo _itemInfo;
        private IconHelper _icon;

        public StorageItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            InitView();
        }

        protected override void InitView()
        {
            base.InitView();
            _icon = new IconHelper(_go);
        }

        /// <summary>
        /// Sets the icon, quality, star count and rank from the storage entry. When the equipment
        /// detail is missing, it requests the detail and sets the operate state in the callback
        /// only if the reply's id still equals the row's CellId and the icon is not disposed. That
        /// check matters because the row may have been rebound in the meantime.
        /// </summary>
        public void SetData(GuildStorageItemVo vo)
        {
            _itemInfo = null;
            _vo = vo;
            _icon.SetIcon(vo.ItemConfig.Icon);
            _icon.SetQuality(vo.ItemConfig.Quality);
            if (vo.ItemEquipInfo == null)
            {
                ModelManager.Get<GuildModel>().ReqStorageItemEquip(vo.CellId, i =>
                {
                    if (i == _vo.CellId && !_icon.IsDispose())
                    {
                        _icon.SetIconOperateState(ModelManager.Get<BagModel>().GetOperateState(_vo.ItemInfo == null ? null : _vo.ItemInfo.template));
                    }
                });
            }
            else
            {
                _icon.SetIconOperateState(ModelManager.Get<BagModel>().GetOperateState(vo.ItemInfo == null ? null : vo.ItemInfo.template));
            }
            // Items that are not equipment get 0 stars and a hidden rank.
            _icon.SetStartNum(vo.EquipConfig != null ? vo.EquipConfig.ExtendAttrNum : 0);
            _icon.SetRankVisible(vo.EquipConfig != null, vo.EquipConfig != null ? vo.EquipConfig.Rank : 0);
        }

        /// <summary>
        /// Binds a bag item. A template that is not ConfigItemequip gets a hidden rank and 0 stars.
        /// </summary>
        public void SetData(ItemInfo info)
        {
            _vo = null;
            _itemInfo = info;
            _icon.SetIcon(info.template.Icon);
            _icon.SetQuality(info.template.Quality);
            _icon.SetIconOperateState(ModelManager.Get<BagModel>().GetOperateState(info == null ? null : info.template));
            var configItemEquip = info.template as ConfigItemequip;
            _icon.SetRankVisible(configItemEquip != null, configItemEquip != null ? configItemEquip.Rank : 0);
            var eenfigEquip = info.template as ConfigItemequip;
            _icon.SetStartNum(eenfigEquip != null ? eenfigEquip.ExtendAttrNum : 0);
        }

        /// <summary>
        /// The selection sprite is set only when selecting; deselecting just hides it.
        /// </summary>
        public void SetSelected(bool isSelected)
        {
            if (isSelected)
            {
                _icon.SetIconSelected("ui/common", "w-xuan");
            }
            _icon.SetIconSelectedVisible(isSelected);
        }

        public override void Dispose()
        {
            base.Dispose();
            _icon.Dispose();
        }
        
    }

    /// <summary>
    /// A single label row in a filter dropdown. Its OnClick is assigned by the owning Init method
    /// on each bind.
    /// </summary>
    class FilterItem : BaseItemView
    {
        private Text _txtName;
        public FilterItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            InitView();
        }
        protected override void InitView()
        {
            base.InitView();
            _go.RaycastEnabled();
            _txtName = _go.Search<Text>("Text");
        }

        public void SetData(string name)
        {
            _txtName.text = name;
        }
    }

}
