/*
 * Keeps the client-side copy of the player's item rooms (main bag, equip slots, storage and the
 * holy, godmark, pet and mount bags) in a dictionary keyed by room type. It also answers questions
 * about money, item counts and binding, builds the bag-related requests sent to the server, and
 * turns server replies into tips and events. The constructor must run before Init, because Init
 * registers the handlers that read the rooms. OnSelfInit runs once the self player exists: it
 * hooks the player's field callbacks and reinitialises every room. Shared state covers the static
 * last-built instance read by IsFull, the new-item slot flags and the flag for the first scene
 * load.
 */
using System.Collections.Generic;
using System.Linq;
using game_common.net_msg;
using ProtoBuf.Net;
using UnityEngine;

/// <summary>
/// Model registered with the model framework. Other code reaches it through
/// ModelManager.Get&lt;BagModel&gt;(), while the static IsFull property reads the static instance
/// instead.
/// </summary>
public class BagModel : ModelBase
{
    /// <summary>
    /// Set by every constructor call, so the last BagModel built wins. Only IsFull reads it, and
    /// IsFull reports full while it is null.
    /// </summary>
    static BagModel _inst;
    /// <summary>
    /// Stays false until the first onSceneLoaded after Init or after a role change. OnMsgAddItemRep
    /// uses it to hide gain tips for a new role before it has entered a scene.
    /// </summary>
    static bool _hasEverEnterScene;
    public static bool hasEverEnterScene
    {
        get { return _hasEverEnterScene; }   
    }

    /// <summary>
    /// Each room is stored with Dictionary.Add under its own RoomType. If two room types are equal,
    /// Add throws and construction fails. Two rooms are keyed by the literals 2 and 3 rather than
    /// ModelConst names, so the Warehouse and Equip properties find them only if their constants
    /// resolve to those keys.
    /// </summary>
    public BagModel()
    {
        _inst = this;
        ItemRoom equips = new ItemRoom(ModelConst.Room_Type_Bag);
        _roomMap.Add(equips.RoomType, equips);

        equips = new ItemRoom(2);
        _roomMap.Add(equips.RoomType, equips);

        ItemEquipRoom equip = new ItemEquipRoom(3);
        // Only the equip room is sized here. GetOperateState looks up its slot PartType - 1 to
        // find the item worn in that part.
        equip.SetRoomSize(8, 0, 0);
        _roomMap.Add(equip.RoomType, equip);

        equips = new ItemRoom(ModelConst.Room_Type_ManorStorage);
        _roomMap.Add(equips.RoomType, equips);

        equips = new ItemRoom(ModelConst.Room_Type_Temp);
        _roomMap.Add(equips.RoomType, equips);

        equips = new ItemRoom(ModelConst.Room_Type_HolyBag);
        _roomMap.Add(equips.RoomType, equips);

        equips = new ItemRoom(ModelConst.Room_Type_HolyEquipBag);
        _roomMap.Add(equips.RoomType, equips);

        equips = new ItemRoom(ModelConst.Room_Type_HandbookBag);
        _roomMap.Add(equips.RoomType, equips);

        equips = new ItemRoom(ModelConst.Room_Type_ShenyinBag);
        _roomMap.Add(equips.RoomType, equips);

        equips = new ItemRoom(ModelConst.Room_Type_ShenyinEquipBag);
        _roomMap.Add(equips.RoomType, equips);

        equips = new ItemRoom(ModelConst.Room_Type_Pet);
        _roomMap.Add(equips.RoomType, equips);

        equips = new ItemRoom(ModelConst.Room_Type_PetEquipBag);
        _roomMap.Add(equips.RoomType, equips);

        equips = new ItemRoom(ModelConst.Room_Type_Mount);
        _roomMap.Add(equips.RoomType, equips);

        equips = new ItemRoom(ModelConst.Room_Type_MountEquipBag);
        _roomMap.Add(equips.RoomType, equips);
    }

    /// <summary>
    /// Item big types (the Type column of the item configs) as the bag compares them.
    /// </summary>
    public static class ItemType
    {
        public const int EQUIP = (int)ItemEnum.Equip;
        /// <summary>
        /// Alias of EQUIP, so comparisons against either name behave the same.
        /// </summary>
        public const int EQUIPMENT = EQUIP;
        public const int HOLY_EQUIPMENT = (int)ItemClass.ItemHolyEquip;
        public const int PET_EQUIP = (int)ItemEnum.PetEquip;
        public const int MOUNT_EQUIP = (int)ItemEnum.MountEquip;
        public const int GODMARK_EQUIP = (int)ItemEnum.GodMarkEquip;
        // No use gives this value; it is numbered after ItemEnum's last type.
        public const int GUILD_PARTY_ITEM = 39;
    }

    // 物品room
    Dictionary<int, ItemRoom> _roomMap = new Dictionary<int, ItemRoom> ();
    // 其他不可显示的物品提示
    private List<int> _otherTips = new List<int>() { 516, 540, 541, 542 };
    /// <summary>
    /// Keys are main-bag slot indices that the server reported as newly filled. Every stored value
    /// is true, so only the presence of a key matters. Keys are cleared on bag sort and role
    /// change.
    /// </summary>
    Dictionary<int, bool> _newFlags = new Dictionary<int, bool>();
    // 背包不足告警贴士格子数
    int _bagLackSpack;
    // 宠物开启等级
    int _petOpenLevel;

    /// <summary>
    /// Registers three engine events and eleven network message handlers, then loads two refresh
    /// constants from formula config 0. If the config or its first cost row is missing or empty,
    /// BagConstant keeps whatever values it already had.
    /// </summary>
    public override void Init()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfInit);
        EventManager.Regist(EventEnum.onSceneLoaded, OnEnterScene);
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);

        MsgRouter.instance.AddMsgListener<MsgItemUseSuccRep>(OnMsgItemUseSuccRep);
        MsgRouter.instance.AddMsgListener<MsgAddItemRep>(OnMsgAddItemRep);
        MsgRouter.instance.AddMsgListener<MsgErrorInfo>(OnMsgErrorInfo);
        MsgRouter.instance.AddMsgListener<MsgBagRet>(OnMsgBagRet);
        MsgRouter.instance.AddMsgListener<MsgSellItem>(OnMsgSellItem);
        MsgRouter.instance.AddMsgListener<MsgResponseAddItemIndex>(OnMsgResponseAddItemIndex);
        MsgRouter.instance.AddMsgListener<MsgNoticeBuyMoney>(OnMsgNoticeMoneyLimit);
        MsgRouter.instance.AddMsgListener<MsgArrangeHouseDepResponse>(OnMsgArrangeHouseDepResponse);
        MsgRouter.instance.AddMsgListener<MsgResponseBuyExpireTimeItem>(OnMsgResponseBuyExpireTimeItem);

        MsgRouter.instance.AddMsgListener<MsgItemComposeResponse>(OnMsgResponseItemCompose);
        MsgRouter.instance.AddMsgListener<MsgBagFixResponse>(OnMsgResponseBagFix); 
        
        ConfigFormulasconfig formulas = ConfigManager.GetConfig<ConfigFormulasconfig>(0);
        if (formulas != null && formulas.CostList != null && formulas.CostList.Count > 0 && formulas.CostList[0].Count > 0)
        {
            // Example: a first row of {a, b} sets EquipSkillRefresh to a and
            // EquipSkillRefreshCostCount to b. A row with one element sets only the first.
            List<int> costs = formulas.CostList[0];
            if (costs.Count > 0)
                BagConstant.EquipSkillRefresh = costs[0];
            if (costs.Count > 1)
                BagConstant.EquipSkillRefreshCostCount = costs[1];
        }
    }

    /// <summary>
    /// OnEnterScene unregisters itself after the first scene load, so it is registered again here
    /// so that the next role also gets its first-scene flag. Only the new flags, the equip room and
    /// the main bag are cleared here. The other rooms are reset when OnSelfInit calls OnRelogin and
    /// Init on them.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        _hasEverEnterScene = false;
        EventManager.Regist(EventEnum.onSceneLoaded, OnEnterScene);
        ClearNewFlags();
        Equip.ClearDatas();
        ItemRoom room = GetRoom(ModelConst.Room_Type_Bag);
        room.Clear();
    }

    /// <summary>
    /// One-shot handler: it records the first scene load and removes itself until ClearOnChangeRole
    /// adds it back.
    /// </summary>
    void OnEnterScene(object obj)
    {
        _hasEverEnterScene = true;
        EventManager.UnRegist(EventEnum.onSceneLoaded, OnEnterScene);
    }

    /// <summary>
    /// Warns about a nearly full main bag and offers the pet equip window as the way out. Updates
    /// to any other room are ignored.
    /// </summary>
    void OnBagUpdate(object obj)
    {
        BagEvent evt = obj as BagEvent;
        if (evt.roomType != ModelConst.Room_Type_Bag)
            return;

        // Both thresholds load lazily from const configs the first time they are needed. Zero
        // means "not loaded", so a configured value of 0 is read again on every update.
        if (_bagLackSpack == 0)
        {
            ConfigConstconfig cfg = ConfigManager.GetConfig<ConfigConstconfig>(31);
            _bagLackSpack = (int)cfg.ConstValue;
        }

        if (_petOpenLevel == 0)
        {
            ConfigConstconfig cfg = ConfigManager.GetConfig<ConfigConstconfig>(855);
            _petOpenLevel = (int)cfg.ConstValue;
        }

        // With no self data the level counts as 0. That stops the prompt for any positive open
        // level.
        int curLevel = (RoleControl.SelfData != null) ? RoleControl.SelfData._level : 0;
        if (curLevel < _petOpenLevel)
            return;

        // Example: with a threshold of 5, a bag with 5 empty slots shows the notice and one with 6
        // does not. The window callback opens the pet equip select window.
        if (Pack.EmptySize <= _bagLackSpack)
        {
            ViewManager.Get<WndNoticeBuyItem>().Show(142701, "背包将满", (int i) => {
                UIManager.Instance.ShowWnd<WndPetNewEquipSelect>();
                return;
            }, "", "前往吞噬");
        }
    }

    /// <summary>
    /// Returns null for a room type that the constructor did not register. TryGetValue leaves room
    /// null in that case.
    /// </summary>
    public ItemRoom GetRoom(int type)
    {
        ItemRoom room = null;
        _roomMap.TryGetValue(type, out room);
        return room;
    }

    /// <summary>
    /// 仓库
    /// </summary>
    public ItemRoom Warehouse { get { return GetRoom(ModelConst.Room_Type_Storage); } }

    /// <summary>
    /// 主背包
    /// </summary>
    public ItemRoom Pack { get { return GetRoom(ModelConst.Room_Type_Bag); } }

    /// <summary>
    /// Cast with as, so this is null when the room under Room_Type_EquipBag is missing or is not an
    /// ItemEquipRoom.
    /// </summary>
    public ItemEquipRoom Equip { get { return GetRoom(ModelConst.Room_Type_EquipBag) as ItemEquipRoom; } }

    /// <summary>
    /// 家族仓库
    /// </summary>
    public ItemRoom HomeWarehouse { get { return GetRoom(ModelConst.Room_Type_ManorStorage); } }

    /// <summary>
    /// 临时仓库
    /// </summary>
    public ItemRoom TempWarehouse { get { return GetRoom(ModelConst.Room_Type_Temp); } }

    /// <summary>
    /// 神武背包
    /// </summary>
    public ItemRoom HolyPack { get { return GetRoom(ModelConst.Room_Type_HolyBag); } }

    /// <summary>
    /// 神武装备栏
    /// </summary>
    public ItemRoom HolyEquip { get { return GetRoom(ModelConst.Room_Type_HolyEquipBag); } }

    /// <summary>
    /// 图鉴
    /// </summary>
    public ItemRoom HandBook { get { return GetRoom(ModelConst.Room_Type_HandbookBag); } }

    /// <summary>
    /// 天印背包
    /// </summary>
    public ItemRoom GodMarkPack { get { return GetRoom(ModelConst.Room_Type_ShenyinBag); } }

    /// <summary>
    /// 天印装备栏
    /// </summary>
    public ItemRoom GodMarkEquip { get { return GetRoom(ModelConst.Room_Type_ShenyinEquipBag); } }

    /// <summary>
    /// 宠物背包
    /// </summary>
    public ItemRoom PetEquipPack { get { return GetRoom(ModelConst.Room_Type_PetEquipBag); } }

    /// <summary>
    /// 宠物装备栏
    /// </summary>
    public ItemRoom PetEquip { get { return GetRoom(ModelConst.Room_Type_Pet); } }

    /// <summary>
    /// 坐骑背包
    /// </summary>
    public ItemRoom MountEquipPack { get { return GetRoom(ModelConst.Room_Type_MountEquipBag); } }

    /// <summary>
    /// 坐骑装备栏
    /// </summary>
    public ItemRoom MountEquip { get { return GetRoom(ModelConst.Room_Type_Mount); } }

    #region 货币
    /// <summary>
    /// Fallback for money IDs that have no dedicated player field. It finds the first resource_list
    /// entry whose resource_id matches and returns its num. It returns 0 when there is no player
    /// data or no entry.
    /// </summary>
    public int _OwnMoney(int moneyID)
    {
        if (RoleControl.SelfPlayerData == null)
            return 0;

        var resList = RoleControl.SelfPlayerData.resource_list;
        var res = resList.FirstOrDefault(v => v.resource_id == moneyID);
        if (res != null)
            return res.num;
        return 0;
    }

    /// <summary>
    /// 拥有的货币值
    /// </summary>
    /// <param name="moneyID">货币id</param>
    public int OwnMoney(int moneyID)
    {
        // The player comes from the scene player, not from RoleControl. With no scene player every
        // ID returns 0. IDs 1, 2, 3, 6–9, 15 and 17–19 read named player fields. Every other ID
        // goes to the resource list; for example, ID 3 returns silver and ID 20 returns the
        // resource entry with id 20.
        RoleModel roleModel = ModelManager.Get<RoleModel>();
        Player player = null;
        if (roleModel.SelfScenePlayer != null)
            player = roleModel.SelfScenePlayer.player;
        if (player == null)
            return 0;

        switch (moneyID)
        {
            case 1:
                return player.yuan_bao;
            case 2:
                return player.gold;
            case 3:
                return player.silver;
            case 6:
                return player.arena_point;
            case 7:
                return player.contribution;
            case 8:
                return player.chivalrous;
            case 9:
                return player.nimbus;
            case 15:
                return player.item_stroge_exp;
            case 17:
                return player.task_nimbus;
            case 18:
                return player.gardener_point;
            case 19:
                return player.rune_point;
            default:
                return _OwnMoney(moneyID);
        }
    }

    /// <summary>
    /// IDs 1 and 2 are merged. Example: 100 yuan_bao and 50 gold give 150 whether 1 or 2 is asked.
    /// Any other ID goes straight to OwnMoney.
    /// </summary>
    public int OwnMoneyEx(int moneyID)
    {
        if (moneyID == 1 || moneyID == 2)
            return OwnMoney(1) + OwnMoney(2);
        return OwnMoney(moneyID);
    }

    /// <summary>
    /// Formats a count in tiers. Below 10000, including negatives, it prints the plain number. In
    /// [10000, 100000) and [1e8, 1e9) it passes a float quotient to a format word, so 25000 gives
    /// 2.5. In [100000, 1e8) and [1e9, 1e14) it uses integer division plus a unit word, so 123456
    /// gives "12" followed by word 1000155. From 1e14 up it divides by 1e14.
    /// </summary>
    public string ConvertCountToStringDesc(long count)
    {
        string s = string.Empty;
        if (count < 10000)
            s = count.ToString();
        else if (count >= 10000 && count < 100000)//10万以下显示到万
        {
            // Mathf.Round turns the long into a float, so the division keeps its fraction instead
            // of truncating.
            s = string.Format(LanguageManager.GetWord(1000154), Mathf.Round(count) / 10000);
        }
        else if (count >= 100000 && count < 10000 * 10000)
        {
            s = (count / 10000).ToString() + LanguageManager.GetWord(1000155);
        }
        else if (count >= 10000 * 10000 && count < 10000 * 10000 * 10)
        {
            s = string.Format(LanguageManager.GetWord(1000156), Mathf.Round(count) / (10000 * 10000));
        }
        else if (count >= 10000 * 10000 * 10 && count < 10000L * 10000 * 10000 * 100)
        {
            s = (count / (10000L * 10000)).ToString() + LanguageManager.GetWord(1000157);
        }
        else
        {
            s = (count / (10000L * 10000 * 10000 * 100)).ToString() + LanguageManager.GetWord(1000158);
        }
        return s;
    }

    #endregion

    /// <summary>
    /// 背包是否已经满了
    /// </summary>
    public static bool IsFull
    {
        get
        {
            // A missing instance counts as full, so callers refuse to add rather than crash.
            if (_inst == null) return true;
            return _inst.Pack.IsFull;
        }
    }

    // id是货币就返回货币数量，否则返回物品数量
    public static int NumOwn(int itemid, bool includeBind = true, int quality = 0, bool isOverDate = true)
    {
        // IDs below 1000 are treated as money, and the bind and quality arguments do not apply to
        // them. IDs of 1000 and up count items in the main bag only, through Pack.NumOf.
        BagModel model = ModelManager.Get<BagModel>();
        if (itemid < 1000)
            return model.OwnMoney(itemid);
        return model.Pack.NumOf(itemid, includeBind, quality);
    }

    /// <summary>
    /// True as soon as one stack of that template in the room is bound. A room with no such items
    /// gives false.
    /// </summary>
    public static bool HasBindMatByItemId(int itemId, int itemRoomType = ModelConst.Room_Type_Bag)
    {
        bool isBindItem = false;
        BagModel model = ModelManager.Get<BagModel>();
        ItemRoom room = model.GetRoom(itemRoomType);
        List<ItemInfo> items = room.GetItemsByID(itemId);
        for (int i = 0; i < items.Count; i++)
        {
            var item = items[i];
            if (item != null && item.isBind)
            {
                isBindItem = true;
                break;
            }
        }
        return isBindItem;
    }

    public static bool IsBindMatByItemInfo(ItemInfo itemInfo)
    {
        return itemInfo != null && itemInfo.isBind;
    }

    /// <summary>
    /// An empty slot yields a null ItemInfo, which counts as not bound.
    /// </summary>
    public static bool IsBindMatBySlot(int slot, int itemRoomType = ModelConst.Room_Type_Bag)
    {
        BagModel model = ModelManager.Get<BagModel>();
        ItemInfo itemInfo = null;
        ItemRoom room = model.GetRoom(itemRoomType);
        itemInfo = room.GetItem(slot);

        return IsBindMatByItemInfo(itemInfo);
    }

    /// <summary>
    /// 根据物品id查找符合数量的物品
    /// </summary>
    /// <returns>The cost item position.</returns>
    /// <param name="itemid">物品id</param>
    /// <param name="count">消耗个数</param>
    /// <param name="costItems">查找出来的物品列表</param>
    public static int GetCostItemPos(int itemid, int count, List<ItemPos> costItems, int roomType = ModelConst.Room_Type_Bag, int quality = 0)
    {
        // Walks the room's slots from 0 upward and takes stacks of the template whose quality is
        // at least the minimum, stopping once count reaches 0 or below. Each ItemPos takes the
        // smaller of the remaining need and the stack size. The return value is the amount still
        // missing; zero or negative means there is enough. Example: needing 5 from stacks of 3 and
        // 4 adds entries for 3 and 2 and returns -2. Pass null costItems to only count. An unknown
        // room type falls back to the main bag.
        BagModel model = ModelManager.Get<BagModel>();
        ItemRoom room = model.GetRoom(roomType);
        if (room == null)
            room = model.Pack;
        for (int i = 0; count > 0 && i < room.RoomSize; ++i)
        {
            ItemInfo itemInfo = room.GetItem(i);
            if (itemInfo != null && itemInfo.templateId == itemid && itemInfo.quality >= quality)
            {
                if (costItems != null)
                {
                    ItemPos item = new ItemPos();
                    item.bag_type = room.RoomType;
                    item.bag_index = i;
                    item.item_num = System.Math.Min(count, itemInfo.count);
                    costItems.Add(item);
                }

                count -= itemInfo.count;
            }
        }

        return count;
    }

    /// <summary>
    /// Returns 1 when sex or career does not fit. Otherwise it compares EquipScore with the item
    /// worn in the matching room: 2 if that slot is empty or the new score is higher, 0 if the
    /// scores are equal, 3 if lower. Item types not listed, and godmark items whose SubType is not
    /// 0, stay 0. Example: a new score of 120 against a worn 100 gives 2.
    /// </summary>
    public int GetOperateState(ConfigItemBase info)
    {
        int state = 0;
        BagModel model = ModelManager.Get<BagModel>();

        if (info != null)
        {
            bool sexValid = ItemUtil.IsSexOK(info);
            bool isCareerOk = ItemUtil.IsCareerOK(info);
            if (!sexValid || !isCareerOk)
            {
                state = 1;
            }
            else
            {          
                if (info.Type == ItemType.EQUIPMENT)
                {
                    ConfigItemequip t1 = info as ConfigItemequip;
                    if (t1 != null)
                    {
                        // Part types start at 1 and slots at 0, so part type n is looked up in
                        // slot n - 1.
                        ItemEquipInfo existEquip = model.Equip.GetItem(t1.PartType - 1) as ItemEquipInfo;
                        ConfigItemequip equip = null;
                        if (existEquip != null)
                            equip = existEquip.template as ConfigItemequip;
                        int stat = equip == null ? 2 : t1.EquipScore == equip.EquipScore ? 0 : t1.EquipScore > equip.EquipScore ? 2 : 3;
                        state = stat;
                    }
                }
                else if (info.Type == ItemType.HOLY_EQUIPMENT)
                {
                    ConfigItemholyequip t1 = info as ConfigItemholyequip;
                    if (t1 != null)
                    {
                        ItemEquipInfo existEquip = model.HolyEquip.GetItem(t1.PartType - 1) as ItemEquipInfo;
                        ConfigItemholyequip equip = null;
                        if (existEquip != null)
                            equip = existEquip.template as ConfigItemholyequip;
                        int stat = equip == null ? 2 : t1.EquipScore == equip.EquipScore ? 0 : t1.EquipScore > equip.EquipScore ? 2 : 3;
                        state = stat;
                    }
                }
                else if (info.Type == ItemType.PET_EQUIP)
                {
                    ConfigItempetequip t1 = info as ConfigItempetequip;
                    if (t1 != null)
                    {
                        ItemEquipInfo existEquip = model.PetEquip.GetItem(t1.PartType - 1) as ItemEquipInfo;
                        ConfigItempetequip equip = null;
                        if (existEquip != null)
                            equip = existEquip.template as ConfigItempetequip;
                        int stat = equip == null ? 2 : t1.EquipScore == equip.EquipScore ? 0 : t1.EquipScore > equip.EquipScore ? 2 : 3;
                        state = stat;
                    }
                }
                else if (info.Type == ItemType.MOUNT_EQUIP)
                {
                    ConfigItemmountequip t1 = info as ConfigItemmountequip;
                    if (t1 != null)
                    {
                        ItemEquipInfo existEquip = model.MountEquip.GetItem(t1.PartType - 1) as ItemEquipInfo;
                        ConfigItemmountequip equip = null;
                        if (existEquip != null)
                            equip = existEquip.template as ConfigItemmountequip;
                        int stat = equip == null ? 2 : t1.EquipScore == equip.EquipScore ? 0 : t1.EquipScore > equip.EquipScore ? 2 : 3;
                        state = stat;
                    }
                }
                else if (info.Type == ItemType.GODMARK_EQUIP && info.SubType == 0)
                {
                    ConfigItemgodmark t1 = info as ConfigItemgodmark;
                    if (t1 != null)
                    {
                        ItemEquipInfo existEquip = model.GodMarkEquip.GetItem(t1.PartType - 1) as ItemEquipInfo;
                        ConfigItemgodmark equip = null;
                        if (existEquip != null)
                            equip = existEquip.template as ConfigItemgodmark;
                        int stat = equip == null ? 2 : t1.EquipScore == equip.EquipScore ? 0 : t1.EquipScore > equip.EquipScore ? 2 : 3;
                        state = stat;
                    }
                }
            }
        }
        return state;
    }

    /// <summary>
    /// Runs on selfPlayerCreated, so SelfScenePlayer is expected to exist. Each field callback
    /// turns a change into an event. Then every room gets OnRelogin followed by Init, in that
    /// order, and equipment utilities are set up last.
    /// </summary>
    void OnSelfInit(object obj)
    {
        RoleModel roleModel = ModelManager.Get<RoleModel>();

        roleModel.SelfScenePlayer.player.RegisterFieldUpdateCallBack("yuan_bao", On_YuanBaoChange);
        roleModel.SelfScenePlayer.player.RegisterFieldUpdateCallBack("gold", OnGoldChange);
        roleModel.SelfScenePlayer.player.RegisterFieldUpdateCallBack("silver", OnSilverChange);
        roleModel.SelfScenePlayer.player.RegisterFieldUpdateCallBack("experience", OnExperienceChange);
        roleModel.SelfScenePlayer.player.RegisterFieldUpdateCallBack("vigor", OnVigorChange);
        roleModel.SelfScenePlayer.player.RegisterFieldUpdateCallBack("arena_point", OnArenaPointChange);
        roleModel.SelfScenePlayer.player.RegisterFieldUpdateCallBack("contribution", OnContributionChange);
        roleModel.SelfScenePlayer.player.RegisterFieldUpdateCallBack("chivalrous", OnChivalrousChange);
        roleModel.SelfScenePlayer.player.RegisterFieldUpdateCallBack("nimbus", OnNimbusChange);
        roleModel.SelfScenePlayer.player.RegisterFieldUpdateCallBack("player_name", OnRename);
        roleModel.SelfScenePlayer.player.RegisterFieldUpdateCallBack("task_nimbus", OnTaskNimbusChange);
        roleModel.SelfScenePlayer.player.RegisterFieldUpdateCallBack("gardener_point", OnGardenerPointChange);
        roleModel.SelfScenePlayer.player.RegisterFieldUpdateCallBack("rune_point", OnRunePointChange);
        roleModel.SelfScenePlayer.player.RegisterFieldUpdateCallBack("resource_list", OnResourceListChange);

        Dictionary<int, ItemRoom>.Enumerator e = _roomMap.GetEnumerator();// GetEnumerator 1个gc
        while (e.MoveNext())
        {
            KeyValuePair<int, ItemRoom> pair = e.Current;
            pair.Value.OnRelogin(null);
            e.Current.Value.Init();
        }

        EquipUtil.Setup(true);
    }

    /// <summary>
    /// The MoneyUpdate IDs 1, 2, 3, 6–9 and 17–19 sent by these handlers match OwnMoney's switch
    /// cases, so a listener can read the new value with OwnMoney(id).
    /// </summary>
    void On_YuanBaoChange()
    {
        EventManager.Send(EventEnum.MoneyUpdate, 1);
    }

    void OnGoldChange()
    {
        EventManager.Send(EventEnum.MoneyUpdate, 2);
    }

    void OnSilverChange()
    {
        EventManager.Send(EventEnum.MoneyUpdate, 3);
    }

    void OnExperienceChange()
    {
        // Experience and vigor use IDs 4 and 5. OwnMoney has no case for them, so reading them
        // through OwnMoney goes to the resource list.
        EventManager.Send(EventEnum.MoneyUpdate, 4);
    }

    void OnVigorChange()
    {
        EventManager.Send(EventEnum.MoneyUpdate, 5);
    }

    void OnArenaPointChange()
    {
        EventManager.Send(EventEnum.MoneyUpdate, 6);
    }

    void OnContributionChange()
    {
        EventManager.Send(EventEnum.MoneyUpdate, 7);
    }

    void OnChivalrousChange()
    {
        EventManager.Send(EventEnum.MoneyUpdate, 8);
    }

    void OnNimbusChange()
    {
        EventManager.Send(EventEnum.MoneyUpdate, 9);
    }

    void OnTaskNimbusChange()
    {
        EventManager.Send(EventEnum.MoneyUpdate, 17);
    }

    void OnGardenerPointChange()
    {
        EventManager.Send(EventEnum.MoneyUpdate, 18);
    }

    void OnRunePointChange()
    {
        EventManager.Send(EventEnum.MoneyUpdate, 19);
    }

    /// <summary>
    /// 货币类型改变
    /// </summary>
    void OnResourceListChange()
    {
        // The null payload does not name a currency, so listeners treat any resource-list money as
        // possibly changed.
        EventManager.Send(EventEnum.MoneyUpdate, null);
    }

    void OnRename()
    {
        EventManager.Send(EventEnum.Rename, null);
    }

    void OnSelfUpdate(object obj)
    {
        EquipUtil.Setup(false);
    }

    #region 物品使用
    /// <summary>
    /// Error code 3 is dropped with no tip. For 39000 the stored gift code and the player name go
    /// to the SDK first, and the error text is still shown afterwards.
    /// </summary>
    void OnMsgErrorInfo(Msg m, BaseConnector connector)
    {
        MsgErrorInfo rep = m as MsgErrorInfo;
        if (rep.error_code == 3)
            return;

        if (rep.error_code == 39000)
        {
            string player_name = RoleControl.SelfData.SyncData.player.player_name;
            string code = ModelManager.Get<RewardModel>().giftCode;
            SDK.SendGiftCode(code,player_name);
        }
        UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(LanguageManager.GetError(rep.error_code, rep.param));
    }

    void OnMsgBagRet(Msg m, BaseConnector connector)
    {
        MsgBagRet rep = m as MsgBagRet;
        // The ret enum is cast to int so it can be looked up as an error text id.
        UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(LanguageManager.GetError((int)rep.ret));
    }

    public void ReqExtendBag()
    {
        MsgExpandBagSize msg = new MsgExpandBagSize();
        NetManager.SendMsg(msg);
    }

    public void ReqExtendWarehouse()
    {
        MsgExpandDepSize msg = new MsgExpandDepSize();
        NetManager.SendMsg(msg);
    }

    public void ReqAddItem(int id, int count, bool isbind)
    {
        // The bool is sent as 1 for bound and 0 for unbound.
        NetManager.SendMsg(new MsgTestAddBag(){ itemid = id, num = count, isbind =  isbind?1:0});
    }

    /// <summary>
    /// The item is read from the main bag by slot index and checked with tips on. If any check
    /// fails, nothing is sent. For items of Type 9 and SubType 0, param1 is replaced by the whole
    /// stack count.
    /// </summary>
    public void ReqUseItem(int index, int itemId,int count=1, int param1= 0, int param2= 0)
    {
        ItemInfo item = Pack.GetItem(index);
        if (!CheckUseItem(item))
            return;

        if (item.template.Type == 9 && item.template.SubType == 0)
        {
            param1 = item.count;
        }
        
        NetManager.SendMsg(new MsgBagItemUse { index = index, itemid = itemId, usetimes = count, param1 = param1, param2 = param2 });
    }

    /// <summary>
    /// Checks run in a fixed order, and the first one that fails shows its tip (when showTip is
    /// set) and returns false. The order is: null item, cross-server ban, battle ban, missing
    /// template, missing scene player, career, minimum level, maximum level, sex, guild membership
    /// for GUILD_PARTY_ITEM, then ItemUseSpecialChecker.
    /// </summary>
    public static bool CheckUseItem(ItemInfo item, bool showTip = true)
    {
        if (item == null)
        {
            if (showTip)
                UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(LanguageManager.GetWord(1000159));
            return false;
        }

        if (RoleControl.SelfData != null
            && RoleControl.SelfData.isInCrossServer
            && item.template.ForbidUseCrossServer)
        {
            if (showTip)
                QuickTips.ShowMsg(109001);
            return false;
        }

        if (item.template.ForbidInBattle && SceneControl.IsInBattleScene)
        {
            if (showTip)
                QuickTips.ShowMsg(10012);
            return false;
        }

        ConfigItemBase template = item.template;
        if (template == null)
            return false;

        RoleModel roleModel = ModelManager.Get<RoleModel>();
        if (roleModel.SelfScenePlayer == null || roleModel.SelfScenePlayer.player == null)
        {
            if (showTip)
                UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(LanguageManager.GetWord(1000160));
            return false;
        }

        // Career 0 or below means any career. On a mismatch the tip names the required career from
        // its config, or shows the raw id when that config is missing.
        if (template.Career > 0 && template.Career != roleModel.SelfScenePlayer.career)
        {
            ConfigCareerinstroduce cfg = ConfigManager.GetConfig<ConfigCareerinstroduce>(template.Career);
            if (cfg == null)
            {
                if (showTip)
                    UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(LanguageManager.GetWord(1000161) + template.Career);
            }
            else
            {
                if (showTip)
                    UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(LanguageManager.GetError(2006, cfg.career));
            }

            return false;
        }

        if (roleModel.SelfScenePlayer.player.level < template.UseLevel)
        {
            if (showTip)
                UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(LanguageManager.GetError(2007, template.UseLevel));
            return false;
        }

        // A UseLevelMax of 0 or below means no upper limit.
        if (template.UseLevelMax > 0 && roleModel.SelfScenePlayer.player.level > template.UseLevelMax)
        {
            if (showTip)
                UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(string.Format(LanguageManager.GetWord(1000162), template.UseLevelMax));
            return false;
        }

        // A negative Sex means the item fits either sex. Otherwise it must equal the player's sex
        // exactly.
        if (template.Sex >= 0 && roleModel.SelfScenePlayer.player.sex != template.Sex)
        {
            if (showTip)
                UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(LanguageManager.GetError(2007, template.Sex >= 1 ? LanguageManager.GetWord(1000163) : LanguageManager.GetWord(1000164)));
            return false;
        }

        if (template.Type == ItemType.GUILD_PARTY_ITEM 
            && !ModelManager.Get<GuildModel>().IsInGuildByGuildId())
        {
            if (showTip)
                QuickTips.ShowMsg(LanguageManager.GetWord(9081));
            return false;
        }

        if(!ItemUseSpecialChecker.Check(template, showTip))
            return false;

        return true;
    }


    /// <summary>
    /// Compares two item configs by use limits. Career and sex only conflict when both sides set
    /// them (career &gt; 0, sex &gt;= 0). The level flag picks whether Level or UseLevel must be
    /// equal. Example: target career 0 and config career 2 pass the career check. The same
    /// reference always matches.
    /// </summary>
    public static bool MatchByUseLimit(ConfigItemBase target, ConfigItemBase cfgItem, bool level = true )
    {
        if (target == cfgItem)
            return true;

        if (target.Career != cfgItem.Career && target.Career > 0 && cfgItem.Career>0)
            return false;

        if (level)
        {
            if (target.Level != cfgItem.Level)
                return false;
        }
        else
        {
            if (target.UseLevel != cfgItem.UseLevel)
                return false;
        }

        if (target.Sex != cfgItem.Sex&& cfgItem.Sex >= 0 && target.Sex >= 0)
            return false;

        return true;
    }

    void OnMsgItemUseSuccRep(Msg m, BaseConnector connector)
    {
    }
    #endregion

    /// <summary>
    /// The order of steps matters. Missing self data stops everything, and log type 537 is dropped
    /// before any event. The two events fire even when the tips that follow are suppressed, for a
    /// new role before its first scene and for log types in _otherTips.
    /// </summary>
    void OnMsgAddItemRep(Msg m, BaseConnector connector)
    {
        if (RoleControl.SelfData == null
            || RoleControl.SelfData.SyncData == null
            || RoleControl.SelfData.SyncData.player == null)
        {
            return;
        }

        var wnd = ViewManager.Get<WndGetNewItem>();
        MsgAddItemRep msg = m as MsgAddItemRep;

        if (msg.log_type == 537) //537 表示puppet路过NPC系统自动获得仙石
            return;

        //发送添加物品时触发转发给需要物品名称打印的广播接收者
        EventManager.Send(EventEnum.OnAddItemToDisplaySystem, msg);
        EventManager.Send(EventEnum.OnBagAddItem, msg.items);

        //进游戏之前新手所做的操作不显示tips
        if (LoginModel.isnewRole && !_hasEverEnterScene)
            return;

        //需要的tip会自动弹出
        if (_otherTips.Contains(msg.log_type))
            return;

        int worldLevel = ModelManager.Get<WorldLevelModel>().WorldLevel;

        for (int i = 0; i < msg.items.Count; i++)
        {
            // Items without a config are logged and skipped, so one bad id does not stop tips for
            // the rest.
            ConfigItemBase template = ConfigManager.GetConfig<ConfigItemBase>(msg.items[i].itemid);
            if (template == null)
            {
                Debug.LogError(string.Format("msgAddItem id can not find id{0}", msg.items[i].itemid));
                continue;
            }

            if (template.SubType == 11 && CommonActivityModel.IsPlayingNewYearEffect)
                continue;

            // Template 10 gets its own text, and template 4 gets the experience text with bonus
            // parts. Both skip the window and the generic tip below.
            if (template.ID == 10)
            {
                UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(LanguageManager.GetWord(10013, msg.items[i].num.ToString()));
                continue;
            }

            if (template.ID == 4)
            {
                var tips = GetExpTips(template.ItemName, msg.items[i].num, msg.notice_type, msg.items[i].rate, msg.items[i].fight_rate, 10008);
                QuickTips.ShowMsg(tips);
                continue;
            }

            // 转动符文轮盘不需要提示
            if (ViewManager.Get<WndWingStoneBuy>().IsVisible && ModelManager.Get<RunesModel>().IsRune(template.ID))
                continue;
            // 背包系统的不显示tip
            if (ViewManager.Get<WndBag>().IsVisible && ViewManager.Get<WndBag>().GetEquipComposeView().IsVibile())
                continue;
            if (ViewManager.Get<WndEquip>().IsVisible && ViewManager.Get<WndEquip>().IsPanelVisible(0, 2))
                continue;

            // Uses the same 1000 split as NumOwn. IDs of 1000 and up are items and go into the
            // new-item window with a quality-coloured tip. Lower IDs are money and get text only.
            if (template.ID >= 1000)
            {
                wnd.AddItem(msg.items[i].itemid, msg.items[i].num, msg.items[i].quality);

                // 有获得道具的铜钱小飘字需要显示品质颜色
                string s = "<color=#" + Quality.GetQualityColorStr(template.Quality) + ">{0}</color>";
                string itemName = string.Format(s, template.ItemName);
                UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(string.Format("获得了{0}X{1}", itemName, msg.items[i].num.ToString()));
            }
            else
            {
                // 金币 银币 元宝 小飘字改为图片显示
                string itemShow = LanguageManager.GetWord(10008, template.ItemName, msg.items[i].num.ToString());
                // The inline icon replaces the language text only when a scene exists and the
                // sprite for template 1, 2 or 3 can be loaded. Otherwise the word text stays.
                if (SceneControl.CurScene != null)
                {
                    if (template.ID == 1 && HasExtendIcon("chat_yuanbao"))
                    {
                        itemShow = string.Format("获得了<quad name=chat|{0}| |30 size=30 width=1 />X{1}", "chat_yuanbao",msg.items[i].num);
                    }
                    else if (template.ID == 2 && HasExtendIcon("chat_bangdingyuanbao"))
                    {
                        itemShow = string.Format("获得了<quad name=chat|{0}| |30 size=30 width=1 />X{1}", "chat_bangdingyuanbao", msg.items[i].num);
                    }
                    else if (template.ID == 3 && HasExtendIcon("chat_yinbi"))
                    {
                        itemShow = string.Format("获得了<quad name=chat|{0}| |30 size=30 width=1 />X{1}", "chat_yinbi", msg.items[i].num);
                    }
                }
                UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(itemShow);
            }
        }
    }

    /// <summary>
    /// True only if the asset under "ui/chat" exists and is a Sprite.
    /// </summary>
    public bool HasExtendIcon(string assetName)
    {
        var texture = ResourceManager.GetAsset("ui/chat", assetName) as Sprite;
        return texture != null;
    }

    /// <summary>
    /// Builds the gain text, then appends bonus segments. Bits 1, 2 and 3 of type select the world,
    /// stable-team and guild-team bonus, and each is added only when its rate is positive. A rate
    /// above 1 adds (rate - 1) * 100 with no decimals, so 1.5 gives "50". A fightRate of 0.2 gives
    /// "20".
    /// </summary>
    public string GetExpTips(string itemName, double itemNum, int type, double rate, double fightRate = 0, int lanuageId = 10008)
    {
        var sb = new System.Text.StringBuilder();
        string itemShow = LanguageManager.GetWord(lanuageId, itemName, itemNum.ToString());
        // The icon form applies only to the default text id with the experience item name, inside
        // a scene, when the sprite exists.
        if (lanuageId == 10008 && itemName.Equals("经验") && SceneControl.CurScene != null && HasExtendIcon("chat_exp"))
        {
            itemShow = string.Format("获得了<quad name=chat|{0}| |30 size=30 width=1 />X{1}", "chat_exp", itemNum);
        }
        sb.Append(itemShow);

        WorldLevelModel worldLevelModel = ModelManager.Get<WorldLevelModel>();
        if (IsByteMatch(type, WORLD_EXP_BYTE_OFFSET) && worldLevelModel.ExpRatio > 0)
            sb.Append(LanguageManager.GetWord(7002, worldLevelModel.ExpRatio * 100));

        TeamModel teamModel = ModelManager.Get<TeamModel>();
        if (IsByteMatch(type, TEAM_STABLE_EXP_BYTE_OFFSET) && teamModel.StableTeamRate > 0)
            sb.Append(LanguageManager.GetWord(7003, teamModel.StableTeamRate));

        if (IsByteMatch(type, TEAM_GUILD_EXP_BYTE_OFFSET) && teamModel.GuildTeamRate > 0)
            sb.Append(LanguageManager.GetWord(7004, teamModel.GuildTeamRate));

        if (rate > 1)
            sb.Append(LanguageManager.GetWord(10014, ((rate - 1) * 100).ToString("f0")));

        if (fightRate > 0)
            sb.Append(LanguageManager.GetWord(10015, (fightRate * 100).ToString("f0")));

        return sb.ToString();
    }

    /// <summary>
    /// Tests a single bit. Example: a value of 6 (binary 110) matches offsets 1 and 2 but not 3.
    /// </summary>
    bool IsByteMatch(int value, int offset)
    {
        int mask = 1 << offset;
        int masked = value & mask;
        return masked > 0;
    }

    const int WORLD_EXP_BYTE_OFFSET = 1;
    const int TEAM_STABLE_EXP_BYTE_OFFSET = 2;
    const int TEAM_GUILD_EXP_BYTE_OFFSET = 3;

    /// <summary>
    /// New flags are keyed by slot index, so they are cleared as soon as the sort request goes out,
    /// not when the reply arrives.
    /// </summary>
    public void ReqFixBag()
    {
        MsgBagFix msg = new MsgBagFix();
        NetManager.SendMsg(msg);
        ClearNewFlags();  // 留下的new标记
    }
    
    void OnMsgResponseBagFix(Msg m, BaseConnector connector)
    {
        // After the server sorts the bag, every pack item goes through the quick-use check again.
        AdjustCanUseItem();
    }

    public void ReqFixWarehouse()
    {
        MsgDepFix msg = new MsgDepFix();
        NetManager.SendMsg(msg);
    }

    public void ReqMoveToWarehouse(int index)
    {
        // Checked against the client copy only: a warehouse whose used size has reached its room
        // size blocks the request with a tip.
        if (Warehouse.UsedSize >= Warehouse.RoomSize)
        {
            UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(LanguageManager.GetWord(1000165));
            return;
        }
        MsgBagToDep msg = new MsgBagToDep();
        msg.index = index;
        NetManager.SendMsg(msg);
    }

    public void ReqMoveToBag(int index)
    {
        if (Pack.UsedSize >= Pack.RoomSize)
        {
            UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(LanguageManager.GetWord(1000166));
            return;
        }
        MsgDepToBag msg = new MsgDepToBag();
        msg.index = index;
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// 向家族背包里存物品
    /// </summary>
    /// <param name="index"></param>
    public void ReqMoveToHomeBag(int index)
    {
        MsgSaveHouseDepRequest msgSaveHouseDepRequest = new MsgSaveHouseDepRequest();
        msgSaveHouseDepRequest.from_pos = index;
        // to_pos is sent as -1 rather than a chosen target slot. ReqMoveFromHomeBag does the same.
        msgSaveHouseDepRequest.to_pos = -1;
        NetManager.SendMsg(msgSaveHouseDepRequest);
    }

    /// <summary>
    /// 从家族背包取出来
    /// </summary>
    /// <param name="index"></param>
    public void ReqMoveFromHomeBag(int index)
    {
        MsgTakeHouseDepRequest msgTakeHouseDepRequest = new MsgTakeHouseDepRequest();
        msgTakeHouseDepRequest.from_pos = index;
        msgTakeHouseDepRequest.to_pos = -1;
        NetManager.SendMsg(msgTakeHouseDepRequest);
    }

    public void ReqMoveFromTemp(int index)
    {
        var req = new MsgTempDepToBagRequest();
        req.index = index;
        NetManager.SendMsg(req);
    }

    public void ReqArrangeHomeWarehouse()
    {
        MsgArrangeHouseDepRequest msg = new MsgArrangeHouseDepRequest();
        NetManager.SendMsg(msg);
    }

    public void ReqSell(ItemInfo item, int num)
    {
        // Sends the item's current slot and template id, so the ItemInfo must still match what is
        // in that slot.
        NetManager.SendMsg(new MsgSellItem() { index = item.slot, itemid = item.templateId, num = num });
    }

    void OnMsgSellItem(Msg m, BaseConnector connector)
    {
        UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(LanguageManager.GetWord(1000167));
    }

    void OnMsgResponseAddItemIndex(Msg m, BaseConnector connector)
    {
        MsgResponseAddItemIndex msg = m as MsgResponseAddItemIndex;
        // Every reported index is set to true. Repeated indices just overwrite the same entry.
        for (int i = 0; i < msg.indexlist.Count; i++)
            _newFlags[msg.indexlist[i]] = true;
    }

    /// <summary>
    /// Shows the money's name with a limit text. ID 1 opens the recharge tab. ID 3 opens the Lua
    /// share window when sharing can give coin, and otherwise the silver exchange tab. ID 2 and
    /// unknown IDs show only the tip. A money type with no config shows nothing.
    /// </summary>
    void OnMsgNoticeMoneyLimit(Msg m, BaseConnector connector)
    {
        MsgNoticeBuyMoney msg = m as MsgNoticeBuyMoney;
        ConfigItemmoney config = ConfigManager.GetConfig<ConfigItemmoney>(msg.money_type);
        if (config == null)
            return;

        QuickTips.ShowMsg(config.ItemName + LanguageManager.GetWord(1000152));
        switch (config.ID)
        {
            case 1:
                {
                    ViewManager.Get<WndMoneyChange>().Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.Recharge);
                    break;
                }
            case 3:
                {
                    if (HWModel.IsCanGetCoinFromShare())
                    {
                        LuaManager.Instance.SetLuaWndVisible("WndSelectGetCoinWay", true);
                    }
                    else
                    {
                        ViewManager.Get<WndMoneyChange>().Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.SilverExchange);
                    }
                    break;
                }
            case 2:
                {
                    break;
                }
        }
    }

    /// <summary>
    /// 弹出提示使用银币替代贡献值升级技能
    /// </summary>
    /// <param name="contributionCost">消耗的贡献值</param>
    void ShowUseSilverExchange(int contributionCost, SkillLevelInfo template)
    {
        // The silver shown is contributionCost multiplied by const 1037's value. Confirming asks
        // SkillLearnModel for a batch upgrade of just this skill, with 1 as the second argument.
        ViewManager.Get<WndAlert>().Show(string.Format(LanguageManager.GetWord(1000168), contributionCost * ConfigManager.GetConfig<ConfigConstconfig>(1037).ConstValue, contributionCost), LanguageManager.GetWord(1000040), LanguageManager.GetWord(1000041),
            null, (object obj) =>
            {
                SkillLearnModel model = ModelManager.Get<SkillLearnModel>();
                model.ReqBatchUpgradeSkill(new List<int> { template.skillId }, 1);
            });
    }

    /// <summary>
    /// An item counts as a compose material exactly when a compose config exists under its id.
    /// </summary>
    public bool IsComposeMat(int itemId)
    {
        ConfigCompose cfgCompose = ConfigManager.GetConfig<ConfigCompose>(itemId);
        return cfgCompose != null;
    }

    /// <summary>
    /// First gathers main-bag stacks that have a compose config. It returns true at the first one
    /// whose ShowCanCompose is 1, whose owned count reaches Num, and whose cost is covered. Cost
    /// parses to [id, amount]. Example: if it parses to [3, 500], the player needs at least 500 of
    /// money ID 3. Several stacks of one template are checked repeatedly with the same totals.
    /// </summary>
    public bool IsCanCompose()
    {
        bool be = false;
        List<ItemInfo> cosMats = new List<ItemInfo>();
        ItemRoom room = GetRoom(ModelConst.Room_Type_Bag);
        List<ItemInfo> items = room.AllItems;
        for (int i = 0; i < items.Count; i++)
            if (IsComposeMat(items[i].templateId))
                cosMats.Add(items[i]);

        for (int i = 0; i < cosMats.Count; i++)
        {
            ItemInfo itemInfo = cosMats[i];
            ConfigCompose cfgCompose = ConfigManager.GetConfig<ConfigCompose>(itemInfo.templateId);
            int itemNum = NumOwn(itemInfo.templateId, true);
            List<int> costItems = StringUtil.FormatStr2IntList(cfgCompose.Cost);
            if (cfgCompose.ShowCanCompose == 1 && itemNum >= cfgCompose.Num
                && NumOwn(costItems[0]) >= costItems[1])
            {
                be = true;
                break;
            }
        }
        return be;
    }

    public void ClearNewFlags()
    {
        if (_newFlags.Count > 0)
            _newFlags.Clear();
    }

    public void RemoveNewFlag(int index)
    {
        _newFlags.Remove(index);
    }

    /// <summary>
    /// Needs both a flag and an item still in that slot. A slot emptied since it was flagged reads
    /// as not new.
    /// </summary>
    public bool IsNewItem(int index)
    {
        return Pack.GetItem(index) != null && _newFlags.ContainsKey(index);       
    }

    void OnMsgArrangeHouseDepResponse(Msg m, BaseConnector connector)
    {
        MsgArrangeHouseDepResponse msg = m as MsgArrangeHouseDepResponse;
        // A result above 0 picks word 1000170, otherwise 1000122.
        QuickTips.ShowMsg(LanguageManager.GetWord(1000169) + (msg.result > 0 ? LanguageManager.GetWord(1000170) : LanguageManager.GetWord(1000122)));
    }

    /// <summary>
    /// Joins quality-coloured item names with commas and no trailing comma. An empty list gives an
    /// empty string.
    /// </summary>
    public string JoinItemNames(List<int> itemList)
    {
        var sb = new System.Text.StringBuilder();
        for (int i = 0; i < itemList.Count; i++)
        {
            ConfigItemBase template = ConfigManager.GetConfig<ConfigItemBase>(itemList[i]);

            // 所有物品要显示品质颜色
            string s = "<color=#" + Quality.GetQualityColorStr(template.Quality) + ">{0}</color>";
            string itemNameInfo = string.Format(s, template.ItemName);
            sb.Append(itemNameInfo);
            if (i != itemList.Count - 1)
                sb.Append(",");
        }

        return sb.ToString();
    }

    public static bool IsEquipOpen = false;

    #region ChangeHead
    public void ReqChangeHead(int headId)
    {
        MsgRequestChangeHeadId msg = new MsgRequestChangeHeadId()
        {
            head_id = headId,
        };
        NetManager.SendMsg(msg);
    }
    #endregion

    #region Compose
    
    public void ReqItemResolved(int slot, int num)
    {
        MsgRequestItemResolved msg = new MsgRequestItemResolved()
        {
            index = slot,
            num = num
        };
        NetManager.SendMsg(msg);
    }

    public void ReqCompose(List<int> gridIndexs, int itemId, int composeNum)
    {
        MsgItemCompose msg = new MsgItemCompose()
        {
            index = gridIndexs,
            itemid = itemId,
            num = composeNum
        };
        NetManager.SendMsg(msg);
    }

    void OnMsgResponseItemCompose(Msg m, BaseConnector connector)
    {
        MsgItemComposeResponse msg = m as MsgItemComposeResponse;
        // Only result 1 stores the response's slot list. The setter replaces the list reference
        // instead of copying it.
        if (msg.result == 1)
            CurComposeSlotList = msg.index;
    }

    List<int> _curComposeSlotList = new List<int>();
    public List<int> CurComposeSlotList
    {
        get{ return _curComposeSlotList; }
        set { _curComposeSlotList = value; }
    }
    #endregion

    #region 限时道具购买
    //购买限时道具
    public void RequestBuyExpireTimeItem(ItemInfo itemInfo)
    {
        // Items with no positive expiry date get a tip and no request. Items without a fast-buy
        // config or with ShopId 0 do nothing. Otherwise a price dialog opens, and the confirm
        // callback sends the request only if BuyUtil.CheckBuy passes for the shop's money type and
        // price.
        if (itemInfo.expiryDate <= 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000171));
            return;
        }
        ConfigFastbuyitem cfg = ConfigManager.GetConfig<ConfigFastbuyitem>(itemInfo.templateId);
        if (cfg != null && cfg.ShopId != 0)
        {
            ConfigShopconfig shopData = ConfigManager.GetConfig<ConfigShopconfig>(cfg.ShopId);
            int needMoneyCount = ModelManager.Get<BagModel>().OwnMoneyEx(shopData.MoneyType);
            int price = shopData.Price;
            string msg = string.Format(LanguageManager.GetWord(1000172), price);
            ViewManager.Get<WndAlert>().Show(msg, LanguageManager.GetWord(1000040), LanguageManager.GetWord(1000041),
                        null, (object obj) =>
                        {
                            if (BuyUtil.CheckBuy(shopData.MoneyType, shopData.Price))
                            {
                                MsgRequestBuyExpireTimeItem msgBuy = new MsgRequestBuyExpireTimeItem();
                                // The request names the item by room type and slot, so the item
                                // must not move while the dialog is open.
                                msgBuy.src_item = new ItemPos();
                                msgBuy.src_item.bag_type = itemInfo.roomType;
                                msgBuy.src_item.bag_index = itemInfo.slot;
                                NetManager.SendMsg(msgBuy);
                            }
                        });

        }
    }
    void OnMsgResponseBuyExpireTimeItem(Msg m, BaseConnector connector)
    {
        MsgResponseBuyExpireTimeItem msg = m as MsgResponseBuyExpireTimeItem;
        // Only a result of 1 gives feedback; other results are silent.
        if (msg.result == 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000173));
        }
    }
    #endregion

    #region 快捷使用检测
    QuickUseControl _quickUseControl;
    /// <summary>
    /// The quick-use control is fetched once and cached. Every main-bag item is passed in together
    /// with this model, and the dirty time is updated once after the whole loop, not per item.
    /// </summary>
    public void AdjustCanUseItem()
    {
        if (_quickUseControl == null)
        {
            _quickUseControl = ControlManager.Get<QuickUseControl>();
        }
        var items = Pack.AllItems;
        for (int i = 0; i < items.Count; ++i)
        {
            _quickUseControl.CheckItem(items[i], this);
        }
        _quickUseControl.UpdateDirtyTime();
    }
    #endregion
}
