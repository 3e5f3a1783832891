/*
 * Adds left and right arrows that page an item tooltip through a list of entries. The list holds
 * either template ids or ItemInfo objects; ShowTemplateItemTip uses the id list when it has
 * entries and the ItemInfo list otherwise. A Show method copies the list and start index and makes
 * the window visible. OnShow then registers a load callback on both tip windows, opens the tip for
 * the current entry and adds icon references. Each arrow click moves the index with wrap-around,
 * hides both tip windows and opens the next tip. When a tip reports that it has loaded, the
 * callback sets the arrows' visibility and moves this window to that tip.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 物品Tip左右箭头
/// </summary>
public class WndItemTipArrow : WndBase
{
    /// <summary>
    /// Template ids to page through. ShowTemplateItemTip reads this list before _itemsInfo.
    /// </summary>
    List<int> _itemsId = new List<int>();
    List<ItemInfo> _itemsInfo = new List<ItemInfo>();

    private bool _closeByClick = false;
    /// <summary>
    /// 左右翻页按钮
    /// </summary>
    private Button _leftBtn;
    private Button _rightBtn;
    /// <summary>
    /// 翻页计数
    /// </summary>
    private int _curIndex = 0;
    /// <summary>
    /// mask 点击关闭当前界面
    /// </summary>
    private Button _mask;

    /// <summary>
    /// Main bag room, cached once in InitUI. Ids are looked up here so an owned item gets a full
    /// item tip instead of a template tip.
    /// </summary>
    private ItemRoom _room;
    
    public override void Init()
    {
        base.Init();

        this._uiLayerConfig = UIConfig.UILayer.toppopup;
    }
    public override void Dispose()
    {
        base.Dispose();
    }

    /// <summary>
    /// before call IsVisible = true
    /// </summary>
    /// <param name="itemIdList">All template item id list</param>
    public void ShowForTempleteId(List<int> itemIdList, int startidx = 0)
    {
        _itemsId.Clear();
        _itemsId.AddRange(itemIdList);

        // A start index past the end is clamped to the last entry: with 3 ids, startidx 5 becomes
        // 2. An empty list gives -1, which is never read because ShowTemplateItemTip checks Count
        // first.
        if (startidx >= _itemsId.Count)
        {
            startidx = _itemsId.Count - 1;
        }
        _curIndex = startidx;

        IsVisible = true;
    }
   

    /// <summary>
    /// before call IsVisible = true
    /// </summary>
    /// <param name="itemsInfo">All itemInfos list</param>
    public void ShowForItemInfo(List<ItemInfo> itemsInfo, int startidx = 0)
    {
        _itemsInfo.Clear();
        _itemsInfo.AddRange(itemsInfo);

        // Same clamping as ShowForTempleteId, applied to the ItemInfo list.
        if (startidx >= _itemsInfo.Count)
        {
            startidx = _itemsInfo.Count - 1;
        }
        _curIndex = startidx;

        IsVisible = true;
    }


    protected override void InitUI()
    {
        base.InitUI();
        _mask = GetComponent<Button>("mask");
        _leftBtn = GetComponent<Button>("left");
        _rightBtn = GetComponent<Button>("right");

        _mask.onClick.AddListener(ClosePanel);
        _leftBtn.onClick.AddListener(LeftBtnClick);
        _rightBtn.onClick.AddListener(RightBtnClick);

        _room = ModelManager.Get<BagModel>().GetRoom(ModelConst.Room_Type_Bag);
    }
    public override void Update()
    {
        if (_closeByClick && IsVisible)
        {
            _closeByClick = false;
            IsVisible = false;
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        _closeByClick = false;
        // The callbacks are registered before ShowTemplateItemTip opens the first tip.
        ViewManager.Get<WndTemplateItemTip>().AddCallback(ItemTipLoadCallBack);//注册WndTemplateItemTip回调
        ViewManager.Get<WndItemTip>().AddCallback(ItemTipLoadCallBack);//注册WndItemTip回调
        ShowTemplateItemTip();
        AddAllRefs();
    }

    protected override void OnHide()
    {
        // Runs before _itemsId is cleared, because it walks that list to release the icons
        // AddAllRefs referenced.
        RemoveAllRefs();
        _itemsId.Clear();
        _itemsInfo.Clear();
        _curIndex = 0;
        ViewManager.Get<WndTemplateItemTip>().RemoveCallback(ItemTipLoadCallBack);//移除WndItemTipBase回调
        ViewManager.Get<WndItemTip>().RemoveCallback(ItemTipLoadCallBack);//移除WndItemTipBase回调
        _leftBtn.gameObject.SetActive(false);
        _rightBtn.gameObject.SetActive(false);
        base.OnHide();
        Dispose();
    }

    /// <summary>
    /// 左翻
    /// </summary>
    private void LeftBtnClick()
    {
        // Steps back by one. From 0 this gives -1, which wraps to the last entry of whichever list
        // is filled: 4 ids at index 0 go to index 3.
        _curIndex -= _curIndex < 0 ? 0 : 1;
        if (_curIndex < 0 && _itemsId.Count > 0)
        {
            _curIndex = _itemsId.Count - 1;
        }
        else if (_curIndex < 0 && _itemsInfo.Count > 0)
        {
            _curIndex = _itemsInfo.Count - 1;
        }
        // The current tips are hidden before the next one opens.
        UIManager.Instance.HideWnd<WndItemTip>();
        UIManager.Instance.HideWnd<WndTemplateItemTip>();
        ShowTemplateItemTip();
    }
    /// <summary>
    /// 右翻
    /// </summary>
    private void RightBtnClick()
    {

        // The line for the filled list adds one, then the index wraps to 0 past the end: with 4
        // ids, index 3 goes to 4 and then to 0.
        _curIndex += (_itemsId.Count == 0 || _curIndex >= _itemsId.Count) ? 0 : 1;
        _curIndex += (_itemsInfo.Count == 0 || _curIndex >= _itemsInfo.Count) ? 0 : 1;
        if ((_itemsId.Count != 0 && _curIndex > _itemsId.Count - 1) || (_itemsInfo.Count != 0 && _curIndex > _itemsInfo.Count - 1))
        {
            _curIndex = 0;
         }
        UIManager.Instance.HideWnd<WndItemTip>();
        UIManager.Instance.HideWnd<WndTemplateItemTip>();

        ShowTemplateItemTip();
    }

    /// <summary>
    /// Hides both arrows when the list has a single entry. It then places this window at the
    /// visible tip's x and at its y lowered by half its height, checking WndItemTip first. If
    /// neither tip is visible it goes to (0, 0). A tip at (100, 50) that is 300 high puts the
    /// arrows at (100, -100).
    /// </summary>
    private void ItemTipLoadCallBack()//箭头位置
    {
        //设置按钮是否可见
        _leftBtn.gameObject.SetActive((_itemsInfo.Count == 1 || _itemsId.Count == 1) ? false : true);
        _rightBtn.gameObject.SetActive((_itemsInfo.Count == 1 || _itemsId.Count == 1) ? false : true);
        var x = 0.0f;
        var y = 0.0f;
        var halfHeight = 0.0f;
        //设置箭头位置
        if (ViewManager.Get<WndItemTip>().IsVisible)
        {
            x = ViewManager.Get<WndItemTip>().x;
            y = ViewManager.Get<WndItemTip>().y;
            halfHeight = ViewManager.Get<WndItemTip>().height/2;
        }
        else if (ViewManager.Get<WndTemplateItemTip>().IsVisible)
        {
            x = ViewManager.Get<WndTemplateItemTip>().x;
            y = ViewManager.Get<WndTemplateItemTip>().y;
            halfHeight = ViewManager.Get<WndTemplateItemTip>().height / 2;
        }
        CachedTramsform.localPosition = new Vector3(x, y - halfHeight, 0);//相对于mask显示的中心位置
    }

    /// <summary>
    /// 根据模版ID显示物品Tip
    /// </summary>
    private void ShowTemplateItemTip()
    {
        // For an id found in the main bag, ItemCellUtil opens an item tip: Dress for mount and pet
        // equipment, OpenExpbox for ExpBox. Any other owned item opens no tip. An id not in the
        // bag opens the template tip with a GainWay menu. Every tip opens at (-188, 147) and
        // closes on a click outside.
        if (_itemsId.Count > 0)
        {
            var type = ItemMenuType.GainWay;
            var itemId = _itemsId[_curIndex];
            var info = GetBagItemInfo(itemId);
            if (info != null)
            {
                var cell = new ItemCell();
                cell.SetSlot(info);
                switch (info.template.Type)
                {
                    case (int)ItemEnum.MountEquip:
                    case (int)ItemEnum.PetEquip:
                        ItemCellUtil.OnClickCell(cell, ItemMenuType.Dress, TipCloseOptions.Out, null, -188f, 147f);
                        break;
                    default:
                        if (info.template.Type != (int)ItemEnum.ExpBox)
                            return;

                        ItemCellUtil.OnClickCell(cell, ItemMenuType.OpenExpbox, TipCloseOptions.Out, null, -188f, 147f);
                        break;
                }
            }
            else
            {
                ViewManager.Get<WndTemplateItemTip>().Show(itemId, -188f, 147f, type, TipCloseOptions.Out);
            }
        }
        else if (_itemsInfo.Count > 0)//装备（宠物装备，坐骑装备）
        {
            ItemInfo info = _itemsInfo[_curIndex];
            ItemCell cell = new ItemCell();
            cell.SetSlot(info);
            ItemCellUtil.OnClickCell(cell, ItemMenuType.Dress, TipCloseOptions.Out, null, -188f, 147f);
        }
    }

    ////获取背包道具信息
    private ItemInfo GetBagItemInfo(int itemId)
    {
        // For ids 3007, 3019 and 3031, the bag is searched for the ids 5 down to 1 above it, and
        // the first owned one is returned. For 3019 that means 3024, 3023 and so on down to 3020,
        // then 3019 itself.
        switch (itemId)
        {
            case 3007://炼魔粉
            case 3019://锻造石
            case 3031://升级石
                for (int index = itemId + 5; index >= itemId + 1; index--)
                {
                    var item = _room.GetItemByItemID((uint)index);
                    if (item != null)
                        return item;
                }
                break;
        }

        return _room.GetItemByItemID((uint)itemId);//物品
    }

    //关闭当前Panel
    private void ClosePanel()
    {
        // A mask click first closes only WndGainWay if it is open. The next click closes both tip
        // windows and this one.
        WndBase wnd = ViewManager.Get<WndGainWay>();
        if (wnd.IsVisible)
        {
            wnd.IsVisible = false;
            return;
        }
        UIManager.Instance.HideWnd<WndTemplateItemTip>();
        UIManager.Instance.HideWnd<WndItemTip>();
        UIManager.Instance.HideWnd<WndItemTipArrow>();
    }

    //添加图片引用
    private void AddAllRefs()
    {
        // Icons are looked up through ConfigItemconsume for each id. The _itemsInfo list takes no
        // references.
        for (int i = 0; i < _itemsId.Count; i++)
        {
            var itemId = _itemsId[i];
            ConfigItemconsume config = ConfigManager.GetConfig<ConfigItemconsume>(itemId);
            ResourceManager.AddRef(config.Icon);
        }
    }

    private void RemoveAllRefs()
    {
        for (int i = 0; i < _itemsId.Count; i++)
        {
            var itemId = _itemsId[i];
            ConfigItemconsume config = ConfigManager.GetConfig<ConfigItemconsume>(itemId);
            ResourceManager.RemoveRef(config.Icon, true);
        }
    }
}
