/*
 * Shows a vertical, recycled list of items read from constant configs. Each row shows a name,
 * description, icon and owned count, with a button that uses the item or sends the player to buy
 * it. InitView builds the item data list and the GridScroller, which calls OnScrollChange to bind
 * a row transform to a list index. Rows are wrapped in ChaoticEfficItem objects cached per
 * transform. While the view is visible it listens for bag updates, and it rebuilds the list each
 * time it is shown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

/// <summary>
/// 控件 “气血符” 中的小窗口
/// </summary>
public partial class ChaoticEfficView : BaseSubView
{
    private int curItem;
	
	private GameObject _gridGo;
	private GameObject _itemGo;
	private GridScroller _gridScroll;

    private List<ConfigItemBase> _listItemData; 
    private Dictionary<Transform, ChaoticEfficItem> _showItemDic; // 每个item 都对应一个唯一的 trans ，则以此trans 为key 存储 <trans, item>

	protected override void InitView()
    {
        base.InitView();

        _listItemData = new List<ConfigItemBase>();
        _showItemDic  = new Dictionary<Transform, ChaoticEfficItem>();

	    // Called with forceUpdate false because _gridScroll is not created yet, and the forced
	    // path would touch it.
	    UpdateItems();

        _gridGo = GetGameObject("itemScroll/grid");
	    _itemGo = GetGameObject("itemScroll/grid/item");
	    // The grid and the item template come from the view's children, and the template becomes
	    // the prefab the scroller recycles.
	    _gridScroll = UGUITools.AddMissingComponent<GridScroller>(GetGameObject("itemScroll"));
        _gridScroll.MoveType = UIPageViewScrollType.Vertical;
        _gridScroll._itemPrefab = _itemGo;
        _gridScroll._grid = _gridGo.GetComponent<RectTransform>();
	    _gridScroll.Init(OnScrollChange);
        // Passes the count of items loaded above so the scroller knows how many rows to lay out.
        _gridScroll.UpdateItemCount(_listItemData.Count, false);
	}
    
    private void UpdateItems(bool forceUpdate = false)
    {
        // A forced refresh empties the scroller and the list first so the ids are not appended a
        // second time.
        if (forceUpdate)
        {
            _gridScroll.Clear();
            _listItemData.Clear();
        }

        List<int> itemIds = StringUtil.FormatStr2IntList(ConfigManager.GetConfig<ConfigConstconfig>(360001).ConstList, ',');
        List<int> checkItems = StringUtil.FormatStr2IntList(ConfigManager.GetConfig<ConfigConstconfig>(360014).ConstList, ',');       
        // The second list replaces the first only when the bag holds at least one of its first id.
        // For example, lists "a,b" and "c,d" with one c owned give rows c and d.
        if (checkItems.Count > 0 && ModelManager.Get<BagModel>().Pack.NumOf(checkItems[0]) > 0)
        {
            itemIds = checkItems;
        }

        for (int i = 0; i < itemIds.Count; i++)
        {
            // Each id becomes one row, in config order, and the row index matches the list index.
            ConfigItemBase data = ConfigManager.GetConfig<ConfigItemBase>(itemIds[i]);
            _listItemData.Add(data);
        }

        if (forceUpdate)
        {
            _gridScroll.UpdateItemCount(_listItemData.Count, false, true);
        }
    }

    void OnScrollChange(Transform trans, int index)
    {
        // item 不存在，则创建一个item
        ChaoticEfficItem item;
        // The scroller reuses row transforms, so each transform gets one ChaoticEfficItem and one
        // button listener. That item is rebound here to whichever index the transform now shows.
        if (!_showItemDic.ContainsKey(trans))
        {
            item = new ChaoticEfficItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }

        ConfigItemBase data = _listItemData[index];
        item = _showItemDic[trans];
        // Keeps the first item id bound since the field was last zero.
        curItem = (curItem == 0) ? data.ID : curItem;

        item.UpdateItem(data);
    }

    private void OnBagUpdate(object obj)
    {
        var msg = obj as BagEvent;
        // The bagUpdate payload must be a BagEvent. Only room type 1 refreshes, re-sending the
        // current count to the scroller with the list unchanged.
        if (msg.roomType == 1)
        {
            _gridScroll.UpdateItemCount(_listItemData.Count, false, false);
        }
    }

    #region Override

    protected override void OnVisible()
    {
        base.OnVisible();
        // Paired with the unregister in OnInvisible. Because isActive hooks fire only on a change,
        // each showing adds exactly one listener.
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
        // Reloads the ids so that a change in owned items can swap to the other config list.
        UpdateItems(true);
    }
    

    protected override void OnInvisible()
    {
        base.OnInvisible();
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
    }

    public override void OnDispose()
    {
        base.OnDispose();
    }

    #endregion
}

#region UI element

/// <summary>
/// 气血符 “物产丰饶” 中的每项 道具物品
/// </summary>
public partial class ChaoticEfficView
{ 
    /// <summary>
    /// One row, created once per recycled transform and refilled by UpdateItem.
    /// </summary>
    private class ChaoticEfficItem
    {
        public List<ItemInfo> _info;
        public ConfigItemBase _data;        
        
        private IconHelper _imgIcon;                    // 道具图片
        private Text _name;                             // 道具名
        private Text _desc;                             // 描述
        private Button _btnOK;                          // 前往购买按钮


        private GameObject _go;
        public GameObject go
        {
            get { return _go; }
        }
        private BagModel _bagModel = ModelManager.Get<BagModel>();


        public ChaoticEfficItem(GameObject go)
        {
            _go = go;
            InitUI();
        }

        void InitUI()
        {
            _imgIcon = new IconHelper(_go.Search("itemCell"), true); 
            _name = Util.GetComponent<Text>(_go, "name");
            _desc = Util.GetComponent<Text>(_go, "desc");
            _btnOK  = Util.GetComponent<Button>(_go, "btnOK");
            _btnOK.onClick.AddListener(OnClickOK);            
        }

        public void UpdateItem(ConfigItemBase data)
        {
            if (data == null)
            {
                return;
            }

            // 保存道具 item 属性
            _info = _bagModel.GetRoom(ModelConst.Room_Type_Bag).GetItemsByID(data.ID);
            _data = data;

            _name.text = data.ItemName;
            _desc.text = data.Descript;
            // The icon count is the total the bag's Pack holds of this id.
            _imgIcon.SetNum(_bagModel.Pack.NumOf(data.ID));
            _imgIcon.SetQuality(data.Quality);
            _imgIcon.SetIcon(data.Folder, data.Icon);
        }

        private void OnClickOK()
        {
            // With no stack, item 710003 opens the store at the store, tab and sub-tab its shop
            // config names. Any other id only shows a tip.
            if (_info.Count <= 0)//没有小于气血危机值的道具,打开商城购买
            {
                if(_data.ID == 710003)
                {
                    ConfigShopconfig shopCfg = StoreModel.GetShopConfigByItemId(_data.ID);
                    UIManager.Instance.GetWndIntance<WndStore>().Show(shopCfg.StoreId, shopCfg.TabIndex, shopCfg.SubTabIndex, shopCfg.ItemID);
                }
                else
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000028));
                }
                return;
            }
            //客户端使用道具
            //找到绑定的道具,优先使用绑定的道具
            ItemInfo info = null;
            int i;
            // Bound stacks with a positive count are tried first, then unbound ones. For example,
            // stacks [unbound 3, bound 0, bound 2] pick the bound stack of 2.
            for (i = 0; i < _info.Count; i++)
            {
                if (_info[i].isBind && (0 < _info[i].count))
                {
                    info = _info[i];
                    break;
                }
            }
            if (info == null)
            {
                for (i = 0; i < _info.Count; i++)
                {
                    if (!_info[i].isBind && (0 < _info[i].count))
                    {
                        info = _info[i];
                        break;
                    }
                }
            }
            if (info != null)
            {
                // Several of a batch-usable item open the batch window; otherwise one is used at
                // once.
                if (info.template.CanBatchUse && info.count > 1)
                {
                    ViewManager.Get<WndBatchUse>().Show(info);
                }
                else
                {
                    ItemUseUtil.UseItem(info, 1);
                }
            }
            else //没有小于气血危机值的道具,打开商城购买
            {
                // Stacks exist here but all have count 0, so the same store-or-tip fallback
                // applies.
                if(_data.ID == 710003)
                {
                    ConfigShopconfig shopCfg = StoreModel.GetShopConfigByItemId(_data.ID);
                    UIManager.Instance.GetWndIntance<WndStore>().Show(shopCfg.StoreId, shopCfg.TabIndex, shopCfg.SubTabIndex, shopCfg.ItemID);
                }
                else
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000028));
                }
            }
        }
    }
}
#endregion
