/*
 * Keeps a queue of bag items to offer in the quick-use window. Bag update events, scene-load
 * checks and timers fill the queue, and Update/Refresh or HandNext drain it. _list holds the queue
 * order, _slotDic maps a bag slot to its queued item, and _equipList maps an equipment part index
 * (PartType - 1) to the queued candidate for that part. Changes stamp _dirtyTime, and Update
 * refreshes once that stamp is 0.8 s old. Refresh auto-dresses flagged equipment, then shows the
 * next item or a recommended partner. Treasure-map events switch the whole flow off and on again.
 * A once-a-day medicine reminder and a ring-expiry reminder keep their day stamps in PlayerPrefs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using game_common.net_msg;

public class QuickUseControl : ControlBase
{
    /// <summary>
    /// Queue order: Next takes index 0, so items are offered first in, first out.
    /// </summary>
    private List<ItemInfo> _list = new List<ItemInfo>();
    private Dictionary<int, ItemInfo> _slotDic = new Dictionary<int, ItemInfo>();
    /// <summary>
    /// Keyed by part index, not by slot, so at most one equipment candidate per part is tracked for
    /// score comparison.
    /// </summary>
    private Dictionary<int, ItemEquipInfo> _equipList = new Dictionary<int, ItemEquipInfo>();
    /// <summary>
    /// Partner ids are de-duplicated on arrival and shown one per pass, taken from the front.
    /// </summary>
    private List<int> _recommendPartners = new List<int>();//推荐伙伴

    public bool enabled
    {
        get 
        {
            return _enabled; 
        }
        set 
        {
            // Setting the same value again does nothing. Re-enabling puts the item of a visible
            // window back into the queue unless it is already there. Disabling only makes Refresh
            // and HandNext return early.
            if (_enabled == value)
            {
                return;
            }
            _enabled = value;
            if (_enabled)
            {
                WndQuickUseItem wnd = ViewManager.Get<WndQuickUseItem>();
                if (wnd.IsVisible && wnd.info != null && !_list.Contains(wnd.info))
                {
                    AddItem(wnd.info);
                }
            }
        }
    }

    private bool _hasRemindEquipFairly = false;
    private bool _autoUseMedicineAfterBuy = false;
    private bool _enabled = true;

    private BagModel bag;
    private WndQuickUseItem wnd;

    private int _equipFairlyInterval;

    public override void Init()
    {
        base.Init();
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
        // Two handlers on the same event: OnBagUpdate maintains the queue, and OnBagUpdateEx only
        // auto-uses medicine bought through the buy prompt.
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdateEx);
        EventManager.Regist(EventEnum.OnBeginTreasureMap, OnBeginTreasureMap);
        EventManager.Regist(EventEnum.OnEndTreasureMap, OnEndTreasureMap);
        EventManager.Regist(EventEnum.onSceneLoaded, OnSceneInit);
        EventManager.Regist(EventEnum.HasNewPartnerCanGet, OnRecommendPartners);
        // A scene load also starts the delayed medicine check, alongside OnSceneInit.
        EventManager.Regist(EventEnum.onSceneLoaded, OnCheckUseMedicineItem);
        
    }

    private void OnBeginTreasureMap(object obj)
    {
        enabled = false;
    }

    private void OnEndTreasureMap(object obj)
    {
        enabled = true;
    }

    private void OnSceneInit(object obj)
    {
        BeginCheckEquipFairly();
        CheckMarrigeBoonUse();
    }

    private void CheckMarrigeBoonUse()
    {
        int fireCount = BagModel.NumOwn(MarryModel.ITEM_ID_FIRE);
        // The fire item is queued only inside the marry scene and only while at least one is
        // owned.
        if (fireCount > 0 && SceneControl.IsInMarryScene)
        {
            ItemInfo item = ModelManager.Get<BagModel>().GetRoom(ModelConst.Room_Type_Bag).GetItemByItemID((uint)MarryModel.ITEM_ID_FIRE);
            AddItem(item);
            UpdateDirtyTime();
        }
    }

    private void OnRecommendPartners(object obj)
    {
        // The event payload is read as a list of partner ids; ids already waiting are not added
        // twice.
        List<int> partnerList = obj as List<int>;
        for (int i = 0; i < partnerList.Count; ++i)
        {
            if (!_recommendPartners.Contains(partnerList[i]))
            {
                _recommendPartners.Add(partnerList[i]);
            }
        }
    }

    /// <summary>
    /// A new item in a slot that is already queued takes the place of the old entry. Re-adding the
    /// same instance leaves the queue as it is and returns.
    /// </summary>
    private void AddItem(ItemInfo item)
    {
        ItemInfo lastItem = null;
        // If the slot already holds a different queued item, that item leaves _list, so each slot
        // has one entry. For equipment, the part entry below is overwritten, and an earlier piece
        // of the same part is not taken out of _list here; CheckItem removes it first when it
        // replaces one.
        if (_slotDic.TryGetValue(item.slot, out lastItem) && lastItem != item)
        {
            _list.Remove(lastItem);
        }
        if (lastItem == item)
        {
            return;
        }
        _list.Add(item);
        _slotDic[item.slot] = item;
        if (item.template.Type == (int)ItemEnum.Equipment)
        {
            ConfigItemequip template = item.template as ConfigItemequip;
            // PartType is reduced by 1 to get the part index used as the key everywhere in this
            // class.
            _equipList[template.PartType - 1] = item as ItemEquipInfo;
        }
    }


    private void RemoveItem(ItemInfo item)
    {
        // The maps are cleared only when the item really was in _list, so removing an item that is
        // not queued, such as a worn piece, changes nothing.
        if (_list.Remove(item))
        {
            _slotDic.Remove(item.slot);
            if (item.template.Type == (int)ItemEnum.Equipment)
            {
                ConfigItemequip template = item.template as ConfigItemequip;
                _equipList.Remove(template.PartType - 1);
            }
        }
    }

    private void RemoveItem(int slot)
    {
        ItemInfo item = null;
        // Looks up the queued item by bag slot; a slot with nothing queued is ignored.
        if (!_slotDic.TryGetValue(slot, out item))
        {
            return;
        }
        _list.Remove(item);
        if (item.template.Type == (int)ItemEnum.Equipment)
        {
            ConfigItemequip template = item.template as ConfigItemequip;
            _equipList.Remove(template.PartType - 1);
        }
    }

    private void OnBagUpdate(object obj)
    {
        BagEvent eventData = obj as BagEvent;

        // Reset events and rooms other than the bag and the equip bag are ignored.
        if (eventData.isReset)
        {
            return;
        }

        if (ModelConst.Room_Type_EquipBag != eventData.roomType && ModelConst.Room_Type_Bag != eventData.roomType)
        {
            return;
        }

        BagModel bag = ModelManager.Get<BagModel>();
        int i;
        //背包
        if (ModelConst.Room_Type_Bag == eventData.roomType)
        {
            // In the bag room, deleted slots are dropped first; then added and updated slots are
            // re-evaluated by CheckItem.
            for (i = 0; i < eventData.delList.Count; ++i)
            {
                RemoveItem(eventData.delList[i]);
            }


            for (i = 0; i < eventData.addList.Count; ++i)
            {
                ItemInfo item = bag.Pack.GetItem(eventData.addList[i]);
                CheckItem(item, bag);
            }

            for (i = 0; i < eventData.updateList.Count; ++i)
            {
                CheckItem(bag.Pack.GetItem(eventData.updateList[i]), bag);
            }
        }
        //装备栏
        else if (ModelConst.Room_Type_EquipBag == eventData.roomType)
        {
            // In the equip room, the lists hold part indices. For each changed part, the queued
            // candidate is dropped, and then every bag equipment of that part is checked again
            // against what is now worn.
            if (eventData.delList.Count > 0 || eventData.updateList.Count > 0)
            {
                for (int j = (int)EquipPart.Weapon; j < (int)EquipPart.PartSize; ++j)
                {
                    if (_equipList.ContainsKey(j))
                    {
                        ConfigItemequip template = _equipList[j].template as ConfigItemequip;
                        int equipPart = template.PartType - 1;
                        if (eventData.delList.Contains(equipPart) || eventData.updateList.Contains(equipPart))
                        {
                            RemoveItem(_equipList[j]);
                        }
                    }
                }

                // Scans every bag slot index up to RoomSize, since any piece of a changed part may
                // now outscore the worn one.
                for (i = 0; i < bag.Pack.RoomSize; ++i)
                {
                    ItemEquipInfo eInfo = bag.Pack.GetItem(i) as ItemEquipInfo;
                    if (eInfo != null)
                    {
                        ConfigItemequip template = eInfo.template as ConfigItemequip;
                        if (template != null && template.Type == (int)ItemEnum.Equipment)
                        {
                            int equipPart = template.PartType - 1;
                            if (eventData.delList.Contains(equipPart) || eventData.updateList.Contains(equipPart))
                            {
                                CheckItem(eInfo, bag);
                            }
                        }
                    }
                }
            }
        }

        // The item already shown in the window is taken out of the queue, so it is not offered
        // again after its window closes.
        WndQuickUseItem wnd = ViewManager.Get<WndQuickUseItem>();
        if (wnd.IsVisible && wnd.info != null)
        {
            RemoveItem(wnd.info);
        }

        UpdateDirtyTime();
    }

    private void OnBagUpdateEx(object obj)
    {
        BagEvent eventData = obj as BagEvent;

        if (eventData.isReset)
        {
            return;
        }

        if (ModelConst.Room_Type_EquipBag != eventData.roomType && ModelConst.Room_Type_Bag != eventData.roomType)
        {
            return;
        }

        BagModel bag = ModelManager.Get<BagModel>();
        //背包
        if (ModelConst.Room_Type_Bag == eventData.roomType)
        {
            for (int i = 0; i < eventData.addList.Count; ++i)
            {
                ItemInfo item = bag.Pack.GetItem(eventData.addList[i]);
                // Only the first medicine added while the flag is set is used, one unit, and the
                // flag is cleared so later medicine additions are left alone.
                if (item != null && item.template != null && item.template.Type == (int)ItemEnum.Medicine && _autoUseMedicineAfterBuy)
                {
                    bag.ReqUseItem(item.slot, item.templateId, 1);
                    _autoUseMedicineAfterBuy = false;
                    return; // 一次就用光 此处不用做判断
                }
            }
        }
    }

    public override void Update()
    {
        // _dirtyTime of 0 means nothing is pending; otherwise Refresh waits until 0.8 s after the
        // stamp. A stamp at 10.0 lets Update at 10.5 return and refreshes at 10.8. The stamp is
        // cleared before Refresh, so a refresh that returns early because the control is disabled
        // is not retried.
        if (_dirtyTime <= 0f || Time.time - _dirtyTime < 0.8f)
        {
            return;
        }
        _dirtyTime = 0f;
        Refresh();
    }

    private void Refresh()
    {
        if (!_enabled)
        {
            return;
        }
        //只放战斗时可以显示
        if (SceneControl.CurScene == null || SceneControl.CurScene.LoadProgress < 1f)
        {
            return;
        }

        if (bag == null)
        {
            bag = ModelManager.Get<BagModel>();
        }
        if (wnd == null)
        {
            wnd = ViewManager.Get<WndQuickUseItem>();
        }
        

        ItemInfo item = null;
        RoleModel roleModel = ModelManager.Get<RoleModel>();
        Player me = null;
        if (roleModel.SelfScenePlayer != null)
        {
            me = roleModel.SelfScenePlayer.player;
        }
        if (me == null)
        {
            return;
        }

        if (_list != null && _list.Count > 0)
        {
            // The loop runs backwards because RemoveItem shrinks _list during iteration.
            for (int i = _list.Count - 1; i >= 0; --i)
            {
                item = _list[i];
                if (item.template.Type == (int)ItemEnum.Equipment)
                {
                    ConfigItemequip template = item.template as ConfigItemequip;
                    if (template.AudoDress)
                    {
                        // Equipment flagged AudoDress is never shown; it leaves the queue and is
                        // dressed directly.
                        RemoveItem(item.slot);
                        ControlManager.Get<EquipControl>().ReqDress(item as ItemEquipInfo);
                    }
                }
            }
        }



        if (wnd.IsVisible)
        {
            // When the shown item is no longer the item in its bag slot (used, moved or replaced),
            // the window moves to the next queued item, or it is hidden if the queue is empty.
            if (wnd.info != null && wnd.info != bag.Pack.GetItem(wnd.info.slot))
            {
                if (count > 0)
                {
                    HandleItem(Next(), me);
                }
                else
                {
                    wnd.IsVisible = false;
                }
            }
        }
        else
        {
            // With the window hidden, a pending partner is shown first, and a queued item is then
            // handled in the same pass.
            if (_recommendPartners.Count > 0)
            {
                int id = _recommendPartners[0];
                wnd.ShowPartner(id);
                _recommendPartners.RemoveAt(0);
            }
            if (count > 0)
            {
                HandleItem(Next(), me);
            }
        }

    }

    private void HandleItem(ItemInfo item, Player me)
    {
        // Callers pass only the result of Next() after checking count > 0, so item is not null
        // here.
        if (item.template.Type == (int)ItemEnum.Equipment)
        {
            ConfigItemequip template = item.template as ConfigItemequip;
            if (template.AudoDress)
            {
                ControlManager.Get<EquipControl>().ReqDress(item as ItemEquipInfo);
            }
            else
            {
                wnd.Show(item);
            }
        }
        else if (item.template.Type != (int)ItemEnum.Soul 
            || (item.template.Type == (int)ItemEnum.Soul && ModelManager.Get<OfflineModel>().OfflineRestTime < OfflineMsg.OfflineNoticeHour * 3600))
        {
            wnd.Show(item);
        }
    }

    /// <summary>
    /// 能否检查此item
    /// </summary>
    public bool CheckItem(ItemInfo item, BagModel bag)
    {
        // Only usable items sitting in the bag room can be queued.
        if (item == null || ModelConst.Room_Type_Bag != item.roomType)
        {
            return false;
        }
        if (!BagModel.CheckUseItem(item, false))
        {
            return false;
        }

        if (item.template.Type == (int)ItemEnum.Equipment)
        {
            ItemEquipInfo eInfo = item as ItemEquipInfo;
            ConfigItemequip template = eInfo.template as ConfigItemequip;
            if (template == null)
            {
                return false;
            }
            int equipPart = template.PartType - 1;
            ItemEquipInfo queueItem = null;
            // The piece currently worn on the same part index.
            ItemEquipInfo hasWearItem = bag.Equip.GetItem(equipPart) as ItemEquipInfo; // hasWearItem强调已经佩戴

            // The baseline is the queued candidate for this part, or the worn piece when none is
            // queued.
            if (!_equipList.TryGetValue(equipPart, out queueItem))
            {
                queueItem = hasWearItem;
            }

            bool useQuickUseEquipRecord = LogOptions.logQuickUseEquip;
            string tip;
            // With nothing queued and nothing worn, the item is queued straight away, except a
            // ring whose remaining time is 0 or less.
            if (queueItem == null)
            {
                if (template.PartType == (int)EquipPart.Ring)
                {
                    float leftTime = Util.GetLeftTime(item.expiryDate);
                    if (leftTime <= 0f)
                    {
                        return false;
                    }
                }
                if (useQuickUseEquipRecord)
                {
                    tip = string.Format(LanguageManager.GetWord(1000151), eInfo.template.ItemName, eInfo.score);
                    Debug.LogError(tip);
                }
                AddItem(item);
                return true;
            }

            int minScore = 0;
            ConfigItemequip equipTemplate;
            if (queueItem != null)
            {
                equipTemplate = queueItem.template as ConfigItemequip;
                minScore = equipTemplate.EquipScore;
            }

            int wearingScore = 0;

            if (hasWearItem != null)
            {
                equipTemplate = hasWearItem.template as ConfigItemequip;
                wearingScore = equipTemplate.EquipScore;
            }

            //当队列中装备的评分较高时，取消之
            if (queueItem != hasWearItem && hasWearItem != null && queueItem != null && minScore < wearingScore)
            {
                RemoveItem(queueItem);
                queueItem = hasWearItem;
                minScore = wearingScore;
            }

            int itemScore = template.EquipScore;

            // The new item must strictly beat the baseline, and rings never take this path.
            // Example: worn 120 and queued 100 drops the queued piece; a new 130 is queued, while
            // a new 120 is rejected.
            if (itemScore > minScore && template.PartType != (int)EquipPart.Ring)
            {
                // When the baseline is the worn piece it is not in _list, so this removal changes
                // nothing.
                RemoveItem(queueItem);
                AddItem(item);
                return true;
            }
        }
        else
        {
            // Non-equipment is queued when its template marks quick use as YES or ONLY_ONCE.
            if ((int)QuickUseItemEnum.YES == item.template.showQuickUse ||
                (int)QuickUseItemEnum.ONLY_ONCE == item.template.showQuickUse)
            {
                AddItem(item);
                return true;
            }
            else if (MarryModel.ITEM_ID_FIRE == item.templateId 
                    && SceneControl.IsInMarryScene)
            {
                // A fire item in the marry scene is queued by CheckMarrigeBoonUse instead, and
                // this call still returns false.
                CheckMarrigeBoonUse();
            }
        }
        return false;
    }

    public int count
    {
        get
        {
            return _list.Count;
        }
    }

    /// <summary>
    /// 取下一个物品
    /// </summary>
    public ItemInfo Next()
    {
        ItemInfo item = null;
        if (_list.Count > 0)
        {
            // Takes the front item and removes it from the queue; an empty queue returns null.
            item = _list[0];
            RemoveItem(item);
        }
        return item;
    }

    public bool HandNext()
    {
        if (!_enabled)
        {
            return false;
        }

        //只放战斗时可以显示
        if (SceneControl.CurScene == null || SceneControl.CurScene.LoadProgress < 1f)
        {
            return false;
        }
        //战斗时不让打开窗口
        if (SceneControl.IsInBattleScene)
        {
            return false;
        }

        if (bag == null)
        {
            bag = ModelManager.Get<BagModel>();
        }
        if (wnd == null)
        {
            wnd = ViewManager.Get<WndQuickUseItem>();
        }
        RoleModel roleModel = ModelManager.Get<RoleModel>();
        Player me = null;
        if (roleModel.SelfScenePlayer != null)
        {
            me = roleModel.SelfScenePlayer.player;
        }
        if (me == null)
        {
            return false;
        }


        // Each call does at most one thing: a pending partner comes before queued items, and true
        // means something was shown or handled.
        if (_recommendPartners.Count > 0)
        {
            int id = _recommendPartners[0];
            wnd.ShowPartner(id);
            _recommendPartners.RemoveAt(0);
            return true;
        }
        if (count > 0)
        {
            HandleItem(Next(), me);
            return true;
        }
        return false;

    }

    private float _dirtyTime;

    public void UpdateDirtyTime()
    {
        // The stamp moves forward only while none is pending or the current stamp is under 0.3 s
        // old, so the deadline can be pushed back only briefly. Calls at 10.0 and 10.2 leave the
        // stamp at 10.2, a call at 10.6 is ignored, and Refresh runs at 11.0.
        if (_dirtyTime <= 0f || Time.time - _dirtyTime < 0.3f)
        {
            _dirtyTime = Time.time;
        }
    }

    // 检查是否及时使用药品提示
    private bool IsCanUseMedicineItem()
    {
        bool canNotice = false;

        // A notice is due only when the current dungeon's config has ExpMoreTip == 1 and no
        // experience pill is active; a pill whose expiry is still ahead of server time suppresses
        // it.
        if (RoleControl.MainRole.RoleBaseData != null)
        {
            int dungeonID = RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.dungeonid;
            ConfigDungeonconfig rt = ConfigManager.GetConfig<ConfigDungeonconfig>(dungeonID);
            if (rt != null)
            {
                //需要满足当前场景要显示
                if (rt.ExpMoreTip == 1)
                {
                    canNotice = true;
                }
            }
            //走到这里，认为准备显示，但是，如果玩家有经验药则直接退出
            if (canNotice)
            {
                int expiredTime = (RoleControl.SelfPlayerData.exp_pill_data == null) ? 0 : 
                    RoleControl.SelfPlayerData.exp_pill_data.expired_time - Util.GetServerTime();
                if (expiredTime < 0)
                    expiredTime = 0;

                if (expiredTime > 0)
                    canNotice = false;
            }
        }

        return canNotice;
    }

    private void OnCheckUseMedicineItem(object obj)
    {
        // Runs 2 s after a scene load, at most once per UTC day per player. The stored stamp is
        // year × 1000 + day of year, so day 45 of a year gives year × 1000 + 45, and a stored
        // stamp at or past today skips the check.
        TimerManager.SetTimeOut(2f, (int t) => 
        {
            WndQuickUseItem wnd = ViewManager.Get<WndQuickUseItem>();
            if (IsCanUseMedicineItem())
            {
                string key = string.Format("{0}_useMedicineInfo", RoleControl.SelfPlayerID);
                int dateTime = PlayerPrefs.GetInt(key, 0);

                int nowTime = DateTime.UtcNow.Year * 1000 + DateTime.UtcNow.DayOfYear;

                BagModel bagModel = ModelManager.Get<BagModel>();

                List<ItemInfo> itemList = bagModel.Pack.GetItemInfoListByType(ItemEnum.Medicine);

                if (dateTime >= nowTime)
                {
                    return;
                }
                if (itemList.Count > 0)
                {
                    // The medicine with the highest templateId is queued first.
                    itemList.Sort((ItemInfo a, ItemInfo b) =>
                    {
                        return b.templateId.CompareTo(a.templateId);
                    });
                    AddItem(itemList[0]);
                    if (wnd.IsVisible && wnd.info != null)
                    {
                        RemoveItem(wnd.info);
                    }
                    UpdateDirtyTime();
                }
                else
                {
                    WndNoticeBuyItem noticeWnd = ViewManager.Get<WndNoticeBuyItem>();
                    int costItemID = 710003;
                    string content = LanguageManager.GetWord(1000152);

                    // Confirming the prompt arms the auto-use flag, then checks the price against
                    // owned money; if money is short, it shows a tip and disarms the flag.
                    // Otherwise it sends the purchase, and OnBagUpdateEx uses the bought medicine
                    // when it arrives.
                    Action<int> okCall = (int i) =>
                    {
                        // 购买经验药之后自动使用
                        _autoUseMedicineAfterBuy = true;
                        var cfgMed = ConfigManager.GetConfig<ConfigShopconfig>(1305006);
                        int myMoney = ModelManager.Get<BagModel>().OwnMoneyEx(cfgMed.MoneyType);
                        int itemMon = cfgMed.Price;
                        if (itemMon > myMoney)//钱不够
                        {
                            MoneyUtil.ShowNotEnoughTip(cfgMed.MoneyType);
                            _autoUseMedicineAfterBuy = false;
                            return;
                        }
                        ModelManager.Get<StoreModel>().ReqShopBuy(1305006, 1);
                };
                    noticeWnd.Show(costItemID, content, okCall, LanguageManager.GetWord(1000153), "购买");

                }

                // The day stamp is written whether the medicine was queued or the buy prompt was
                // shown, so the reminder comes once per day even if it is declined.
                dateTime = PlayerPrefs.GetInt(key, 0);

                int UnLockday = DateTime.UtcNow.Year * 1000 + DateTime.UtcNow.DayOfYear;
                if (dateTime < UnLockday)
                {
                    PlayerPrefs.SetInt(key, UnLockday);
                }
            }
        });
    }

    // 检查是否自动使用过公平岛的装备
    private bool IsCanUseEquipFairly(out ItemInfo retItem)
    {
        bool notice = false;
        BagModel bag = ModelManager.Get<BagModel>();
        retItem = null;

        // Collects every ring from both the bag and the worn equipment.
        List<ItemInfo> fairlyTimeOutEquip = new List<ItemInfo>();

        ItemRoom room = bag.GetRoom(ModelConst.Room_Type_Bag);
        List<ItemInfo> items = room.AllItems;
        // 背包中
        for (int i = 0; i < items.Count; i ++ )
        {
            if (items[i] !=null && items[i] is ItemEquipInfo)
            {
                ConfigItemequip temp = items[i].template as ConfigItemequip;
                if (temp != null && temp.PartType == (int)EquipPart.Ring)
                {
                    fairlyTimeOutEquip.Add(items[i]);
                }
            }
        }
        room = bag.GetRoom(ModelConst.Room_Type_EquipBag);
        items = room.AllItems;
        //已穿戴 
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i] != null && items[i] is ItemEquipInfo)
            {
                ConfigItemequip temp = items[i].template as ConfigItemequip;
                if (temp != null && temp.PartType == (int)EquipPart.Ring)
                {
                    fairlyTimeOutEquip.Add(items[i]);
                }
            }
        }


        // Sorted by expiryDate descending, so the ring that expires last is checked.
        fairlyTimeOutEquip.Sort((ItemInfo a, ItemInfo b) =>
        {
            return b.expiryDate.CompareTo(a.expiryDate);
        });

        ItemInfo targetItem = null;
        if (fairlyTimeOutEquip.Count >0)
        {
            targetItem = fairlyTimeOutEquip[0];
        }

        if (targetItem != null && targetItem.expiryDate > 0)
        {
            float leftTime = Util.GetLeftTime(targetItem.expiryDate);

            // A notice is due only when even the latest-expiring ring has 3600 or less left; an
            // expiryDate of 0 or less never triggers it.
            if (leftTime <= 3600)
            {
                retItem = targetItem;
                notice = true;
            }
        }

        return notice;
    }

    // 检查是否使用过公平岛带限时时间的装备
    private bool IsCanUseEquipFairly_Ex()
    {
        bool retVal = false;

        string checkUseEquipFairlyTimeKey = string.Format("{0}_useEquipFairly", RoleControl.SelfPlayerID);
        int storeDateTime = PlayerPrefs.GetInt(checkUseEquipFairlyTimeKey, 0);

        int dateTime = DateTime.UtcNow.Year * 1000 + DateTime.UtcNow.DayOfYear;
        // True when the stored day stamp is earlier than today's year × 1000 + day-of-year stamp.
        if (storeDateTime < dateTime)
        {
            retVal = true;
        }
        return retVal;
    }

    private void OnCheckUseEquipFairly(object obj)
    {
        WndQuickUseItem wnd = ViewManager.Get<WndQuickUseItem>();
        ItemInfo itemEquip;

        if (IsCanUseEquipFairly(out itemEquip))
        {
            // On an allowed day the expiry window is shown and the next allowed day is stored.
            // Outside that, the ring is queued as a quick-use item. Both branches stop the polling
            // timer and mark the reminder as given.
            if (IsCanUseEquipFairly_Ex())
            {
                EndCheckEquipFairly();
                UIManager.Instance.ShowWnd<WndFairlyTimeOut>(itemEquip);
                _hasRemindEquipFairly = true;

                // The interval is read from the constants config once and cached; 0 means it has
                // not been loaded yet.
                if (0 == _equipFairlyInterval)
                {
                    var constTemplate = ConfigManager.GetConfig<ConfigConstconfig>((int)ConstTemplateID.EQUIP_FAIRLY_INTERVAL);

                    _equipFairlyInterval = (int)constTemplate.ConstValue;
                }

                string checkUseEquipFairlyTimeKey = string.Format("{0}_useEquipFairly", RoleControl.SelfPlayerID);

                // Stores today + interval - 1. With an interval of 3 on day D, D + 2 is stored, so
                // the day check passes again on day D + 3.
                int dateTime = DateTime.UtcNow.Year * 1000 + DateTime.UtcNow.DayOfYear + _equipFairlyInterval - 1;
                PlayerPrefs.SetInt(checkUseEquipFairlyTimeKey, dateTime);
            }
            else
            {
                AddItem(itemEquip);
                if (wnd.IsVisible && wnd.info != null)
                {
                    RemoveItem(wnd.info);
                }
                UpdateDirtyTime();
                _hasRemindEquipFairly = true;

                EndCheckEquipFairly();
            }
        }
    }

    // CHECK的条件中有是否加成场景，所有只能实时检查
    private int _checkEquipFairlyTimeId = -1;

    private void BeginCheckEquipFairly()
    {
        // Any running poll is removed first, so repeated scene loads never stack timers.
        if (-1 != _checkEquipFairlyTimeId)
        {
            TimerManager.RemoveTimer(_checkEquipFairlyTimeId);
            _checkEquipFairlyTimeId = -1;
        }

        // Polls with an interval of 30 and skips the check once a reminder has been given.
        _checkEquipFairlyTimeId = TimerManager.SetInterval(30, (int t) =>
        {
            if (!_hasRemindEquipFairly)
                OnCheckUseEquipFairly(null);
        });
    }

    private void EndCheckEquipFairly()
    {
        if (-1 != _checkEquipFairlyTimeId)
        {
            TimerManager.RemoveTimer(_checkEquipFairlyTimeId);
            _checkEquipFairlyTimeId = -1;
        }
    }

    public override void ClearOnChangeRole()
    {
        // Clears the partner and item queues and hides the window.
        _recommendPartners.Clear();
        _list.Clear();
        WndQuickUseItem wnd = ViewManager.Get<WndQuickUseItem>();
        wnd.IsVisible = false;
    }
}
