/*
 * Keeps a client-side copy of one inventory room and mirrors it from the synced server inventory
 * object that matches the room type. Init reads that inventory and loads each occupied grid
 * through AddItem. It then registers add, update, delete and size callbacks, all of which funnel
 * into AddItem, RemoveItem and SetRoomSize. Each change goes through SetDirty, which collects slot
 * indices into one shared BagEvent and sends it as a single bagUpdate after a 0.5 second timer.
 * Relogin and user switch wipe the state and clear the done flag, so a later Init loads the new
 * player's data. ItemEquipRoom adds per-equip-part grid data and stone maps on top, and BagEvent
 * is the batched payload.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;

/// <summary>
/// Each item is indexed twice, by slot and by template Type then slot, and only AddItem and
/// RemoveItem keep both indexes in step.
/// </summary>
public class ItemRoom
{
    // No use gives these four room ids; they are numbered after ModelConst's rooms (1-14), RoomType's follow.
    public const int TYPE_SACRED_EQUIP = 15;
    public const int TYPE_GOD_ORI = 16;
    public const int TYPE_IMMORTAL_ORI = 17;
    public const int TYPE_PVP = 18;
    //@ 私有变量
    //@ 标志位
    bool _isDone = false;
    int _type;
    int _startSize = 0; // 起始数量
    int _expandSize = 0; // 增加数量
    int _usedSize = 0; // 已订制数量
    int _roomSize = 0; //@ _startSize + _expandSize
    /// <summary>
    /// Maps slot to item and holds at most one item per slot; AddItem replaces whatever was there
    /// before.
    /// </summary>
    Dictionary<int, ItemInfo> _allItemsMap = new Dictionary<int, ItemInfo>();
    // 佩戴与非佩戴的混合，itemType -> [gird -> itemData]
    Dictionary<int, Dictionary<int, ItemInfo>> _typeSlotItemMap = new Dictionary<int, Dictionary<int, ItemInfo>>();
    // 缓存的事件数据
    BagEvent _evt;
    /// <summary>
    /// Both relogin and user switch go to OnRelogin, so either one drops all items and sizes.
    /// </summary>
    public ItemRoom(int type)
    {
        _type = type;
        _evt = new BagEvent(_type);
        EventManager.Regist(EventEnum.OnRelogin, OnRelogin);
        EventManager.Regist(EventEnum.OnSwitchUser, OnRelogin);
    }

    public int RoomType { get { return _type; } }
    
    public bool IsOpen { get; set; }

    public int StartSize { get { return _startSize; } }
    public int ExpandSize { get { return _expandSize; } }
    public int RoomSize { get { return _roomSize; } }
    public int UsedSize { get { return _usedSize; } }
    /// <summary>
    /// Clamped at zero. For example, a room size of 40 with a used size of 42 reports 0, not -2.
    /// </summary>
    public int EmptySize
    {
        get
        {
            return Math.Max(0, _roomSize - UsedSize);
        }
    }
    /// <summary>
    /// Each item gets OnDestroy before the map is cleared. Resetting _isDone lets the next Init
    /// reload from whichever player is now active.
    /// </summary>
    public void OnRelogin(object obj)
    {
        _typeSlotItemMap.Clear();
        if (_allItemsMap.Count > 0)
        {
            var enumerator = _allItemsMap.GetEnumerator();
            while (enumerator.MoveNext())
                enumerator.Current.Value.OnDestroy();
            _allItemsMap.Clear();
        }
        _evt.Reset();
        _startSize = 0;
        _expandSize = 0;
        _usedSize = 0;
        _isDone = false;
    }

    /// <summary>
    /// Returns early when all three values match, so the three separate size-field callbacks do not
    /// queue repeated SizeUpdate events. For example, initsize 30 and expandsize 10 give a room of
    /// 40.
    /// </summary>
    public void SetRoomSize(int startSize, int expandSize, int usedSize)
    {
        if (_startSize == startSize && _expandSize == expandSize && _usedSize == usedSize)
            return;
        _startSize = startSize;
        _expandSize = expandSize;
        _usedSize = usedSize;
        _roomSize = _startSize + _expandSize;
        SetDirty(BagEvent.SizeUpdate, 0);
    }

    /// <summary>
    /// The first change after a flush marks the event dirty, records isReset as true while Init is
    /// still loading, and schedules one 0.5 second timer. Later changes in the same window only
    /// append their slot. A slot already in a list is not added again, and SizeUpdate ignores the
    /// index.
    /// </summary>
    public void SetDirty(int type, int index)
    {
        if (_evt.isDirty == false)
        {
            _evt.isDirty = true;
            _evt.isReset = !_isDone;
            TimerManager.Regist(0.5f, OnTime);
        }
        List<int> data = null;
        switch (type)
        {
            case BagEvent.Add: data = _evt.addList; break;
            case BagEvent.Del: data = _evt.delList; break;
            case BagEvent.Update: data = _evt.updateList; break;
            case BagEvent.SizeUpdate: _evt.sizeUpdate = true; break;
        }
        if (data != null && !data.Contains(index))
            data.Add(index);
    }

    /// <summary>
    /// Sends the accumulated batch and resets it. Because isDirty goes back to false, the next
    /// SetDirty schedules a fresh timer.
    /// </summary>
    public void OnTime(int timeID)
    {
        EventManager.Send(EventEnum.bagUpdate, _evt);
        _evt.Reset();
    }
    
    /// <summary>
    /// Unlike OnRelogin, this does not call OnDestroy on items, raise events or touch the sizes.
    /// </summary>
    public void Clear()
    {
        _allItemsMap.Clear();
        _typeSlotItemMap.Clear();
    }
    
    /// <summary>
    /// Items whose slot is at or past _roomSize are dropped, so the room size must be set before
    /// loading. The returned previous occupant has already been destroyed by RemoveItem.
    /// </summary>
    private ItemInfo AddItem(ItemInfo item)
    {
        if (item == null) // 无效的数据项
            return null;
        if (item.slot >= _roomSize) // 数据项的index越界
            return null;
        ItemInfo oldItem = null;
        _allItemsMap.TryGetValue(item.slot, out oldItem);
        // When the slot is already taken, the old item is removed, and a Del event is raised only
        // if the template changes. For example, slot 5 holding template 100 replaced by template
        // 100 yields only Update 5, while replacing it with template 200 yields Del 5 and Add 5.
        if (oldItem != null) // 重复
            RemoveItem(oldItem.slot, oldItem.templateId != item.templateId);
        item.roomType = _type;
        _allItemsMap[item.slot] = item; // set item

        //@ category set item
        Dictionary<int, ItemInfo> arr = null;
        // This reads item.template.Type directly, so every item added here must carry a template.
        if (!_typeSlotItemMap.TryGetValue(item.template.Type, out arr))
            _typeSlotItemMap[item.template.Type] = arr = new Dictionary<int, ItemInfo>();
        arr[item.slot] = item;
        if (oldItem == null || oldItem.templateId != item.templateId)
            SetDirty(BagEvent.Add, item.slot);
        else
            SetDirty(BagEvent.Update, item.slot);
        return oldItem;
    }
    
    /// <summary>
    /// Removes the item from both indexes and destroys it. It returns that destroyed item, or null
    /// if the slot was empty.
    /// </summary>
    private ItemInfo RemoveItem(int slot, bool sendEvent)
    {
        ItemInfo item = null;
        if (_allItemsMap.TryGetValue(slot, out item))
        {
            _allItemsMap.Remove(slot);
            // The inner dictionary for this Type was created by AddItem. It stays in place even
            // after it becomes empty.
            if (item.template != null) _typeSlotItemMap[item.template.Type].Remove(slot);
            item.OnDestroy();
            if (sendEvent) SetDirty(BagEvent.Del, slot);
        }
        return item;
    }

    //@interface
    public ItemInfo GetItem(int slot)
    {
        // Slots at or past RoomSize read as empty even if an item is still stored there.
        if (slot >= RoomSize)
            return null;
        ItemInfo item = null;
        _allItemsMap.TryGetValue(slot, out item);
        return item;
    }
    /// <summary>
    /// 根据物品模板id返回背包中的物品，如果不存在则返回null。
    /// </summary>
    /// <param name="itemID">物品模板id</param>
    public ItemInfo GetItemByItemID(uint itemID)
    {
        // Returns the first match in dictionary enumeration order, which is not guaranteed to be
        // slot order.
        Dictionary<int, ItemInfo>.Enumerator iter = _allItemsMap.GetEnumerator();
        while (iter.MoveNext())
        {
            KeyValuePair<int, ItemInfo> pair = iter.Current;
            if (pair.Value.templateId == itemID)
                return iter.Current.Value;
        }

        return null;
    }

    public void Foreach(Action<int, ItemInfo> action)
    {
        if (action == null)
            return;
        // Visits every slot from 0 to RoomSize - 1 and passes null for empty ones, so the callback
        // sees gaps as well as items.
        for (int i = 0; i < RoomSize; i++)
            action(i, GetItem(i));
    }
    /// <summary>
    /// 根据itemID源数量统计
    /// </summary>
    /// <param name="includeBind">是否统计绑定的物品</param>
    public int NumOf(int itemId, bool includeBind = true, int quality = 0)
    {
        // Quality is a minimum, and the default of 0 takes any non-negative quality. For example,
        // an unbound stack of 5 and a bound stack of 3 give 8 by default and 5 when includeBind is
        // false.
        int totalCount = 0;
        Dictionary<int, ItemInfo>.Enumerator iter = _allItemsMap.GetEnumerator();
        while (iter.MoveNext())
        {
            KeyValuePair<int, ItemInfo> pair = iter.Current;
            ItemInfo itemInfo = pair.Value;
            if (itemInfo.templateId == itemId && itemInfo.quality >= quality)
            {
                if (includeBind || !itemInfo.isBind)
                    totalCount += iter.Current.Value.count;
            }
        }
        return totalCount;
    }
    /// <summary>
    /// Slots are collected in enumeration order until the summed count reaches needCount. If there
    /// is not enough stock the list can fall short, so callers must check the total themselves. For
    /// example, needCount 7 with stacks of 5 and 5 returns two slots totalling 10.
    /// </summary>
    public List<int> GetNumOfItemGrids(int itemId, int needCount)
    {
        List<int> list = new List<int>();
        bool bIsEquip = ItemUtil.CheckIsEquip(itemId);
        Dictionary<int, ItemInfo>.Enumerator iter = _allItemsMap.GetEnumerator();
        int gatheredCount = 0;
        ItemInfo info = null;
        // For equipment, only non-high-quality ItemEquipInfo entries are gathered. Binding is not
        // checked on either path.
        if (bIsEquip)
        {
            while (iter.MoveNext())
            {
                KeyValuePair<int, ItemInfo> pair = iter.Current;
                info = pair.Value;
                if (info is ItemEquipInfo)
                {
                    if (iter.Current.Value.templateId == itemId 
                        && !((info as ItemEquipInfo).IsHighQuality))
                    {
                        gatheredCount += iter.Current.Value.count;
                        list.Add(iter.Current.Key);
                        if (gatheredCount >= needCount)
                            break;
                    }
                }
            }
        }
        else
        {
            while (iter.MoveNext())
            {
                KeyValuePair<int, ItemInfo> pair = iter.Current;
                if (iter.Current.Value.templateId == itemId)
                {
                    gatheredCount += iter.Current.Value.count;
                    list.Add(iter.Current.Key);
                    if (gatheredCount >= needCount)
                        break;
                }
            }
        }
        return list;
    }

    /// <summary>
    /// 根据Type源数量统计
    /// </summary>
    public void TypeOfEquipNumOf(int bigTypeId, out int normalQualityCount, out int highQualityCount, bool includeBind = true)
    {
        // Sums EquipNumOf over every id in the config list, and each call scans the whole room
        // once.
        normalQualityCount = 0;
        highQualityCount = 0;
        var ConfigBigtypeitem = ConfigManager.GetConfig<ConfigBigtypeitem>(bigTypeId);
        int tmpNormalCount = 0;
        int tmpHighCount = 0;
        for (int i = 0, cnt = ConfigBigtypeitem.ItemList.Count; i < cnt; i++)
        {
            EquipNumOf(ConfigBigtypeitem.ItemList[i], out tmpNormalCount, out tmpHighCount, includeBind);
            normalQualityCount += tmpNormalCount;
            highQualityCount += tmpHighCount;
        }
    }

    public void EquipNumOf(int itemId, out int normalQualityCount, out int highQualityCount
        , bool includeBind = true)
    {
        // Only ItemEquipInfo entries count. Their stack counts are split by IsHighQuality into the
        // two outputs.
        normalQualityCount = 0;
        highQualityCount = 0;
        Dictionary<int, ItemInfo>.Enumerator iter = _allItemsMap.GetEnumerator();
        while (iter.MoveNext())
        {
            KeyValuePair<int, ItemInfo> pair = iter.Current;
            ItemInfo itemInfo = pair.Value;
            if (itemInfo is ItemEquipInfo)
            {
                ItemEquipInfo iteminfoEquip = (ItemEquipInfo)itemInfo;
                if (iteminfoEquip.templateId == itemId)
                {
                    if (includeBind || !iteminfoEquip.isBind)
                    {
                        if (iteminfoEquip.IsHighQuality)
                            highQualityCount += iter.Current.Value.count;
                        else
                            normalQualityCount += iter.Current.Value.count;
                    }
                }
            }
        }
    }    

    public List<ItemInfo> GetItemsByID(int itemid)
    {
        // Collects every item with the template id, whatever its quality or binding.
        List<ItemInfo> ret = new List<ItemInfo>();
        Dictionary<int, ItemInfo>.Enumerator iter = _allItemsMap.GetEnumerator();
        while (iter.MoveNext())
        {
            ItemInfo itemInfo = iter.Current.Value;
            if (itemInfo.templateId == itemid)
                ret.Add(itemInfo);
        }
        return ret;
    }

    public Dictionary<int, ItemInfo> GetItemsByType(ItemEnum itemType)
    {
        // Returns the room's own inner dictionary, not a copy, so changes to it alter the type
        // index. It is null if no item of that Type was ever added, and it may be empty after all
        // such items are removed.
        Dictionary<int, ItemInfo> ret = null;
        _typeSlotItemMap.TryGetValue((int)itemType, out ret);
        return ret;
    }

    public List<ItemInfo> GetItemInfoListByType(ItemEnum itemType)
    {
        // Copies the type index into a new list and returns an empty list instead of null.
        List<ItemInfo> infos = new List<ItemInfo>();
        Dictionary<int, ItemInfo> ret = null;
        _typeSlotItemMap.TryGetValue((int)itemType, out ret);
        if(ret != null)
        {
            Dictionary<int, ItemInfo>.Enumerator iter = ret.GetEnumerator();
            while (iter.MoveNext())
            {
                infos.Add(iter.Current.Value);
            }
        }        
        return infos;
    }

    /// <summary>
    /// 通过配置的id获取物品集合
    /// </summary>
    public List<ItemInfo> GetItemsByBigType(int bigTypeId)
    {
        ItemRoom room = ModelManager.Get<BagModel>().Pack;
        var t = ConfigManager.GetConfig<ConfigBigtypeitem>(bigTypeId);
        List<int> BigTypeItemIds = t.ItemList;
        // Results come from this room and are grouped in the order of the config's ItemList.
        List<ItemInfo> ret = new List<ItemInfo>();
        for (int i = 0, cnt = BigTypeItemIds.Count; i < cnt; i++)
        {
            ret.AddRange(GetItemsByID(BigTypeItemIds[i]));
        }
        return ret;
    }

    /// <summary>
    /// 得到同一类型物品总数
    /// </summary>
    public int GetBigTypeItemNum(int bigTypeId)
    {
        var t = ConfigManager.GetConfig<ConfigBigtypeitem>(bigTypeId);
        // An unknown bigTypeId counts as 0. The sum uses NumOf's defaults, so bound items and all
        // qualities are included.
        if (t == null)
            return 0;
        int totalCount = 0;
        ItemRoom room = this;
        for (int i = 0, cnt = t.ItemList.Count; i < cnt; i++)
        {
            totalCount += room.NumOf(t.ItemList[i]);
        }
        return totalCount;
    }

    /// <summary>
    /// 获取条件物品所在的格子列表
    /// </summary>
    /// <param name="needCount">需要移动的物品数量，尽量静且集中移动物品，所以要所有</param>
    public List<int> GetNumOfItemGridsByBigType(int bigTypeId, int needCount)
    {
        List<int> list = new List<int>();
        var t = ConfigManager.GetConfig<ConfigBigtypeitem>(bigTypeId);
        if (t == null)
            return list;
        int itemId = 0;
        bool bIsEquip = false;
        // gatheredCount carries over from one id to the next, so gathering stops once the combined
        // total across ids reaches needCount. For example, a need of 10 with 6 of the first id in
        // one slot and 5 of the second id returns both slots, totalling 11.
        int gatheredCount = 0;
        ItemInfo info = null;
        for (int i = 0, cnt = t.ItemList.Count; i < cnt; i++)
        {
            itemId = t.ItemList[i];
            bIsEquip = ItemUtil.CheckIsEquip(itemId);
            Dictionary<int, ItemInfo>.Enumerator iter = _allItemsMap.GetEnumerator();
            if (bIsEquip)
            {
                while (iter.MoveNext())
                {
                    KeyValuePair<int, ItemInfo> pair = iter.Current;
                    info = pair.Value;
                    if (info is ItemEquipInfo)
                    {
                        if (iter.Current.Value.templateId == itemId
                            && !((info as ItemEquipInfo).IsHighQuality))
                        {
                            gatheredCount += iter.Current.Value.count;
                            list.Add(iter.Current.Key);
                            if (gatheredCount >= needCount)
                                break;
                        }
                    }
                }
            }
            else
            {
                while (iter.MoveNext())
                {
                    KeyValuePair<int, ItemInfo> pair = iter.Current;
                    if (iter.Current.Value.templateId == itemId)
                    {
                        gatheredCount += iter.Current.Value.count;
                        list.Add(iter.Current.Key);
                        if (gatheredCount >= needCount)
                            break;
                    }
                }
            }
            if (gatheredCount >= needCount)
                break;
        }        
        return list;
    }

    public List<ItemInfo> GetItemsByPage(ItemEnum type, int page, int pageSize)
    {
        List<ItemInfo> items = new List<ItemInfo>();
        // Page p covers positions p*pageSize up to (p+1)*pageSize.
        int skip = page * pageSize;
        int index = skip;
        int end = (page + 1) * pageSize;
        // For a specific type, items are taken in the type map's enumeration order, which is not
        // sorted by slot. The count of items found is added to index so the padding below fills
        // only what remains.
        if (type != ItemEnum.All)
        {
            Dictionary<int, ItemInfo> data = GetItemsByType(type);
            if (data != null)
            {
                int i = 0;
                Dictionary<int, ItemInfo>.Enumerator iter = data.GetEnumerator();
                while (iter.MoveNext() && i < end)
                {
                    var pair = iter.Current;
                    if (i >= skip)
                    {
                        items.Add(pair.Value);
                        index++;
                    }
                    i++;
                }
            }
        }
        // Pads to exactly pageSize entries. For a typed page, shortfalls become null; for All,
        // each position is read as a slot, including empty ones. For example, page 1 of size 20
        // over 25 typed items gives items 20 to 24 and then 15 nulls.
        while (index < end)
        {
            if (type != ItemEnum.All) items.Add(null);
            else items.Add(GetItem(index));
            index++;
        }
        return items;
    }

    public List<ItemInfo> AllItems
    {
        get
        {
            // Builds a new list on each access, so changes to the list do not affect the room.
            int count = _allItemsMap.Count;
            var itemList = new List<ItemInfo>(count);
            var enumerator = _allItemsMap.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var kv = enumerator.Current;
                if (kv.Value != null)
                    itemList.Add(enumerator.Current.Value);
            }
            return itemList;
        }
    }

    public bool IsFull
    {
        // Based on the server's used count, not on how many items are in the map.
        get { return _usedSize >= RoomSize; }
    }
    //@ Sync

    // 获取合并
    public void Init()
    {
        // When the inventory has not arrived yet, this waits for its field on syncselfset to
        // update and then retries through the callback below.
        if (_isDone)
            return;
        SyncBagInventory inventory = GetBagInventory();
        if (inventory == null){
            var model = ModelManager.Get<RoleModel>();
            var filedName = GetFildName();
            model.SelfScenePlayer.syncselfset.RegisterFieldUpdateCallBack(filedName, FuckSync);
            return;
        }
        // The size must be applied before the grids are loaded, because AddItem drops slots at or
        // past _roomSize.
        SetRoomSize(inventory.initsize, inventory.expandsize, inventory.usedsize);
        for (int i = 0; i < _roomSize; ++i)
        {
            BagGrid v = inventory.baggrids.GetValue(i) as BagGrid;
            if (v != null && v.itemid > 0)
                AddItem(ItemInfo.Get(v));
        }

        // Live callbacks are attached only after the initial load, and _isDone is set last so that
        // changes queued during loading carry isReset.
        inventory.baggrids.AddOnAddCallBack(OnAdd);
        inventory.baggrids.AddOnUpdateCallBack(OnUpdate);
        inventory.baggrids.AddOnDelCallBack(OnDel);
        inventory.RegisterFieldUpdateCallBack("initsize", OnRoomSize);
        inventory.RegisterFieldUpdateCallBack("expandsize", OnRoomSize);
        inventory.RegisterFieldUpdateCallBack("usedsize", OnRoomSize);

        _isDone = true;
    }

    /// <summary>
    /// Gives the syncselfset field whose update Init waits for while this room's inventory is
    /// missing.
    /// </summary>
    private string GetFildName()
    {
        string filedName = string.Empty;
        if (RoomType == ModelConst.Room_Type_Bag){
            filedName = "bagdata";
        }
        else if(RoomType == ModelConst.Room_Type_Storage){
            filedName = "depdata";
        }
        else if(RoomType == ModelConst.Room_Type_EquipBag){
            filedName = "equipbagdata";
        }
        else if(RoomType == ModelConst.Room_Type_ManorStorage){
            filedName = "house_depdata";
        }
        else if(RoomType == ModelConst.Room_Type_Temp){
            filedName = "temp_depdata";
        }else if(RoomType == ModelConst.Room_Type_HolyBag){
            filedName = "holy_bag";
        }else if(RoomType == ModelConst.Room_Type_HolyEquipBag){
            filedName = "holy_equip_bag";
        }else if(RoomType == ModelConst.Room_Type_HandbookBag){
            filedName = "handbook_bag";
        }else if(RoomType == ModelConst.Room_Type_ShenyinBag){
            filedName = "shenyin_bag";
        }else if(RoomType == ModelConst.Room_Type_ShenyinEquipBag){
            filedName = "shenyin_equip_bag";
        }else  if (RoomType == ModelConst.Room_Type_PetEquipBag)  {
            filedName = "pet_bag";   
        }else if(RoomType == ModelConst.Room_Type_Pet){
            filedName = "pet_equip_bag";
        }else if(RoomType == ModelConst.Room_Type_MountEquipBag){
            filedName = "mount_bag";
        }else if(RoomType == ModelConst.Room_Type_Mount){
            filedName = "mount_equip_bag";
        }
        return filedName;
    }
    /// <summary>
    /// Removes itself before calling Init, so it fires once per wait. If the inventory is still
    /// missing, Init registers it again.
    /// </summary>
    private void FuckSync()
    {
        var model = ModelManager.Get<RoleModel>();
        var filedName = GetFildName();
        model.SelfScenePlayer.syncselfset.RemoveFieldUpdateCallBack(filedName, FuckSync);
        Init();
    }

    /// <summary>
    /// Shared by the initsize, expandsize and usedsize callbacks. It rereads all three so that a
    /// change to any one refreshes the total.
    /// </summary>
    void OnRoomSize()
    {
        SyncBagInventory inventory = GetBagInventory();
        if (inventory != null)
            SetRoomSize(inventory.initsize, inventory.expandsize, inventory.usedsize);
    }
    
    /// <summary>
    /// Returns null when the room type has no mapping or the player's data has not yet filled the
    /// field.
    /// </summary>
    SyncBagInventory GetBagInventory()
    {
        RoleModel model = ModelManager.Get<RoleModel>();
        SyncBagInventory inventory = null;
        if (RoomType == ModelConst.Room_Type_Bag)
        {
            inventory = model.SelfScenePlayer.syncselfset.bagdata;
        }
        else if (RoomType == ModelConst.Room_Type_Storage)
        {
            inventory = model.SelfScenePlayer.syncselfset.depdata;
        }
        else if (RoomType == ModelConst.Room_Type_EquipBag)
        {
            inventory = model.SelfScenePlayer.syncselfset.equipbagdata;
        }
        else if (RoomType == ModelConst.Room_Type_ManorStorage)
        {
            inventory = model.SelfScenePlayer.syncselfset.house_depdata;
        }
        else if (RoomType == ModelConst.Room_Type_Temp)
        {
            inventory = model.SelfScenePlayer.syncselfset.temp_depdata;
        }else if (RoomType == ModelConst.Room_Type_HolyBag)
        {
            inventory = model.SelfScenePlayer.syncselfset.holy_bag;
        }else if (RoomType == ModelConst.Room_Type_HolyEquipBag)
        {
            inventory = model.SelfScenePlayer.syncselfset.holy_equip_bag;
        }
        else if (RoomType == ModelConst.Room_Type_HandbookBag)
        {
            inventory = model.SelfScenePlayer.syncselfset.handbook_bag;
        }
        else if (RoomType == ModelConst.Room_Type_ShenyinBag)
        {
            inventory = model.SelfScenePlayer.syncselfset.shenyin_bag;
        }
        else if (RoomType == ModelConst.Room_Type_ShenyinEquipBag)
        {
            inventory = model.SelfScenePlayer.syncselfset.shenyin_equip_bag;
        }else if ( RoomType == ModelConst.Room_Type_Pet){
            inventory = model.SelfScenePlayer.syncselfset.pet_equip_bag;
        }else if (RoomType == ModelConst.Room_Type_PetEquipBag){
            inventory = model.SelfScenePlayer.syncselfset.pet_bag;
        }else if (RoomType == ModelConst.Room_Type_Mount){
            inventory = model.SelfScenePlayer.syncselfset.mount_equip_bag;
        }else if (RoomType == ModelConst.Room_Type_MountEquipBag){
            inventory = model.SelfScenePlayer.syncselfset.mount_bag;
        }
        return inventory;
    }

    void OnAdd(object key, object value)
    {
        BagGrid grid = value as BagGrid;
        // Grids with no item id or a zero count are ignored rather than treated as removals.
        if (grid.itemid <= 0 || grid.num <= 0) return;
        AddItem(ItemInfo.Get(grid));
    }

    void OnUpdate(object key, object value)
    {
        BagGrid grid = value as BagGrid;
        // An update that empties a grid becomes a removal with a Del event. Anything else goes
        // through AddItem, which raises Update, or Del and Add, depending on whether the template
        // changed.
        if (grid.itemid <= 0 || grid.num <= 0)
        {
            RemoveItem(grid.index, true);
        }
        else
        {
            AddItem(ItemInfo.Get(grid));
        }
    }

    void OnDel(object key, object value)
    {
        // The key of the synced grid map is the slot index.
        int index = (int)key;
        RemoveItem(index, true);
    }

    public void UpdateDynamicData<T>(int index) where T : ItemInfo
    {
        // A non-negative index refreshes only that slot, and an empty slot is skipped because null
        // is never T. A negative index refreshes every stored item of type T.
        if (index >= 0)
        {
            var tInfo = GetItem(index);
            if (tInfo is T)
            {
                tInfo.UpdateDynamicData();
            }
        }
        else
        {
            var iter = _allItemsMap.GetEnumerator();
            while (iter.MoveNext())
            {
                var pair = iter.Current;
                var tInfo = pair.Value;
                if (tInfo is T)
                {
                    iter.Current.Value.UpdateDynamicData();
                }
            }
        }
    }
}


/// <summary>
/// 装备栏专用背包，提供佩戴装备专属数据接口
/// </summary>
public class ItemEquipRoom : ItemRoom
{
    //记录所有类型的父信息，gridIndex->data
    protected Dictionary<uint, game_common.net_msg.EquipGridData> _allGridDataMap = new Dictionary<uint, game_common.net_msg.EquipGridData>();
    //记录所有类型的子信息，gridIndex->stonelist
    protected Dictionary<uint, Dictionary<int, StoneInfo>> _allGridStoneMap = new Dictionary<uint, Dictionary<int, StoneInfo>>();
    // 记录所有装备的玉石
    protected Dictionary<uint, Dictionary<int, StoneInfo>> _allGridTattooStoneMap = new Dictionary<uint, Dictionary<int, StoneInfo>>();

    /// <summary>
    /// The base class's relogin handling does not touch the grid or stone maps below; ClearDatas
    /// has to be called to empty them.
    /// </summary>
    public ItemEquipRoom(int type) : base(type) { }

    #region 装备格信息属性
    public Dictionary<uint, EquipGridData> GetEquipGridDatas()
    {
        return _allGridDataMap;
    }
    public EquipGridData GetEquipGridData(uint gridIndex)
    {
        EquipGridData retValue = null;
        // A missing part is logged and returns null.
        if (!_allGridDataMap.TryGetValue(gridIndex, out retValue))
        {
            Log.LogNormal("ItemEquipRoom不存在格子:" + gridIndex);
        }
        return retValue;
    }

    public void UpdateGridData(uint gridIndex, EquipGridData gridData)
    {
        if (gridIndex < 0)
            return;
        // Parts at or past EquipPartEnum.Count are ignored. Otherwise the grid data is stored
        // first, and then its stone and jade lists are merged.
        if (gridIndex >= (uint)EquipPartEnum.Count)
            return;
        _allGridDataMap[gridIndex] = gridData;

        UpdateGridStones(gridIndex, gridData.stonelist);

        UpdateGridTattooStones(gridIndex, gridData.jadestonelist);
    }

    private void UpdateGridStones(uint gridIndex, SyncMap stoneList)
    {
        // Merges rather than replaces: keys in the list overwrite earlier entries, keys missing
        // from it keep their old stones, and a null list leaves the part unchanged. A value that
        // is not a StoneInfo is stored as null.
        if (stoneList != null)
        {
            Dictionary<int, StoneInfo> dicStoneInfos = null;
            if (!_allGridStoneMap.TryGetValue(gridIndex, out dicStoneInfos))
                _allGridStoneMap[gridIndex] = new Dictionary<int, StoneInfo>();
            var itr = stoneList.GetMapIEnumerator();
            while (itr.MoveNext())
            {
                _allGridStoneMap[gridIndex][(int)itr.Current.Key] = itr.Current.Value as StoneInfo;
            }
        }
    }

    private void UpdateGridTattooStones(uint gridIndex, SyncMap stoneList)
    {
        // Follows the same merge rules as the stone list, but writes the jade stone list into the
        // separate tattoo map.
        if (stoneList != null)
        {
            Dictionary<int, StoneInfo> dicStoneInfos = null;
            if (!_allGridTattooStoneMap.TryGetValue(gridIndex, out dicStoneInfos))
                _allGridTattooStoneMap[gridIndex] = new Dictionary<int, StoneInfo>();
            var itr = stoneList.GetMapIEnumerator();
            while (itr.MoveNext())
            {
                _allGridTattooStoneMap[gridIndex][(int)itr.Current.Key] = itr.Current.Value as StoneInfo;
            }
        }
    }
    //Dictionary<int, StoneInfo>所有的key -> v
    public Dictionary<int, game_common.net_msg.StoneInfo> GetGridStones(int equipPart)
    {
        // The equip part is cast to uint to match the map key. This returns the live inner
        // dictionary, or null when that part has never had stones.
        Dictionary<int, game_common.net_msg.StoneInfo> retList = null;
        _allGridStoneMap.TryGetValue((uint)equipPart, out retList);
        return retList;
    }
    public Dictionary<int, game_common.net_msg.StoneInfo> GetGridTattooStones(int equipPart)
    {
        Dictionary<int, game_common.net_msg.StoneInfo> retList = null;
        _allGridTattooStoneMap.TryGetValue((uint)equipPart, out retList);
        return retList;
    }
    #endregion

    public void ClearDatas()
    {
        // Empties the three grid and stone maps, leaving the items and sizes held by the base
        // class untouched.
        _allGridDataMap.Clear();
        _allGridStoneMap.Clear();
        _allGridTattooStoneMap.Clear();
    }
}

public class ItemGetFromType
{
    //道具获取  rest   key:516
    public const int REST = 516;
    //道具获取  chaoticExp   key:537
    public const int CHAOTICEXP = 537;
    //道具获取  double_rest   key:540
    public const int DOUBLE_REST = 540;
    //道具获取  double_rest_answer_right   key:541
    public const int DOUBLE_REST_ANSWER_RIGHT = 541;
    //道具获取  double_rest_answer_wrong   key:542
    public const int DOUBLE_REST_ANSWER_WRONG = 542;
}

// 背包事件数据
public class BagEvent
{
    /// <summary>
    /// These are the codes that SetDirty switches on. SizeUpdate sets a flag instead of recording a
    /// slot.
    /// </summary>
    public const int SizeUpdate = 0;
    public const int Add = 1;
    public const int Del = 2;
    public const int Update = 3;

    /// <summary>
    /// Written by SetDirty at the start of each batch. Reset leaves it as it is, so it keeps its
    /// value until the next batch starts.
    /// </summary>
    public bool isReset = false;
    int _roomType;
    public bool isDirty = false;
    public bool sizeUpdate = false;
    public List<int> addList = new List<int>();
    public List<int> delList = new List<int>();
    public List<int> updateList = new List<int>();
    
    public BagEvent(int roomType)
    {
        _roomType = roomType;
    }
    
    /// <summary>
    /// Clears the dirty flag, the size flag and all three slot lists, which lets the next SetDirty
    /// start a new batch.
    /// </summary>
    public void Reset()
    {
        isDirty = false;
        sizeUpdate = false;
        addList.Clear();
        delList.Clear();
        updateList.Clear();
    }
    public int roomType{ get { return _roomType; } }
}
