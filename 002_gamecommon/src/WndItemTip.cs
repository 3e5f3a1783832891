/*
 * Shows an item tooltip and, when the menu options ask for Compare and a matching worn item
 * exists, a second tooltip for that worn item. Show stores the item, menu flags and click
 * callback. If the window is already up, Show refreshes it in place; otherwise it makes the window
 * visible, and OnShow runs Refresh. Refresh picks the compared item through GetCompareEquip, fills
 * one or both ViewItemTip views, and calls the base UpdatePos to lay them out. Menu clicks from
 * either view go through PostMenu, which uses KeepOpen to decide whether to hide before it
 * forwards the click. While the item sits in a bag room, bag updates are watched so the tip closes
 * when the item leaves its slot.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
/// if two tips the first tip is fixed and
/// the second tip change with current equip...
public class WndItemTip:WndItemTipBase
{
    /// <summary>
    /// Caller's menu handler. OnHide sets it to null, so PostMenu reads it before anything can hide
    /// the window.
    /// </summary>
    private Action<ItemMenu> _postClickMenu;
    /// <summary>
    /// _vt and _vt2 are the same objects as the base _tip1 and _tip2, held as ViewItemTip so their
    /// item fields can be set.
    /// </summary>
    private ViewItemTip _vt;
    private ViewItemTip _vt2;

    /// <summary>
    /// _info is the item being inspected. _info2 is the worn item it is compared with, or null when
    /// there is no comparison.
    /// </summary>
    private ItemInfo _info;
    private ItemInfo _info2;

    /// <summary>
    /// Flags for the menu. Only the Compare bit is tested here; the whole value is handed to the
    /// views.
    /// </summary>
    private ItemMenuType _menuOption;
    

    public override void Init()
    {
        _uiLayerConfig = UIConfig.UILayer.toppopup;
        base.Init();
        // Both views start hidden, and Refresh decides which ones become visible.
        _tip1 = _vt = new ViewItemTip();
        _tip1.IsVisible = false;
        _tip2 = _vt2 = new ViewItemTip();
        _tip2.IsVisible = false;
    }

    protected override void InitUI()
    {
        var srcgo = GetGameObject("tip0");
        // The second view is a copy of "tip0" added under this window and renamed "tip1", which is
        // the name maskPath2 and maskPath4 expect.
        var twogo = UGUITools.AddChild(CachedGo, srcgo);
        _vt.CachedGo = srcgo;
        _vt2.CachedGo = twogo;
        _vt2.CachedGo.name = "tip1";
        // Both views send menu clicks to PostMenu, so the keep-open rule applies to either one.
        _vt._postClickMenu = _vt2._postClickMenu = this.PostMenu;
        base.InitUI();
    }

    /// <summary>
    /// These four paths point the base click-outside test at each view's info mask and menu column,
    /// so clicks on either view count as inside.
    /// </summary>
    protected override string maskPath1
    {
        get
        {
            return "tip0/info/mask";
        }
    }

    protected override string maskPath2
    {
        get
        {
            return "tip1/info/mask";
        }
    }

    protected override string maskPath3
    {
        get
        {
            return "tip0/info/menusY";
        }
    }

    protected override string maskPath4
    {
        get
        {
            return "tip1/info/menusY";
        }
    }

    /// <summary>
    /// Overload with a fixed position. _autoAdaptPos is false, so UpdatePos starts from the given x
    /// and y.
    /// </summary>
    public void Show(ItemInfo info, Action<ItemMenu> clickMenu, float x, float y, TipCloseOptions closeOption = TipCloseOptions.Out, ItemMenuType menuOption = ItemMenuType.None)
    {
        _autoAdaptPos = false;
        _info = info;
        _menuOption = menuOption;
        _postClickMenu = clickMenu;
        _x = x;
        _y = y;

        closeOptions = closeOption;

        // If the window is already showing, refresh in place. Otherwise setting IsVisible leads to
        // OnShow, which runs Refresh.
        if (this.IsVisible && null != CachedGo)
        {
            Refresh();
        }
        else
        {
            IsVisible = true;
        }
    }

    /// <summary>
    /// Overload without a position. _autoAdaptPos is true, so UpdatePos takes the start point from
    /// the mouse cursor.
    /// </summary>
    public void Show(ItemInfo info, Action<ItemMenu> clickMenu = null, TipCloseOptions closeOption = TipCloseOptions.Out, ItemMenuType menuOption = ItemMenuType.None)
    {
        _autoAdaptPos = true;
        _info = info;
        _menuOption = menuOption;
        _postClickMenu = clickMenu;

        closeOptions = closeOption;

        if (this.IsVisible && null != CachedGo)
        {
            Refresh();
        }
        else
        {
            IsVisible = true;
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        Refresh();
    }

    void Refresh()
    {

        // Refresh runs on every Show while the window is visible. The subscription is therefore
        // added or removed each time so it matches the current item's room; only room types above
        // 0 are tracked.
        if (_info.roomType > 0)
        {
            EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
        }
        else
        {
            EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
        }
        _info2 = GetCompareEquip();
        if (_info2 == null)
        {
            _vt2.IsVisible = false;
            if (_vt.IsVisible)
            {
                _vt.IsVisible = false;
            }
            _vt.info = _info;
            _vt.menuOption = _menuOption;
            _vt.itemRoomType = _info.roomType;
            _vt.SetMenusShowState(true);
            _vt.IsVisible = true;

        }
        else
        {
            // With a compared item, _vt shows the worn item with its menus turned off, and _vt2
            // shows the inspected item with menus. Actions therefore apply only to the inspected
            // item.
            if (_vt.IsVisible)
            {
                _vt.IsVisible = false;
            }
            _vt.info = _info2;
            _vt.otherinfo = _info;
            _vt.menuOption = _menuOption;
            _vt.SetMenusShowState(false);
            _vt.IsVisible = true;
            if (_vt2.IsVisible)
            {
                _vt2.IsVisible = false;
            }
            _vt2.info = _info;
            _vt2.otherinfo = _info2;
            _vt2.itemRoomType = _info.roomType;
            _vt2.menuOption = _menuOption;
            _vt2.SetMenusShowState(true);
            _vt2.IsVisible = true;
        }
        // Layout runs after visibility is settled, because UpdatePos measures only the views that
        // are visible.
        UpdatePos();
    }

    /// <summary>
    /// Returns the worn item in the same part slot as _info, or null. Each item family reads its
    /// own worn-item room by the template's PartType minus one, so PartType 1 maps to slot 0.
    /// </summary>
    ItemEquipInfo GetCompareEquip()
    {
        if ((_menuOption & ItemMenuType.Compare) != ItemMenuType.Compare)
        {
            return null;
        }
        // Pet armour is never compared, whether it is recognised by template type or by room.
        if (_info.template.Type == (int)ItemEnum.PetArmour || _info.roomType == RoomType.PET_ARMOR)
        {
            return null;
        }
        // Stars items are compared with the currently selected BigDipper set. The set's dictionary
        // is keyed by PartType itself, with no minus one.
        if (_info.template.Type == (int)ItemEnum.Stars)
        {
            var bigDipperModel = ModelManager.Get<BigDipperModel>();

            if (bigDipperModel == null)
            {
                return null;
            }
            var template = _info.template as ConfigItemstarsequip;
            if (template == null)
            {
                return null;
            }
            Dictionary<int, BigDipperItemVo> equips = bigDipperModel.CurSelectBigDipper.Equips;
            BigDipperItemVo holyEquipInfo;
            if (equips.TryGetValue(template.PartType, out holyEquipInfo))
            {
                return holyEquipInfo.ItemInfom as ItemEquipInfo;
            }
            return null;
        }
        else if (_info.template.Type == (int)ItemEnum.PetEquip && _info.roomType == ModelConst.Room_Type_PetEquipBag)
        {
            var pet = ModelManager.Get<PetEquipModel>();
            if (pet == null)
            {
                return null;
            }
            var template = _info.template as ConfigItempetequip;
            if (template == null)
            {
                return null;
            }
            var equipInfo = ModelManager.Get<BagModel>().PetEquip.GetItem(template.PartType - 1) as ItemEquipInfo;
            return equipInfo;
        }
        else if (_info.template.Type == (int)ItemEnum.MountEquip && _info.roomType == ModelConst.Room_Type_MountEquipBag)
        {
            var pet = ModelManager.Get<MountEquipModel>();
            if (pet == null)
            {
                return null;
            }
            var template = _info.template as ConfigItemmountequip;
            if (template == null)
            {
                return null;
            }
            var equipInfo1 = ModelManager.Get<BagModel>().MountEquip.GetItem(template.PartType - 1) as ItemEquipInfo;
            return equipInfo1;
        }
        else if (_info.template.Type == (int)ItemEnum.HOLYEQUIP && _info.roomType == ModelConst.Room_Type_HolyBag)
        {
            if (!(_info is ItemEquipInfo))
                return null;
            var template = _info.template as ConfigItemholyequip;
            if (template == null)
            {
                return null;
            }
            var holyEquipInfo = ModelManager.Get<BagModel>().HolyEquip.GetItem(template.PartType - 1) as ItemEquipInfo;
            return holyEquipInfo;
        }
        else if (_info.template.Type == (int)ItemEnum.GodMark && _info.template.SubType == 0 && _info.roomType == ModelConst.Room_Type_ShenyinBag)
        {
            if (!(_info is ItemEquipInfo))
                return null;
            var template = _info.template as ConfigItemgodmark;
            if (template == null)
            {
                return null;
            }
            var holyEquipInfo = ModelManager.Get<BagModel>().GodMarkEquip.GetItem(template.PartType - 1) as ItemEquipInfo;
            return holyEquipInfo;
        }
        else
        {
            // For an item outside the main bag, or when equipping is not open, the compare goes on
            // only if the WndGuild window is visible and the room type is not strictly between
            // BAG_ARENA and BAG_CHAOS.
            if (_info.roomType != ModelConst.Room_Type_Bag || !BagModel.IsEquipOpen)//随身背包
            {
                if (_info.roomType < RoomType.BAG_CHAOS && _info.roomType > RoomType.BAG_ARENA || !ViewManager.Get<WndGuild>().IsVisible)
                {
                    return null;
                }
            }
            if (!(_info is ItemEquipInfo))
                return null;
            var info = _info as ItemEquipInfo;
            // Only templates of _EQUIP_TYPE reach the main equipment room lookup.
            if (info.template.Type != (int)ItemEnum._EQUIP_TYPE)
            {
                return null;
            }
            var model = ModelManager.Get<BagModel>();
            var template = info.template as ConfigItemequip;
            if (template == null)
            {
                return null;
            }
            var equipInfo = model.Equip.GetItem(template.PartType - 1) as ItemEquipInfo;
            return equipInfo;
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
        // Resets everything a later Show sets again, stops watching bag updates, and also hides
        // WndGainWay if it is open.
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
        var wnd = ViewManager.Get<WndGainWay>();
        if (wnd.IsVisible)
        {
            wnd.IsVisible = false;
        }
        _vt.IsVisible = false;
        _vt2.IsVisible = false;
        _postClickMenu = null;
        _info = null;
        _info2 = null;
        _menuOption = ItemMenuType.None;
    }

    /// <summary>
    /// After a bag change in the item's own room, re-reads the item from its slot. The tip is
    /// hidden if the slot is now empty, its count is 0 or less, or the slot is in the event's
    /// delete list.
    /// </summary>
    void OnBagUpdate(object obj)
    {
        if (_info == null)
        {
            return;
        }
        BagEvent be = obj as BagEvent;
        if (be.roomType != _info.roomType)
        {
            return;
        }
        var bm = ModelManager.Get<BagModel>();
        var room = bm.GetRoom(_info.roomType);
        if (room != null)
        {
            _info = room.GetItem(_info.slot);

            if (_info == null || _info.count <= 0 || be.delList.Contains(_info.slot))
            {
                IsVisible = false;
                return;
            }
        }
    }

    /// <summary>
    /// Adds three windows (WndGainWay, WndSell, WndBatchUse) to the base checks. While any of them
    /// is visible, a click outside the tip's masks does not close it.
    /// </summary>
    protected override bool CheckCloseByClick()
    {
        WndBase wnd = ViewManager.Get<WndGainWay>();
        if (wnd.IsVisible)
        {
            return false;
        }

        wnd = ViewManager.Get<WndSell>();
        if (wnd.IsVisible)
        {
            return false;
        }

        wnd = ViewManager.Get<WndBatchUse>();
        if (wnd.IsVisible)
        {
            return false;
        }

        return base.CheckCloseByClick();
    }


    void PostMenu(ItemMenu m)
    {
        // Copied first because hiding runs OnHide, which clears _postClickMenu. The caller's
        // handler therefore still runs after the tip has closed.
        var temp = _postClickMenu;
        if (!KeepOpen(m))
        {
            this.IsVisible = false;
        }
        if (temp != null)
        {
            temp(m);
        }
    }


    /// <summary>
    /// The checks run in order and the first match wins. The tip stays open while WndItemTipArrow
    /// shows, and for GainWay. It closes for items with clientUse entries and for opening SubType 1
    /// gift packs. It stays open for Sell or Use on stacks larger than 1, unless PetUtil flags the
    /// clicked item. For example, Use on a stack of 5 keeps the tip open, while Use on a stack of 1
    /// closes it.
    /// </summary>
    private bool KeepOpen(ItemMenu m)
    {
        if (_info == null)
        {
            return false;
        }
        if (ViewManager.Get<WndItemTipArrow>().IsVisible)
        {
            return true;
        }
        if (ItemMenuType.GainWay == m.MenuType)
        {
            return true;
        }
        var template = _info.template;
        if (template.clientUse != null && template.clientUse.Count > 0)
        {
            return false;
        }
        if (ItemMenuType.Use == m.MenuType)
        {
            var type = (ItemEnum)(_info.template.Type);
            if (ItemEnum.GiftPack == type)
            {
                if (1 == _info.template.SubType)//开启宝箱类
                {
                    return false;
                }
            }
        }
        if (_info.count > 1 && !PetUtil.IsUseEquipRefreshItem(m.Info.templateId))
        {
            if (ItemMenuType.Sell == m.MenuType || ItemMenuType.Use == m.MenuType)
            {
                return true;
            }
        }

        return false;
    }
}
